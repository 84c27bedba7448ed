/*
 * Asks the user, after each save of an ActivityReceipt detail view, whether to print the receipt
 * report straight away or to preview it. Activation subscribes a handler to the object space's
 * Committed event, and deactivation removes it. On "No" the handler finds the report stored under
 * the same caption through the newer report storage and opens a preview through the
 * ReportServiceController. On "Yes" it loads the older report object into a fresh object space and
 * prints it. In both branches the report is filtered to the current object's key, and "Cancel"
 * prints nothing.
 */
using System;

using System.Collections.Generic;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using System.Windows.Forms; 
using DevExpress.Xpo; 
using DevExpress.LookAndFeel; 
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Reports; 
using DevExpress.ExpressApp.Actions; 
using DevExpress.XtraEditors;

using DevExpress.ExpressApp.ReportsV2;

using DevExpress.XtraReports.UI;
using DevExpress.Persistent.BaseImpl; 


namespace ZalroTor.Module.BusinessObjects.Fees
{
    public class ReportTransferCertificateFee : ObjectViewController
    {
        /// <summary>
        /// Reset to false on each activation and set to true after each commit that the handler
        /// processes.
        /// </summary>
        bool preview = false;

        DetailView dv;

        protected override void OnActivated()
        {
            base.OnActivated();

            TargetObjectType = typeof(ActivityReceipt);

            preview = false;

            // The handler runs after every successful commit of this object space. The matching
            // removal in OnDeactivated keeps it from firing after the view is gone; removing a new
            // EventHandler works because delegates compare equal by target and method.
            if (View.Id == "ActivityReceipt_DetailView" || View.ObjectSpace.TypesInfo == typeof(ActivityReceipt))
                View.ObjectSpace.Committed += new EventHandler(ObjectSpace_Committed);        
        }

        protected override void OnDeactivated()
        {
            base.OnDeactivated();

            if (View != null && View.Id == "ActivityReceipt_DetailView" || View.ObjectSpace.TypesInfo == typeof(ActivityReceipt))
                View.ObjectSpace.Committed -= new EventHandler(ObjectSpace_Committed);
                        
        }

        void ObjectSpace_Committed(object sender, EventArgs e)
        {
            // Commits coming from any other view, such as a list view, are ignored.
            if (View.Id != "ActivityReceipt_DetailView") return;
            {
                IObjectSpace os = (IObjectSpace)sender;
                Session ses = (((XPObjectSpace)(os)).Session);

                // Re-reads the current receipt by its key from the committed object space. If
                // nothing is found, no dialog appears, but the flag below is still set.
                ActivityReceipt obj = View.ObjectSpace.FindObject<ActivityReceipt>(new BinaryOperator("Oid", View.ObjectSpace.GetKeyValue(View.CurrentObject), BinaryOperatorType.Equal));

                if (obj != null)
                {
                    // The same caption is the DisplayName of the newer report record and the
                    // ReportName of the older one.
                    string ReportCaption = "ActivityReceipt_RPrint";

                    // The title shows the caption with underscores turned into spaces. Yes means
                    // direct print, No means preview, and Cancel matches neither branch.
                    DialogResult result = XtraMessageBox.Show(UserLookAndFeel.Default, ReportCaption.Replace('_', ' ') + "Direct Print ( Yes ) / Print Preview ( No )" + ".......? ", "Information!", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);

                    if (result == DialogResult.No)
                    {
                        IList<ReportDataV2> rc = View.ObjectSpace.GetObjects<ReportDataV2>(new BinaryOperator("DisplayName", ReportCaption, BinaryOperatorType.Equal));
                        // When no stored report has this display name, nothing is shown.
                        if (rc.Count > 0)
                        {
                            foreach (ReportDataV2 crd in rc)
                            {
                                IReportDataV2 reportData = View.ObjectSpace.FindObject<ReportDataV2>(
                                    CriteriaOperator.Parse("[DisplayName] = ?", crd.DisplayName));

                                // The storage gives back the handle by which the report service
                                // finds this report.
                                string containerName = ReportDataProvider.ReportsStorage.
                                                       GetReportContainerHandle(reportData);
                                DevExpress.ExpressApp.ReportsV2.ReportServiceController controller = Frame.GetController<DevExpress.ExpressApp.ReportsV2.ReportServiceController>();
                                if (controller != null)
                                {
                                    // The Oid criterion limits the preview to the receipt that was
                                    // just saved.
                                    controller.ShowPreview(containerName, new BinaryOperator("Oid",
                                            View.ObjectSpace.GetKeyValue(View.CurrentObject)));

                                }
                            }
                        }

                    }
                    else if (result == DialogResult.Yes)
                    {

                        ReportData rc = View.ObjectSpace.FindObject<ReportData>(new BinaryOperator("ReportName", ReportCaption, BinaryOperatorType.Equal));

                        if (rc != null)
                        {
                            // The report is loaded into its own object space, and the using block
                            // disposes of it after printing.
                            using (IObjectSpace objectSpace = Application.CreateObjectSpace())
                            {
                                XafReport report = (XafReport)rc.LoadReport(objectSpace);

                                CriteriaOperator criteria = CriteriaOperator.Parse("Oid = ?", View.ObjectSpace.GetKeyValue(View.CurrentObject));
                                // The criteria object is turned into its text form, because the
                                // report's filter takes a string.
                                report.Filtering.Filter = criteria.ToString();
                                // Prints with no preview.
                                report.Print();
                            }
                        }


                    }


                }

                // Set after any commit on the receipt detail view, whatever the user answered.
                preview = true;
            }

        }




    }
}
