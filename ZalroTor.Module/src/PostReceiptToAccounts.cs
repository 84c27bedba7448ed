/*
 * Adds a single-selection list-view action to FeeReceipt lists that writes paired debit and credit
 * LedgerBook rows for fee receipts, or removes them again. OnActivated hides the action, and only
 * when Captions.TallyExport is false, Captions.ShowAccounts is true and the list shows FeeReceipt
 * does it subscribe to object and selection changes. From then on UpdateView labels the action
 * "Accounts" for an Active receipt or "Cancel" for a Posted one. On execute, the school's Settings
 * pick the mode: ReceiptWise posts the selected receipt alone, grouped by fee ledger. Any other
 * mode posts every non-cancelled receipt of the school on that date, in a cash pass and a non-cash
 * pass. Cancelling deletes the matching LedgerBook rows and sets the status back to Active.
 */
using System;
using System.Collections.Generic;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using System.Windows.Forms;
using DevExpress.Persistent.BaseImpl;

using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Fees;

using ZalroTor.Module.BusinessObjects.Master;

using ZalroTor.Module.BusinessObjects.Accounts;
using ZalroTor.Module.BusinessObjects.Settings;

namespace ZalroTor.Module {
    public partial class PostReceiptToAccounts : DevExpress.ExpressApp.ViewController {
        /// <summary>
        /// The one action this controller owns; the constructor configures it, UpdateView changes
        /// its caption and visibility, and its Execute handler does the posting.
        /// </summary>
        private DevExpress.ExpressApp.Actions.SimpleAction actionPostingToTally;

        public PostReceiptToAccounts() {
            InitializeComponent();
            RegisterActions(components);
            TargetViewType = ViewType.ListView;
            // "PostAccounts" is the action id. RequireSingleObject means the handler's
            // e.CurrentObject is the single selected receipt.
            actionPostingToTally = new DevExpress.ExpressApp.Actions.SimpleAction(this, "PostAccounts", DevExpress.Persistent.Base.PredefinedCategory.RecordEdit);
            actionPostingToTally.Caption = "Accounts";
            actionPostingToTally.ImageName = "BO_State";
            actionPostingToTally.ToolTip = "Post Receipt To Accounts";
            actionPostingToTally.TargetObjectType = typeof(FeeReceipt);
            actionPostingToTally.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            actionPostingToTally.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            actionPostingToTally.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            actionPostingToTally.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(actionPostingToTally_Execute);
        }
        protected override void OnActivated() {
            base.OnActivated();
            // The action starts hidden under the "ObjectType" key, so it stays hidden in every
            // view where the checks below fail, for example whenever Captions.TallyExport is true.
            actionPostingToTally.Active.SetItemValue("ObjectType", false);
            if (!Captions.TallyExport && Captions.ShowAccounts) {
                if (View.ObjectTypeInfo.Type == typeof(FeeReceipt)) {
                    // These subscriptions keep the caption in step with edits and selection; they
                    // are made only inside this gated branch.
                    ObjectSpace.ObjectChanged += new EventHandler<ObjectChangedEventArgs>(ObjectSpace_ObjectChanged);
                    View.SelectionChanged += new EventHandler(View_SelectionChanged);
                    UpdateView();
                }
            }
        }
        /// <summary>
        /// Any FeeReceipt change triggers a refresh, even one that is not the current object,
        /// because UpdateView always rereads View.CurrentObject.
        /// </summary>
        void ObjectSpace_ObjectChanged(object sender, ObjectChangedEventArgs e) {
            if (e.Object is FeeReceipt)
                UpdateView();
        }
        void View_SelectionChanged(object sender, EventArgs e) {
            UpdateView();
        }
        /// <summary>
        /// Picks caption and visibility from the current receipt's PostingStatus: Active gives
        /// "Accounts", Posted gives "Cancel", and any other status hides the action. With no
        /// current object it returns early and keeps whatever state was set before.
        /// </summary>
        void UpdateView() {
            if (View.CurrentObject == null)
                return;
            if (View.ObjectTypeInfo.Type == typeof(FeeReceipt)) {
                if (((FeeReceipt)View.CurrentObject).PostingStatus == eTallyPost.Active) {
                    actionPostingToTally.Caption = "Accounts";
                    // Inside this branch the type check has already passed, so the expression is
                    // true and the action is shown.
                    actionPostingToTally.Active.SetItemValue("ObjectType", (View.ObjectTypeInfo.Type == typeof(FeeReceipt)));
                }
                else if (((FeeReceipt)View.CurrentObject).PostingStatus == eTallyPost.Posted) {
                    actionPostingToTally.Caption = "Cancel";
                    actionPostingToTally.Active.SetItemValue("ObjectType", (View.ObjectTypeInfo.Type == typeof(FeeReceipt)));
                }
                else
                    actionPostingToTally.Active.SetItemValue("ObjectType", false);
            }
            else {
                actionPostingToTally.Active.SetItemValue("ObjectType", false);
            }
        }
        /// <summary>
        /// Posts or cancels a posting for the selected receipt. The whole body runs in one try
        /// block, so a failure at any step ends the run with a message box.
        /// </summary>
        private void actionPostingToTally_Execute(object sender, DevExpress.ExpressApp.Actions.SimpleActionExecuteEventArgs e) {
            // The session behind this object space is used below for bulk deletes through
            // XPCollection, so the ObjectSpace.CommitChanges calls that follow also write those
            // deletions.
            Session session = ((XPObjectSpace)View.ObjectSpace).Session;
            FeeReceipt objRcpt = (FeeReceipt)e.CurrentObject;
            AccountLedger objCashCounterLedger = null;
            AccountLedger objCounterLedger = null;
            Double totalAmount = 0;
            Double totalNonCashAmount = 0;
            string strNarration = " FeeReceipt  : ";
            string strNonCashNarration = " FeeReceipt  : ";
            // objStud and objRcpt hold the same receipt, so reads and changes through either name
            // act on one object.
            FeeReceipt objStud = null;
            Session objSession = session;

            objStud = (FeeReceipt)e.CurrentObject;

            try {
                // The current data input, academic year and school come from custom criteria
                // functions evaluated by the object space.
                DataLocation objDL = ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                AcademicYearMaster objAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                School objSchool = ObjectSpace.FindObject
                  <School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                // Picks the finance year whose range contains the receipt date, with both ends
                // inclusive: a receipt dated on EndDate still matches.
                FinanceYearMaster objFnYear = ObjectSpace.FindObject<FinanceYearMaster>(CriteriaOperator.Parse("StartDate<=? and EndDate>=?",
                           objStud.ReceiptDate, objStud.ReceiptDate));
                LedgerBook lb;
                // The school's ledger named "Cash" becomes the counter ledger for cash payments.
                AccountLedger objCashLedger = ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse(string.Format("[LedgerName] = '{0}' And SchoolId = '{1}'", "Cash", objSchool.Oid)));

                Settings objSettings = ObjectSpace.FindObject<Settings>(CriteriaOperator.Parse("SchoolId = ?", objSchool));
                // When the school has no Settings row, the action ends here without changing
                // anything or showing a message.
                if (objSettings == null) return;

                if (objSettings.FeeReceipt == ePostLedger.ReceiptWise) {
                    // A Posted receipt is not posted again; the action runs as a cancel, and only
                    // after the user confirms.
                    if (objRcpt.PostingStatus == eTallyPost.Posted) {
                        DialogResult Result = XtraMessageBox.Show(UserLookAndFeel.Default, "Confirm Canceled Posting ...........? ", "Cancel Warning!",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (Result == DialogResult.Yes) {
                            // Ledger rows belong to a receipt by VoucherNo (the receipt code as
                            // text), VoucherName 'FeeReceipt' and school. FindObject only tests
                            // that at least one exists; the collection then deletes every matching
                            // row.
                            lb = ObjectSpace.FindObject<LedgerBook>(CriteriaOperator.Parse("[VoucherNo] = ? And VoucherName = 'FeeReceipt' And SchoolId = ? ", Convert.ToString(objRcpt.ReceiptCode), objSchool.Oid));
                            if (lb != null)
                            {
                                using (XPCollection<LedgerBook> objV = new XPCollection<LedgerBook>(objSession, CriteriaOperator.Parse("[VoucherNo] = ? And VoucherName = 'FeeReceipt' And SchoolId = ? ", Convert.ToString(objRcpt.ReceiptCode), objSchool.Oid))) {
                                    objSession.Delete(objV);
                                }
                            }
                            // For a cancelled receipt the deletions are committed but
                            // PostingStatus stays Posted.
                            if (objStud.Cancel) {
                                View.ObjectSpace.CommitChanges();
                                return;
                            }
                            // The receipt goes back to Active with PostingNo "0", so UpdateView
                            // offers "Accounts" again.
                            objRcpt.PostingNo = "0";
                            objRcpt.PostingStatus = eTallyPost.Active;
                            objRcpt.Save();
                            View.ObjectSpace.CommitChanges();
                            if (View is DevExpress.ExpressApp.ListView) View.Refresh();
                        }
                        // Returns whether the user answered Yes or No; No leaves the ledger and
                        // the receipt untouched.
                        return;
                    }
                    // Checks every detail before anything is deleted. If the receipt's payment
                    // type has ShortDesc "C", each fee needs a Ledger; otherwise each fee needs an
                    // AccountLedger. The first row that fails shows a message and stops the
                    // action.
                    foreach (FeeReceiptDetail rw in objRcpt.FeeReceiptDetails) {
                        if (objStud.PaymentType.ShortDesc == "C") {
                            if (rw.FeeName.Ledger == null)
                            {
                                MessageBox.Show("Please Map Ledger in FeeMaster ");
                                return;
                            }
                        }
                        else
                        {
                            if (rw.FeeName.AccountLedger == null)
                            {
                                MessageBox.Show("Please Enter Challan / Bank ( Or )  AccountLedge in FeeMasterr ");
                                return;
                            }
                        }
                    }
                    // Existing rows for this voucher are deleted before new ones are created, so
                    // running the action again does not leave a second set beside the first.
                    lb = ObjectSpace.FindObject<LedgerBook>(CriteriaOperator.Parse("[VoucherNo] = ? And VoucherName = 'FeeReceipt' And SchoolId = ? ", Convert.ToString(objRcpt.ReceiptCode), objSchool.Oid));
                    if (lb != null)
                    {
                        using (XPCollection<LedgerBook> objV = new XPCollection<LedgerBook>(objSession, CriteriaOperator.Parse("[VoucherNo] = ? And VoucherName = 'FeeReceipt' And SchoolId = ? ", Convert.ToString(objRcpt.ReceiptCode), objSchool.Oid))) {
                            objSession.Delete(objV);
                        }
                    }
                    // A cancelled receipt stops after the delete, with no new rows and no status
                    // change.
                    if (objStud.Cancel)
                        return;

                    // Groups the receipt's details by fee Ledger. For example, Tuition (ledger A,
                    // 500), Bus (ledger B, 300) and Lab (ledger A, 200) give two groups, A and B.
                    XPCollection<FeeReceiptDetail> reci = new XPCollection<FeeReceiptDetail>(objSession, CriteriaOperator.Parse("ReceiptNo= ? and ReceiptNo.Cancel='False'  ", objRcpt));
                    AccountLedger[] feeLedgers = reci.AsEnumerable().Select(row => new { Ledger = row.FeeName.Ledger }).Distinct().Select(row => row.Ledger).ToArray();
                    foreach (AccountLedger glem in feeLedgers) {
                        totalAmount = 0;
                        strNarration = "FeeReceipt : " + objFnYear.FinanceYear + " / ";
                        // Sums Payable for the details in this ledger group; in the example, group
                        // A totals 700. The narration opens with the finance year and adds receipt
                        // code, student, fee, amount and payment type for each detail.
                        IList<FeeReceiptDetail> objCashDetails = ObjectSpace.GetObjects<FeeReceiptDetail>(CriteriaOperator.Parse("ReceiptNo = ? and ReceiptNo.Cancel='False' and FeeName.Ledger=?", objRcpt, glem));
                        foreach (FeeReceiptDetail rw in objCashDetails) {
                            totalAmount = totalAmount + rw.Payable;
                            strNarration = strNarration + " " + rw.ReceiptNo.ReceiptCode.ToString() + " ( " + objStud.StudentName.StudentName.StudentName.ToString() + "/" + rw.FeeName.FeeName.ToString() + " : " + rw.Payable.ToString() + "/" + objStud.PaymentType.ToString() + " ) ";
                            // Payment type "C" uses the Cash ledger as counter. Otherwise the
                            // receipt's BankName is used, or the fee's AccountLedger when BankName
                            // is null. Because this is set for each detail, the last detail in the
                            // group decides the counter.
                            if (objStud.PaymentType.ShortDesc == "C") {
                                objCounterLedger = objCashLedger;
                            }
                            else {
                                objCounterLedger = (rw.ReceiptNo.BankName == null) ? rw.FeeName.AccountLedger : rw.ReceiptNo.BankName;
                            }
                        }
                        // Writes a pair: VoucherSNo 1 debits the fee ledger and names the counter
                        // as LedgerName, and VoucherSNo 2 credits the counter and names the fee
                        // ledger. For group A this gives A debit 700 against Cash, then Cash
                        // credit 700 against A. The numbering restarts at 1 for every group.
                        int vchSNo = 1;
                        lb = ObjectSpace.CreateObject<LedgerBook>();
                        lb.VoucherNo = objRcpt.ReceiptCode;
                        lb.VoucherDate = objRcpt.ReceiptDate;
                        lb.AccountLedger = glem;
                        lb.VoucherName = "FeeReceipt";
                        lb.VoucherSNo = vchSNo;
                        lb.DebitAmount = totalAmount;
                        lb.CreditAmount = 0;
                        lb.Narration = strNarration;
                        lb.GroupName = objCounterLedger.GroupName;
                        lb.LedgerName = objCounterLedger;
                        lb.IsAdvance = true;
                        lb.VoucherType = (int)VoucherType.None;
                        lb.DataInput = objDL;
                        lb.FinanceYearId = objFnYear;
                        lb.SchoolId = objSchool;
                        vchSNo = vchSNo + 1;


                        lb = ObjectSpace.CreateObject<LedgerBook>();
                        lb.VoucherNo = objRcpt.ReceiptCode;
                        lb.VoucherDate = objRcpt.ReceiptDate;
                        lb.AccountLedger = objCounterLedger;
                        lb.VoucherName = "FeeReceipt";
                        lb.VoucherSNo = vchSNo;
                        lb.DebitAmount = 0;
                        lb.CreditAmount = totalAmount;
                        lb.Narration = strNarration;
                        lb.GroupName = glem.GroupName;
                        lb.LedgerName = glem;
                        lb.IsAdvance = true;
                        lb.VoucherType = (int)VoucherType.None;
                        lb.DataInput = objDL;
                        lb.FinanceYearId = objFnYear;
                        lb.SchoolId = objSchool;
                        lb.Save();
                        // Each group's pair is committed before the next group is processed, so
                        // rows from earlier groups stay saved if a later group fails.
                        ObjectSpace.CommitChanges();

                    }
                    // The receipt is marked Posted only after every group has been written.
                    objStud.PostingStatus = eTallyPost.Posted;
                    objStud.Save();
                    ObjectSpace.CommitChanges();
                }
                else {
                    // In date-wise mode, cancelling works on the whole date. Every non-cancelled
                    // receipt of the school on the selected receipt's date goes back to Active,
                    // and all FeeReceipt ledger rows of that date and school are deleted.
                    if (objRcpt.PostingStatus == eTallyPost.Posted) {
                        DialogResult Result = XtraMessageBox.Show(UserLookAndFeel.Default, "Confirm Canceled Posting ...........? ", "Cancel Warning!",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (Result == DialogResult.Yes) {
                            IList<FeeReceipt> objRef = ObjectSpace.GetObjects
                                <FeeReceipt>(CriteriaOperator.Parse("ReceiptDate = ? and Cancel='False' and SchoolId = ? ", objRcpt.ReceiptDate, objSchool.Oid));
                            foreach (FeeReceipt pc in objRef) {
                                // These rows are matched by VoucherDate, not voucher number, so
                                // the delete takes every receipt's rows for that date. The lookup
                                // and delete repeat for each receipt in the loop.
                                lb = ObjectSpace.FindObject<LedgerBook>(CriteriaOperator.Parse("[VoucherDate] = ? And VoucherName = 'FeeReceipt' And SchoolId = ? ", Convert.ToDateTime(objRcpt.ReceiptDate), objSchool.Oid));
                                if (lb != null)
                                {
                                    using (XPCollection<LedgerBook> objV = new XPCollection<LedgerBook>(objSession, CriteriaOperator.Parse("[VoucherDate] = ? And VoucherName = 'FeeReceipt' And SchoolId = ?", Convert.ToDateTime(objRcpt.ReceiptDate), objSchool.Oid))) {
                                        objSession.Delete(objV);
                                    }
                                }
                                pc.PostingNo = "0";
                                pc.PostingStatus = eTallyPost.Active;
                                pc.Save();
                            }
                            View.ObjectSpace.CommitChanges();
                            if (View is DevExpress.ExpressApp.ListView)
                                View.Refresh();
                        }
                        return;
                    }
                    // Before reposting, every FeeReceipt row of this date and school is removed,
                    // so the new rows cover the whole day's receipts again.
                    lb = ObjectSpace.FindObject<LedgerBook>(CriteriaOperator.Parse("[VoucherDate] = ? And VoucherName = 'FeeReceipt' And SchoolId = ? ",Convert.ToDateTime(objRcpt.ReceiptDate), objSchool.Oid));
                    if (lb != null) {
                        using (XPCollection<LedgerBook> objV = new XPCollection<LedgerBook>(objSession, CriteriaOperator.Parse("[VoucherDate] = ? And VoucherName = 'FeeReceipt' And SchoolId = ?", Convert.ToDateTime(objRcpt.ReceiptDate), objSchool.Oid))) {
                            objSession.Delete(objV);
                        }
                    }

                    objCashLedger = ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse(string.Format("[LedgerName] = '{0}' And SchoolId = '{1}'", "Cash", objSchool.Oid)));
                    // The Cash ledger found here is the counter ledger for every cash group of the
                    // day.
                    objCashCounterLedger = objCashLedger;

                    // The cash pass covers the school's non-cancelled cash receipts of the date, grouped
                    // by fee ledger, with Cash as the counter ledger.
                    XPCollection<FeeReceiptDetail> CashFeeRec = new XPCollection<FeeReceiptDetail>(objSession, CriteriaOperator.Parse("ReceiptNo.ReceiptDate = ? and ReceiptNo.Cancel='False'  and ReceiptNo.PaymentType.ShortDesc = ? and ReceiptNo.SchoolId = ? ", objRcpt.ReceiptDate,"C", objSchool.Oid));
                    AccountLedger[] cashFeeLedgers = CashFeeRec.AsEnumerable().Select(row => row.FeeName.Ledger).Distinct().ToArray();
                    foreach (AccountLedger glem in cashFeeLedgers) {
                        totalAmount = 0;
                        strNarration = "FeeReceipt : ";
                        // Totals one fee ledger across all cash receipts of the date. For example,
                        // two cash receipts that paid 500 and 400 into ledger A make A's total
                        // 900. In each narration entry the receipt number, fee and amount come
                        // from the detail; the student, payment type and reference number come
                        // from the selected receipt.
                        IList<FeeReceiptDetail> objCashDetails = ObjectSpace.GetObjects<FeeReceiptDetail>(CriteriaOperator.Parse("ReceiptNo.ReceiptDate = ? and ReceiptNo.Cancel='False'  and ReceiptNo.PaymentType.ShortDesc = ? and FeeName.Ledger=? and ReceiptNo.SchoolId = ?", objRcpt.ReceiptDate, "C",glem, objSchool.Oid));
                        if (objCashDetails != null)
                        {
                            foreach (FeeReceiptDetail rw in objCashDetails)
                            {
                                totalAmount = totalAmount + rw.Payable;
                                strNarration = strNarration + " " + rw.ReceiptNo?.ToString() + " ( " + objRcpt.StudentName.StudentName?.ToString() + "/" + rw.FeeName.FeeName + " : " + rw.Payable.ToString() + "/" + objRcpt.PaymentType?.ToString() + "/" + objRcpt.ReferenceNo + " ) ";
                            }
                        }
                        // Writes the same debit/credit pair as the receipt-wise mode, using the
                        // selected receipt's code and date as voucher number and date even though
                        // the totals cover the whole day.
                        int vchSNo = 1;
                        lb = ObjectSpace.CreateObject<LedgerBook>();
                        lb.VoucherNo = objRcpt.ReceiptCode;
                        lb.VoucherDate = objRcpt.ReceiptDate;
                        lb.AccountLedger = glem;
                        lb.VoucherName = "FeeReceipt";
                        lb.VoucherSNo = vchSNo;
                        lb.DebitAmount = totalAmount;
                        lb.CreditAmount = 0;
                        lb.Narration = strNarration;
                        lb.GroupName = objCashCounterLedger.GroupName;
                        lb.LedgerName = objCashCounterLedger;
                        lb.IsAdvance = true;
                        lb.VoucherType = (int)VoucherType.None;
                        lb.DataInput = objDL;
                        lb.FinanceYearId = objFnYear;
                        lb.SchoolId = objSchool;
                        vchSNo = vchSNo + 1;

                        lb = ObjectSpace.CreateObject<LedgerBook>();
                        lb.VoucherNo = objRcpt.ReceiptCode;
                        lb.VoucherDate = objRcpt.ReceiptDate;
                        lb.AccountLedger = objCashCounterLedger;
                        lb.VoucherName = "FeeReceipt";
                        lb.VoucherSNo = vchSNo;
                        lb.DebitAmount = 0;
                        lb.CreditAmount = totalAmount;
                        lb.Narration = strNarration;
                        lb.GroupName = glem.GroupName;
                        lb.LedgerName = glem;
                        lb.IsAdvance = true;
                        lb.VoucherType = (int)VoucherType.None;
                        lb.DataInput = objDL;
                        lb.FinanceYearId = objFnYear;
                        lb.SchoolId = objSchool;
                        lb.Save();
                        ObjectSpace.CommitChanges();

                    }

                    // The non-cash pass takes receipts whose payment type ShortDesc is not "C". It
                    // groups first by fee Ledger and then, within each ledger, by the fee's
                    // AccountLedger; the receipt's BankName is not used here.
                    XPCollection<FeeReceiptDetail> NonCashFeeRec = new XPCollection<FeeReceiptDetail>(objSession, CriteriaOperator.Parse(" ReceiptNo.ReceiptDate = ? and ReceiptNo.Cancel='False'  and ReceiptNo.PaymentType.ShortDesc != ? and ReceiptNo.SchoolId = ? ", objRcpt.ReceiptDate, "C", objSchool.Oid));
                    AccountLedger[] nonCashFeeLedgers = NonCashFeeRec.AsEnumerable().Select(row => row.FeeName.Ledger).Distinct().ToArray();
                    foreach (AccountLedger glem in nonCashFeeLedgers)
                    {
                        XPCollection<FeeReceiptDetail> LedgerFeeRec = new XPCollection<FeeReceiptDetail>(objSession, CriteriaOperator.Parse("ReceiptNo.ReceiptDate = ? and ReceiptNo.Cancel='False'  and ReceiptNo.PaymentType.ShortDesc != ? and FeeName.Ledger=? and ReceiptNo.SchoolId = ?", objRcpt.ReceiptDate, "C", glem, objSchool.Oid));
                        AccountLedger[] accountLedgers = LedgerFeeRec.AsEnumerable().Select(row => row.FeeName.AccountLedger).Distinct().ToArray();
                        foreach (AccountLedger glmm in accountLedgers) {
                            totalNonCashAmount = 0;
                            strNonCashNarration = " FeeReceipt :";
                            // Totals the details that share both ledgers. For example, ledger A
                            // with account ledger X (300) and account ledger Y (200) gives two
                            // pairs, 300 and 200.
                            IList<FeeReceiptDetail> objNonCashDetails = ObjectSpace.GetObjects<FeeReceiptDetail>(CriteriaOperator.Parse("ReceiptNo.ReceiptDate = ? and ReceiptNo.Cancel='False'  and ReceiptNo.PaymentType.ShortDesc != ?  and FeeName.Ledger=? and FeeName.AccountLedger=? and ReceiptNo.SchoolId = ?", objRcpt.ReceiptDate, "C", glem, glmm, objSchool.Oid));
                            if (objNonCashDetails != null) {
                                foreach (FeeReceiptDetail rw in objNonCashDetails) {
                                    totalNonCashAmount = totalNonCashAmount + rw.Payable;
                                    strNonCashNarration = strNonCashNarration + " " + rw.ReceiptNo?.ToString() + " ( " + objRcpt.StudentName.StudentName?.ToString() + "/" + rw.FeeName.FeeName + " : " + rw.Payable.ToString() + "/" + objRcpt.PaymentType?.ToString() + "/" + objRcpt.ReferenceNo + " ) ";
                               }
                            }
                            // VoucherSNo 1 debits the fee ledger and names the account ledger;
                            // VoucherSNo 2 credits the account ledger and names the fee ledger.
                            // Each pair is committed on its own.
                            int vchSNo = 1;
                            lb = ObjectSpace.CreateObject<LedgerBook>();
                            lb.VoucherNo = objRcpt.ReceiptCode;
                            lb.VoucherDate = objRcpt.ReceiptDate;
                            lb.AccountLedger = glem;
                            lb.VoucherName = "FeeReceipt";
                            lb.VoucherSNo = vchSNo;
                            lb.DebitAmount = totalNonCashAmount;
                            lb.CreditAmount = 0;
                            lb.Narration = strNonCashNarration;
                            lb.GroupName = glmm.GroupName;
                            lb.LedgerName = glmm;
                            lb.IsAdvance = true;
                            lb.VoucherType = (int)VoucherType.None;
                            lb.DataInput = objDL;
                            lb.FinanceYearId = objFnYear;
                            lb.SchoolId = objSchool;
                            vchSNo = vchSNo + 1;

                            lb = ObjectSpace.CreateObject<LedgerBook>();
                            lb.VoucherNo = objRcpt.ReceiptCode;
                            lb.VoucherDate = objRcpt.ReceiptDate;
                            lb.AccountLedger = glmm;
                            lb.VoucherName = "FeeReceipt";
                            lb.VoucherSNo = vchSNo;
                            lb.DebitAmount = 0;
                            lb.CreditAmount = totalNonCashAmount;
                            lb.Narration = strNonCashNarration;
                            lb.GroupName = glem.GroupName;
                            lb.LedgerName = glem;
                            lb.IsAdvance = true;
                            lb.VoucherType = (int)VoucherType.None;
                            lb.DataInput = objDL;
                            lb.FinanceYearId = objFnYear;
                            lb.SchoolId = objSchool;
                            lb.Save();
                            ObjectSpace.CommitChanges();
                        }
                    }
                    // Only the selected receipt is set to Posted, even though the rows cover the
                    // date; cancelling resets all of the date's receipts.
                    objRcpt.PostingStatus = eTallyPost.Posted;
                    objRcpt.Save();
                    View.ObjectSpace.CommitChanges();
                }
            }
            catch (Exception ex) {
                // Any exception ends the run with its message. Pairs committed in earlier loop
                // passes stay saved, and uncommitted changes stay pending in the object space.
                XtraMessageBox.Show(ex.Message, "Receipt Posting into Account", MessageBoxButtons.OK);
               
            }
        }
    }
}
