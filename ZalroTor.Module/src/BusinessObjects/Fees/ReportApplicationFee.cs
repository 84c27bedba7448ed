/*
 * Posts application fee receipts to the ledger book as paired debit and credit LedgerBook rows
 * after the enquiry or fee detail view saves, then opens a receipt preview for the applicant.
 * OnActivated hooks ObjectSpace_Committed to the view's object space, and OnDeactivated unhooks
 * it. The handler detaches itself while posting, because it commits again, and reattaches in a
 * finally block. A per-school setting chooses between two modes: receipt-wise posting replaces the
 * saved receipt's rows, while day-wise posting rebuilds every row of that date from all of the
 * day's uncancelled receipts. The shared Captions flags decide whether the enquiry view posts at
 * all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.Persistent.BaseImpl;
using System.Windows.Forms;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Model;
using DevExpress.Utils.Menu;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Accounts;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.Fees
{
    /// <summary>
    /// Controller for ApplicationFee whose work happens in the Committed handler, so posting
    /// follows a completed save of the view's object space.
    /// </summary>
    public class ReportApplicationFee : ObjectViewController
    {
        protected override void OnActivated()
        {
            base.OnActivated();

            base.TargetObjectType = typeof(ApplicationFee);

            // Cleared on each activation; the handler sets it once it reaches the preview step.
            preview = false;
            if (View.Id == "StudentEnquiry_DetailView" || View.Id == "ApplicationFee_DetailView" ||
                    View.ObjectSpace.TypesInfo == typeof(ApplicationFee))
                {

                    // Subscribes for the enquiry and fee detail views, the two view ids the
                    // handler tests; OnDeactivated applies the same test so the subscription is
                    // removed again.
                    View.ObjectSpace.Committed += new EventHandler(ObjectSpace_Committed);
                }
        }

        protected override void OnDeactivated()
        {
            base.OnDeactivated();
            // Unsubscribe from previously subscribed events and release other references and resources.

            if (View != null && (View.Id == "StudentEnquiry_DetailView" || View.Id == "ApplicationFee_DetailView" ||
                    View.ObjectSpace.TypesInfo == typeof(ApplicationFee)))
                {

                    // A new delegate over the same instance and method equals the one added, so
                    // this removes the handler attached in OnActivated or reattached after
                    // posting.
                    View.ObjectSpace.Committed -= new EventHandler(ObjectSpace_Committed);
                }
        }

        DevExpress.ExpressApp.DetailView dv;
        /// <summary>
        /// Runs after the object space has saved. It picks the receipt, posts it under the school's
        /// setting, restores its own subscription, sets the enquiry flag and opens the preview. A
        /// return inside the posting block (no setting, missing ledger, cancelled receipt) leaves
        /// the method there, so it also skips the flag and the preview.
        /// </summary>
        void ObjectSpace_Committed(object sender, EventArgs e)
        {

            // From the enquiry view, entries are posted only when the shared caption flag is
            // "App". The flag is set to "Enq1" after the posting step, posted or not, so a
            // repeated commit from the enquiry view neither posts nor previews until something
            // sets "App" again.
            if (View.Id == "StudentEnquiry_DetailView" && Captions.Enq_App != "App")
                return;
            IObjectSpace Os = (IObjectSpace)sender;
            // Session of the object space that raised the event; old ledger rows are deleted and
            // the day's receipts are read through it, while new rows are created in the
            // controller's object space.
            Session S = ((XPObjectSpace)Os).Session;
            // The fee view always posts; the enquiry view posts only when the Accounts flag is on,
            // otherwise the handler goes straight to the flag and the preview.
            if ((Captions.ShowAccounts && View.Id == "StudentEnquiry_DetailView") || View.Id == "ApplicationFee_DetailView")
            {
                // Running totals: Amt for the receipt or a cash ledger group, NonCashAmt for a
                // non-cash ledger combination.
                double Amt = 0, NonCashAmt = 0;
                string Narra = " ApplicationFee Fee : ";
                string NonCashNarra = " ApplicationFee Fee : ";

                ApplicationFee Rt = null;
                if (View.Id == "StudentEnquiry_DetailView")
                {
                    // On the enquiry view the current object is the enquiry, so the fee is found
                    // by its enquiry reference; Rt stays null when the enquiry has no fee.
                    StudentEnquiry _Std = (StudentEnquiry)this.View.CurrentObject;
                    ApplicationFee fee = base.ObjectSpace.FindObject<ApplicationFee>(CriteriaOperator.Parse("EnquiryApplicantName = ?", _Std));
                    if (fee != null)
                        Rt = fee;
                }
                else
                    Rt = (ApplicationFee)this.View.CurrentObject;
                // Must come before any CommitChanges below. The handler is attached again when
                // the posting ends, so later saves in this view post again.
                this.View.ObjectSpace.Committed -= new EventHandler(ObjectSpace_Committed);
                try
                {
                // Context written onto every new row: each record is the one whose Oid equals the
                // value the named criteria function returns.
                DataLocation DataLocation = base.ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                AcademicYearMaster AcademicYearMaster = base.ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                School School = base.ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                FinanceYearMaster FinanceYearMaster = base.ObjectSpace.FindObject<FinanceYearMaster>(CriteriaOperator.Parse("Oid = CurrentFinanceYearId()"));
                Settings.Settings Setting = base.ObjectSpace.FindObject<Settings.Settings>(CriteriaOperator.Parse("SchoolId = ?", School));
                // Settings are per school; with no row for the current school nothing is posted,
                // and the finally block still reattaches the handler.
                if (Setting == null)
                    return;
                // ReceiptWise posts only the saved receipt; any other setting value rebuilds the
                // whole day.
                if (Setting.MiscellaneousFee == ePostLedger.ReceiptWise)
                {
                    AccountLedger acLedger;
                    // Cash receipts pay into the school's ledger named "Cash" and need only the
                    // fee's income ledger; other modes pay into the fee's AccountLedger and need
                    // both ledgers set.
                    if (Rt.PaymentMode == ePaymentMode.Cash)
                    {
                        if (Rt.FeeName.Ledger == null)
                        {
                            MessageBox.Show("Please Enter Challan / Bank ( Or )  Ledger ");
                            return;
                        }
                        acLedger = base.ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse("[LedgerName] = ? And SchoolId = ?", "Cash", School.Oid));
                    }
                    else
                    {
                        if (Rt.FeeName.Ledger == null || Rt.FeeName.AccountLedger == null )
                        {
                            MessageBox.Show("Please Enter Challan / Bank ( Or )  Ledger ");
                            return;
                        }
                        acLedger = Rt.FeeName.AccountLedger;
                    }
                    // Existing rows are looked up by ReceiptCode, the voucher number new rows are
                    // written with, so a re-save replaces them.
                    LedgerBook LedgerBook = base.ObjectSpace.FindObject<LedgerBook>(CriteriaOperator.Parse("[VoucherNo] = ? And VoucherName = 'ApplicationFee' And SchoolId = ?", Convert.ToString(Rt.ReceiptCode), School.Oid));
                    // The single lookup only tells whether rows exist; the collection over the
                    // same criteria then deletes all of them, so both rows of an earlier save are
                    // removed.
                    if (LedgerBook != null)
                    {
                        using (XPCollection<LedgerBook> LedgerBooks = new XPCollection<LedgerBook>(S, CriteriaOperator.Parse("[VoucherNo] = ? And VoucherName = 'ApplicationFee' And SchoolId = ?", Convert.ToString(Rt.ReceiptCode), School.Oid)))
                        {
                            S.Delete(LedgerBooks);
                        }

                    }

                    // A cancelled receipt keeps only the deletion: the commit saves it and the
                    // method returns with no new rows, so cancelling reverses an earlier posting.
                    if (Rt.Cancel)
                    {
                        base.ObjectSpace.CommitChanges();
                        return;
                    }
                    Amt = Rt.Amount;
                    // For receipt R5 of 500 paid in Cash with reference Q1, the narration reads
                    // "R5 ( applicant/fee : 500/Cash/Q1 ) ".
                    Narra = Rt.ReceiptNo + " ( " + Rt.EnquiryApplicantName.ApplicantName + "/" + Rt.FeeName.FeeName + " : " + Rt.Amount.ToString() + "/" + Rt.PaymentMode + "/" + Rt.PaymentRef + " ) ";
                    // Numbers the two rows of the pair 1 and 2 under the same voucher number.
                    int i = 1;


                    // First row: booked to the fee's income ledger with debit Amt, carrying the
                    // paying ledger as LedgerName and group.
                    LedgerBook = base.ObjectSpace.CreateObject<LedgerBook>();
                    LedgerBook.VoucherNo = Rt.ReceiptCode;
                    LedgerBook.VoucherDate = Rt.ReceiptDate;
                    LedgerBook.AccountLedger = Rt.FeeName.Ledger;
                    LedgerBook.VoucherName = "ApplicationFee";
                    LedgerBook.VoucherSNo = i;
                    LedgerBook.DebitAmount = Amt;
                    LedgerBook.CreditAmount = 0;
                    LedgerBook.Narration = Narra;

                    LedgerBook.GroupName = acLedger.GroupName;
                    LedgerBook.LedgerName = acLedger;
                    LedgerBook.IsAdvance = true;
                    LedgerBook.VoucherType = (int)VoucherType.Payment;
                    LedgerBook.FinanceYearId = FinanceYearMaster;
                    LedgerBook.DataInput = DataLocation;
                    LedgerBook.SchoolId = School;
                    i++;
                    // Second row mirrors the first: booked to the paying ledger with credit Amt,
                    // carrying the income ledger, so the pair balances.
                    LedgerBook = base.ObjectSpace.CreateObject<LedgerBook>();
                    LedgerBook.VoucherNo = Rt.ReceiptCode;
                    LedgerBook.VoucherDate = Rt.ReceiptDate;
                    LedgerBook.AccountLedger = acLedger;
                    LedgerBook.VoucherName = "ApplicationFee";
                    LedgerBook.VoucherSNo = i;
                    LedgerBook.DebitAmount = 0;
                    LedgerBook.CreditAmount = Amt;
                    LedgerBook.Narration = Narra;

                    LedgerBook.GroupName = Rt.FeeName.Ledger.GroupName;
                    LedgerBook.LedgerName = Rt.FeeName.Ledger;
                    LedgerBook.IsAdvance = true;
                    LedgerBook.VoucherType = (int)VoucherType.Payment;
                    LedgerBook.FinanceYearId = FinanceYearMaster;
                    LedgerBook.DataInput = DataLocation;
                    LedgerBook.SchoolId = School;
                    LedgerBook.Save();
                    // Saves both new rows together with the deletion; the handler is detached, so
                    // this commit does not re-enter it.
                    base.ObjectSpace.CommitChanges();


                }
                else
                {
                    // Day-wise posting checks both ledgers of the saved receipt, whatever its
                    // payment mode.
                    if (Rt.FeeName.Ledger == null || Rt.FeeName.AccountLedger == null)
                        {
                            MessageBox.Show("Please Enter Challan / Bank ( Or )  Ledger ");
                            return;
                        }
                    // Rows are matched by date, not voucher number, so every ApplicationFee row of
                    // the school for that day is deleted and rebuilt below from all of the day's
                    // receipts, including ones saved earlier.
                    LedgerBook LedgerBook = base.ObjectSpace.FindObject<LedgerBook>(CriteriaOperator.Parse("[VoucherDate] = ? And VoucherName = 'ApplicationFee' And SchoolId = ? ", Convert.ToDateTime(Rt.ReceiptDate), School.Oid));
                    if (LedgerBook != null)
                    {
                        using (XPCollection<LedgerBook> LedgerBooks = new XPCollection<LedgerBook>(S, CriteriaOperator.Parse("[VoucherDate] = ? And VoucherName = 'ApplicationFee' And SchoolId = ?", Convert.ToDateTime(Rt.ReceiptDate), School.Oid)))
                        {
                            S.Delete(LedgerBooks);
                        }

                    }                    

                    // Paying side of every day-wise cash pair.
                    AccountLedger acLedger = base.ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse("[LedgerName] = ? And SchoolId = ?", "Cash", School.Oid));


                    // The school's cash fees of the day, grouped by each fee's income ledger.
                    DevExpress.Xpo.XPCollection<ApplicationFee> xp = new DevExpress.Xpo.XPCollection<ApplicationFee>(S, CriteriaOperator.Parse(@"ReceiptDate = ? and Cancel='False'  and PaymentMode= ? and SchoolId = ? ",
                    Rt.ReceiptDate, ePaymentMode.Cash, School.Oid));

                    // One pair of rows per distinct income ledger. Cash receipts of 100 and 50 on
                    // ledger A and 200 on ledger B give ledgers [A, B] and pairs of 150 and 200.
                    AccountLedger[] cashLedgers = xp.AsEnumerable().Select(row => row.FeeName.Ledger).Distinct().ToArray();
                    foreach (AccountLedger Ledger in cashLedgers)
                    {
                        // Total and narration restart for each ledger; the narration lists every
                        // receipt added into that total.
                        Amt = 0;
                        Narra = "ApplicationFee : ";
                        // Same date, mode and school filter, narrowed to this ledger, so only its
                        // receipts are summed.
                        IList<ApplicationFee> cashReceipts = base.ObjectSpace.GetObjects<ApplicationFee>(CriteriaOperator.Parse("ReceiptDate = ? and Cancel='False'  and PaymentMode=? and FeeName.Ledger=? and SchoolId = ?",
                     Rt.ReceiptDate, ePaymentMode.Cash, Ledger, School.Oid));
                        if (cashReceipts != null)
                        {
                            foreach (ApplicationFee fee in cashReceipts)
                            {
                                Amt = Amt + fee.Amount;
                                Narra = Narra + " " + fee.ReceiptNo + " ( " + fee.EnquiryApplicantName.ApplicantName + "/" + fee.FeeName.FeeName + " : " + fee.Amount.ToString() + "/" + fee.PaymentMode + "/" + fee.PaymentRef + " ) ";
                            }
                        }
                        // Each pair is numbered 1 and 2 again, and every pair of the day carries
                        // the saved receipt's ReceiptCode as its voucher number.
                        int i = 1;

                        // Income ledger debited and cash ledger credited with the ledger's total,
                        // as in the receipt-wise pair.
                        LedgerBook = base.ObjectSpace.CreateObject<LedgerBook>();
                        LedgerBook.VoucherNo = Rt.ReceiptCode;
                        LedgerBook.VoucherDate = Rt.ReceiptDate;
                        LedgerBook.AccountLedger = Ledger;
                        LedgerBook.VoucherName = "ApplicationFee";
                        LedgerBook.VoucherSNo = i;
                        LedgerBook.DebitAmount = Amt;
                        LedgerBook.CreditAmount = 0;
                        LedgerBook.Narration = Narra;

                        LedgerBook.GroupName = acLedger.GroupName;
                        LedgerBook.LedgerName = acLedger;
                        LedgerBook.IsAdvance = true;
                        LedgerBook.VoucherType = (int)VoucherType.Payment;
                        LedgerBook.DataInput = DataLocation;
                        LedgerBook.FinanceYearId = FinanceYearMaster;
                        LedgerBook.SchoolId = School;
                        i++;
                        LedgerBook = base.ObjectSpace.CreateObject<LedgerBook>();
                        LedgerBook.VoucherNo = Rt.ReceiptCode;
                        LedgerBook.VoucherDate = Rt.ReceiptDate;
                        LedgerBook.AccountLedger = acLedger;
                        LedgerBook.VoucherName = "ApplicationFee";
                        LedgerBook.VoucherSNo = i;
                        LedgerBook.DebitAmount = 0;
                        LedgerBook.CreditAmount = Amt;
                        LedgerBook.Narration = Narra;

                        LedgerBook.GroupName = Ledger.GroupName;
                        LedgerBook.LedgerName = Ledger;
                        LedgerBook.IsAdvance = true;
                        LedgerBook.VoucherType = (int)VoucherType.Payment;
                        LedgerBook.FinanceYearId = FinanceYearMaster;
                        LedgerBook.DataInput = DataLocation;
                        LedgerBook.SchoolId = School;
                        LedgerBook.Save();
                        // Commits once per ledger, so each pair is stored before the next ledger
                        // is summed.
                        base.ObjectSpace.CommitChanges();
                    }


                    // Every uncancelled receipt of the day paid in any mode but cash.
                    DevExpress.Xpo.XPCollection<ApplicationFee> xpNonCash = new DevExpress.Xpo.XPCollection<ApplicationFee>(S, CriteriaOperator.Parse(@"ReceiptDate = ? and Cancel='False'  and PaymentMode!= ? and SchoolId = ? ",
                      Rt.ReceiptDate, ePaymentMode.Cash, School.Oid));

                    // Non-cash receipts are grouped twice, first by income ledger and then by
                    // paying ledger within it, giving one pair per combination. Ledger A paid
                    // through bank X for 300 and bank Y for 120 gives two pairs, of 300 and 120.
                    AccountLedger[] nonCashLedgers = xpNonCash.AsEnumerable().Select(row => row.FeeName.Ledger).Distinct().ToArray();
                    foreach (AccountLedger nonCashLedger in nonCashLedgers)
                    {
                        DevExpress.Xpo.XPCollection<ApplicationFee> fx = new DevExpress.Xpo.XPCollection<ApplicationFee>(S, CriteriaOperator.Parse(@"ReceiptDate = ? and Cancel='False'  and PaymentMode!= ? and FeeName.Ledger=? and SchoolId = ?",
                           Rt.ReceiptDate, ePaymentMode.Cash, nonCashLedger, School.Oid));

                        AccountLedger[] payLedgers = fx.AsEnumerable().Select(row => row.FeeName.AccountLedger).Distinct().ToArray();
                        foreach (AccountLedger payLedger in payLedgers)
                        {
                            // Reset per combination; the narration lists every receipt of this
                            // income and paying ledger pair.
                            NonCashAmt = 0;
                            NonCashNarra = " ApplicationFee :";
                            IList<ApplicationFee> fobject = base.ObjectSpace.GetObjects<ApplicationFee>(CriteriaOperator.Parse("ReceiptDate = ? and Cancel='False' and PaymentMode != ? and FeeName.Ledger=? and FeeName.AccountLedger=? and SchoolId = ?",
                        Rt.ReceiptDate, ePaymentMode.Cash, nonCashLedger, payLedger, School.Oid));
                            if (fobject != null)
                            {
                                foreach (ApplicationFee fees in fobject)
                                {
                                    NonCashAmt = NonCashAmt + fees.Amount;

                                    NonCashNarra = NonCashNarra + " " + fees.ReceiptNo + " ( " + fees.EnquiryApplicantName.ApplicantName + "/" + fees.FeeName.FeeName + " : " + fees.Amount.ToString() + "/" + fees.PaymentMode + "/" + fees.PaymentRef + " ) ";
                                }
                            }
                            int i = 1;

                            // Income ledger debited and paying ledger credited with the
                            // combination's total, mirrored by the second row.
                            LedgerBook = base.ObjectSpace.CreateObject<LedgerBook>();
                            LedgerBook.VoucherNo = Rt.ReceiptCode;
                            LedgerBook.VoucherDate = Rt.ReceiptDate;
                            LedgerBook.AccountLedger = nonCashLedger;
                            LedgerBook.VoucherName = "ApplicationFee";
                            LedgerBook.VoucherSNo = i;
                            LedgerBook.DebitAmount = NonCashAmt;
                            LedgerBook.CreditAmount = 0;
                            LedgerBook.Narration = NonCashNarra;

                            LedgerBook.GroupName = payLedger.GroupName;
                            LedgerBook.LedgerName = payLedger;
                            LedgerBook.IsAdvance = true;
                            LedgerBook.VoucherType = (int)VoucherType.Payment;
                            LedgerBook.DataInput = DataLocation;
                            LedgerBook.FinanceYearId = FinanceYearMaster;
                            LedgerBook.SchoolId = School;
                            i++;
                            LedgerBook = base.ObjectSpace.CreateObject<LedgerBook>();
                            LedgerBook.VoucherNo = Rt.ReceiptCode;
                            LedgerBook.VoucherDate = Rt.ReceiptDate;
                            LedgerBook.AccountLedger = payLedger;
                            LedgerBook.VoucherName = "ApplicationFee";
                            LedgerBook.VoucherSNo = i;
                            LedgerBook.DebitAmount = 0;
                            LedgerBook.CreditAmount = NonCashAmt;
                            LedgerBook.Narration = NonCashNarra;

                            LedgerBook.GroupName = nonCashLedger.GroupName;
                            LedgerBook.LedgerName = nonCashLedger;
                            LedgerBook.IsAdvance = true;
                            LedgerBook.VoucherType = (int)VoucherType.Payment;
                            LedgerBook.DataInput = DataLocation;
                            LedgerBook.FinanceYearId = FinanceYearMaster;
                            LedgerBook.SchoolId = School;
                            LedgerBook.Save();
                            // Commits once per combination, so each pair is stored before the next
                            // is summed.
                            base.ObjectSpace.CommitChanges();
                        }
                    }
                }
                }
                finally
                {
                    // Runs on every exit from the posting block, returns included, so later saves
                    // in this view are posted again.
                    this.View.ObjectSpace.Committed += new EventHandler(ObjectSpace_Committed);
                }
            }

            // Marks this commit as handled for the enquiry flow, posted or not (Accounts off); the
            // check at the top of this method reads it, so a repeated commit previews no more.
            Captions.Enq_App = "Enq1";

            // Looks up a fee whose applicant key equals the current applicant's key: the enquiry on
            // the enquiry view, the enquiry the fee names on the fee's own view, so the receipt
            // preview matches the current applicant. It runs even when no entries were posted.
            object applicant = View.Id == "ApplicationFee_DetailView" ? ((ApplicationFee)View.CurrentObject).EnquiryApplicantName : View.CurrentObject;
            // Compares the stored reference with the applicant's key value; a fee must exist for
            // the preview to open.
            ApplicationFee appFee = base.ObjectSpace.FindObject<ApplicationFee>(new DevExpress.Data.Filtering.BinaryOperator("EnquiryApplicantName", base.ObjectSpace.GetKeyValue(applicant)));
            if (appFee != null)
            {
                string reportName = "ApplicationFee_RPrint";
                // Each stored report with this display name opens a preview, filtered to fees
                // whose applicant key matches.
                IList<ReportDataV2> obj = base.ObjectSpace.GetObjects<ReportDataV2>(new BinaryOperator("DisplayName", reportName));
                if (obj != null)
                {
                    foreach (ReportDataV2 reportData in obj)
                    {
                        // Found again by display name to get the report object whose storage
                        // handle the preview needs.
                        IReportDataV2 currentReport = base.ObjectSpace.FindObject<ReportDataV2>(CriteriaOperator.Parse("[DisplayName] = ?", reportData.DisplayName));
                        string reportContainerHandle = ReportDataProvider.ReportsStorage.GetReportContainerHandle(currentReport);
                        // The preview runs through the frame's ReportServiceController; if the
                        // frame has none, nothing is shown.
                        ReportServiceController reportHelperController = Frame.GetController<ReportServiceController>();
                        if (reportHelperController != null)
                        {
                            reportHelperController.ShowPreview(reportContainerHandle, new BinaryOperator("EnquiryApplicantName", base.ObjectSpace.GetKeyValue(applicant)));
                        }
                    }
                }
            }
            // Set only when the handler reaches its end.
            preview = true;
        }

        private bool preview = false;
    }
}
