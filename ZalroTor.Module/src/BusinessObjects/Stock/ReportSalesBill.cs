/*
 * Prints a sales bill automatically each time its detail view saves changes. The controller hooks
 * the view's object space Committed event while active and unhooks it on deactivation. After a
 * save of a bill that is not cancelled, it first looks for a version-2 report layout with the
 * display name SalesBill_RPrint and previews it filtered to the current bill. If there is no such
 * layout, it asks the user whether to print directly (Yes) or preview (No), using the older report
 * storage.
 */
using System;
using System.Collections.Generic;
using DevExpress.ExpressApp;
using System.Windows.Forms;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.StudentInfo;

using DevExpress.ExpressApp.Reports;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base.General;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using Microsoft.VisualBasic;
using System.Runtime.ExceptionServices;
using DevExpress.ExpressApp.Win.Controls;
using System.Collections;
using System.Drawing.Printing;
using DevExpress.ExpressApp.ReportsV2;

namespace ZalroTor.Module.BusinessObjects.Stock
{
    /// <summary>
    /// View controller that turns a successful save of a SalesBill into a printout or print preview
    /// of that bill.
    /// </summary>
    public class ReportSalesBill : ObjectViewController
    {
        protected override void OnActivated()
        {
            base.OnActivated();

            // Restricting the target type keeps the controller from activating for views of other
            // business objects.
            base.TargetObjectType = typeof(SalesBill);

            // The Committed handler runs after the object space has written its changes, so the
            // report reads the saved bill and not unsaved edits.
            if (base.View.Id == "SalesBill_DetailView" || View.ObjectSpace.TypesInfo == typeof(SalesBill)) { base.View.ObjectSpace.Committed += new EventHandler(ObjectSpace_Committed); }
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
            // This removes the same handler added in OnActivated, so a closed view's object space
            // no longer triggers printing.
            if (View != null && View.Id == "SalesBill_DetailView" || View.ObjectSpace.TypesInfo == typeof(SalesBill)) { base.View.ObjectSpace.Committed -= new EventHandler(ObjectSpace_Committed); }
           
        }
        private void ObjectSpace_Committed(object sender, EventArgs e)
        {
            IObjectSpace objectspace = ((IObjectSpace)sender);
            // The cast assumes an XPO object space, and it sits outside the try block, so another
            // object space type would throw here.
            Session currentsession = ((XPObjectSpace)objectspace).Session;
            


            if (View.Id == "SalesBill_DetailView")
            {

                StudentSection _section = ((SalesBill)base.View.CurrentObject).IssuedStudent as StudentSection;
                SalesBill _bill = ((SalesBill)base.View.CurrentObject) as SalesBill;





                // Bills with Cancel set are saved without any printout.
                if ((objectspace != null) && (!_bill.Cancel))
                {
                    try
                    {
                        string _reportTitle = "";
                        if (View.Id == "SalesBill_DetailView")
                        {
                            _reportTitle = "SalesBill_RPrint";
                        }
                        // Matches version-2 layouts on DisplayName; any count above zero takes the
                        // preview path and skips the prompt.
                        IList<ReportDataV2> report = base.ObjectSpace.GetObjects<ReportDataV2>(new BinaryOperator("DisplayName", _reportTitle, BinaryOperatorType.Equal));
                        if (report != null && report.Count>0)
                        {
                            foreach (ReportDataV2 item in report)
                            {
                                if (View.Id == "SalesBill_DetailView")
                                {
                                    IReportDataV2 reportData = base.ObjectSpace.FindObject<ReportDataV2>(CriteriaOperator.Parse("[DisplayName] = ?", item.DisplayName));
                                    // The preview service opens layouts by storage handle, so the
                                    // report data object is first mapped to its container handle.
                                    string handle = ReportDataProvider.ReportsStorage.GetReportContainerHandle(reportData);

                                    var reportController = Frame.GetController<DevExpress.ExpressApp.ReportsV2.ReportServiceController>();

                                    if (reportController != null)
                                    {
                                        // Filtering on Oid with the current object's key limits
                                        // the preview to the bill that was just saved.
                                        reportController.ShowPreview(handle, new BinaryOperator("Oid", base.ObjectSpace.GetKeyValue(base.View.CurrentObject)));

                                    }
                                }
                            }
                           
                        }
                        else
                        {
                            if (View.Id == "SalesBill_DetailView")
                            {
                               // The prompt shows the title with underscores turned into spaces,
                               // so SalesBill_RPrint becomes SalesBill RPrint; Cancel falls
                               // through both branches and nothing is printed.
                               DialogResult _result = XtraMessageBox.Show(UserLookAndFeel.Default, _reportTitle.Replace('_',' ')+"Direct Print ( Yes ) / Print Preview ( No ).......? " ,"Information!", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
                               if (_result == DialogResult.No)
                               {
                                   // Older layouts are matched on ReportName here, as in the
                                   // direct-print branch.
                                   IList<ReportData> navigate = base.ObjectSpace.GetObjects<ReportData>(new BinaryOperator("ReportName", _reportTitle, BinaryOperatorType.Equal));
                                   if (navigate != null)
                                   {
                                       foreach (ReportData item in navigate)
                                       {
                                           // Each matching legacy layout opens its own preview,
                                           // each filtered to the current bill.
                                           base.Frame.GetController<DevExpress.ExpressApp.Reports.ReportServiceController>().ShowPreview(item, new BinaryOperator("Oid", base.ObjectSpace.GetKeyValue(base.View.CurrentObject)));
                                       }
                                   }
                               }
                               else if (_result == DialogResult.Yes)
                               {
                                   ReportData reportData = base.ObjectSpace.FindObject<ReportData>(new BinaryOperator("ReportName", _reportTitle));
                                   if (reportData != null)
                                   {
                                       // The layout is loaded into a separate object space, which
                                       // the using block disposes once the print dialog returns.
                                       using (IObjectSpace newObjectSpace = Application.CreateObjectSpace())
                                       {
                                           XafReport xafReport = ((XafReport)reportData.LoadReport(newObjectSpace));

                                           CriteriaOperator _filterOperation = CriteriaOperator.Parse("Oid = ?", base.ObjectSpace.GetKeyValue(base.View.CurrentObject));
                                           // Filtering.Filter takes the criteria in its string
                                           // form, so the parsed Oid criterion is converted back
                                           // to text.
                                           xafReport.Filtering.Filter = _filterOperation.ToString();

                                           xafReport.PrintDialog();
                                       }

                                   }
                               }
                                
                            }
                        }
                    }
                    catch
                    {
                    }

                }
            }
        }
        /// <summary>
        /// Has no setup of its own; the target type and the event hookup are both done in
        /// OnActivated.
        /// </summary>
        public ReportSalesBill()
            : base()
        {
        }
    }
}
