// Stand-in for the DevExpress library: the application framework's report modules,
// DevExpress.ExpressApp.Reports(.Win) (v1) and DevExpress.ExpressApp.ReportsV2(.Win), and
// DevExpress.Persistent.Base.ReportsV2 (CollectionDataSource). Reports are previewed through ReportPrintTool.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.XtraReports.UI;

namespace DevExpress.ExpressApp.Reports
{
    public interface IModelNavigationItemsForReports
    {
        bool GenerateRelatedReportsGroup { get; set; }
        string RelatedReportsGroupCaption { get; set; }
    }

    public class XafReportFiltering
    {
        public string Filter { get; set; }
    }

    /// <summary>A v1 report: prints the objects of DataType that its filter selects, read through ObjectSpace.</summary>
    public class XafReport : XtraReport
    {
        public XafReport() { Filtering = new XafReportFiltering(); }
        public XafReportFiltering Filtering { get; private set; }
        public Type DataType { get; set; }
        public IObjectSpace ObjectSpace { get; set; }

        protected override IList GetReportRows()
        {
            if (ObjectSpace == null || DataType == null)
                return base.GetReportRows();
            return ApplyFilter(ObjectSpace.GetObjects(DataType, CriteriaOperator.Parse(Filtering.Filter ?? "")));
        }

        /// <summary>Asks for a printer, then prints (with no printer installed, prints as PrintingSystem.Print does).</summary>
        public void PrintDialog()
        {
            CreateDocument();
            if (System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count == 0)
            {
                PrintingSystem.Print();
                return;
            }
            using (var dialog = new System.Windows.Forms.PrintDialog())
            {
                dialog.UseEXDialog = true;
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    PrintingSystem.Print(dialog.PrinterSettings.PrinterName);
            }
        }
    }

    /// <summary>Parameters of a v1 report; the report's rows are narrowed by GetCriteria.</summary>
    public abstract class ReportParametersObjectBase
    {
        protected ReportParametersObjectBase(IObjectSpace objectSpace, Type reportDataType)
        {
            ObjectSpace = objectSpace;
            ReportDataType = reportDataType;
        }
        [System.ComponentModel.Browsable(false)]
        public IObjectSpace ObjectSpace { get; private set; }
        [System.ComponentModel.Browsable(false)]
        public Type ReportDataType { get; set; }
        public abstract CriteriaOperator GetCriteria();
        public abstract SortProperty[] GetSorting();
    }

    /// <summary>Shows stored v1 reports.</summary>
    public class ReportServiceController : ViewController
    {
        public void ShowPreview(IReportData reportData) { ShowPreview(reportData, null); }

        /// <summary>Previews the stored report narrowed by criteria, after its parameters dialog when it names a parameters type.</summary>
        public void ShowPreview(IReportData reportData, CriteriaOperator criteria)
        {
            var data = (ReportData)reportData;
            IObjectSpace objectSpace = Application.CreateObjectSpace();
            var report = (XafReport)data.LoadReport(objectSpace);
            ReportParametersDialog.Show(Application, objectSpace, data.ParametersObjectType, data.DataType, criteria, null, all =>
            {
                if (!ReferenceEquals(all, null))
                    report.Filtering.Filter = all.ToString();
                ShowPreview(new ReportPrintTool(report));
            });
        }

        protected virtual void ShowPreview(ReportPrintTool printTool) { printTool.ShowPreview(); }
    }

    /// <summary>Asks for a report's parameters object in a dialog; OK previews with the criteria combined with the object's GetCriteria.</summary>
    internal static class ReportParametersDialog
    {
        public static void Show(XafApplication application, IObjectSpace objectSpace, Type parametersType, Type dataType, CriteriaOperator criteria,
            Action<ReportParametersObjectBase> created, Action<CriteriaOperator> preview)
        {
            if (parametersType == null)
            {
                preview(criteria);
                return;
            }
            var parameters = (ReportParametersObjectBase)Activator.CreateInstance(parametersType, objectSpace, dataType);
            if (created != null)
                created(parameters);
            var dialog = new DevExpress.ExpressApp.SystemModule.DialogController { SaveOnAccept = false };
            dialog.Accepting += (s, e) => preview(CriteriaOperator.And(criteria, parameters.GetCriteria()));
            var window = application.CreatePopupWindow(TemplateContext.PopupWindow, dialog);
            window.SetView(application.CreateDetailView(objectSpace, parameters));
            application.ShowWindow(window, true);
        }
    }

    /// <summary>Registers the stored v1 reports (ReportData).</summary>
    public sealed class ReportsModule : ModuleBase
    {
        public ReportsModule() { AdditionalExportedTypes.Add(typeof(ReportData)); }
    }
}

namespace DevExpress.ExpressApp.Reports.Win
{
    public class CustomShowPreviewEventArgs : EventArgs
    {
        public CustomShowPreviewEventArgs(ReportPrintTool printTool) { PrintTool = printTool; }
        public ReportPrintTool PrintTool { get; private set; }
        public bool Handled { get; set; }
    }

    public class WinReportServiceController : ReportServiceController
    {
        public event EventHandler<CustomShowPreviewEventArgs> CustomShowPreview;

        protected override void ShowPreview(ReportPrintTool printTool)
        {
            var args = new CustomShowPreviewEventArgs(printTool);
            if (CustomShowPreview != null)
                CustomShowPreview(this, args);
            if (!args.Handled)
                base.ShowPreview(printTool);
        }
    }

    /// <summary>The Windows v1 reports: the report service that raises CustomShowPreview.</summary>
    public sealed class ReportsWindowsFormsModule : ModuleBase
    {
        public ReportsWindowsFormsModule()
        {
            RequiredModuleTypes.Add(typeof(ReportsModule));
            AdditionalControllerTypes.Add(typeof(WinReportServiceController));
        }
    }
}

namespace DevExpress.Persistent.Base.ReportsV2
{
    /// <summary>A report data source: the objects of ObjectTypeName that CriteriaString selects, read through ObjectSpace.</summary>
    public class CollectionDataSource : IEnumerable
    {
        public string ObjectTypeName { get; set; }
        public string CriteriaString { get; set; }
        public DevExpress.ExpressApp.IObjectSpace ObjectSpace { get; set; }

        public IEnumerator GetEnumerator()
        {
            var type = ReportTypesV2.Find(ObjectTypeName);
            if (ObjectSpace == null || type == null)
                return Enumerable.Empty<object>().GetEnumerator();
            return ObjectSpace.GetObjects(type, CriteriaOperator.Parse(CriteriaString ?? "")).GetEnumerator();
        }
    }

    internal static class ReportTypesV2
    {
        public static Type Find(string fullName)
        {
            return string.IsNullOrEmpty(fullName) ? null
                : AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(fullName)).FirstOrDefault(t => t != null);
        }
    }
}

namespace DevExpress.ExpressApp.ReportsV2
{
    using DevExpress.Persistent.Base.ReportsV2;

    public interface IModelNavigationItemsForReports
    {
        bool GenerateRelatedReportsGroup { get; set; }
        string RelatedReportsGroupCaption { get; set; }
    }

    /// <summary>A stored ReportsV2 report.</summary>
    public interface IReportDataV2
    {
        string DisplayName { get; }
        Type DataType { get; }
        Type ParametersObjectType { get; }
        byte[] Content { get; }
    }

    public interface IReportStorage
    {
        string GetReportContainerHandle(IReportDataV2 reportData);
        void SaveReport(IReportDataV2 reportData, XtraReport report);
        XtraReport LoadReport(IReportDataV2 reportData);
    }

    /// <summary>Keeps a report's layout in its ReportDataV2; the handle is the record's key.</summary>
    public class ReportStorage : IReportStorage
    {
        public string GetReportContainerHandle(IReportDataV2 reportData) { return ((ReportDataV2)reportData).Oid.ToString(); }

        /// <summary>Keeps the layout, with a CollectionDataSource's criteria as its filter (LoadReport gives it back to the data source).</summary>
        public void SaveReport(IReportDataV2 reportData, XtraReport report)
        {
            var data = (ReportDataV2)reportData;
            var source = report.DataSource as CollectionDataSource;
            string filter = report.FilterString;
            if (source != null && !string.IsNullOrEmpty(source.CriteriaString))
                report.FilterString = source.CriteriaString;
            using (var stream = new MemoryStream())
            {
                report.SaveLayout(stream);
                data.Content = stream.ToArray();
            }
            report.FilterString = filter;
            if (!string.IsNullOrEmpty(report.DisplayName))
                data.DisplayName = report.DisplayName;
            if (source != null)
                data.DataTypeName = source.ObjectTypeName;
        }

        public XtraReport LoadReport(IReportDataV2 reportData)
        {
            var report = new XtraReport();
            if (reportData.Content != null)
                using (var stream = new MemoryStream(reportData.Content))
                    report.LoadLayout(stream);
            if (reportData.DataType != null)
                report.DataSource = new CollectionDataSource { ObjectTypeName = reportData.DataType.FullName, CriteriaString = report.FilterString };
            report.FilterString = null;
            return report;
        }
    }

    public static class ReportDataProvider
    {
        private static IReportStorage reportsStorage = new ReportStorage();
        public static IReportStorage ReportsStorage { get { return reportsStorage; } set { reportsStorage = value; } }
    }

    /// <summary>The parameters object of a report whose parameters are only a criteria.</summary>
    public class CriteriaReportParametersObject : DevExpress.ExpressApp.Reports.ReportParametersObjectBase
    {
        public CriteriaReportParametersObject(IObjectSpace objectSpace, Type reportDataType) : base(objectSpace, reportDataType) { }
        public string Criteria { get; set; }
        public override CriteriaOperator GetCriteria() { return CriteriaOperator.Parse(Criteria ?? ""); }
        public override SortProperty[] GetSorting() { return new SortProperty[0]; }
    }

    public class CreateCustomParametersDetailViewEventArgs : EventArgs
    {
        public CreateCustomParametersDetailViewEventArgs(object reportParametersObject) { ReportParametersObject = reportParametersObject; }
        public object ReportParametersObject { get; private set; }
    }

    /// <summary>Shows stored ReportsV2 reports by handle.</summary>
    public class ReportServiceController : ViewController
    {
        public event EventHandler<CreateCustomParametersDetailViewEventArgs> CreateCustomParametersDetailView;

        public void ShowPreview(string reportContainerHandle) { ShowPreview(reportContainerHandle, null); }

        /// <summary>Loads the report, narrows its rows by criteria and by its parameters object (if it names one), and previews it.</summary>
        public void ShowPreview(string reportContainerHandle, CriteriaOperator criteria)
        {
            IObjectSpace objectSpace = Application.CreateObjectSpace();
            var data = objectSpace.GetObjectByKey<ReportDataV2>(new Guid(reportContainerHandle));
            XtraReport report = ReportDataProvider.ReportsStorage.LoadReport(data);
            DevExpress.ExpressApp.Reports.ReportParametersDialog.Show(Application, objectSpace, data.ParametersObjectType, data.DataType, criteria,
                parameters =>
                {
                    if (CreateCustomParametersDetailView != null)
                        CreateCustomParametersDetailView(this, new CreateCustomParametersDetailViewEventArgs(parameters));
                },
                all =>
                {
                    var source = report.DataSource as CollectionDataSource;
                    if (source != null)
                    {
                        source.ObjectSpace = objectSpace;
                        source.CriteriaString = CriteriaOperator.And(CriteriaOperator.Parse(source.CriteriaString ?? ""), all)?.ToString();
                    }
                    new ReportPrintTool(report).ShowPreview();
                });
        }
    }

    /// <summary>Registers the stored ReportsV2 reports (ReportDataV2) and their report service.</summary>
    public sealed class ReportsModuleV2 : ModuleBase
    {
        public ReportsModuleV2()
        {
            AdditionalExportedTypes.Add(typeof(ReportDataV2));
            AdditionalControllerTypes.Add(typeof(ReportServiceController));
        }
    }
}

namespace DevExpress.ExpressApp.ReportsV2.Win
{
    /// <summary>Shows the current ReportDataV2 of a list view through the frame's ReportServiceController.</summary>
    public class WinReportsController : ViewController
    {
        public WinReportsController()
        {
            TargetObjectType = typeof(IReportDataV2);
            var showReport = new SimpleAction(this, "ShowReportV2", DevExpress.Persistent.Base.PredefinedCategory.RecordEdit) { Caption = "Show Report" };
            showReport.Execute += (s, e) => ShowReportPreview(e);
        }

        protected virtual void ShowReportPreview(SimpleActionExecuteEventArgs args)
        {
            var data = (IReportDataV2)args.CurrentObject;
            Frame.GetController<ReportServiceController>().ShowPreview(ReportDataProvider.ReportsStorage.GetReportContainerHandle(data));
        }
    }

    /// <summary>The Windows ReportsV2: the Show Report action of the report list.</summary>
    public sealed class ReportsWindowsFormsModuleV2 : ModuleBase
    {
        public ReportsWindowsFormsModuleV2()
        {
            RequiredModuleTypes.Add(typeof(ReportsModuleV2));
            AdditionalControllerTypes.Add(typeof(WinReportsController));
        }
    }
}
