namespace ZalroTor.Module.BusinessObjects.Fees
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.Xpo;
    using DevExpress.Data.Filtering;
    using DevExpress.XtraEditors;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Xpo;
    using DevExpress.ExpressApp.ReportsV2;
    using ZalroTor.Module.BusinessObjects.StudentInfo;
    using ZalroTor.Module.BusinessObjects.Settings;
    using ZalroTor.Module.BusinessObjects.Accounts;
    using ZalroTor.Module.BusinessObjects.Master;


    public class ReportRegistrationFee : ObjectViewController
    {
        /// <summary>
        /// Starts false on each activation; once a commit has been handled through to the preview
        /// it becomes true, and later commits on the same activation post nothing and show no
        /// preview.
        /// </summary>
        bool preview = false;
        protected override void OnActivated()
        {
            base.OnActivated();
            TargetObjectType = typeof(RegistrationFee);
            preview = false;
            // Subscribes the commit handler when the view is the registration fee detail view or
            // the student application detail view, so saving either one posts ledger entries and
            // opens the receipt preview.
            if (View.Id == "StudentApplication_DetailView" || View.Id == "RegistrationFee_DetailView" || View.ObjectSpace.TypesInfo == typeof(RegistrationFee))
            View.ObjectSpace.Committed += ObjectSpace_Committed;
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
            if (View != null && View.Id == "StudentApplication_DetailView" || View.Id == "RegistrationFee_DetailView" || View.ObjectSpace.TypesInfo == typeof(RegistrationFee))
                View.ObjectSpace.Committed -= ObjectSpace_Committed;
        }
        DetailView dv;
        /// <summary>
        /// Runs after the view's object space commits. It posts the registration fee to the ledger
        /// book when accounts are shown, then previews the receipt report. Any early return before
        /// the end leaves preview false, so the next commit tries again.
        /// </summary>
        void ObjectSpace_Committed(object sender, EventArgs e)
        {
            if (preview)
                return;
            string DocumentType = "RegistrationFee_RPrint";
            // Posting happens only when ShowAccounts is true and the view is one of the two detail
            // views. Otherwise the handler goes straight to the report preview.
            if (Captions.ShowAccounts == true && View.Id == "RegistrationFee_DetailView" || Captions.ShowAccounts == true && View.Id == "StudentApplication_DetailView")
            {
                double dr = 0, cr = 0;
                string Narration = " RegistrationFee Fee : ";
                string Narration1 = " Registration Fee : ";
                AccountLedger ledger;
                RegistrationFee registrationfee = null;
                // From an application view the fee is looked up by its ApplicantName. With no fee
                // for that application the handler returns before unsubscribing, so nothing is
                // posted and no preview opens.
                if (View.Id == "StudentApplication_DetailView")
                {
                    StudentApplication applicant = (StudentApplication)View.CurrentObject;
                    RegistrationFee registrationfee1 = ObjectSpace.FindObject<RegistrationFee>(CriteriaOperator.Parse("ApplicantName = ?", applicant));
                    if (registrationfee1 != null)
                        registrationfee = registrationfee1;
                    else
                        return;
                }
                else
                    registrationfee = (RegistrationFee)View.CurrentObject;
                // The handler unsubscribes itself before any CommitChanges below. Each of those
                // commits raises Committed again, and without this the posting would re-enter and
                // repeat. It is subscribed again when the posting ends.
                View.ObjectSpace.Committed -= ObjectSpace_Committed;
                // The finally block subscribes the handler again even when the code below returns
                // early or throws, so a missing setting or ledger does not leave later saves
                // unposted.
                try
                {
                // Deletions below go through the session of the object space that raised the
                // event, and the object space's own CommitChanges later writes them out together
                // with the new entries.
                IObjectSpace os = (IObjectSpace)sender;
                Session _session = ((XPObjectSpace)os).Session;
                // These look up the current data location, academic year, school and finance year
                // through custom criteria functions. The school is required: its Oid is used in
                // every later filter.
                DataLocation datalocation = ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                AcademicYearMaster academicyear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                School school = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                FinanceYearMaster financeyear = ObjectSpace.FindObject<FinanceYearMaster>(CriteriaOperator.Parse("Oid = CurrentFinanceYearId()"));
                // Settings are kept per school. Without a settings row for the current school
                // nothing is posted and no preview opens.
                Settings settings = ObjectSpace.FindObject<Settings>(CriteriaOperator.Parse("SchoolId = ?", school));
                if (settings == null)
                    return;
                // MiscellaneousFee picks the posting style: ReceiptWise posts one entry pair for
                // this receipt, and any other value rebuilds the whole day's pairs.
                if (settings.MiscellaneousFee == ePostLedger.ReceiptWise)
                {
                    // Cash receipts pair the fee ledger with the school's ledger named Cash. Other
                    // payment modes pair it with the fee's AccountLedger, so both ledgers must be
                    // set on the fee.
                    if (registrationfee.PaymentMode == ePaymentMode.Cash)
                    {
                        if (registrationfee.FeeName.Ledger == null)
                        {
                            XtraMessageBox.Show("Please Enter Challan / Bank ( Or )  Ledger ");
                            return;
                        }
                        else
                        {
                            // The criteria text is built with string.Format, so the ledger name
                            // and the school Oid are placed in quotes inside the filter rather
                            // than passed as parameters.
                            AccountLedger cash = ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse(string.Format("[LedgerName] = '{0}' And SchoolId = '{1}'", "Cash", school.Oid)));
                            ledger = cash;
                        }
                    }
                    else
                    {
                        if (registrationfee.FeeName.Ledger == null || registrationfee.FeeName.AccountLedger == null)
                        {
                            XtraMessageBox.Show("Please Enter Challan / Bank ( Or )  Ledger ");
                            return;
                        }
                        else
                            ledger = registrationfee.FeeName.AccountLedger;
                    }
                    // Receipt-wise mode finds existing entries by receipt code, voucher name and
                    // school. It deletes them before posting, so saving the same receipt again
                    // replaces its pair instead of adding a second one.
                    LedgerBook ls = ObjectSpace.FindObject<LedgerBook>(CriteriaOperator.Parse("[VoucherNo] = ? And VoucherName = 'RegistrationFee' And SchoolId = ?", Convert.ToString(registrationfee.ReceiptCode), school.Oid));
                    // FindObject only tests whether any matching entry exists; the collection then
                    // loads all of them for deletion.
                    if (ls != null)
                    {
                        using (XPCollection<LedgerBook> ls1 = new XPCollection<LedgerBook>(_session, CriteriaOperator.Parse("[VoucherNo] = ? And VoucherName = 'RegistrationFee' And SchoolId = ?", Convert.ToString(registrationfee.ReceiptCode), school.Oid)))
                        {
                            _session.Delete(ls1);
                        }
                    }
                    // A cancelled receipt keeps its old entries deleted and gets no new ones. The
                    // handler commits that deletion and returns, so no preview opens for it.
                    if (registrationfee.Cancel == true)
                    {
                        ObjectSpace.CommitChanges();
                        return;
                    }
                    // Both sides of the pair carry the full receipt amount, so the pair balances.
                    // Example: a 500 receipt gives debit 500 on the first entry and credit 500 on
                    // the second.
                    dr = registrationfee.Amount;
                    // The narration reads receipt number, then applicant/fee name : amount/payment
                    // mode/payment reference in brackets, for example "R12 ( Name/Admission :
                    // 500/Cash/Q77 ) ".
                    Narration = registrationfee.ReceiptNo + " ( " + registrationfee.ApplicantName.ApplicantName + "/" + registrationfee.FeeName.FeeName + " : " + registrationfee.Amount.ToString() + "/" + registrationfee.PaymentMode + "/" + registrationfee.PaymentRef + " ) ";
                    // j numbers the two entries of a pair as 1 and 2 through VoucherSNo.
                    int j = 1;
                    // First entry: AccountLedger is the fee ledger and LedgerName is the counter
                    // ledger (Cash or the pay ledger), with the debit. The second entry swaps the
                    // two ledgers and carries the credit.
                    ls = ObjectSpace.CreateObject<LedgerBook>();
                    ls.VoucherNo = registrationfee.ReceiptCode;
                    ls.VoucherDate = registrationfee.ReceiptDate;
                    ls.AccountLedger = registrationfee.FeeName.Ledger;
                    ls.VoucherName = "RegistrationFee";
                    ls.VoucherSNo = j;
                    ls.DebitAmount = dr;
                    ls.CreditAmount = 0;
                    ls.Narration = Narration;
                    ls.GroupName = ledger.GroupName;
                    ls.LedgerName = ledger;
                    ls.IsAdvance = true;
                    ls.VoucherType = (int)VoucherType.None;
                    ls.DataInput = datalocation;
                    ls.FinanceYearId = financeyear;
                    ls.SchoolId = school;
                    j++;
                    ls = ObjectSpace.CreateObject<LedgerBook>();
                    ls.VoucherNo = registrationfee.ReceiptCode;
                    ls.VoucherDate = registrationfee.ReceiptDate;
                    ls.AccountLedger = ledger;
                    ls.VoucherName = "RegistrationFee";
                    ls.VoucherSNo = j;
                    ls.DebitAmount = 0;
                    ls.CreditAmount = dr;
                    ls.Narration = Narration;
                    ls.GroupName = registrationfee.FeeName.Ledger.GroupName;
                    ls.LedgerName = registrationfee.FeeName.Ledger;
                    ls.IsAdvance = true;
                    ls.VoucherType = (int)VoucherType.None;
                    ls.DataInput = datalocation;
                    ls.FinanceYearId = financeyear;
                    ls.SchoolId = school;
                    // Save is called only on the second entry; both were created through the
                    // object space, and its CommitChanges persists them together with the
                    // deletions.
                    ls.Save();
                    ObjectSpace.CommitChanges();
                }
                else
                {
                    // Day-wise posting still requires both ledgers on the saved receipt's fee,
                    // even though the rebuild below covers the other receipts of the day too.
                    if (registrationfee.FeeName.Ledger == null || registrationfee.FeeName.AccountLedger == null)
                    {
                        XtraMessageBox.Show("Please Enter Challan / Bank ( Or )  Ledger ");
                        return;
                    }
                    // Day-wise mode deletes every registration-fee entry of the school for the
                    // receipt date. It then rebuilds them from all the school's uncancelled
                    // receipts of that day, so saving any single receipt regenerates the whole day.
                    LedgerBook ls = ObjectSpace.FindObject<LedgerBook>(CriteriaOperator.Parse("[VoucherDate] = ? And VoucherName = 'RegistrationFee' And SchoolId = ? ", Convert.ToDateTime(registrationfee.ReceiptDate), school.Oid));
                    if (ls != null)
                    {
                        using (XPCollection<LedgerBook> ls1 = new XPCollection<LedgerBook>(_session, CriteriaOperator.Parse("[VoucherDate] = ? And VoucherName = 'RegistrationFee' And SchoolId = ?", Convert.ToDateTime(registrationfee.ReceiptDate), school.Oid)))
                        {
                            _session.Delete(ls1);
                        }
                    }
                    // Every cash group in the day-wise rebuild is paired with the school's Cash
                    // ledger, whatever the fee's AccountLedger is.
                    var _Cash = ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse(string.Format("[LedgerName] = '{0}' And SchoolId = '{1}'", "Cash", school.Oid)));
                    ledger = _Cash;
                    // Uncancelled cash receipts of the same date and school are loaded only to
                    // learn which distinct fee ledgers they use. One entry pair is posted per fee
                    // ledger.
                    XPCollection<RegistrationFee> fees = new XPCollection<RegistrationFee>(_session, CriteriaOperator.Parse("ReceiptDate = ? and Cancel='False'  and PaymentMode= ? and SchoolId = ? ", registrationfee.ReceiptDate, ePaymentMode.Cash, school.Oid));
                    var query = (from row in fees.AsEnumerable() select row.FeeName.Ledger).Distinct().ToArray();
                    foreach (var item in query)
                    {
                        dr = 0;
                        Narration = "RegistrationFee : ";
                        // Sums the amounts of that fee ledger's cash receipts and joins their
                        // narrations. Example: receipts of 100 and 50 under fee ledger A give one
                        // pair of 150, and a 200 receipt under B gives a second pair of 200.
                        IList<RegistrationFee> cashReceipts = ObjectSpace.GetObjects<RegistrationFee>(CriteriaOperator.Parse("ReceiptDate = ? and Cancel='False'  and PaymentMode=? and FeeName.Ledger=? and SchoolId = ?", registrationfee.ReceiptDate, ePaymentMode.Cash, item, school.Oid));
                        if (cashReceipts != null)
                        {
                            foreach (RegistrationFee req in cashReceipts)
                            {
                                dr = dr + req.Amount;
                                Narration = Narration + " " + req.ReceiptNo + " ( " + req.ApplicantName.ApplicantName + "/" + req.FeeName.FeeName + " : " + req.Amount.ToString() + "/" + req.PaymentMode + "/" + req.PaymentRef + " ) ";
                            }
                        }
                        // j starts again at 1 for each group, so every pair in the day has
                        // VoucherSNo 1 and 2.
                        int j = 1;
                        ls = ObjectSpace.CreateObject<LedgerBook>();
                        // Every pair rebuilt for the day takes the saved receipt's code and date,
                        // not the codes of the receipts it sums.
                        ls.VoucherNo = registrationfee.ReceiptCode;
                        ls.VoucherDate = registrationfee.ReceiptDate;
                        ls.AccountLedger = item;
                        ls.VoucherName = "RegistrationFee";
                        ls.VoucherSNo = j;
                        ls.DebitAmount = dr;
                        ls.CreditAmount = 0;
                        ls.Narration = Narration;
                        ls.GroupName = ledger.GroupName;
                        ls.LedgerName = ledger;
                        ls.IsAdvance = true;
                        ls.VoucherType = (int)VoucherType.None;
                        ls.FinanceYearId = financeyear;
                        ls.SchoolId = school;
                        j++;
                        ls = ObjectSpace.CreateObject<LedgerBook>();
                        ls.VoucherNo = registrationfee.ReceiptCode;
                        ls.VoucherDate = registrationfee.ReceiptDate;
                        ls.AccountLedger = ledger;
                        ls.VoucherName = "RegistrationFee";
                        ls.VoucherSNo = j;
                        ls.DebitAmount = 0;
                        ls.CreditAmount = dr;
                        ls.Narration = Narration;
                        ls.GroupName = item.GroupName;
                        ls.LedgerName = item;
                        ls.IsAdvance = true;
                        ls.VoucherType = (int)VoucherType.None;
                        ls.FinanceYearId = financeyear;
                        ls.SchoolId = school;
                        ls.Save();
                        // Commits after each group, so each pair and the day's deletions are
                        // written before the next group is built. Each commit raises Committed
                        // again, which the handler has unsubscribed from.
                        ObjectSpace.CommitChanges();
                    }
                    // Non-cash receipts are grouped twice: first by fee ledger, then by the pay
                    // ledger (FeeName.AccountLedger) inside each fee ledger.
                    XPCollection<RegistrationFee> nonCashFees = new XPCollection<RegistrationFee>(_session, CriteriaOperator.Parse("ReceiptDate = ? and Cancel='False'  and PaymentMode!= ? and SchoolId = ? ", registrationfee.ReceiptDate, ePaymentMode.Cash, school.Oid));
                    var nonCashLedgers = (from row in nonCashFees.AsEnumerable() select row.FeeName.Ledger).Distinct().ToArray();
                    foreach (var item in nonCashLedgers)
                    {
                        XPCollection<RegistrationFee> ledgerFees = new XPCollection<RegistrationFee>(_session, CriteriaOperator.Parse("ReceiptDate = ? and Cancel='False'  and PaymentMode!= ? and FeeName.Ledger=? and SchoolId = ?", registrationfee.ReceiptDate, ePaymentMode.Cash, item, school.Oid));
                        // One pair is posted for each distinct fee ledger and pay ledger
                        // combination. Example: fee ledger A with bank X receipts of 300 and 200
                        // and bank Y of 100 gives pairs of 500 and 100.
                        var payLedgers = (from row in ledgerFees.AsEnumerable() select row.FeeName.AccountLedger).Distinct().ToArray();
                        foreach (var payLedger in payLedgers)
                        {
                            cr = 0;
                            Narration1 = " RegistrationFee :";
                            // Sums the day's uncancelled non-cash receipts for this combination
                            // and builds their joined narration in the same format as the cash
                            // groups.
                            IList<RegistrationFee> nonCashReceipts = ObjectSpace.GetObjects<RegistrationFee>(CriteriaOperator.Parse("ReceiptDate = ? and Cancel='False' and PaymentMode != ? and FeeName.Ledger=? and FeeName.AccountLedger=? and SchoolId = ?", registrationfee.ReceiptDate, ePaymentMode.Cash, item, payLedger, school.Oid));
                            if (nonCashReceipts != null)
                            {
                                foreach (RegistrationFee req in nonCashReceipts)
                                {
                                    cr = cr + req.Amount;
                                    Narration1 = Narration1 + " " + req.ReceiptNo + " ( " + req.ApplicantName.ApplicantName + "/" + req.FeeName.FeeName + " : " + req.Amount.ToString() + "/" + req.PaymentMode + "/" + req.PaymentRef + " ) ";
                                }
                            }
                            int j = 1;
                            // Same pair layout as the cash groups, with the pay ledger in place of
                            // Cash: the fee ledger row debits and the pay ledger row credits the
                            // summed amount.
                            ls = ObjectSpace.CreateObject<LedgerBook>();
                            ls.VoucherNo = registrationfee.ReceiptCode;
                            ls.VoucherDate = registrationfee.ReceiptDate;
                            ls.AccountLedger = item;
                            ls.VoucherName = "RegistrationFee";
                            ls.VoucherSNo = j;
                            ls.DebitAmount = cr;
                            ls.CreditAmount = 0;
                            ls.Narration = Narration1;
                            ls.GroupName = payLedger.GroupName;
                            ls.LedgerName = payLedger;
                            ls.IsAdvance = true;
                            ls.VoucherType = (int)VoucherType.None;
                            ls.DataInput = datalocation;
                            ls.FinanceYearId = financeyear;
                            ls.SchoolId = school;
                            j++;
                            ls = ObjectSpace.CreateObject<LedgerBook>();
                            ls.VoucherNo = registrationfee.ReceiptCode;
                            ls.VoucherDate = registrationfee.ReceiptDate;
                            ls.AccountLedger = payLedger;
                            ls.VoucherName = "RegistrationFee";
                            ls.VoucherSNo = j;
                            ls.DebitAmount = 0;
                            ls.CreditAmount = cr;
                            ls.Narration = Narration1;
                            ls.GroupName = item.GroupName;
                            ls.LedgerName = item;
                            ls.IsAdvance = true;
                            ls.VoucherType = (int)VoucherType.None;
                            ls.DataInput = datalocation;
                            ls.FinanceYearId = financeyear;
                            ls.SchoolId = school;
                            ls.Save();
                            // Commits each combination's pair before moving to the next pay ledger
                            // or fee ledger.
                            ObjectSpace.CommitChanges();
                        }
                    }
                }
                }
                finally
                {
                    View.ObjectSpace.Committed += ObjectSpace_Committed;
                }
            }
            // The report is found by its display name. Its preview is filtered on ApplicantName,
            // using the key of the application: the view's own, or the one the fee names on the
            // fee's own view.
            IList<ReportDataV2> reportData = ObjectSpace.GetObjects<ReportDataV2>(new BinaryOperator("DisplayName", DocumentType, BinaryOperatorType.Equal));
            if (reportData != null)
            {
                foreach (ReportDataV2 rec in reportData)
                {
                    // For each report whose display name matches, the report is looked up again by
                    // that name to get the object whose container handle the reports storage
                    // returns for preview.
                    IReportDataV2 currentReport = ObjectSpace.FindObject<ReportDataV2>(CriteriaOperator.Parse("[DisplayName] = ?", rec.DisplayName));
                    string reportContainerHandle = ReportDataProvider.ReportsStorage.GetReportContainerHandle(currentReport);
                    // The preview needs the frame's ReportServiceController. If the frame has
                    // none, the loop still runs but opens nothing.
                    ReportServiceController controller = Frame.GetController<ReportServiceController>();
                    if (controller != null)
                    {
                        controller.ShowPreview(reportContainerHandle, CriteriaOperator.Parse("ApplicantName = ?", ObjectSpace.GetKeyValue(View.Id == "RegistrationFee_DetailView" ? ((RegistrationFee)View.CurrentObject).ApplicantName : View.CurrentObject)));
                    }
                }
            }
            // Set only after the preview step is reached, so any return before this line lets the
            // next commit try to post and preview again.
            preview = true;
        }
    }
}
