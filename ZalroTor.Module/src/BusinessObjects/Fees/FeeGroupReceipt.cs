/*
 * Defines a persisted fee receipt for one student section, listed under the Fees navigation group
 * with date-range list filters. When a new receipt is created, it stamps today's date. It then
 * asks the object space that owns the receipt for a default payment type, the receiving staff
 * member and the entering user. Class, section, father's name and admission number are not stored;
 * they are read through alias paths from the chosen StudentSection. The PaymentType code decides
 * which cheque and bank fields are required on save, and BankNameUpdate fills the bank ledger for
 * code 'C' from the same object space.
 */
using System;

using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.Utils;
using ZalroTor.Module.RupeesInWords;
using ZalroTor.Module.BusinessObjects.Accounts;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.Settings;

namespace ZalroTor.Module.BusinessObjects.Fees
{
    /// <summary>
    /// Filter1 is the default list filter and matches receipts dated exactly today. Filter2 covers
    /// the three days before today but excludes today itself: if today is the 10th, it matches the
    /// 7th to the 9th. The week filters run from the week start to five days after it, inclusive.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Fees")]
    [System.ComponentModel.DisplayName("FeeGroupReceipt")]
    [System.ComponentModel.DefaultProperty("GroupFeeReceiptNo")]
    [ListViewFilter("Filter1", "[GroupReceiptDate] = LocalDateTimeToday()", "Today          ", true, Index = 1)]
    [ListViewFilter("Filter2", "[GroupReceiptDate] >= ADDDAYS(LocalDateTimeToday(), -3)  AND [GroupReceiptDate] < LocalDateTimeToday()", "In three Days  ", Index = 2)]
    [ListViewFilter("Filter3", "[GroupReceiptDate] >= ADDDAYS(LocalDateTimeToday(), -14) AND [GroupReceiptDate] < LocalDateTimeToday()", "In two Weeks   ", Index = 3)]
    [ListViewFilter("Filter4", "[GroupReceiptDate] >= LocalDateTimeThisWeek() AND [GroupReceiptDate] <= ADDDAYS(LocalDateTimeThisWeek(), 5)", "This Week      ", Index = 4)]
    [ListViewFilter("Filter5", "[GroupReceiptDate] >= LocalDateTimeLastWeek() AND [GroupReceiptDate] <= ADDDAYS(LocalDateTimeLastWeek(), 5)", "The last Week  ", Index = 5)]
    [ListViewFilter("Filter6", "[GroupReceiptDate] >= LocalDateTimeThisMonth() AND [GroupReceiptDate] < LocalDateTimeNextMonth()", "This Month     ", Index = 6)]
    [ListViewFilter("Filter7", "", "This Year", Index = 7)]
    public class FeeGroupReceipt : BasePersistentObject, ISchoolDependent, IAcademicYearDependent, IDataInputDependent
    {
        /// <summary>
        /// XPO requires this session constructor. Defaults are not set here but in
        /// AfterConstruction, which runs only for newly created objects, not for ones loaded from
        /// the database.
        /// </summary>
        public FeeGroupReceipt(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Today is evaluated through the session instead of read from DateTime. The cast
            // assumes a non-null result. Keeping only the Date part lets Filter1's equality test
            // against LocalDateTimeToday() match.
            DateTime datetime = (DateTime)Session.Evaluate(typeof(XPObjectType), new FunctionOperator(FunctionOperatorType.Today), null);
            GroupReceiptDate = datetime.Date;
            this.ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            // If the receipt is not held by an XPObjectSpace, it returns here with PaymentType,
            // ReceiptPerson and UserInput left unset, although the date has already been stamped.
            if (this.ObjectSpace == null) return;
            // The default payment type is the ConstantInfo in group 77 with code 'C'. This is the
            // same group the PaymentType lookup is limited to, and the same code BankNameUpdate
            // checks. If no such row exists, the field stays empty.
            ConstantInfo objCnstGroupInfo = this.ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(String.Format("constantName = 77 and ShortDesc = 'C'")));
            if (objCnstGroupInfo != null)
                PaymentType = objCnstGroupInfo;
            // ReceiptPerson comes from the UserAccess row whose name equals
            // Captions.GlobalUserName. UserInput, on the next step, is a separate lookup by
            // CurrentUserId(), so the two can point to different accounts.
            UserAccess objuser = this.ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
            if (objuser != null)
                ReceiptPerson = objuser.StaffName;
            UserInput = this.ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
        }

        /// <summary>
        /// PaymentType.ShortDesc is read without a null check, so PaymentType must be set before
        /// this is called. BankName is filled only when it is empty and is never overwritten. The
        /// lookup matches the ledger named Cash for this receipt's SchoolId, so SchoolId should be
        /// set first.
        /// </summary>
        void BankNameUpdate()
        {
            if (PaymentType.ShortDesc == "C" && BankName == null)
            {
                this.ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
                if (this.ObjectSpace == null) return;
                AccountLedger objbank = this.ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse("LedgerName = ? and SchoolId = ?", "Cash", SchoolId));
                if (objbank != null)
                    BankName = objbank;
            }
        }

        #region Entry

        [RuleRequiredField("RuleRequiredField for FeeGroupReceipt.GroupFeeReceiptNo", DefaultContexts.Save)]
        [PersistentAlias("SequentialNumber")]
        public int GroupFeeReceiptNo
        {
            // The number is read through the SequentialNumber alias, turned into a string and
            // parsed back to int. There is no setter, so it cannot be edited from this class.
            get { string val = Convert.ToString(EvaluateAlias("GroupFeeReceiptNo")); return val != null ? Convert.ToInt32(val) : 0; }
        }

        [RuleRequiredField("RuleRequiredField for FeeGroupReceipt.GroupReceiptDate", DefaultContexts.Save)]
        [Appearance("Disable FeeGroupReceipt.ReceiptDate", Enabled = false)]
        public DateTime GroupReceiptDate
        {
            get { return dtpReceiptDate; }
            set { SetPropertyValue("GroupReceiptDate", ref dtpReceiptDate, value); }
        }

        DateTime dtpReceiptDate;

        /// <summary>
        /// The lookup offers only student sections in the current academic year whose status code
        /// is N, A or T. ImmediatePostData pushes a change at once, so the alias fields below
        /// refresh in the view.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for FeeGroupReceipt.StudentName", DefaultContexts.Save)]
        [DataSourceCriteria("AcademicYearId = CurrentAcademicYearId() and Status.ShortDesc In ('N','A','T')")]
        [ImmediatePostData(true)]
        [Appearance("Disable FeeGroupReceipt.StudentName", Enabled = false)]
        public StudentSection StudentName
        {
            get { return objStudentName; }
            set { SetPropertyValue<StudentSection>("StudentName", ref objStudentName, value); }
        }
        StudentSection objStudentName;

        /// <summary>
        /// The alias is computed from StudentName on every read and is not stored. While no student
        /// is chosen, this and the other alias properties below give no value.
        /// </summary>
        [PersistentAlias("StudentName.ClassName")]
        public ClassMaster ClassName
        {
            get { object tmpObject = EvaluateAlias("ClassName"); return (ClassMaster)tmpObject; }
        }

        [PersistentAlias("StudentName.SectionName")]
        public SectionMaster SectionName
        {
            get { object tmpObject = EvaluateAlias("SectionName"); return (SectionMaster)tmpObject; }
        }

        [DataSourceCriteria("MasterName = 8")]
        [PersistentAlias("StudentName.SectionName.SectionGroup")]
        public ERPMaster SectionGroup
        {
            get { object tmpObject = EvaluateAlias("SectionGroup"); return (ERPMaster)tmpObject; }
        }

        /// <summary>
        /// There are two StudentName hops here: first the section's StudentName reference, then
        /// that record's FatherName. AdmissionNo below follows the same path.
        /// </summary>
        [PersistentAlias("StudentName.StudentName.FatherName")]
        public string FatherName
        {
            get { object tmpObject = EvaluateAlias("FatherName"); return (string)tmpObject; }
        }

        [PersistentAlias("StudentName.StudentName.AdmissionNo")]
        public string AdmissionNo
        {
            get { object tmpObject = EvaluateAlias("AdmissionNo"); return (string)tmpObject; }
        }

        [RuleRequiredField("RuleRequiredField for FeeGroupReceipt.PaymentType", DefaultContexts.Save)]
        [DataSourceCriteria("constantName = 77")]
        [ImmediatePostData(true)]
        [Appearance("Disable FeeGroupReceipt.PaymentType", Enabled = false)]
        public ConstantInfo PaymentType
        {
            get { return objPaymentType; }
            set { SetPropertyValue<ConstantInfo>("PaymentType", ref objPaymentType, value); }
        }
        ConstantInfo objPaymentType;

        /// <summary>
        /// The TargetCriteria makes this field required on save for every payment type except 'C'.
        /// A receipt with code 'C' may therefore leave it blank.
        /// </summary>
        [DisplayName("ChequeDD/ChallanNo/TransNo")]
        [RuleRequiredField("RuleRequiredField for FeeGroupReceipt.ChequeDDChallanNo", DefaultContexts.Save, TargetCriteria = "Not PaymentType.ShortDesc in ('C')")]
        [Appearance("ChequeDDChallanNo", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show, Criteria = "PaymentType.ShortDesc In ('C')")]
        [Appearance("Disable FeeGroupReceipt.ChequeDDChallanNo", Enabled = false)]
        public string ChequeDDChallanNo
        {
            get { return strChequeChallanDDNo; }
            set { SetPropertyValue<string>("ChequeDDChallanNo", ref strChequeChallanDDNo, value); }
        }
        string strChequeChallanDDNo;

        /// <summary>
        /// Required on save unless the payment code is 'C' or 'O'. ChequeDDChallanDate is a
        /// non-nullable DateTime, so when nothing is entered it holds DateTime's default value
        /// rather than null.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for FeeGroupReceipt.ChequeDDChallanDate", DefaultContexts.Save, TargetCriteria = "Not PaymentType.ShortDesc In ('C','O')")]
        [Appearance("ChequeDDChallanDate", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show, Criteria = "PaymentType.ShortDesc In ('C','O')")]
        [Appearance("Disable FeeGroupReceipt.ChequeDDChallanDate", Enabled = false)]
        public DateTime ChequeDDChallanDate
        {
            get { return dtpChequeChallanDDDate; }
            set { SetPropertyValue("ChequeDDChallanDate", ref dtpChequeChallanDDDate, value); }
        }
        DateTime dtpChequeChallanDDDate;

        /// <summary>
        /// Required unless the payment code is 'C' or 'L'. Because this is an auto-property, it
        /// does not raise the change notifications that SetPropertyValue gives the other fields.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for FeeGroupReceipt.ReceivedChequeBankName", DefaultContexts.Save, TargetCriteria = "Not PaymentType.ShortDesc In ('C','L')")]
        [Appearance("ReceivedChequeBankName", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show, Criteria = "PaymentType.ShortDesc In ('C','L')")]
        [Appearance("Disable FeeGroupReceipt.ReceivedChequeBankName", Enabled = false)]
        public string ReceivedChequeBankName { get; set; }

        /// <summary>
        /// Required unless the payment code is 'C' or 'O'. For code 'C', BankNameUpdate can supply
        /// the school's Cash ledger instead.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for FeeGroupReceipt.BankName", DefaultContexts.Save, TargetCriteria = "Not PaymentType.ShortDesc In ('C','O')")]
        [Appearance("BankName", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show, Criteria = "PaymentType.ShortDesc In ('C','O')")]
        [Appearance("Disable FeeGroupReceipt.BankName", Enabled = false)]
        public AccountLedger BankName
        {
            get { return objBankName; }
            set { SetPropertyValue<AccountLedger>("BankName", ref objBankName, value); }
        }
        AccountLedger objBankName;

        [Appearance("Disable FeeGroupReceipt.Amountpaid", Enabled = false)]
        public double Amountpaid { get; set; }

        /// <summary>
        /// The amount is cast to Int32 before conversion, which drops any fraction: 1250.75 is
        /// worded as 1250. If GetInWords returns null, the text falls back to "Rupees Only", which
        /// also satisfies the required-field rule.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for FeeGroupReceipt.RupeesInWords", DefaultContexts.Save)]
        [VisibleInListView(false)]
        public string RupeesInWords
        { get { string rupworld = ZalroTor.Module.RupeesInWords.RupeesInWords.GetInWords((Int32)Amountpaid); return rupworld != null ? rupworld : "Rupees Only"; } }

        [Appearance("Disable FeeGroupReceipt.Print", Enabled = false, Criteria = @"FeeDateVisible= 'False'")]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public bool Print { get; set; }

        /// <summary>
        /// AcademicYearId, SchoolId and DataInput are stored by property name through
        /// GetPropertyValue, hidden from both views, and required on save. None of them is set in
        /// this class.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for FeeGroupReceipt.AcademicYearId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        { get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); } set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); } }

        [RuleRequiredField("RuleRequiredField for FeeGroupReceipt.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public School SchoolId { get { return GetPropertyValue<School>("SchoolId"); } set { SetPropertyValue<School>("SchoolId", value); } }

        [RuleRequiredField("RuleRequiredField for FeeGroupReceipt.DataInput", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public DataLocation DataInput
        { get { return GetPropertyValue<DataLocation>("DataInput"); } set { SetPropertyValue<DataLocation>("DataInput", value); } }

        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public UserAccess UserInput
        { get { return GetPropertyValue<UserAccess>("UserInput"); } set { SetPropertyValue<UserAccess>("UserInput", value); } }

        [Appearance("Disable FeeGroupReceipt.ReceiptPerson", Enabled = false)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public StaffMaster ReceiptPerson { get; set; }

        [Appearance("Disable FeeGroupReceipt.AutoAdjust", Enabled = false)]
        public bool AutoAdjust { get; set; }

        [Size(-1)]
        public string Remarks { get; set; }

        /// <summary>
        /// This property is assigned in AfterConstruction and BankNameUpdate from
        /// XPObjectSpace.FindObjectSpaceByObject. It stays null until one of those runs, and it is
        /// null whenever the receipt has no owning object space.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }

        #endregion
    }
}
