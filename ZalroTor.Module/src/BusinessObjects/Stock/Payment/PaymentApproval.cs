/*
 * Models a supplier payment voucher that passes through a configurable chain of approvers before
 * it is marked paid. A new voucher gets default values in AfterConstruction. On its first save,
 * OnSaving numbers it and AllocateNextUser either approves it at once or submits it to the first
 * configured approver. OnLoaded works out whether the current user may still edit the voucher and
 * which approval levels to show; the appearance rules on the properties read those flags. Totals
 * come from the aggregated detail rows, and InvoiceUpdate writes paid, pending and balance figures
 * back to each referenced purchase inward.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Accounts;
using ZalroTor.Module.BusinessObjects.Settings;
using DevExpress.ExpressApp.Updating;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using DevExpress.ExpressApp.Win;

namespace ZalroTor.Module.BusinessObjects.Stock.Payment
{
    /// <summary>
    /// Persistent payment voucher listed under the Inventory navigation group and shown by its
    /// VoucherNo. Its approval fields are driven by the ApprovalSetting whose ScreenName is
    /// PaymentApproval, so the same lookup appears in OnLoaded, AllocateNextUser and
    /// VisibleApprovel.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Inventory")]

    [System.ComponentModel.DisplayName("PaymentApproval")]
    [DefaultProperty("VoucherNo")]
    public class PaymentApproval : BasePersistentObject, ISchoolDependent, IFinanceYearDependent, IDataInputDependent
    {

        /// <summary>
        /// Set in AfterConstruction and null when the new object does not belong to an
        /// XPObjectSpace.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }
        /// <summary>
        /// Read once when the object is created, so it reflects the administrator flag at that
        /// moment and feeds ChangeHistoryVisible.
        /// </summary>
        bool AuditChangeHistory = Captions.IsAdministrator;
        bool DateVisible = false;
        /// <summary>
        /// Computed edit lock: it starts as Cancel and, when an approval setting exists, is
        /// recomputed for the current user in OnLoaded.
        /// </summary>
        bool Cancel_Edit = false;

        public PaymentApproval(Session session) : base(session) { }
        /// <summary>
        /// Default values for a new voucher: zero advance, no payment mode, and today's date taken
        /// by evaluating LocalDateTimeToday through the session.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            AdvanceAmount = 0;
            CriteriaOperator CurrentDate = new FunctionOperator(DevExpress.Data.Filtering.FunctionOperatorType.LocalDateTimeToday);
            PaymentMode = ePaymentMode.None;
            dtpVoucherDate = (DateTime)Session.Evaluate(typeof(XPObjectType), CurrentDate, null);
            DateVisible = true;
            // If no object space holds this object, the method returns here, so Person and
            // UserInput stay unset.
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            // Person is the staff record linked to the UserAccess whose UserName equals
            // Captions.GlobalUserName; it stays null when there is no such user.
            UserAccess objUserAccess = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
            if (objUserAccess != null)
                Person = objUserAccess.StaffName;
            UserInput = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
        }

        protected override void OnLoaded()
        {
            // The cached debit and credit totals are cleared before the load completes, so they
            // are recomputed from the loaded details and not kept from an earlier state.
            Reset();
            base.OnLoaded();
            Cancel_Edit = Cancel;
            if (!Cancel)
            {
                if (!IsLoading)
                {
                    UserAccess _CurrentUser = Session.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
                    ApprovalSetting _objApprovalSetting = Session.FindObject<ApprovalSetting>(CriteriaOperator.Parse("ScreenName = ?", eScreenName.PaymentApproval));
                    // With an approval setting present, editing is locked by default and unlocked
                    // in two cases. The first is the creator while FirstApproval is still empty.
                    // The second is the approver of the first level, in order, whose own approval
                    // field is empty. For example, once FirstApproval is filled, the first-level
                    // approver fails the first test and only matches a later level that is
                    // assigned to them and still empty.
                    if (_objApprovalSetting != null)
                    {
                        Cancel_Edit = true;
                        if (CreateUser == _CurrentUser && FirstApproval == null)
                            Cancel_Edit = false;

                        if (_objApprovalSetting.FirstLevelApproval == _CurrentUser && FirstApproval == null)
                            Cancel_Edit = false;
                        else if (_objApprovalSetting.SecondlevelApproval == _CurrentUser && SecondApproval == null)
                            Cancel_Edit = false;
                        else if (_objApprovalSetting.ThirdLevelApproval == _CurrentUser && ThirdApproval == null)
                            Cancel_Edit = false;
                        else if (_objApprovalSetting.FourthlevelApproval == _CurrentUser && FourthApproval == null)
                            Cancel_Edit = false;
                        else if (_objApprovalSetting.FinalApproval == _CurrentUser && FinalApproval == null)
                            Cancel_Edit = false;
                        // The outcome is written to the shared static Captions.POItemEdit, so
                        // other code reads the edit lock of the most recently loaded voucher.
                        Captions.POItemEdit = Cancel_Edit;
                    }
                }
                // VisibleApprovel runs only for vouchers that are not cancelled, so a cancelled
                // voucher keeps every level flag false and its approval fields hidden.
                DateVisible = Captions.GlobalSeqDateChange;
                VisibleApprovel();
            }
        }

        void Reset()
        {
            dblTotalCredit = null;
            dblTotalDebit = null;
        }
        protected override void OnSaving()
        {
            base.OnSaving();
            // AdvanceAmount is forced to 0 here, before AllocateNextUser runs, so the nullable sum
            // PaidAmount = ApprovalAmount + AdvanceAmount there does not become null.
            if (!AdvanceAmount.HasValue)
                AdvanceAmount = 0;
            // The stored number is "P" plus SequentialNumber padded to five digits, e.g. 42
            // becomes "P00042"; longer numbers are not cut.
            if (Session.IsNewObject(this) && SequentialNumber != 0)
                strVoucherNo = "P" + Convert.ToString(SequentialNumber).PadLeft(5, '0');

            // Approval routing happens only on the first save of a new object; later saves keep
            // the existing status and next user.
            if (!IsLoading && Session.IsNewObject(this))
            {
                AllocateNextUser();
            }
        }

        #region Properties

        string strVoucherNo;
        /// <summary>
        /// The value is recomputed on every read from the alias over SequentialNumber, in the same
        /// "P" plus five-digit format that OnSaving uses, and it is required and unique on save.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for PaymentApproval.VoucherNo 1", DefaultContexts.Save), RuleUniqueValue("RuleUniqueValue for PaymentApproval.VoucherNo 2", DefaultContexts.Save)]
        [PersistentAlias("ToStr(SequentialNumber)")]
        public string VoucherNo
        {
            get
            {
                strVoucherNo = Convert.ToString(EvaluateAlias("VoucherNo"));
                strVoucherNo = "P" + strVoucherNo.PadLeft(5, '0');
                return strVoucherNo;
            }
        }
        DateTime dtpVoucherDate;
        /// <summary>
        /// VoucherDate, PaymentMode and the other fields with this rule become read-only once
        /// Cancel is true.
        /// </summary>
        [Appearance("Appearance Disable PaymentApproval.VoucherDate 1", Enabled = false, Criteria = "Cancel = 'True'")]
        [RuleRequiredField("RuleRequiredField for PaymentApproval.VoucherDate 2", DefaultContexts.Save)]
        public DateTime VoucherDate
        {
            get { return dtpVoucherDate; }
            set { SetPropertyValue("VoucherDate", ref dtpVoucherDate, value); }
        }

        ePaymentMode ObjPaymentMode;
        [Appearance("Appearance Disable PaymentApproval.PaymentMode", Enabled = false, Criteria = "Cancel = 'True'")]
        [ImmediatePostData]
        public ePaymentMode PaymentMode
        {
            get { return ObjPaymentMode; }
            set { SetPropertyValue("PaymentMode", ref ObjPaymentMode, value); }
        }
        AccountLedger accLedgerCashBank;
        [Appearance("Appearance Disable PaymentApproval.PaymentAccount 2", Enabled = false, Criteria = "Cancel = 'True'")]
        [RuleRequiredField("RuleRequiredField for PaymentApproval.PaymentAccount 3", DefaultContexts.Save)]
        [LookupEditorMode(LookupEditorMode.Search)]
        [DataSourceCriteria("GroupName.GroupName In('Sundry Creditors') And SchoolId = CurrentUserSchoolId()")]
        [ImmediatePostData]
        public AccountLedger SupplierName
        {
            get { return accLedgerCashBank; }
            set { SetPropertyValue("SupplierName", ref accLedgerCashBank, value); }
        }
        /// <summary>
        /// Reads the selected supplier's CreditBalance through the alias and returns null when no
        /// value comes back, for example when no supplier is chosen.
        /// </summary>
        [PersistentAlias("SupplierName.CreditBalance")]
        public double? CreditBalance
        {
            get
            {
                object tempObject = EvaluateAlias("CreditBalance");

                return tempObject != null ? (double?)(double)tempObject : null;
            }
        }
        string strChequeNo;
        /// <summary>
        /// ChequeNo is hidden while the numeric value of PaymentMode is below 2 and shown from 2
        /// upward; ChequeDate below follows the same rule.
        /// </summary>
        [Appearance("Appearance Disable PaymentApproval ChequeNo 1", Criteria = "PaymentMode < 2", Visibility = ViewItemVisibility.Hide)]
        [Appearance("Appearance Disable PaymentApproval.ChequeNo 2", Enabled = false, Criteria = "Cancel = 'True'")]
        public string ChequeNo
        {
            get { return strChequeNo; }
            set { SetPropertyValue("ChequeNo", ref strChequeNo, value); }
        }
        DateTime dtpChequeDate;
        [Appearance("Appearance Disable PaymentApproval ChequeDate 1", Criteria = "PaymentMode < 2", Visibility = ViewItemVisibility.Hide)]
        [Appearance("Appearance Disable PaymentApproval.ChequeDate 2", Enabled = false, Criteria = "Cancel = 'True'")]
        public DateTime ChequeDate
        {
            get { return dtpChequeDate; }
            set { SetPropertyValue("ChequeDate", ref dtpChequeDate, value); }
        }
        string strNarration;
        [Appearance("Appearance Disable PaymentApproval.Narration", Enabled = false, Criteria = "Cancel = 'True'")]
        [Size(-1)]
        public string Narration
        {
            get { return strNarration; }
            set { SetPropertyValue("Narration", ref strNarration, value); }
        }

        double? objApprovalAmount;
        [PersistentAlias("ApprovalInvoiceDetails.Sum(PayableAmount)")]
        public double? ApprovalAmount
        {
            // Nothing is summed when there are no detail rows, and the value becomes 0. The result
            // is rounded to 2 decimals, e.g. 1234.567 becomes 1234.57. The rounded value is kept
            // in objApprovalAmount.
            get { object tempObject = EvaluateAlias("ApprovalAmount"); objApprovalAmount = Math.Round(tempObject != null ? (double)tempObject : 0, 2); return objApprovalAmount; }
        }
        double objPreClosingAmount;
        /// <summary>
        /// Sum of PreClosingAmount over the detail rows, rounded to 2 decimals. It is 0, never
        /// null, when there are no rows.
        /// </summary>
        [PersistentAlias("ApprovalInvoiceDetails.Sum(PreClosingAmount)")]
        public double? PreClosingAmount
        {
            get { object tempObject = EvaluateAlias("PreClosingAmount"); objPreClosingAmount = Math.Round(tempObject != null ? (double)tempObject : 0, 2); return objPreClosingAmount; }
        }
        /// <summary>
        /// Auto-property, so changes raise no SetPropertyValue notification. It is locked once any
        /// detail row exists, while the detail list is hidden when the advance is above 0, which
        /// keeps the two ways of paying apart in the UI.
        /// </summary>
        [Appearance("Appearance Disable PaymentApproval.AdvanceAmount 2", Enabled = false, Criteria = "ApprovalInvoiceDetails.Count > 0 ")]
        [ImmediatePostData]
        public double? AdvanceAmount { get; set; }
        Boolean boolPaid;
        [Size(255)]
        [Appearance("Appearance Disable PaymentApproval.PaidThrough", Enabled = false, Criteria = "Paid = 'True'")]
        public string PaidThrough { get; set; }
        /// <summary>
        /// Paid stays read-only once it is true, and also while ApprovalStatus has any numeric
        /// value other than 1.
        /// </summary>
        [Appearance("Appearance Disable PaymentApproval.Paid", Enabled = false, Criteria = "Paid = 'True' or ApprovalStatus <> 1 ")]
        public Boolean Paid
        {
            get
            {
                return boolPaid;
            }
            set
            {
                SetPropertyValue("Paid", ref boolPaid, value);
                try
                {
                    // PaidAmount is the approved payable total plus pre-closing plus advance, e.g.
                    // 1000 + 50 + 0 = 1050. The first term is read from ApprovalAmount. If
                    // AdvanceAmount is null, the nullable sum becomes null rather than failing.
                    // Any exception here is swallowed, so PaidDate is still stamped.
                    PaidAmount = (ApprovalAmount ?? 0) + PreClosingAmount + AdvanceAmount;
                }
                catch { }
                // Every assignment, including setting Paid to false, stamps PaidDate with the
                // current time.
                PaidDate = DateTime.Now;
            }
        }
        [Appearance("Appearance Disable PaymentApproval.PaidDate", Enabled = false)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public DateTime PaidDate { get; set; }
        [Appearance("Appearance Disable PaymentApproval.PaidAmount", Enabled = false)]
        public double? PaidAmount { get; set; }

        [Appearance("Appearance Disable PaymentApproval.ManualVoucher", Enabled = false, Criteria = "Cancel = 'True'")]
        public FileData ManualVoucher { get; set; }

        bool boolCancel;
        /// <summary>
        /// Once Cancel is true the checkbox disables itself; immediate post data applies all the
        /// Cancel-based rules at once. Every assignment restamps CancelDate.
        /// </summary>
        [Appearance("Appearance Disable PaymentApproval.Cancel", Enabled = false, Criteria = "Cancel = 'True'")]
        [ImmediatePostData(true)]
        public bool Cancel
        {
            get { return boolCancel; }
            set
            {
                SetPropertyValue("Cancel", ref boolCancel, value);
                CancelDate = DateTime.Now;
            }
        }
        [Appearance("Appearance Disable PaymentApproval.CancelDate", Enabled = false)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public DateTime CancelDate { get; set; }

        [Appearance("Disable PaymentApproval.Person", Enabled = false)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public StaffMaster Person { get; set; }

        eApprovalstatus objAppStatus;
        [Appearance("Appearance Disable PaymentApproval Status 1", Enabled = false)]
        [Appearance("Appearance Disable PaymentApproval Status 2", Criteria = "FinalLevelVisible == false", Visibility = ViewItemVisibility.Hide)]
        public eApprovalstatus ApprovalStatus
        {
            get { return objAppStatus; }
            set { SetPropertyValue("ApprovalStatus", ref objAppStatus, value); }
        }

        UserAccess objCreateUser;
        [Appearance("Appearance Disable PaymentApproval CreateUser", Visibility = ViewItemVisibility.Hide, Enabled = false)]
        [VisibleInListView(false)]
        public UserAccess CreateUser
        {
            get { return objCreateUser; }
            set { SetPropertyValue("CreateUser", ref objCreateUser, value); }
        }

        UserAccess objFirstApproval;
        [Appearance("Appearance Disable PaymentApproval FirstApproval 1", Enabled = false)]
        [Appearance("Appearance Disable PaymentApproval FirstApproval 2", Criteria = "FirstLevelVisible == false", Visibility = ViewItemVisibility.Hide)]
        [VisibleInListView(false)]
        public UserAccess FirstApproval
        {
            get { return objFirstApproval; }
            set { SetPropertyValue("FirstApproval", ref objFirstApproval, value); }
        }

        UserAccess objSecondApproval;
        [Appearance("Appearance Disable PaymentApproval SecondApproval 1", Enabled = false)]
        [Appearance("Appearance Disable PaymentApproval SecondApproval 2", Criteria = "SecondLevelVisible == false", Visibility = ViewItemVisibility.Hide)]
        [VisibleInListView(false)]
        public UserAccess SecondApproval
        {
            get { return objSecondApproval; }
            set { SetPropertyValue("SecondApproval", ref objSecondApproval, value); }
        }

        UserAccess objThirdApproval;
        [Appearance("Appearance Disable PaymentApproval ThirdApproval 1", Enabled = false)]
        [Appearance("Appearance Disable PaymentApproval ThirdApproval 2", Criteria = "ThirdLevelVisible == false", Visibility = ViewItemVisibility.Hide)]
        [VisibleInListView(false)]
        public UserAccess ThirdApproval
        {
            get { return objThirdApproval; }
            set { SetPropertyValue("ThirdApproval", ref objThirdApproval, value); }
        }

        UserAccess objFourthApproval;
        [Appearance("Appearance Disable PaymentApproval FourthApproval 1", Enabled = false)]
        [Appearance("Appearance Disable PaymentApproval FourthApproval 2", Criteria = "FourthLevelVisible == false", Visibility = ViewItemVisibility.Hide)]
        [VisibleInListView(false)]
        public UserAccess FourthApproval
        {
            get { return objFourthApproval; }
            set { SetPropertyValue("FourthApproval", ref objFourthApproval, value); }
        }

        UserAccess objFinalApproval;
        [Appearance("Disable PaymentApproval FinalApproval 1", Enabled = false)]
        [Appearance("Disable PaymentApproval FinalApproval 2", Criteria = "FinalLevelVisible == false", Visibility = ViewItemVisibility.Hide)]
        [VisibleInListView(false)]
        public UserAccess FinalApproval
        {
            get { return objFinalApproval; }
            set { SetPropertyValue("FinalApproval", ref objFinalApproval, value); }
        }

        UserAccess objNextUser;
        [Appearance("Appearance Disable PaymentApproval NextUser 1", Enabled = false)]
        [Appearance("Appearance Disable PaymentApproval NextUser 2", Criteria = "FinalLevelVisible == false", Visibility = ViewItemVisibility.Hide)]
        [VisibleInListView(false)]
        public UserAccess NextUser
        {
            get { return objNextUser; }
            set { SetPropertyValue("NextUser", ref objNextUser, value); }
        }

        string strDetails;
        [Appearance("Appearance Disable PaymentApproval ApprovalDetails 1", Enabled = false)]
        [Appearance("Appearance Disable PaymentApproval ApprovalDetails 2", Criteria = "FinalLevelVisible == false", Visibility = ViewItemVisibility.Hide)]
        [Size(-1)]
        [VisibleInListView(false)]
        public string ApprovalDetails
        {
            get { return strDetails; }
            set { SetPropertyValue("ApprovalDetails", ref strDetails, value); }
        }

        /// <summary>
        /// School and finance year are required on save, and these four properties keep their
        /// values through GetPropertyValue and SetPropertyValue, with no explicit backing field.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for PaymentApproval.SchoolId", DefaultContexts.Save)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue("SchoolId", value); }
        }
        [RuleRequiredField("RuleRequiredField for PaymentApproval.FinanceYear", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public FinanceYearMaster FinanceYearId
        {
            get { return GetPropertyValue<FinanceYearMaster>("FinanceYearId"); }
            set { SetPropertyValue("FinanceYearId", value); }
        }
        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public UserAccess UserInput
        {
            get { return GetPropertyValue<UserAccess>("UserInput"); }
            set { SetPropertyValue("UserInput", value); }
        }
        [RuleRequiredField("RuleRequiredField for PaymentApproval.DataInput", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public DataLocation DataInput
        {
            get { return GetPropertyValue<DataLocation>("DataInput"); }
            set { SetPropertyValue("DataInput", value); }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Supplier balance: the NetAmount of non-cancelled purchase inwards minus the
        /// PayableAmount on all detail rows of non-cancelled approvals for the supplier, paid or
        /// not, this voucher included. For example, inwards of 5000 and 3000 with 2500 approved
        /// gives 5500. A null sum counts as nothing subtracted.
        /// </summary>
        double BalanceAmt()
        {
            double value = 0;

            XPCollection<PurchaseInWardMaster> Items = new XPCollection<PurchaseInWardMaster>(Session, CriteriaOperator.Parse("SupplierName=? and Cancel = 0", SupplierName));
            foreach (PurchaseInWardMaster i in Items)
                value += i.NetAmount;
            object obj = Session.Evaluate<PaymentApprovalDetails>(CriteriaOperator.Parse("Sum(PayableAmount)"), CriteriaOperator.Parse("PaymentApprovalId.SupplierName=? and PaymentApprovalId.Cancel = 0", SupplierName));
            if (obj != null)
                value -= Convert.ToDouble(obj);
            return value;
        }

        /// <summary>
        /// Recomputes three figures on the purchase inward of each detail row. Every query leaves
        /// out this voucher through PaymentApprovalId != item.PaymentApprovalId and skips cancelled
        /// vouchers; a null sum means no matching rows and adds nothing.
        /// </summary>
        public void InvoiceUpdate()
        {
            foreach ( PaymentApprovalDetails item in ApprovalInvoiceDetails)
            {
                double total = 0;
                // InvoicePaid is the PayableAmount plus PreClosingAmount already paid on other
                // vouchers.
                object obj = Session.Evaluate<PaymentApprovalDetails>(CriteriaOperator.Parse("Sum(PayableAmount)"), CriteriaOperator.Parse("InwardNo=? and PaymentApprovalId.Cancel=0 and PaymentApprovalId.Paid=1 and PaymentApprovalId !=?", item.InwardNo, item.PaymentApprovalId));
                if (obj != null)
                    total = Convert.ToDouble(obj);
                object objPaidPreClosing = Session.Evaluate<PaymentApprovalDetails>(CriteriaOperator.Parse("Sum(PreClosingAmount)"), CriteriaOperator.Parse("InwardNo=? and PaymentApprovalId.Cancel=0 and PaymentApprovalId.Paid=1 and PaymentApprovalId !=?", item.InwardNo, item.PaymentApprovalId));
                if (objPaidPreClosing != null)
                    total += Convert.ToDouble(objPaidPreClosing);
                item.InwardNo.InvoicePaid = total;
                item.InwardNo.Save();
                // The pending total starts from this row's PayableAmount and adds what other
                // unpaid vouchers have approved for the same inward.
                total = item.PayableAmount;
                object objPendingPayable = Session.Evaluate<PaymentApprovalDetails>(CriteriaOperator.Parse("Sum(PayableAmount)"), CriteriaOperator.Parse("InwardNo=? and PaymentApprovalId.Cancel = 0 and PaymentApprovalId.Paid = 0 and PaymentApprovalId !=?", item.InwardNo, item.PaymentApprovalId));
                if (objPendingPayable != null)
                    total += Convert.ToDouble(objPendingPayable);
                item.InwardNo.PaymentApproval = total;
                item.InwardNo.Save();
                // InvoiceBalance is InvoiceAmount less the paid payable and pre-closing amounts of
                // other vouchers. For example, an invoice of 10000 with 4000 paid and 100
                // pre-closed elsewhere gives 5900, and a 3000 row here plus 1000 pending elsewhere
                // gives 4000 for PaymentApproval.
                total = item.InwardNo.InvoiceAmount;
                object objPaidPayableForBalance = Session.Evaluate<PaymentApprovalDetails>(CriteriaOperator.Parse("Sum(PayableAmount)"), CriteriaOperator.Parse("InwardNo=? and PaymentApprovalId.Cancel = 0 and PaymentApprovalId.Paid = 1 and PaymentApprovalId !=?", item.InwardNo, item.PaymentApprovalId));
                if (objPaidPayableForBalance != null)
                    total -= Convert.ToDouble(objPaidPayableForBalance);
                object objPaidPreClosingForBalance = Session.Evaluate<PaymentApprovalDetails>(CriteriaOperator.Parse("Sum(PreClosingAmount)"), CriteriaOperator.Parse("InwardNo=? and PaymentApprovalId.Cancel = 0 and PaymentApprovalId.Paid = 1 and PaymentApprovalId !=?", item.InwardNo, item.PaymentApprovalId));
                if (objPaidPreClosingForBalance != null)
                    total -= Convert.ToDouble(objPaidPreClosingForBalance);
                item.InwardNo.InvoiceBalance = total;
                item.InwardNo.Save();
            }
        }
        double? dblTotalDebit;
        /// <summary>
        /// Sums PayableAmount over the detail rows into the cached debit total. A change event for
        /// "TotalDebit" is raised only when forceChangeEvents is true; otherwise the cache is
        /// refreshed silently.
        /// </summary>
        public void UpdateDebitTotal(bool forceChangeEvents)
        {
            double? oldTotalDebit = dblTotalDebit;
            double result = 0;
            foreach (PaymentApprovalDetails detail in ApprovalInvoiceDetails)
                result += detail.PayableAmount;
            dblTotalDebit = (double?)result;
            if (forceChangeEvents)
                OnChanged("TotalDebit", oldTotalDebit, dblTotalDebit);
        }
        double? dblTotalCredit;
        /// <summary>
        /// Same sum as UpdateDebitTotal, over PayableAmount, stored as the credit total and
        /// announced as "TotalCredit" only when forced.
        /// </summary>
        public void UpdateCreditTotal(bool forceChangeEvents)
        {
            double? oldTotalCredit = dblTotalCredit;
            double result = 0;
            foreach (PaymentApprovalDetails detail in ApprovalInvoiceDetails)
                result += detail.PayableAmount;
            dblTotalCredit = (double?)result;
            if (forceChangeEvents)
                OnChanged("TotalCredit", oldTotalCredit, dblTotalCredit);
        }
        #endregion

        #region Collections
        /// <summary>
        /// The aggregated detail rows are owned by this voucher and are the source of
        /// ApprovalAmount, PreClosingAmount, the totals and InvoiceUpdate.
        /// </summary>
        [Aggregated, Association("PaymentVoucherReferencesDetail", typeof(PaymentApprovalDetails)), Appearance("Appearance for PaymentApproval.ApprovalInvoiceDetails", Visibility = ViewItemVisibility.Hide, Criteria = "AdvanceAmount > 0")]
        public XPCollection<PaymentApprovalDetails> ApprovalInvoiceDetails
        {
            get { return GetCollection<PaymentApprovalDetails>("ApprovalInvoiceDetails"); }
        }
        #endregion
        /// <summary>
        /// Shown only when ChangeHistoryVisible is true, that is when the creator of the object
        /// instance was an administrator.
        /// </summary>
        [Appearance("Appearance for PaymentApproval.AuditDataItemPersistent.ChangeHistory", Visibility = ViewItemVisibility.Hide, Criteria = "ChangeHistoryVisible = 'False'")]
        public XPCollection<AuditDataItemPersistent> ChangeHistory
        {
            get
            {
                // The audit trail is loaded on first access and cached for the life of this object
                // instance, so later audit entries appear only in a new instance.
                if (this.changeHistory == null)
                {
                    this.changeHistory = AuditedObjectWeakReference.GetAuditTrail(Session, this);
                }
                return this.changeHistory;
            }
        }
        XPCollection<AuditDataItemPersistent> changeHistory;
        /// <summary>
        /// Routes a newly saved voucher. It writes the backing fields directly, so no property
        /// change events fire.
        /// </summary>
        public void AllocateNextUser()
        {
            ApprovalSetting objApprovalSetting = Session.FindObject<ApprovalSetting>(CriteriaOperator.Parse("ScreenName = ?", eScreenName.PaymentApproval));
            if (objApprovalSetting == null)
            {
                // With no approval setting the voucher is approved on the spot, and PaidAmount
                // becomes ApprovalAmount plus AdvanceAmount, e.g. 1200 + 0 = 1200.
                objAppStatus = eApprovalstatus.Approved;
                strDetails = objAppStatus + " by " + SecuritySystem.CurrentUserName + " On " + DateTime.Now.Date.ToString("dd/MM/yyyy") + " ; ";
                PaidAmount = ApprovalAmount + AdvanceAmount;

            }
            else
            {

                // With a setting, the voucher is submitted to the first configured level in the
                // order first, second, third, fourth, final. If no level has an approver, NextUser
                // stays unchanged.
                objAppStatus = eApprovalstatus.Submitted;
                if (objApprovalSetting.FirstLevelApproval != null)
                    objNextUser = objApprovalSetting.FirstLevelApproval;
                else if (objApprovalSetting.SecondlevelApproval != null)
                    objNextUser = objApprovalSetting.SecondlevelApproval;
                else if (objApprovalSetting.ThirdLevelApproval != null)
                    objNextUser = objApprovalSetting.ThirdLevelApproval;
                else if (objApprovalSetting.FourthlevelApproval != null)
                    objNextUser = objApprovalSetting.FourthlevelApproval;
                else if (objApprovalSetting.FinalApproval != null)
                    objNextUser = objApprovalSetting.FinalApproval;
                // CreateUser is the UserAccess whose UserName matches the current security user
                // name, and it is null when there is no match.
                objCreateUser = Session.FindObject<UserAccess>(new BinaryOperator("UserName", SecuritySystem.CurrentUserName));
            }
        }

        /// <summary>
        /// The level visibility flags start false and are only ever turned on, by VisibleApprovel.
        /// </summary>
        bool objFirst = false; bool objSecond = false; bool objThird = false; bool objFourth = false; bool objFinal = false;
        [Browsable(false)]
        public bool FirstLevelVisible { get { return objFirst; } }
        [Browsable(false)]
        public bool SecondLevelVisible { get { return objSecond; } }
        [Browsable(false)]
        public bool ThirdLevelVisible { get { return objThird; } }
        [Browsable(false)]
        public bool FourthLevelVisible { get { return objFourth; } }
        [Browsable(false)]
        public bool FinalLevelVisible { get { return objFinal; } }
        [Browsable(false)]
        public bool ChangeHistoryVisible { get { return AuditChangeHistory; } }
        /// <summary>
        /// Marks a level visible when the payment approval setting names an approver for it. It
        /// returns without changes when there is no setting, and it never clears a flag that is
        /// already set.
        /// </summary>
        public void VisibleApprovel()
        {
            ApprovalSetting objApprovalSetting = Session.FindObject<ApprovalSetting>(CriteriaOperator.Parse("ScreenName = ?", eScreenName.PaymentApproval));
            if (objApprovalSetting == null)
                return;
            if (objApprovalSetting.FirstLevelApproval != null)
                objFirst = true;
            if (objApprovalSetting.SecondlevelApproval != null)
                objSecond = true;
            if (objApprovalSetting.ThirdLevelApproval != null)
                objThird = true;
            if (objApprovalSetting.FourthlevelApproval != null)
                objFourth = true;
            if (objApprovalSetting.FinalApproval != null)
                objFinal = true;
        }

    }
}
