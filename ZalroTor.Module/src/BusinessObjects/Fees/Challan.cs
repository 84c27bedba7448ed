/*
 * Defines a fee challan and its fee lines as XPO persistent objects shown in XAF views. A new
 * Challan takes today's date from a Now expression evaluated by the session and a default payment
 * type. On first save it gets a fee receipt number and, for payment type 'C', the school's Cash
 * ledger as BankName. Student details and the fee, payable and refund totals are read-only aliases
 * over StudentName and ChallanDetails, so they follow those objects. Each ChallanDetail computes,
 * while loading, what the same student already paid for the same fee on earlier uncancelled
 * challans, and derives its balance from that.
 */
using System;
using System.Drawing;
using System.Linq;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.SystemModule;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Accounts;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.Transport;
using ZalroTor.Module.RupeesInWords;

namespace ZalroTor.Module.BusinessObjects.Fees
{
    // Rows show red strikethrough when Status is 1 or Cancel is true, and bold dark blue when
    // Status is 0. The date filters are relative to the local today, and "Today" is the default.
    // The three-day and two-week filters stop before today. The two week filters span the week
    // start plus five days inclusive. The "This Year" filter has an empty criterion, so it
    // restricts nothing.
    [DefaultClassOptions]
    [NavigationItem("Fees")]
    [System.ComponentModel.DisplayName("Challan")]
    [DefaultProperty("ChallanNo")]
    [Appearance("Challan Cancel   1", TargetItems = "*", Criteria = "Status = 1", FontColor = "Red", FontStyle = FontStyle.Strikeout)]
    [Appearance("FeesReceipt Cancel Receipt No", TargetItems = "*", Criteria = "Cancel = true", FontColor = "Red", FontStyle = FontStyle.Strikeout)]
    [Appearance("FeesReceipt Pending  2", TargetItems = "*", Criteria = "Status = 0", FontColor = "DarkBlue", FontStyle = FontStyle.Bold)]
    [ListViewFilter("ChallanFilter1", "[ChallanDate] = LocalDateTimeToday()", "Today          ", true, Index = 1),
     ListViewFilter("ChallanFilter2", "[ChallanDate] >= ADDDAYS(LocalDateTimeToday(), -3)  AND [ChallanDate] < LocalDateTimeToday()", "In three Days  ", Index = 2),
     ListViewFilter("ChallanFilter3", "[ChallanDate] >= ADDDAYS(LocalDateTimeToday(), -14) AND [ChallanDate] < LocalDateTimeToday()", "In two Weeks   ", Index = 3),
     ListViewFilter("ChallanFilter4", "[ChallanDate] >= LocalDateTimeThisWeek() AND [ChallanDate] <= ADDDAYS(LocalDateTimeThisWeek(), 5)", "This Week      ", Index = 4),
     ListViewFilter("ChallanFilter5", "[ChallanDate] >= LocalDateTimeLastWeek() AND [ChallanDate] <= ADDDAYS(LocalDateTimeLastWeek(), 5)", "The last Week  ", Index = 5),
     ListViewFilter("ChallanFilter6", "[ChallanDate] >= LocalDateTimeThisMonth() AND [ChallanDate] < LocalDateTimeNextMonth()", "This Month     ", Index = 6),
     ListViewFilter("ChallanFilter7", "", "This Year", Index = 7)]
    public class Challan : BasePersistentObject, ISchoolDependent, IAcademicYearDependent, IDataInputDependent, ISupportSequentialNumber
    {
        // Scratch fields that the ReceiptCode and FeeReceiptCode getters overwrite on every read.
        private string strChallanNo, strFeeReceiptNo;
        // Holds the object space that owns this challan, looked up in AfterConstruction and again
        // in BankNameUpdate. It is null when the object has no object space, and both methods then
        // stop early.
        protected IObjectSpace ObjectSpace { get; set; }
        // Backs IsFeeDateVisible and is reset from Captions.GlobalSeqDateChange on construction
        // and on every load.
        private bool FeeDateVisible = true;
        // Read by the appearance rules that lock StudentName, PaymentType and the cheque and bank
        // fields. It starts from Captions.EditReceiptPayable, but AfterConstruction sets it to
        // true, so a new challan is editable while a loaded one follows the setting.
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public Boolean PayableEdit { get; private set; } = Captions.EditReceiptPayable;

        // XPO calls this constructor for both new and loaded objects; defaults are set in
        // AfterConstruction, which runs only for new ones.
        public Challan(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            PayableEdit = true;
            FeeDateVisible = Captions.GlobalSeqDateChange;
            // Evaluates Now through the session instead of reading the local clock, then keeps
            // only the date part, so 14:35 on a day becomes midnight of that day.
            DateTime dtToday = (DateTime)Session.Evaluate(typeof(XPObjectType), new FunctionOperator(FunctionOperatorType.Now), null);
            RptDate = dtToday.Date;
            ChallanDate = dtToday.Date;
            // Needed for the PaymentType lookup; a challan created outside an object space keeps a
            // null PaymentType.
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null)
                return;
            // Picks the group-77 constant with ShortDesc 'C', the code that hides the cheque
            // fields and fills the Cash ledger on save. If no such constant exists, PaymentType
            // stays null.
            if (ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 77 and ShortDesc = 'C'")) != null)
                PaymentType = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 77 and ShortDesc = 'C'"));
        }

        // The receipt number and bank are filled before base.OnSaving so they go out in the same
        // save.
        protected override void OnSaving()
        {
            // Runs only on the first save of a new challan whose number is still 0, so a prefilled
            // number is kept and re-saving never renumbers.
            if (Session.IsNewObject(this) && FeeReceiptNo == 0)
            {
                // The number series is named by the CollectOn value plus "CR"; FeeReceiptCode
                // passes the same CollectOn name to PrefixCode.
                FeeReceiptNo = UpdateFeeReceiptNo(CollectOn.ToString(),"CR");
            }
            if (RptDate == null) { RptDate = ChallanDate; } 
            // BankNameUpdate reads PaymentType.ShortDesc, so PaymentType must be set by this
            // point.
            BankNameUpdate();
            base.OnSaving();
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();
            // Re-reads the setting after each load so the ChallanDate lock follows the current
            // configuration, not the one in force when the challan was made.
            FeeDateVisible = Captions.GlobalSeqDateChange;
        }

        // For payment type 'C' with no bank chosen, fills BankName with this school's ledger named
        // "Cash". BankName is hidden and not required for 'C', so this is how such challans get a
        // ledger. It stays null if the school has no Cash ledger.
        private void BankNameUpdate()
        {
            if (PaymentType.ShortDesc == "C" && BankName == null)
            {
                ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
                if (ObjectSpace == null)
                    return;
                // Matches the exact LedgerName "Cash" within the same SchoolId, so each school
                // needs its own Cash ledger.
                AccountLedger accBankName = ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse("LedgerName = ? and SchoolId = ?", "Cash", SchoolId));
                if (accBankName != null)
                    BankName = accBankName;
            }
        }

        // Aliased to SequentialNumber from ISupportSequentialNumber, so the challan number is the
        // sequence value and is read-only here; the alias result is turned into a string, then
        // into an int.
        [RuleRequiredField("RuleRequiredField for ChallanEntry.ChallanNo", DefaultContexts.Save)]
        [PersistentAlias("SequentialNumber")]
        public int ChallanNo
        {
            get
            {
                var tmpValue = Convert.ToString(EvaluateAlias("ChallanNo"));
                if (tmpValue == null) { return 0; }
                return Convert.ToInt32(tmpValue);
            }
        }

        // Locked in the UI; it is assigned in OnSaving on first save.
        [Appearance("Disable FeeReceiptNo", Enabled = false)]
        public int FeeReceiptNo { get; set; }

        // Builds the code as the PrefixCode result for this class, with an empty second argument,
        // followed by ChallanNo padded to at least four digits. For example, 7 becomes prefix +
        // "0007", while 12345 stays "12345" because PadLeft never truncates.
        public string ReceiptCode
        {
            get
            {
                String prefixcode = PrefixCode(this.ClassInfo, "");
                strChallanNo = Convert.ToString(ChallanNo);
                String fullReceiptCode = prefixcode + strChallanNo.PadLeft(4, '0');
                strChallanNo = prefixcode;
                return fullReceiptCode;
            }
        }
        // Same layout as ReceiptCode, but built from FeeReceiptNo, with the CollectOn name passed
        // to PrefixCode instead of an empty string.
        public string FeeReceiptCode
        {
            get
            {
                String prefixcode = PrefixCode(this.ClassInfo, CollectOn.ToString());
                strFeeReceiptNo = Convert.ToString(FeeReceiptNo);
                String fullReceiptCode = prefixcode + strFeeReceiptNo.PadLeft(4, '0');
                strChallanNo = prefixcode;
                return fullReceiptCode;
            }
        }

        // Locked whenever IsFeeDateVisible is false, that is, when Captions.GlobalSeqDateChange
        // was false at construction or at the last load.
        [Appearance("Disable ChallanEntry.ChallanDate", Enabled = false, Criteria = "IsFeeDateVisible= 'False'")]
        [RuleRequiredField("RuleRequiredField for ChallanEntry.ChallanDate", DefaultContexts.Save)]
        public DateTime ChallanDate { get; set; }

        [NonPersistent, Browsable(false)]
        public bool IsFeeDateVisible
        {
            get { return FeeDateVisible; }
        }

        // Hidden and locked; it gets the same date as ChallanDate at construction.
        [VisibleInListView(false), VisibleInDetailView(false), Appearance("Disable ChallanEntry.RptDate", Enabled = false)]
        public DateTime RptDate { get; set; }

        [Size(255)]
        public string ReferenceNo { get; set; }

        // Locked once cancelled or when PayableEdit is false. The picker offers only
        // current-academic-year sections whose status ShortDesc is N, A or T. ImmediatePostData
        // refreshes the aliased class, section and parent fields as soon as it changes.
        [Appearance("Disable Challan.StudentName", Enabled = false, Criteria = "Cancel = 'True'  Or PayableEdit = 'False'")]
        [RuleRequiredField("RuleRequiredField for ChallanEntry.StudentName", DefaultContexts.Save)]
        [DataSourceCriteria("AcademicYearId = CurrentAcademicYearId() and Status.ShortDesc In ('N','A','T')")]
        [ImmediatePostData(true)]
        public StudentSection StudentName { get; set; }

        // Evaluated through StudentName and returns null when no student is chosen; the next four
        // properties follow the same pattern.
        [PersistentAlias("StudentName.ClassName")]
        public ClassMaster ClassName
        {
            get
            {
                object tmpValue = EvaluateAlias("ClassName");
                if (tmpValue != null)
                {
                    return (ClassMaster)tmpValue;
                }
                return default(ClassMaster);
            }
        }

        [PersistentAlias("StudentName.SectionName")]
        public SectionMaster SectionName
        {
            get
            {
                object tmpValue = EvaluateAlias("SectionName");
                if (tmpValue != null)
                {
                    return (SectionMaster)tmpValue;
                }
                return default(SectionMaster);
            }
        }

        // DataSourceCriteria limits ERPMaster choices to MasterName 8, while the value itself is
        // aliased through StudentName.SectionName.
        [DataSourceCriteria("MasterName = 8"), PersistentAlias("StudentName.SectionName.SectionGroup")]
        public ERPMaster SectionGroup
        {
            get
            {
                object tmpValue = EvaluateAlias("SectionGroup");
                if (tmpValue != null)
                {
                    return (ERPMaster)tmpValue;
                }
                return default(ERPMaster);
            }
        }

        // Two hops: StudentName is a StudentSection whose own StudentName holds FatherName.
        [PersistentAlias("StudentName.StudentName.FatherName")]
        public string FatherName
        {
            get
            {
                object tmpValue = EvaluateAlias("FatherName");
                if (tmpValue != null)
                {
                    return (string)tmpValue;
                }
                return default(string);
            }
        }

        [PersistentAlias("StudentName.StudentName.AdmissionNo")]
        public string AdmissionNo
        {
            get
            {
                object tmpValue = EvaluateAlias("AdmissionNo");
                if (tmpValue != null)
                {
                    return (string)tmpValue;
                }
                return default(string);
            }
        }

        // Choices come from constant group 77. ImmediatePostData re-applies the visibility and
        // required rules of the four payment fields below as soon as the type changes.
        [RuleRequiredField("RuleRequiredField for Challan.PaymentType", DefaultContexts.Save), DataSourceCriteria("constantName = 77"), ImmediatePostData(true), Appearance("Disable Challan.PaymentType", Enabled = false, Criteria = "Cancel = 'True'  Or PayableEdit = 'False'")]
        public ConstantInfo PaymentType { get; set; }

        // Required and shown for every payment type except 'C'; it is locked once cancelled or
        // when PayableEdit is false, like the next three.
        [RuleRequiredField("RuleRequiredField for Challan.ChequeDDChallanNo", DefaultContexts.Save, TargetCriteria = "Not PaymentType.ShortDesc in ('C')")]
        [Appearance("ChequeDDChallanNo", Visibility = ViewItemVisibility.Hide, Criteria = "PaymentType.ShortDesc In ('C')"), Appearance("Disable Challan.ChequeDDChallanNo", Enabled = false, Criteria = "Cancel = 'True'  Or PayableEdit = 'False'"), DevExpress.Xpo.DisplayName("ChequeDD/ChallanNo/TransNo")]
        public string ChequeDDChallanNo { get; set; }

        // Required and shown for every payment type except 'C' and 'O'.
        [RuleRequiredField("RuleRequiredField for Challan.ChequeDDChallanDate", DefaultContexts.Save, TargetCriteria = "Not PaymentType.ShortDesc In ('C','O')")]
        [Appearance("ChequeDDChallanDate", Visibility = ViewItemVisibility.Hide, Criteria = "PaymentType.ShortDesc In ('C','O')"), Appearance("Disable Challan.ChequeDDChallanDate", Enabled = false, Criteria = "Cancel = 'True'  Or PayableEdit = 'False'")]
        public DateTime ChequeDDChallanDate { get; set; }

        // Required and shown for every payment type except 'C' and 'L'.
        [RuleRequiredField("RuleRequiredField for Challan.ReceivedChequeBankName", DefaultContexts.Save, TargetCriteria = "Not PaymentType.ShortDesc In ('C','L')")]
        [Appearance("ReceivedChequeBankName", Visibility = ViewItemVisibility.Hide, Criteria = "PaymentType.ShortDesc In ('C','L')"), Appearance("Disable Challan.ReceivedChequeBankName", Enabled = false, Criteria = "Cancel = 'True'  Or PayableEdit = 'False'")]
        public string ReceivedChequeBankName { get; set; }

        // Required and shown for every payment type except 'C' and 'O'; for 'C', BankNameUpdate
        // fills it with the Cash ledger on save.
        [RuleRequiredField("RuleRequiredField for Challan.BankName", DefaultContexts.Save, TargetCriteria = "Not PaymentType.ShortDesc In ('C','O')")]
        [Appearance("BankName", Visibility = ViewItemVisibility.Hide, Criteria = "PaymentType.ShortDesc In ('C','O')"), Appearance("Disable Challan.BankName", Enabled = false, Criteria = "Cancel = 'True'  Or PayableEdit = 'False'")]
        public AccountLedger BankName { get; set; }

        // Locked in the UI; its value names the number series in OnSaving and feeds the
        // FeeReceiptCode prefix.
        [Appearance("Disable ChallanEntry.CollectOn", Enabled = false)]
        public FeeReceiptScreenType CollectOn { get; set; }

        // Sum of the details' FeeAmount rounded to two decimals; with no details the sum is null
        // and the getter returns 0, never null.
        [PersistentAlias("ChallanDetails.Sum(FeeAmount)")]
        public Double? FeeAmount
        {
            get
            {
                object tmpValue = EvaluateAlias("FeeAmount");
                return Math.Round(tmpValue != null ? Convert.ToDouble(tmpValue) : 0, 2);
            }
        }
        // Sum of the details' Payable, the amount collected on this challan, rounded to two
        // decimals; it returns 0 with no details.
        [PersistentAlias("ChallanDetails.Sum(Payable)"), VisibleInListView(false), VisibleInDetailView(false)]
        public Double? Amountpaid
        {
            get
            {
                object tmpValue = null;
                tmpValue = EvaluateAlias("Amountpaid");
                return Math.Round(tmpValue != null ? Convert.ToDouble(tmpValue) : 0, 2);
            }
        }
        // Sum of the details' RefundAmount, rounded to two decimals.
        [PersistentAlias("ChallanDetails.Sum(RefundAmount)"), VisibleInListView(false), VisibleInDetailView(false)]
        public Double? RefundAmount
        {
            get
            {
                object tmpValue = null;
                tmpValue = EvaluateAlias("RefundAmount");
                return Math.Round(tmpValue != null ? Convert.ToDouble(tmpValue) : 0, 2);
            }
        }
        // Evaluated from the two aliased sums, not from the rounded getters. For example, details
        // with Payable 500 and 250 and one refund of 50 give 750 − 50 = 700.
        [PersistentAlias("Amountpaid - RefundAmount"), VisibleInListView(false), VisibleInDetailView(false)]
        public Double NetAmountpaid
        {
            get
            {
                object tmpValue = null;
                tmpValue = EvaluateAlias("NetAmountpaid");
                return tmpValue != null ? Convert.ToDouble(tmpValue) : 0;
            }
        }

        public string Remarks { get; set; }

        // Locked in the UI; the value 1 triggers the strikethrough and reveals CancelDate, and the
        // value 0 shows bold blue.
        [Appearance("Disable ChallanEntry.Status", Enabled = false)]
        public eChallanStatus Status { get; set; }

        // Once true it becomes locked, so cancelling cannot be undone in the UI. It also locks the
        // student, the payment fields and each detail's Payable.
        [Appearance("Disable Challan.Cancel", Enabled = false, Criteria = "Cancel = 'True'")]
        public bool Cancel { get; set; }

        // Shown only when Status is 1, whatever Cancel holds.
        [Appearance("Appearance ChallanEntry.CancelDate", Visibility = ViewItemVisibility.Hide, Criteria = "Status <> 1")]
        [VisibleInDetailView(true), VisibleInListView(false), Appearance("Disable ChallanEntry.CancelDate", Enabled = false)]
        public DateTime CancelDate { get; set; }

        [VisibleInListView(false), Appearance("Disable ChallanEntry.CancelUser", Enabled = false)]
        public UserAccess CancelUser { get; set; }

        [RuleRequiredField("RuleRequiredField for Challan.RupeesInWords", DefaultContexts.Save)]
        [VisibleInListView(false)]
        public string RupeesInWords
        {
            get
            {
                // The cast to int drops the fraction, so 750.75 is spelled as 750. "Rupees Only"
                // is returned only when GetInWords yields null.
                var TmpWords = ZalroTor.Module.RupeesInWords.RupeesInWords.GetInWords((int)Amountpaid);
                string tmpValue = TmpWords;
                return tmpValue != null ? tmpValue : "Rupees Only";
            }
        }

        [Appearance("Disable Challan.PostingNo", Enabled = false)]
        public string PostingNo { get; set; }

        [VisibleInListView(true), VisibleInDetailView(false), Appearance("Disable Challan.PostingStatus", Enabled = false)]
        public eTallyPost PostingStatus { get; set; }

        [VisibleInListView(false), VisibleInDetailView(false)]
        public DateTime LastChangeDate { get; set; }

        [Appearance("Disable Challan.ReceiptPerson", Enabled = false)]
        [VisibleInListView(false), VisibleInDetailView(false)]
        public StaffMaster ReceiptPerson { get; set; }

        [VisibleInListView(false), VisibleInDetailView(false)]
        [Appearance("Disable Challan.Print", Enabled = false)]
        public bool Print { get; set; }

        [VisibleInListView(false), VisibleInDetailView(false), Appearance("Disable Challan.SMS", Enabled = false)]
        public bool SMS { get; set; }

        // Stored through GetPropertyValue and SetPropertyValue so XPO raises change notifications;
        // these four back the school, academic-year and data-input interfaces.
        [RuleRequiredField("RuleRequiredField for ChallanEntry.AcademicYearId", DefaultContexts.Save)]
        [VisibleInListView(false), VisibleInDetailView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue("AcademicYearId", value); }
        }
        [RuleRequiredField("RuleRequiredField for ChallanEntry.SchoolId", DefaultContexts.Save)]
        [VisibleInListView(false), VisibleInDetailView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue("SchoolId", value); }
        }
        [RuleRequiredField("RuleRequiredField for ChallanEntry.DataInput", DefaultContexts.Save)]
        [VisibleInListView(true), VisibleInDetailView(false)]
        public DataLocation DataInput
        {
            get { return GetPropertyValue<DataLocation>("DataInput"); }
            set { SetPropertyValue("DataInput", value); }
        }

        [VisibleInListView(true), VisibleInDetailView(false)]
        public UserAccess UserInput
        {
            get { return GetPropertyValue<UserAccess>("UserInput"); }
            set { SetPropertyValue("UserInput", value); }
        }

        [VisibleInDetailView(false), VisibleInListView(false), Appearance("Disable FeeReceipt.GroupReceipt", Enabled = false)]
        public FeeGroupReceipt GroupReceipt { get; set; }

        // Aggregated, so the details are owned by the challan and deleted with it.
        // ImmediatePostData posts edits at once so the aliased totals above refresh.
        [Aggregated, Association("ChallanDetailsReferenceChallanEntry", typeof(ChallanDetail)), ImmediatePostData]
        public XPCollection<ChallanDetail> ChallanDetails
        {
            get
            {
                return GetCollection<ChallanDetail>("ChallanDetails");
            }
        }

    }

    /// <summary>
    /// One fee line of a challan, identified by FeeType, FeeIndex and FeeName, carrying what is
    /// due, what was paid before and what is collected now.
    /// </summary>
    [DefaultClassOptions, NavigationItem(false), DefaultProperty("ChallanNo")]
    public class ChallanDetail : DevExpress.Persistent.BaseImpl.BaseObject
    {
        /// <summary>
        /// dblPaidAmount caches the earlier-payments total filled by fnUpdatePaidAmount;
        /// dblBalanceAmount keeps the last BalanceAmount read.
        /// </summary>
        private double dblPaidAmount, dblBalanceAmount;
        /// <summary>
        /// Comes only from Captions.EditReceiptPayable; together with the parent's Cancel it locks
        /// Payable.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public Boolean PayableEdit { get; private set; } = Captions.EditReceiptPayable;
        public ChallanDetail(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// Back reference of the aggregated ChallanDetails association, holding the parent Challan.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ChallanDetail.ChallanNo", DefaultContexts.Save), Association("ChallanDetailsReferenceChallanEntry"), VisibleInDetailView(false), VisibleInListView(false), ImmediatePostData(true)]
        public Challan ChallanNo { get; set; }

        [RuleRequiredField("RuleRequiredField for ChallanDetail.FeeType", DefaultContexts.Save), ImmediatePostData(true), Appearance("Disable Fee FeeType", Enabled = false)]
        public eFeeType FeeType { get; set; }

        /// <summary>
        /// The picker lists only constants whose group equals the current FeeType value.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ChallanDetail.FeeIndex", DefaultContexts.Save), Appearance("Disable Fee FeeIndex", Enabled = false), DataSourceCriteria("constantName = '@This.FeeType'")]
        public ConstantInfo FeeIndex { get; set; }

        [RuleRequiredField("RuleRequiredField for ChallanDetail.FeeName", DefaultContexts.Save), Appearance("Disable Fee FeeName", Enabled = false)]
        public FeeMaster FeeName { get; set; }

        [Appearance("Disable ChallanDetail.OptionalSubjectFee", Enabled = false)]
        public Boolean OptionalSubjectFee { get; set; }

        [RuleRequiredField("RuleRequiredField for ChallanDetail.FeeAmount", DefaultContexts.Save), Appearance("Disable Fee FeeAmount", Enabled = false)]
        public double FeeAmount { get; set; }

        [Appearance("Disable ChallanDetail.ConcessionAmt", Enabled = false)]
        public double ConcessionAmt { get; set; }

        [Appearance("Disable ChallanDetail.ExclusionAmount", Enabled = false)]
        public double ExclusionAmount { get; set; }

        [Appearance("Disable ChallanDetail.NetAmount", Enabled = false)]
        public double NetAmount { get; set; }

        /// <summary>
        /// Aliased to the private field, so criteria see the cached value. The getter fills the
        /// field by calling fnUpdatePaidAmount only while the object is loading and not saving, and
        /// only while the cache is 0. Outside loading, the cached figure is returned unchanged.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ChallanDetail.PaidAmount", DefaultContexts.Save), PersistentAlias("dblPaidAmount")]
        public double PaidAmount
        {
            get
            {
                if (IsLoading && !IsSaving)
                { if (dblPaidAmount == 0) { fnUpdatePaidAmount(); } }
                return dblPaidAmount;
            }
        }

        [Appearance("Disable ChallanDetail.RefundAmount", Enabled = false)]
        public double RefundAmount { get; set; }

        /// <summary>
        /// The amount still due after earlier payments and this one, net of refunds. For example,
        /// 1000 − ((400 + 300) − 50) = 350; a negative result means more was paid than due.
        /// </summary>
        [PersistentAlias("NetAmount - ((PaidAmount + Payable)-RefundAmount)")]
        public double BalanceAmount
        {
            get
            {
                // The criteria result is unboxed directly to double and also kept in
                // dblBalanceAmount.
                dblBalanceAmount = (double)EvaluateAlias("BalanceAmount");
                return dblBalanceAmount;
            }
        }

        /// <summary>
        /// The amount collected on this challan for this fee. It is locked when the parent is
        /// cancelled or PayableEdit is false, and ImmediatePostData refreshes BalanceAmount and the
        /// parent totals as it changes.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ChallanDetail.Payable", DefaultContexts.Save), ImmediatePostData, Appearance("Disable ChallanDetail Payable", Enabled = false, Criteria = "ChallanNo.Cancel = 'True' Or PayableEdit = 'False'")]
        public double Payable { get; set; }

        /// <summary>
        /// Sums Payable minus RefundAmount over the same student's uncancelled earlier challan
        /// lines with the same FeeType, FeeIndex and FeeName, and stores the total in
        /// dblPaidAmount. The parent's StudentName, FeeIndex and FeeName must be set, because their
        /// Oid values are formatted into the criteria.
        /// </summary>
        private void fnUpdatePaidAmount()
        {
            // Without a parent there is no student to match, so the cache is left unchanged.
            if (ChallanNo == null) { return; }
            object tmpValue = 0;
            // A new line has no sequence number yet, so its cut-off is one past the highest
            // matching challan number: matches numbered 4 and 9 give 10, and no matches give 0. A
            // saved line uses its parent's SequentialNumber instead.
            if (Session.IsNewObject(this))
            {
                tmpValue = Session.Evaluate<ChallanDetail>(CriteriaOperator.Parse("Max(ChallanNo.ChallanNo)"),
                   CriteriaOperator.Parse(string.Format("ChallanNo.StudentName = '{0}' And FeeType = {1} And FeeIndex = '{2}' And FeeName = '{3}' and ChallanNo.Cancel = False",
                   ChallanNo.StudentName.Oid, (int)this.FeeType, this.FeeIndex.Oid, this.FeeName.Oid))
                   );
                tmpValue = tmpValue == null ? 0 : Convert.ToInt32(tmpValue) + 1;
            }
            else tmpValue = ChallanNo.SequentialNumber;

            // Selects lines whose parent ReceiptNo is below the cut-off and that have the same
            // student and fee keys on an uncancelled challan. For example, lines with Payable 500
            // and refund 0, and Payable 300 and refund 100, total 700.
            using (XPCollection<ChallanDetail> xpcChallanDetails = new XPCollection<ChallanDetail>(Session,
                CriteriaOperator.Parse(string.Format("ChallanNo.ReceiptNo < {0} And ChallanNo.StudentName = '{1}' And FeeType = {2} And FeeIndex = '{3}' And FeeName = '{4}' and ChallanNo.Cancel = False",
                tmpValue, ChallanNo.StudentName.Oid, (int)this.FeeType, this.FeeIndex.Oid, this.FeeName.Oid)), null))
            {
                // Reset before summing so a repeated call does not add onto an older total.
                dblPaidAmount = 0;
                // Each matching line adds its Payable net of its refund; with no matches the total
                // stays 0.
                foreach (ChallanDetail Challanitem in xpcChallanDetails)
                    dblPaidAmount += (Challanitem.Payable - Challanitem.RefundAmount);
            }
        }
    }
}
