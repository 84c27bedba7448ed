/*
 * Creates or updates an application-fee record for a student enquiry after its detail view
 * commits. The Committed handler runs only when the shared Captions.Enq_App flag is "Enq", the
 * NewAppliFee setting is on and the enquiry has a non-blank application number. It also requires
 * that the enquiry belongs to the current academic year. The fee is taken from the yearly settings
 * for the current year and school, and its amount depends on whether the enquired class has a
 * section group. The handler sets the flag to "App" before its own commit, so the second Committed
 * event from that commit returns at the first check.
 */
using System;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;

namespace ZalroTor.Module.BusinessObjects.StudentInfo
{
    public class ReportStudentEnquiry : ObjectViewController
    {
        private bool Preview = false;
        DetailView dv;
        protected override void OnActivated()
        {
            base.OnActivated();
            TargetObjectType = typeof(StudentEnquiry);

            // The handler is attached only for the enquiry detail view, so commits from list views
            // or other views never create fees.
            if (View.Id == "StudentEnquiry_DetailView")
                View.ObjectSpace.Committed += new EventHandler(ObjectSpace_Committed);
        }

        protected override void OnDeactivated()
        {
            base.OnDeactivated();

            // Removal runs for every view, but removing a delegate that was never added leaves the
            // event unchanged.
            if (View != null)
                View.ObjectSpace.Committed -= new EventHandler(ObjectSpace_Committed);
        }
        private void ObjectSpace_Committed(object sender, EventArgs e)
        {
            if (Captions.Enq_App != "Enq")
                return;
            StudentEnquiry xpSE = (StudentEnquiry)View.CurrentObject;
            if (xpSE.ApplicationNo == null)
                return;
            // Both the current view and the NewAppliFee setting are checked again here, because
            // the flag and ApplicationNo checks above pass in more cases than this one.
            if (View.Id == "StudentEnquiry_DetailView" && Captions.NewAppliFee && (xpSE.ApplicationNo != null && xpSE.ApplicationNo.Trim() != ""))
            {
                IObjectSpace objectSpace = (IObjectSpace)sender;
                Session session = ((XPObjectSpace)objectSpace).Session;
                if (objectSpace == null)
                    return;
                AcademicYearMaster xpAcdY = objectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                // Enquiries recorded against any other academic year are left without a fee
                // record.
                if (xpAcdY != xpSE.AcademicYearId)
                    return;
                FinanceYearMaster xpFinM = objectSpace.FindObject<FinanceYearMaster>(CriteriaOperator.Parse("Oid = CurrentFinanceYearId()"));
                UserAccess xpUser = objectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
                School xpSChool = objectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                DataLocation xpDat = objectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                YearlySettings xpYrlySet = objectSpace.FindObject<YearlySettings>(CriteriaOperator.Parse("AcademicYearId = ? and SchoolId=?", xpAcdY, xpSChool));
                // When no YearlySettings row exists for this year and school, xpYrlySet is null
                // and reading ApplicationFee throws; the catch turns that into an
                // ArgumentNullException with a message for the user.
                try
                {
                    if (xpYrlySet.ApplicationFee == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Yearly Setting Not Available");
                        return;
                    }
                }
                catch
                {
                    throw new ArgumentNullException("Yearly Setting Not Applied", "Please Contact Application School Administrator ...");
                }
                // A configured fee that cannot be found with these CollectOn and Hide values, or
                // whose two fixed amounts are both zero, produces no record.
                FeeMaster xpFee = objectSpace.FindObject<FeeMaster>(CriteriaOperator.Parse("Oid=? and CollectOn = 256 and Hide=0", xpYrlySet.ApplicationFee));
                if (xpFee == null)
                    return;
                if (xpFee.FixedAmount == 0 && xpFee.FixedAmountX == 0)
                    return;
                // There is at most one fee per enquiry, year and school: an existing one is
                // updated rather than duplicated, and only its payment fields and amount are
                // refreshed.
                ApplicationFee xpAppFee = objectSpace.FindObject<ApplicationFee>(CriteriaOperator.Parse("EnquiryApplicantName = ? And AcademicYearId = ? and SchoolId=?", xpSE, xpAcdY, xpSChool));
                if (xpAppFee == null)
                {
                    xpAppFee = objectSpace.CreateObject<ApplicationFee>();

                    xpAppFee.ReceiptDate = DateTime.Today.Date;
                    xpAppFee.EnquiryApplicantName = xpSE;
                    xpAppFee.FeeName = xpFee;
                    xpAppFee.PaymentMode = xpSE.PaymentMode;
                    xpAppFee.PaymentRef = xpSE.PaymentRef;
                    // For example, with FixedAmount 500 and FixedAmountX 750, a class with
                    // IsSectionGroupAvailable gets 750 and any other class gets 500.
                    if (xpSE.ClassEnquired.IsSectionGroupAvailable)
                        xpAppFee.Amount = xpFee.FixedAmountX;
                    else
                        xpAppFee.Amount = xpFee.FixedAmount;
                    xpAppFee.AcademicYearId = xpAcdY;
                    xpAppFee.SchoolId = xpSChool;
                    xpAppFee.DataInput = xpDat;
                    xpAppFee.UserInput = xpUser;
                    if(xpUser.StaffName !=null)
                    xpAppFee.ReceiptPerson = xpUser.StaffName;
                    xpAppFee.Save();
                }
                else
                {
                    xpAppFee.PaymentMode = xpSE.PaymentMode;
                    xpAppFee.PaymentRef = xpSE.PaymentRef;

                    if (xpSE.ClassEnquired.IsSectionGroupAvailable)
                        xpAppFee.Amount = xpFee.FixedAmountX;
                    else
                        xpAppFee.Amount = xpFee.FixedAmount;
                    xpAppFee.Save();
                }
                // The flag must change before CommitChanges, because that commit raises Committed
                // again and the nested call would otherwise repeat this work.
                Captions.Enq_App = "App";
                objectSpace.CommitChanges();
               
            }
        }
    }
}
