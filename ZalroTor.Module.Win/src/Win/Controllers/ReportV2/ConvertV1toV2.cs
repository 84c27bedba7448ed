/*
 * Adds a Convert V2 action (shortcut F11) to ReportData detail views that copies legacy reports
 * into ReportDataV2 storage. The action is enabled only while the view has a current ReportData
 * object, and the CurrentObjectChanged handler re-evaluates this on each change. On execution,
 * each selected report is rebuilt unless a ReportDataV2 with the same name is found. Its layout is
 * streamed into a new XtraReport, and a CollectionDataSource recreates its data type and filter.
 * The result is then saved through the ReportsV2 storage.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Reports;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Templates;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.ReportsV2;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.ExpressApp.Utils;
using DevExpress.XtraReports.UI;


namespace ZalroTor.Module.Win.Controllers.ReportV2
{
    public class ConvertV1toV2 : ViewController
    {
        SimpleAction ConvertV2;
        protected IObjectSpace OSpace { get; set; }
        private IContainer components = null;
    
        public ConvertV1toV2()
        {
            InitializeComponent();
            RegisterActions(components);
            ConvertV2 = new SimpleAction(this, "ConvertV2", PredefinedCategory.View);
            ConvertV2.Caption = "Convert V2";
            ConvertV2.TargetObjectType = typeof(ReportData);
            ConvertV2.Shortcut = "F11";
            ConvertV2.TargetViewType = ViewType.DetailView;
            ConvertV2.ImageName = "State_Validation_Valid";
            ConvertV2.ToolTip = "Convert V1 to V2";
            ConvertV2.PaintStyle = ActionItemPaintStyle.CaptionAndImage;
            ConvertV2.Execute += ConvertV2_Execute;
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            View.CurrentObjectChanged += new EventHandler(View_CurrentObjectChanged);
        }

        private void View_CurrentObjectChanged(object sender, EventArgs e)
        {
            // The action is disabled first, so any path that does not reach the enabling line
            // below leaves it disabled, including a null current object or a thrown exception.
            ConvertV2.Enabled.SetItemValue("ObjectType", false);            
            if (View.ObjectTypeInfo.Type == typeof(ReportData) && View != null)
            {
                try
                {
                    if (View.CurrentObject == null) return;
                    ConvertV2.Enabled.SetItemValue("ObjectType", true);
                }
                catch
                {
                    ConvertV2.Enabled.SetItemValue("ObjectType", false);
                }
               
            }
        }

        void ConvertV2_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            if (View.ObjectTypeInfo.Type == typeof(ReportData) && View != null)
            {

                // Selected objects are fetched again through the view's ObjectSpace, so the
                // ReportData instances used below belong to the same object space that creates the
                // new records.
                ArrayList SelectedReports = new ArrayList();
                if (e.SelectedObjects.Count > 0)
                {
                    foreach (object cr in e.SelectedObjects)
                        SelectedReports.Add((ReportData)View.ObjectSpace.GetObject(cr));
                }
                else
                    SelectedReports = (ArrayList)e.SelectedObjects;


                foreach(ReportData item in SelectedReports)
                {
                    // The lookup matches DisplayName against the old ReportName. A report whose
                    // name is already found among ReportDataV2 objects is skipped, so a name that
                    // was converted before is not converted again.
                    if (View.ObjectSpace.FindObject<ReportDataV2>(new BinaryOperator("DisplayName", item.ReportName)) == null)
                    {
                        ReportDataV2 reportDataV2 = View.ObjectSpace.CreateObject<ReportDataV2>();
                        reportDataV2.DisplayName = item.ReportName;
                        // LoadReport returns the stored V1 report, and the cast to XafReport gives
                        // access to its DataType and Filtering.
                        XafReport oldReport = ((XafReport)item.LoadReport(View.ObjectSpace));
                        XtraReport report = new XtraReport();
                        // V1 reports carry their data type and filter on the report itself. The
                        // CollectionDataSource rebuilds that binding from the type's full name and
                        // the filter string.
                        CollectionDataSource ds = new CollectionDataSource();
                        ds.ObjectTypeName = oldReport.DataType.FullName;
                        ds.CriteriaString = oldReport.Filtering.Filter;
                        using (MemoryStream memoryStream = new MemoryStream())
                        {
                            oldReport.SaveLayout(memoryStream);
                            // SaveLayout leaves the stream position at its end, so rewinding to 0
                            // is needed for LoadLayout to read the layout just written.
                            memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                            report.LoadLayout(memoryStream);
                            report.DataSource = ds;
                        }
                        // SaveReport stores the rebuilt report into the newly created reportDataV2
                        // object; this method commits nothing to the object space.
                        ReportDataProvider.ReportsStorage.SaveReport(reportDataV2, report);
                    }
                }
            }

        }

        protected override void OnDeactivated()
        {
            base.OnDeactivated();
        }

        /// <summary>
        /// InitializeComponent here leaves components null, so the null check skips its disposal
        /// and only the base cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
        }
    }
}
