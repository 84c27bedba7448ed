/*
 * Reacts to each commit of the FeeReceipt detail view's object space. It first refreshes the
 * student's fee details, then, when account posting is enabled, rebuilds the LedgerBook rows for
 * the receipt, then previews the receipt report and marks the receipt as printed, and finally
 * refreshes the student's fee details again. Posting runs either per receipt or per day, as chosen
 * by the school's Settings.FeeReceipt value. Posting commits the same object space, so the handler
 * detaches from Committed while it posts and reattaches in a finally block. An early return during
 * posting ends the whole handler, so the preview and the second refresh are skipped as well.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects.Fees;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.Master;


namespace ZalroTor.Module.BusinessObjects.Fees
{
    public class ReportFeeReceipt : ObjectViewController
    {
        /// <summary>
        /// Subscription is done here because View and its object space are available only once the
        /// controller is activated; the handler is attached for the FeeReceipt detail view.
        /// </summary>
        protected override void OnActivated()
        {
            base.OnActivated();

            TargetObjectType = typeof(FeeReceipt);
            if (View.Id == "FeeReceipt_DetailView" || View.ObjectSpace.TypesInfo == typeof(FeeReceipt))
                View.ObjectSpace.Committed += ObjectSpace_Committed;

        }
        /// <summary>
        /// Detaches with the same view check so the object space keeps no reference to this
        /// controller after the view closes.
        /// </summary>
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
            if ((View != null && View.Id == "FeeReceipt_DetailView") || View.ObjectSpace.TypesInfo == typeof(FeeReceipt))
                View.ObjectSpace.Committed -= ObjectSpace_Committed;
        }
        void ObjectSpace_Committed(object sender, EventArgs e)
        {
            // The sender is cast to XPObjectSpace, so the handler needs an XPO object space; its
            // Session is used for the raw XPCollection queries and deletes below.
            IObjectSpace curOs = (IObjectSpace)sender;
            Session _session = ((XPObjectSpace)curOs).Session;
            if (View.Id == "FeeReceipt_DetailView")
            {
                // The receipt must have a StudentName; its Oid, as a string, is what
                // Func.UpdateStudentFeeDetails receives, both here and at the end of the handler.
                StudentSection objStudent = ((FeeReceipt)View.CurrentObject).StudentName;

                Func.UpdateStudentFeeDetails(objStudent.Oid.ToString());

                // Ledger posting happens only when the static Captions.ShowAccounts flag is set;
                // otherwise control goes straight to the report step.
                if (Captions.ShowAccounts)
                {
                    if (View.Id == "FeeReceipt_DetailView")
                    {
                        // amount and Narration carry the totals for payment type "C", while
                        // nonCashAmount and NonCashNarration carry those of other payment types;
                        // in the day-wise branch each is reset per ledger group.
                        double amount = 0; double nonCashAmount = 0;
                        string Narration = " FeeReceipt  : ";
                        string NonCashNarration = " FeeReceipt  : ";
                        ZalroTor.Module.BusinessObjects.Accounts.AccountLedger acLedger;

                        FeeReceipt FeeRecord = null;
                        if (View.Id == "FeeReceipt_DetailView")
                            FeeRecord = (FeeReceipt)View.CurrentObject;

                        // Each CommitChanges below raises Committed on this same object space;
                        // without detaching first, the handler would re-enter itself on every
                        // commit.
                        View.ObjectSpace.Committed -= ObjectSpace_Committed;
                        try
                        {
                        // Each lookup relies on a custom criteria function such as
                        // CurrentUserSchoolId(); the school, data location and finance year found
                        // here are stamped on every LedgerBook row created below.
                        DataLocation objInput = ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                        AcademicYearMaster objAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                        School objSchoolName = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                        FinanceYearMaster objFinance = ObjectSpace.FindObject<FinanceYearMaster>(CriteriaOperator.Parse("Oid = CurrentFinanceYearId()"));

                        ZalroTor.Module.BusinessObjects.Accounts.LedgerBook Ledger;
                        // Posting settings are kept per school. With no Settings row for the
                        // school nothing is posted, and this return also skips the preview, since
                        // the finally block only reattaches the handler.
                        Settings.Settings objMaster = ObjectSpace.FindObject<Settings.Settings>(CriteriaOperator.Parse("SchoolId = ?", objSchoolName));
                        if (objMaster == null) return;
                        // ReceiptWise posts one debit/credit pair per detail line of this receipt;
                        // any other ePostLedger value takes the day-wise branch.
                        if (objMaster.FeeReceipt == ePostLedger.ReceiptWise)
                        {
                            foreach (FeeReceiptDetail Item in FeeRecord.FeeReceiptDetails)
                            {
                                int LedgerSNo;
                                // Lines of a receipt whose payment type short code is "C" are
                                // paired against the school's ledger named "Cash"; only the fee's
                                // Ledger has to be set in this case.
                                if (FeeRecord.PaymentType.ShortDesc == "C")
                                {
                                    if (Item.FeeName.Ledger == null)
                                    {
                                        // The message box comes from WinForms. Returning stops
                                        // posting for the remaining lines and also skips the
                                        // preview and the final refresh, while pairs already
                                        // committed for earlier lines stay in place.
                                        System.Windows.Forms.MessageBox.Show("Please Enter Challan / Bank ( Or )  Ledger ");
                                        return;
                                    }
                                    ZalroTor.Module.BusinessObjects.Accounts.AccountLedger acBankLedger = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Accounts.AccountLedger>(CriteriaOperator.Parse(string.Format("[LedgerName] = '{0}' And SchoolId = '{1}'", "Cash", objSchoolName.Oid)));
                                    acLedger = acBankLedger;
                                }
                                else
                                {
                                    // For any other payment type the fee must have both Ledger and
                                    // AccountLedger, and its AccountLedger becomes the counter
                                    // ledger.
                                    if (Item.FeeName.Ledger == null || Item.FeeName.AccountLedger == null)
                                    {
                                        System.Windows.Forms.MessageBox.Show("Please Enter Challan / Bank ( Or )  Ledger ");
                                        return;
                                    }
                                    acLedger = Item.FeeName.AccountLedger;
                                }

                                amount = Item.Payable;
                                // The narration has the form ReceiptNo ( student/fee name :
                                // Payable/PaymentType/ReferenceNo ). The lookup below matches on
                                // it exactly, so changing this format stops earlier rows of the
                                // line from being found and removed.
                                Narration = FeeRecord.ReceiptNo + " ( " + FeeRecord.StudentName.StudentName
                                            + "/" + Item.FeeName.FeeName + " : " + Item.Payable.ToString() + "/" + FeeRecord.PaymentType + "/" + FeeRecord.ReferenceNo + " ) ";
                                // FindObject only tests whether earlier rows exist for this
                                // voucher, school and narration; the collection then deletes every
                                // match through the committing session, so a re-saved receipt
                                // replaces its rows instead of adding duplicates.
                                Ledger = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Accounts.LedgerBook>(CriteriaOperator.Parse("[VoucherNo] = ? And VoucherName = 'FeeReceipt' And SchoolId = ? and Narration=?", Convert.ToString(FeeRecord.ReceiptCode), objSchoolName.Oid, Narration));
                                if (Ledger != null)
                                {
                                    using (XPCollection<ZalroTor.Module.BusinessObjects.Accounts.LedgerBook> _listObj = new XPCollection<ZalroTor.Module.BusinessObjects.Accounts.LedgerBook>(_session, CriteriaOperator.Parse("[VoucherNo] = ? And VoucherName = 'FeeReceipt' And SchoolId = ? and Narration=?", Convert.ToString(FeeRecord.ReceiptCode), objSchoolName.Oid, Narration)))
                                    { _session.Delete( _listObj); };
                                }
                                // A cancelled receipt keeps only the deletion. The commit persists
                                // it and the next line is processed; after the last line the
                                // handler returns, so no new rows are created and the receipt is
                                // not previewed.
                                if (FeeRecord.Cancel) { ObjectSpace.CommitChanges(); if (Item != FeeRecord.FeeReceiptDetails.Last()) continue; return; }
                                {

                                    // Each line yields a pair under the receipt's ReceiptCode with
                                    // VoucherSNo 1 and 2. Row 1 debits amount on the fee's Ledger
                                    // with acLedger as LedgerName, and row 2 credits the same
                                    // amount on acLedger with the fee's Ledger as LedgerName. For
                                    // Payable 500, row 1 is debit 500/credit 0 and row 2 is debit
                                    // 0/credit 500.
                                    LedgerSNo = 1;
                                    {
                                        Ledger = ObjectSpace.CreateObject<ZalroTor.Module.BusinessObjects.Accounts.LedgerBook>();
                                        Ledger.VoucherNo = FeeRecord.ReceiptCode;
                                        Ledger.VoucherDate = FeeRecord.ReceiptDate;
                                        Ledger.AccountLedger = Item.FeeName.Ledger;
                                        Ledger.VoucherName = "FeeReceipt";
                                        Ledger.VoucherSNo = LedgerSNo;
                                        Ledger.DebitAmount = amount;
                                        Ledger.CreditAmount = 0;
                                        Ledger.Narration = Narration;
                                        Ledger.GroupName = acLedger.GroupName;
                                        Ledger.LedgerName = acLedger;
                                        Ledger.IsAdvance = true;
                                        Ledger.VoucherType = (int)VoucherType.Contra;
                                        Ledger.DataInput = objInput;
                                        Ledger.FinanceYearId = objFinance;
                                        Ledger.SchoolId = objSchoolName;


                                        LedgerSNo = LedgerSNo + 1;
                                        Ledger = ObjectSpace.CreateObject<ZalroTor.Module.BusinessObjects.Accounts.LedgerBook>();
                                        Ledger.VoucherNo = FeeRecord.ReceiptCode;
                                        Ledger.VoucherDate = FeeRecord.ReceiptDate;
                                        Ledger.AccountLedger = acLedger;
                                        Ledger.VoucherName = "FeeReceipt";
                                        Ledger.VoucherSNo = LedgerSNo;
                                        Ledger.DebitAmount = 0;
                                        Ledger.CreditAmount = amount;
                                        Ledger.Narration = Narration;
                                        Ledger.GroupName = Item.FeeName.Ledger.GroupName;
                                        Ledger.LedgerName = Item.FeeName.Ledger;
                                        Ledger.IsAdvance = true;
                                        Ledger.VoucherType = (int)VoucherType.Contra;
                                        Ledger.DataInput = objInput;
                                        Ledger.FinanceYearId = objFinance;


                                        Ledger.SchoolId = objSchoolName;
                                        Ledger.Save();
                                        // Both rows were created through the object space, so this
                                        // commit persists the pair together even though only the
                                        // second row is saved explicitly; committing per line
                                        // keeps the pairs of earlier lines if a later line fails.
                                        ObjectSpace.CommitChanges();
                                     }
                                }
                            }
                        }
                        else
                        {
                            // Day-wise posting first deletes every FeeReceipt entry of this school
                            // on the receipt date. It then rebuilds them from all the school's
                            // non-cancelled receipts of that date, so the result does not depend on which
                            // receipt was saved last.
                            Ledger = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Accounts.LedgerBook>(CriteriaOperator.Parse("[VoucherDate] = ? And VoucherName = 'FeeReceipt' And SchoolId = ? ", Convert.ToDateTime(FeeRecord.ReceiptDate), objSchoolName.Oid));
                            // As in the receipt-wise branch, FindObject only checks that matching
                            // rows exist, and the date-filtered collection does the deletion.
                            if (Ledger != null)
                            {
                                using (XPCollection<ZalroTor.Module.BusinessObjects.Accounts.LedgerBook> _listObj = new XPCollection<ZalroTor.Module.BusinessObjects.Accounts.LedgerBook>(_session, CriteriaOperator.Parse("[VoucherDate] = ? And VoucherName = 'FeeReceipt' And SchoolId = ?", Convert.ToDateTime(FeeRecord.ReceiptDate), objSchoolName.Oid)))
                                    { _session.Delete( _listObj); };
                            }

                            // In the day-wise branch, the school's "Cash" ledger is the counter
                            // ledger for every group of "C" payments.
                            ZalroTor.Module.BusinessObjects.Accounts.AccountLedger acBankLedger = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Accounts.AccountLedger>(CriteriaOperator.Parse(string.Format("[LedgerName] = '{0}' And SchoolId = '{1}'", "Cash", objSchoolName.Oid)));
                            acLedger = acBankLedger;

                            // Only details of non-cancelled "C" receipts of this school on the
                            // receipt date count. Each distinct fee Ledger among them forms one
                            // group, so a fee ledger used by several receipts that day produces a
                            // single pair.
                            XPCollection<FeeReceiptDetail> ChallanPayCollection = new XPCollection<FeeReceiptDetail>(_session, CriteriaOperator.Parse("ReceiptNo.ReceiptDate = ? and ReceiptNo.Cancel='False'  and ReceiptNo.PaymentType.ShortDesc = ? and ReceiptNo.SchoolId = ? "
                                                        , FeeRecord.ReceiptDate, "C", objSchoolName.Oid), new SortProperty[0]);
                            ZalroTor.Module.BusinessObjects.Accounts.AccountLedger[] drChallanPayArray =
                                ChallanPayCollection.AsEnumerable().Select(row => row.FeeName.Ledger).Distinct().ToArray();

                            foreach (ZalroTor.Module.BusinessObjects.Accounts.AccountLedger acChallanPayLedger in drChallanPayArray)
                            {
                                amount = 0;
                                Narration = "FeeReceipt : ";
                                // Sums Payable over every matching detail of the day for this fee
                                // ledger and appends one narration segment per detail. With two
                                // details of 300 and 200 on ledger A, amount is 500 and ledger A
                                // gets one pair of debit 500 and credit 500.
                                IList<FeeReceiptDetail> objChallanPayDetail = ObjectSpace.GetObjects<FeeReceiptDetail>(CriteriaOperator.Parse("ReceiptNo.ReceiptDate = ? and ReceiptNo.Cancel='False'  and ReceiptNo.PaymentType.ShortDesc = ? and FeeName.Ledger=? and ReceiptNo.SchoolId = ?"
                                                                , FeeRecord.ReceiptDate, "C", acChallanPayLedger, objSchoolName.Oid));
                                int LedgerSNo;
                                if (objChallanPayDetail != null)
                                {
                                    foreach (FeeReceiptDetail item in objChallanPayDetail)
                                    {
                                        amount = amount + item.Payable;
                                        Narration = Narration + " " + item.ReceiptNo + " ( " + FeeRecord.StudentName.StudentName +
                                            "/" + item.FeeName.FeeName + " : " + item.Payable.ToString() + "/" + FeeRecord.PaymentType +
                                            "/" + FeeRecord.ReferenceNo
                                            + " ) ";
                                    }
                                }

                                // The pair mirrors the receipt-wise one: row 1 debits the total on
                                // the fee ledger with Cash as LedgerName, and row 2 credits it on
                                // Cash with the fee ledger as LedgerName. Every day-wise row
                                // carries the ReceiptCode of the receipt just saved as its
                                // VoucherNo.
                                LedgerSNo = 1;
                                Ledger = ObjectSpace.CreateObject<ZalroTor.Module.BusinessObjects.Accounts.LedgerBook>();
                                Ledger.VoucherNo = FeeRecord.ReceiptCode;
                                Ledger.VoucherDate = FeeRecord.ReceiptDate;
                                Ledger.AccountLedger = acChallanPayLedger;
                                Ledger.VoucherName = "FeeReceipt";
                                Ledger.VoucherSNo = LedgerSNo;
                                Ledger.DebitAmount = amount;
                                Ledger.CreditAmount = 0;
                                Ledger.Narration = Narration;
                                Ledger.GroupName = acLedger.GroupName;
                                Ledger.LedgerName = acLedger;
                                Ledger.IsAdvance = true;
                                Ledger.VoucherType = (int)VoucherType.Contra;
                                Ledger.DataInput = objInput;
                                Ledger.FinanceYearId = objFinance;
                                Ledger.SchoolId = objSchoolName;


                                LedgerSNo = LedgerSNo + 1;
                                Ledger = ObjectSpace.CreateObject<ZalroTor.Module.BusinessObjects.Accounts.LedgerBook>();
                                Ledger.VoucherNo = FeeRecord.ReceiptCode;
                                Ledger.VoucherDate = FeeRecord.ReceiptDate;
                                Ledger.AccountLedger = acLedger;
                                Ledger.VoucherName = "FeeReceipt";
                                Ledger.VoucherSNo = LedgerSNo;
                                Ledger.DebitAmount = 0;
                                Ledger.CreditAmount = amount;
                                Ledger.Narration = Narration;
                                Ledger.GroupName = acChallanPayLedger.GroupName;
                                Ledger.LedgerName = acChallanPayLedger;
                                Ledger.IsAdvance = true;
                                Ledger.VoucherType = (int)VoucherType.Contra;
                                Ledger.DataInput = objInput;
                                Ledger.FinanceYearId = objFinance;


                                Ledger.SchoolId = objSchoolName;
                                Ledger.Save();
                                ObjectSpace.CommitChanges();
                            }

                            // Details of all other payment types are grouped at two levels, first
                            // by the fee's Ledger and then by the fee's AccountLedger, giving one
                            // pair per Ledger and AccountLedger combination.
                            XPCollection<FeeReceiptDetail> OtherPayCollection = new XPCollection<FeeReceiptDetail>(_session, CriteriaOperator.Parse(" ReceiptNo.ReceiptDate = ? and ReceiptNo.Cancel='False'  and ReceiptNo.PaymentType.ShortDesc != ? and ReceiptNo.SchoolId = ? "
                                                            , FeeRecord.ReceiptDate, "C", objSchoolName.Oid), new SortProperty[0]);
                            ZalroTor.Module.BusinessObjects.Accounts.AccountLedger[] drReceiptArray =
                                OtherPayCollection.AsEnumerable().Select(row => row.FeeName.Ledger).Distinct().ToArray();

                            foreach (ZalroTor.Module.BusinessObjects.Accounts.AccountLedger acReceiptLedger in drReceiptArray)
                            {
                                XPCollection<FeeReceiptDetail> ReceiptBanKCollection = new XPCollection<FeeReceiptDetail>(_session, CriteriaOperator.Parse("ReceiptNo.ReceiptDate = ? and ReceiptNo.Cancel='False'  and ReceiptNo.PaymentType.ShortDesc != ? and FeeName.Ledger=? and ReceiptNo.SchoolId = ?"
                                                            , FeeRecord.ReceiptDate, "C", acReceiptLedger, objSchoolName.Oid), new SortProperty[0]);
                                // The distinct AccountLedgers found under one fee ledger define
                                // the inner groups.
                                ZalroTor.Module.BusinessObjects.Accounts.AccountLedger[] drReceiptBankArray =
                                    ReceiptBanKCollection.AsEnumerable().Select(row => row.FeeName.AccountLedger).Distinct().ToArray();
                                foreach (ZalroTor.Module.BusinessObjects.Accounts.AccountLedger acBankReceiptLedger in drReceiptBankArray)
                                {
                                    nonCashAmount = 0;
                                    NonCashNarration = " FeeReceipt :";
                                    // Sums Payable for one exact Ledger and AccountLedger
                                    // combination of the day. For ledger A with account ledgers X
                                    // and Y, details of 100 and 50 on X and 70 on Y give two
                                    // pairs: 150 for A with X and 70 for A with Y.
                                    IList<FeeReceiptDetail> objChallanPayDetail = ObjectSpace.GetObjects<FeeReceiptDetail>(CriteriaOperator.Parse("ReceiptNo.ReceiptDate = ? and ReceiptNo.Cancel='False'  and ReceiptNo.PaymentType.ShortDesc != ?  and FeeName.Ledger=? and FeeName.AccountLedger=? and ReceiptNo.SchoolId = ?"
                                                                    , FeeRecord.ReceiptDate, "C", acReceiptLedger, acBankReceiptLedger, objSchoolName.Oid));
                                    int LedgerSNo;
                                    if (objChallanPayDetail != null)
                                    {
                                        foreach (FeeReceiptDetail ObjitemDetail in objChallanPayDetail)
                                        {
                                            nonCashAmount = nonCashAmount + ObjitemDetail.Payable;
                                            NonCashNarration = NonCashNarration + " " + ObjitemDetail.ReceiptNo + " ( " + FeeRecord.StudentName.StudentName +
                                                "/" + ObjitemDetail.FeeName.FeeName + " : " + ObjitemDetail.Payable.ToString() + "/" + FeeRecord.PaymentType +
                                                "/" + FeeRecord.ReferenceNo
                                                + " ) ";
                                        }
                                    }
                                    // Row 1 debits nonCashAmount on the fee's Ledger with the
                                    // fee's AccountLedger as LedgerName, and row 2 credits it on
                                    // the AccountLedger with the fee's Ledger as LedgerName.
                                    LedgerSNo = 1;
                                    Ledger = ObjectSpace.CreateObject<ZalroTor.Module.BusinessObjects.Accounts.LedgerBook>();
                                    Ledger.VoucherNo = FeeRecord.ReceiptCode;
                                    Ledger.VoucherDate = FeeRecord.ReceiptDate;
                                    Ledger.AccountLedger = acReceiptLedger;
                                    Ledger.VoucherName = "FeeReceipt";
                                    Ledger.VoucherSNo = LedgerSNo;
                                    Ledger.DebitAmount = nonCashAmount;
                                    Ledger.CreditAmount = 0;
                                    Ledger.Narration = NonCashNarration;
                                    Ledger.GroupName = acBankReceiptLedger.GroupName;
                                    Ledger.LedgerName = acBankReceiptLedger;
                                    Ledger.IsAdvance = true;
                                    Ledger.VoucherType = (int)VoucherType.Contra;
                                    Ledger.DataInput = objInput;
                                    Ledger.FinanceYearId = objFinance;
                                    Ledger.SchoolId = objSchoolName;


                                    LedgerSNo = LedgerSNo + 1;
                                    Ledger = ObjectSpace.CreateObject<ZalroTor.Module.BusinessObjects.Accounts.LedgerBook>();
                                    Ledger.VoucherNo = FeeRecord.ReceiptCode;
                                    Ledger.VoucherDate = FeeRecord.ReceiptDate;
                                    Ledger.AccountLedger = acBankReceiptLedger;
                                    Ledger.VoucherName = "FeeReceipt";
                                    Ledger.VoucherSNo = LedgerSNo;
                                    Ledger.DebitAmount = 0;
                                    Ledger.CreditAmount = nonCashAmount;
                                    Ledger.Narration = NonCashNarration;
                                    Ledger.GroupName = acReceiptLedger.GroupName;
                                    Ledger.LedgerName = acReceiptLedger;
                                    Ledger.IsAdvance = true;
                                    Ledger.VoucherType = (int)VoucherType.Contra;
                                    Ledger.DataInput = objInput;
                                    Ledger.FinanceYearId = objFinance;


                                    Ledger.SchoolId = objSchoolName;
                                    Ledger.Save();
                                    ObjectSpace.CommitChanges();
                                }
                            }
                        }
                        }
                        finally
                        {
                            // Reattaching in finally restores the subscription on every exit from
                            // posting, including the returns above and any exception thrown by the
                            // lookups or commits.
                            View.ObjectSpace.Committed += ObjectSpace_Committed;
                        }
                    }
                }

                // The report step is skipped for students whose RTE flag is set.
                if ((curOs != null) && (!objStudent.RTE))
                {
                    // Any exception from the report lookup, the preview or the Print update is
                    // discarded, and the handler still goes on to the final refresh.
                    try
                    {
                        string strReport = "";
                        if (View.Id == "FeeReceipt_DetailView")
                            strReport = "FeeReceipt_RPrint";

                        // Every ReportDataV2 whose DisplayName equals strReport is visited; inside
                        // the loop the report is looked up again by that name to get the
                        // IReportDataV2 whose container handle the report service can preview.
                        IList<ReportDataV2> ReportObj = ObjectSpace.GetObjects<ReportDataV2>(new BinaryOperator
                                 ("DisplayName", strReport, BinaryOperatorType.Equal));
                        if (ReportObj != null)
                        {
                            foreach (ReportDataV2 ObjRPData in ReportObj)
                            {
                                if (View.Id == "FeeReceipt_DetailView")
                                {
                                    IReportDataV2 reportv = ObjectSpace.FindObject<ReportDataV2>
                                                        (CriteriaOperator.Parse("[DisplayName] = ?", ObjRPData.DisplayName));

                                    string reportContainerHandle = ReportDataProvider.ReportsStorage.
                                                                    GetReportContainerHandle(reportv);

                                    ReportServiceController controller = Frame.GetController<ReportServiceController>();
                                    if (controller != null)
                                    {
                                        // The preview is filtered by the current receipt's key, so
                                        // only this receipt appears in the report.
                                        controller.ShowPreview(reportContainerHandle, new BinaryOperator
                                            ("Oid", ObjectSpace.GetKeyValue(View.CurrentObject)));
                                    }
                                    // The Print flag is written through a separate UnitOfWork on
                                    // the same data layer and committed there, so the view's
                                    // object space is not modified and raises no further Committed
                                    // event.
                                    using (UnitOfWork _uow = new UnitOfWork(_session.DataLayer))
                                    {
                                        // The collection is filtered by the receipt's key, so it
                                        // holds at most this one receipt.
                                        XPCollection<FeeReceipt> curColl = new XPCollection<FeeReceipt>(_uow, new BinaryOperator("Oid", ObjectSpace.GetKeyValue(View.CurrentObject)), new SortProperty[0]);
                                        foreach (FeeReceipt FindObj in curColl)
                                        {
                                            FindObj.Print = true;
                                            _uow.Save(curColl);
                                        }
                                        _uow.CommitChanges();
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                // This second refresh runs after ledger posting and the Print update, and it also
                // runs when posting is disabled or when the RTE flag skipped the preview.
                Func.UpdateStudentFeeDetails(objStudent.Oid.ToString());
            }
        }
    }
}
