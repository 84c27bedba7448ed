/*
 * Adds an F11 Print action that sends fee receipts and challans straight to the printer from list
 * views, without a preview. Each time the focused record changes, the action's "ObjectType"
 * enabled key is set from that record's type and state. Execute brings the selected records into
 * the view's object space. It then loads a stored report definition by name into a separate object
 * space, filters it to each record's Oid and prints it. Fee receipts are then flagged as printed
 * and committed together, while challans are printed without any change.
 */
using System.Collections;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.Utils;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Reports;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.XtraReports.UI;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Win.Controllers
{
    public class DirectPrint : ViewController
    {
        private SimpleAction Print;
        protected IObjectSpace OSpace { get; set; }
        private System.ComponentModel.IContainer components = null;
        public DirectPrint()
        {
            InitializeComponent();
            RegisterActions(components);
            // TargetViewType keeps the action off detail views even though the controller itself
            // is not limited to a view type.
            Print = new SimpleAction(this, "Fprint", DevExpress.Persistent.Base.PredefinedCategory.Filters);

            Print.Caption = "Print";
            Print.Shortcut = "F11";
            Print.TargetViewType = ViewType.ListView;
            Print.ImageName = "State_Validation_Valid";
            Print.ToolTip = "Receipt Printed Status";
            Print.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            Print.Execute += Print_Execute;
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            View.CurrentObjectChanged += View_CurrentObjectChanged;
        }

        private void View_CurrentObjectChanged(object sender, System.EventArgs e)
        {
            if (View.ObjectTypeInfo.Type == typeof(FeeReceipt) && View != null)
            {
                try
                {
                    if (View.CurrentObject == null) { Print.Enabled.SetItemValue("ObjectType", false); return; }
                    // A receipt already marked Print stays printable only for an administrator:
                    // Print = true disables the action for other users, while Print = false
                    // enables it for anyone. Any exception reading the record falls to the catch
                    // and disables the action.
                    if (!((FeeReceipt)View.CurrentObject).Print || Captions.IsAdministrator) Print.Enabled.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(FeeReceipt));
                    else Print.Enabled.SetItemValue("ObjectType", false);
                }
                catch { Print.Enabled.SetItemValue("ObjectType", false); }
                Print.ToolTip = "Receipt Printing";
            }
            else if (View.ObjectTypeInfo.Type == typeof(Challan) && View != null)
            {
                if (View.CurrentObject != null)
                {
                    // Only Open challans can be printed; any other status, or no focused challan,
                    // disables the action.
                    if (((Challan)View.CurrentObject).Status == eChallanStatus.Open)
                        Print.Enabled.SetItemValue("ObjectType", true);
                    else Print.Enabled.SetItemValue("ObjectType", false);
                }
                else Print.Enabled.SetItemValue("ObjectType", false);
                Print.ToolTip = "Challan Printing";
            }
            else Print.Enabled.SetItemValue("ObjectType", false);
        }

        private void Print_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            if (View.ObjectTypeInfo.Type == typeof(FeeReceipt) && View != null)
            {
                ArrayList AL = new ArrayList();
                // GetObject maps each selected object into this controller's ObjectSpace, so the
                // Print flag changes below are tracked there and committed by it.
                if (e.SelectedObjects.Count > 0)
                {
                    foreach (object obj in e.SelectedObjects)
                        AL.Add((FeeReceipt)ObjectSpace.GetObject(obj));
                }
                else AL = (ArrayList)e.SelectedObjects;
                foreach (FeeReceipt fr in AL)
                {
                    // An administrator's reprint first clears the flag; it is set back to true
                    // only if a report definition is found, so with no definition the receipt ends
                    // up unflagged.
                    if (Captions.IsAdministrator)
                    {
                        if (fr.Print)
                            fr.Print = false;
                    }
                    ReportData rd = ObjectSpace.FindObject<ReportData>(new BinaryOperator("Name", "FeeReceipt_RPrint"));
                    ReportData rdPrint = ObjectSpace.FindObject<ReportData>(new BinaryOperator("Name", "FeeReceipt_Print"));

                    // Both definitions are looked up again for every receipt. FeeReceipt_Print is
                    // preferred and FeeReceipt_RPrint is used only when it is missing; with
                    // neither, the receipt is skipped.
                    if (rdPrint == null) if (rd != null) rdPrint = rd;
                    if (rdPrint != null)
                    {
                        using (IObjectSpace newObjectSpace = Application.CreateObjectSpace())
                        {
                            XtraReport report = rdPrint.LoadReport(newObjectSpace);
                            // Clearing OnBeforePrint stops the stored report's before-print script
                            // from running during direct printing.
                            report.Scripts.OnBeforePrint = "";
                            report.FilterString = "Oid = '" + fr.Oid + "'";
                            using (ReportPrintTool printTool = new ReportPrintTool(report))
                            {
                                // ReportPrintTool.Print sends the report to the default printer
                                // without showing a preview.
                                printTool.Print();
                            }
                        }
                        fr.Print = true;
                        fr.Save();
                    }
                }
                // Flags from all receipts are committed in one call after the loop; if a print
                // throws, the loop exits before this commit. Refresh then reloads the list so the
                // new Print values show.
                ObjectSpace.CommitChanges();
                ObjectSpace.Refresh();
            }
            else if (View.ObjectTypeInfo.Type == typeof(Challan) && View != null)
            {
                ArrayList AL = new ArrayList();
                if (e.SelectedObjects.Count > 0)
                {
                    foreach (object obj in e.SelectedObjects)
                        AL.Add((Challan)ObjectSpace.GetObject(obj));
                }
                else AL = (ArrayList)e.SelectedObjects;

                foreach (Challan cn in AL)
                {
                    // Challans use only the Challan_RPrint definition; if it is absent, nothing is
                    // printed and no error is raised.
                    ReportData rd = ObjectSpace.FindObject<ReportData>(new BinaryOperator("Name", "Challan_RPrint"));
                    if (rd != null)
                    {
                        using (IObjectSpace newObjectSpace = Application.CreateObjectSpace())
                        {
                            // Filtering.Filter is set from a parameterized criterion turned into
                            // text, limiting the printed data to this challan's Oid.
                            XafReport report = (XafReport)rd.LoadReport(newObjectSpace);
                            CriteriaOperator filterControl = CriteriaOperator.Parse("Oid = ?", cn.Oid);
                            report.Filtering.Filter = filterControl.ToString();
                            report.Print();
                        }
                    }
                }
            }
        }

        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
        }
        private void DirectPrint_ViewControlsCreated(object sender, System.EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ViewControlsCreated += DirectPrint_ViewControlsCreated;


        }
        #endregion
    }
}
