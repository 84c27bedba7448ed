/*
 * Posts ledger entries for a fee refund after its detail view is saved, then opens the refund
 * print report. When accounts are shown, the controller listens to the Committed event of the
 * view's object space. The handler removes any existing ledger rows for the refund's voucher and,
 * unless the refund is cancelled, creates debit/credit pairs between the yearly refund ledgers:
 * either one pair for the whole amount or one per refund detail. It then commits again, and
 * because that commit raises Committed, the handler detaches itself while it works and reattaches
 * in a finally block. Unless an early return occurs, it then previews the FeeRefund_RPrint report
 * filtered to the current refund.
 */
using System;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.Persistent.BaseImpl;
using System.Collections.Generic;
using DevExpress.ExpressApp.Actions;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.Xpo;
using System.Windows;
using ZalroTor.Module.BusinessObjects.Settings;
using System.Windows.Forms;
using ZalroTor.Module.BusinessObjects.Accounts;

namespace ZalroTor.Module.BusinessObjects.Fees
{
    /// <summary>
    /// Targets FeeRefund views; ledger posting is wired only for the view with id
    /// FeeRefund_DetailView.
    /// </summary>
    public class ReportFeeRefund : ObjectViewController
    {
        DetailView dv = null;
        protected override void OnActivated()
        {
            base.OnActivated();
            TargetObjectType = typeof(FeeRefund);
            // The subscription is made only when accounts are shown, so with accounts off a save
            // posts nothing and shows no preview from this controller.
            if (Captions.ShowAccounts)
                if (View.Id == "FeeRefund_DetailView")
                {
                    View.ObjectSpace.Committed += new EventHandler(ObjectSpace_Committed);
                }
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
            // View is checked because it may be null here. Removing a handler that was never
            // attached does nothing, so no ShowAccounts check is needed.
            if (View != null)
            {
                if (View.Id == "FeeRefund_DetailView")
                {
                    View.ObjectSpace.Committed -= new EventHandler(ObjectSpace_Committed);
                }
            }
        }
        void ObjectSpace_Committed(object sender, EventArgs e)
        {
            if (Captions.ShowAccounts)
                if (View.Id == "FeeRefund_DetailView")
                {
                    // Detached before any work because this handler calls CommitChanges itself,
                    // which would raise Committed again and re-enter. The finally block reattaches
                    // it.
                    View.ObjectSpace.Committed -= new EventHandler(ObjectSpace_Committed);
                    try
                    {
                    IObjectSpace LOS = sender as IObjectSpace;
                    // The cast requires an XPO object space; its Session is used to delete ledger
                    // rows in bulk.
                    Session ses = ((XPObjectSpace)LOS).Session;
                    FeeRefund fr = (FeeRefund)View.CurrentObject;
                    // These refund lines drive the fee-wise posting below.
                    IList<FeeRefundDetail> lstDetails = ObjectSpace.GetObjects<FeeRefundDetail>(CriteriaOperator.Parse("MasterId = ?", fr));

                    // Current academic year, school and finance year come from criteria functions;
                    // they select the yearly settings and stamp the new ledger rows.
                    AcademicYearMaster acamid = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse(
                            "Oid = CurrentAcademicYearId()"));
                    School schid = ObjectSpace.FindObject<School>(CriteriaOperator.Parse(
                            "Oid = CurrentUserSchoolId()"));
                    FinanceYearMaster fymasterid = ObjectSpace.FindObject<FinanceYearMaster>(CriteriaOperator.Parse(
                           "Oid = CurrentFinanceYearId()"));
                    // Ledger rows of this refund are identified by a voucher number equal to the
                    // refund's ReceiptCode, voucher name FeeRefund and the school.
                    LedgerBook objLedgerBook = ObjectSpace.FindObject<LedgerBook>(CriteriaOperator.Parse(
                   "[VoucherNo] = ? And VoucherName = 'FeeRefund' And SchoolId = ?", Convert.ToString(fr.ReceiptCode), schid.Oid));
              
                    // Existing rows are deleted first, so saving a refund again replaces its
                    // postings rather than adding to them.
                    if (objLedgerBook != null)
                    {
                        using (XPCollection<LedgerBook> lb = new XPCollection<LedgerBook>(ses, CriteriaOperator.Parse(
                              "[VoucherNo] = ? And VoucherName = 'FeeRefund' And SchoolId = ?", Convert.ToString(fr.ReceiptCode), schid.Oid), null))
                        {
                            ses.Delete(lb);
                        }
                    }
                    // A cancelled refund keeps no postings: the deletion is committed and the
                    // method returns, which also skips the report preview. The finally block still
                    // reattaches the handler.
                    if (fr.Cancel)
                    {
                        ObjectSpace.CommitChanges();
                        return;
                    }
                    // The second argument makes the lookup take uncommitted changes into account,
                    // so rows just deleted through the same session are not found and new postings
                    // are made.
                    objLedgerBook = ObjectSpace.FindObject<LedgerBook>(CriteriaOperator.Parse(
                   "[VoucherNo] = ? And VoucherName = 'FeeRefund' And SchoolId = ?", Convert.ToString(fr.ReceiptCode), schid.Oid), true);
                    if (objLedgerBook == null)
                    {
                        View.ObjectSpace.Committed -= new EventHandler(ObjectSpace_Committed);
                        YearlySettings yearlySettings = ObjectSpace.FindObject<YearlySettings>(
                     CriteriaOperator.Parse("AcademicYearId = ? and SchoolId=?", acamid, schid));
                        // If no settings row exists for the year and school, reading
                        // ApplicationFee throws, and that is turned into an ArgumentNullException.
                        // A row without ApplicationFee shows a message box and returns without
                        // posting or previewing.
                        try
                        {
                            if (yearlySettings.ApplicationFee == null)
                            {
                                System.Windows.Forms.MessageBox.Show("Yearly Setting Not Available");
                                return;
                            }
                        }
                        catch
                        {
                            throw new ArgumentNullException("Yearly Setting Not Applied", "Please Contact Application School Administrator ...");
                        }
                        // Without both refund ledgers, nothing is posted and no preview is shown.
                        if (yearlySettings.RefundLedger == null || yearlySettings.RefundAccountLedger == null)
                            return;
                        AccountLedger LL = yearlySettings.RefundLedger;
                        AccountLedger AL = yearlySettings.RefundAccountLedger;
                        // Without fee-wise breakup, one pair is posted for the refund total. Row 1
                        // debits the amount with AccountLedger set to the refund account ledger
                        // and LedgerName to the refund ledger; row 2 credits it with the two
                        // swapped. E.g. a refund of 1500 gives debit 1500/credit 0, then debit
                        // 0/credit 1500, with VoucherSNo 1 and 2.
                        if (!fr.FeeWiseBreakup)
                        {
                            int i = 1;
                            objLedgerBook = ObjectSpace.CreateObject<LedgerBook>();
                            objLedgerBook.VoucherNo = fr.ReceiptCode;
                            objLedgerBook.VoucherDate = fr.ReceiptDate;
                            objLedgerBook.AccountLedger = AL;
                            objLedgerBook.VoucherName = "FeeRefund";
                            objLedgerBook.VoucherSNo = i;
                            objLedgerBook.DebitAmount = fr.RefundAmount;
                            objLedgerBook.CreditAmount = 0;
                            // Narration is the student's name followed by the refunded amount.
                            objLedgerBook.Narration = fr.StudentName.StudentName.StudentName + "- Refund Fee Amount : " + fr.RefundAmount;
                            objLedgerBook.GroupName = LL.GroupName;
                            objLedgerBook.LedgerName = LL;
                            objLedgerBook.IsAdvance = true;
                            objLedgerBook.VoucherType = (int)VoucherType.None;
                            objLedgerBook.FinanceYearId = fymasterid;
                            objLedgerBook.SchoolId = schid;
                            i++;
                            objLedgerBook = ObjectSpace.CreateObject<LedgerBook>();
                            objLedgerBook.VoucherNo = fr.ReceiptCode;
                            objLedgerBook.VoucherDate = fr.ReceiptDate;
                            objLedgerBook.AccountLedger = LL;
                            objLedgerBook.VoucherName = "FeeRefund";
                            objLedgerBook.VoucherSNo = i;
                            objLedgerBook.DebitAmount = 0;
                            objLedgerBook.CreditAmount = fr.RefundAmount;
                            objLedgerBook.Narration = fr.StudentName.StudentName.StudentName + "- Refund Fee Amount : " + fr.RefundAmount;
                            objLedgerBook.GroupName = AL.GroupName;
                            objLedgerBook.LedgerName = AL;
                            objLedgerBook.IsAdvance = true;
                            objLedgerBook.VoucherType = (int)VoucherType.None;
                            objLedgerBook.FinanceYearId = fymasterid;
                            objLedgerBook.SchoolId = schid;
                            objLedgerBook.Save();
                            // This commit raises Committed, which does not re-enter because the
                            // handler is detached.
                            ObjectSpace.CommitChanges();
                        }
                        else
                        {
                            int i = 1;
                            // With fee-wise breakup, each refund detail gets its own debit and
                            // credit pair, built the same way but with that detail's RefundAmount.
                            foreach (FeeRefundDetail objRefunddetails in lstDetails)
                            {
                                objLedgerBook = ObjectSpace.CreateObject<LedgerBook>();
                                objLedgerBook.VoucherNo = fr.ReceiptCode;
                                objLedgerBook.VoucherDate = fr.ReceiptDate;
                                objLedgerBook.AccountLedger = AL;
                                objLedgerBook.VoucherName = "FeeRefund";
                                objLedgerBook.VoucherSNo = i;
                                objLedgerBook.DebitAmount = objRefunddetails.RefundAmount;
                                objLedgerBook.CreditAmount = 0;
                                objLedgerBook.Narration = fr.StudentName.StudentName.StudentName + "- Refund Fee Amount : " + objRefunddetails.RefundAmount;
                                objLedgerBook.GroupName = LL.GroupName;
                                objLedgerBook.LedgerName = LL;
                                objLedgerBook.IsAdvance = true;
                                objLedgerBook.VoucherType = (int)VoucherType.None;
                                objLedgerBook.FinanceYearId = fymasterid;
                                objLedgerBook.SchoolId = schid;
                                i++;
                                objLedgerBook = ObjectSpace.CreateObject<LedgerBook>();
                                objLedgerBook.VoucherNo = fr.ReceiptCode;
                                objLedgerBook.VoucherDate = fr.ReceiptDate;
                                objLedgerBook.AccountLedger = LL;
                                objLedgerBook.VoucherName = "FeeRefund";
                                objLedgerBook.VoucherSNo = i;
                                objLedgerBook.DebitAmount = 0;
                                objLedgerBook.CreditAmount = objRefunddetails.RefundAmount;
                                objLedgerBook.Narration = fr.StudentName.StudentName.StudentName + "- Refund Fee Amount : " + objRefunddetails.RefundAmount;
                                objLedgerBook.GroupName = AL.GroupName;
                                objLedgerBook.LedgerName = AL;
                                objLedgerBook.IsAdvance = true;
                                objLedgerBook.VoucherType = (int)VoucherType.None;
                                objLedgerBook.FinanceYearId = fymasterid;
                                objLedgerBook.SchoolId = schid;
                                objLedgerBook.Save();
                            }
                            // All pairs are committed together after the loop.
                            ObjectSpace.CommitChanges();
                        }
                    }
                    }
                    finally
                    {
                        // Runs on every exit from the try block, including the early returns, so
                        // later saves of the view post again.
                        View.ObjectSpace.Committed += new EventHandler(ObjectSpace_Committed);
                    }
                }
            // Reached only when no early return happened; the refund is looked up again by its key
            // in the view's object space.
            FeeRefund feerefund = ObjectSpace.FindObject<FeeRefund>
                      (new BinaryOperator("Oid", ObjectSpace.GetKeyValue(View.CurrentObject)));
            if (feerefund != null)
            {
                string name = "FeeRefund_RPrint";
                // Reports are matched by display name, and each match opens a preview.
                IList<ReportDataV2> reports = ObjectSpace.GetObjects<ReportDataV2>(new BinaryOperator("DisplayName", name, BinaryOperatorType.Equal));
                if (reports != null)
                {
                    foreach (ReportDataV2 r in reports)
                    {
                        // The report is read again by display name to obtain the container handle
                        // that ReportServiceController uses to locate it.
                        IReportDataV2 reportData = ObjectSpace.FindObject<ReportDataV2>(CriteriaOperator.Parse("[DisplayName] = ?", r.DisplayName));
                        string controllerName = ReportDataProvider.ReportsStorage.GetReportContainerHandle(reportData);

                        ReportServiceController controller = Frame.GetController<ReportServiceController>();
                        // Setup the required parameters: the report's container indetifier and a criteria object used for filtering
                        if (controller != null)
                        {
                            // The preview is filtered to the current refund's key, so the report
                            // prints only this refund.
                            controller.ShowPreview(controllerName, CriteriaOperator.Parse(
                              "Oid = ?", ObjectSpace.GetKeyValue(View.CurrentObject)));
                        }

                    }
                }
            }
        }
    }
}
