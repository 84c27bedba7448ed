/*
 * Stores one student's fee payment as a persistent receipt with its detail lines. It derives
 * totals, codes and student facts through persistent aliases, and carries the list filters,
 * validation and appearance rules for its views. On construction it fills defaults from the
 * Captions settings and the object space. On save it obtains a receipt number for its screen type
 * and fills a cash ledger; depending on settings, it then rebuilds the receipt's ledger rows and
 * texts a parent. The SMS path calls fnApiCall, which writes the provider's reply to SMS.xml, then
 * reads that file back to judge success.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Data;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Xpo;
using System.Windows.Forms;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp.Demos;
using ZalroTor.Module.RupeesInWords;


using System.Net;
using System.Xml.XPath;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.IO;
using System.Web;


using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.XtraEditors;
using System.Drawing.Design;
using DevExpress.ExpressApp.ConditionalAppearance;


using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.Accounts;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Library;





namespace ZalroTor.Module.BusinessObjects.Fees
{
    // Saving fails unless the receipt has at least one detail line. The list filters select by
    // ReceiptDate relative to today: Filter1, today only, is the default, and Filter2 and Filter3
    // cover the 3 or 14 days before today, excluding today itself. When PostingStatus equals 1,
    // every item is disabled. The other rules show cancelled receipts red with strikeout, non-'C'
    // payment types green, and receipts neither printed nor cancelled dark blue and bold.
    [RuleCriteria("RuleCriteria for FeeReceipt FeeReceiptDetails", DefaultContexts.Save, "FeeReceiptDetails.Count > 0"
    , CustomMessageTemplate = "FeeReceipt Details not enclosed for the ReceiptNo : '{TargetObject}'")]
    [DefaultClassOptions,
    NavigationItem("Fees"),
    System.ComponentModel.DisplayName("Fee Receipt"),
     DevExpress.ExpressApp.SystemModule.ListViewFilter("Filter1", "[ReceiptDate] = LocalDateTimeToday()", "Today          ", true, Index = 1),
    DevExpress.ExpressApp.SystemModule.ListViewFilter("Filter2", "[ReceiptDate] >= ADDDAYS(LocalDateTimeToday(), -3)  AND [ReceiptDate] < LocalDateTimeToday()", "In three Days  ", Index = 2),
    DevExpress.ExpressApp.SystemModule.ListViewFilter("Filter3", "[ReceiptDate] >= ADDDAYS(LocalDateTimeToday(), -14) AND [ReceiptDate] < LocalDateTimeToday()", "In two Weeks   ", Index = 3),
    DevExpress.ExpressApp.SystemModule.ListViewFilter("Filter4", "[ReceiptDate] >= LocalDateTimeThisWeek() AND [ReceiptDate] <= ADDDAYS(LocalDateTimeThisWeek(), 5)", "This Week      ", Index = 4),
    DevExpress.ExpressApp.SystemModule.ListViewFilter("Filter5", "[ReceiptDate] >= LocalDateTimeLastWeek() AND [ReceiptDate] <= ADDDAYS(LocalDateTimeLastWeek(), 5)", "The last Week  ", Index = 5),
    DevExpress.ExpressApp.SystemModule.ListViewFilter("Filter6", "[ReceiptDate] >= LocalDateTimeThisMonth() AND [ReceiptDate] < LocalDateTimeNextMonth()", "This Month     ", Index = 6),
    DevExpress.ExpressApp.SystemModule.ListViewFilter("Filter7", "", "This Year", Index = 7),
    DefaultProperty("ReceiptNo"),
    Appearance("Disable FeeReceipt by TallyStatusReason", TargetItems = "*", Criteria = "PostingStatus == 1", Enabled = false)]

    [Hint(@" Receipt Not PrintOut  DarkBlue & Bold / Function Key F12 Student Fees Due /  Function Key F11 Direct Print / Cancel Receipt Red Colour & Strikeout / Direct Tally Posting Key F9", ViewType.Any)]
    [Appearance("FeesReceipt Cancel Receipt No", TargetItems = "*", Criteria = "Cancel = true", FontColor = "Red", FontStyle = System.Drawing.FontStyle.Strikeout)]
    [Appearance("FeesReceipt PaymentType Receipt No 1", TargetItems = "*", Criteria = "PaymentType.ShortDesc <> 'C'", FontColor = "Green", FontStyle = System.Drawing.FontStyle.Regular)]
    [Appearance("FeesReceipt PaymentType Receipt No", TargetItems = "*", Criteria = "Print = false and  Cancel = false ", FontColor = "DarkBlue", FontStyle = System.Drawing.FontStyle.Bold)]
    public class FeeReceipt : BasePersistentObject, ISchoolDependent, IAcademicYearDependent, IDataInputDependent
    {
        #region Properties

        // Screen selector copied from Captions.FeeReceiptID in AfterConstruction; values 0 to 4
        // each pick a FeeReceiptScreenType, and any other value leaves the property at its
        // default.
        private int FeeReceiptId;
        // The non-persistent flags below feed appearance criteria; this one is read by the
        // ChangeHistory rule and is fixed from Captions.IsAdministrator when the object is
        // created.
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool AuditChangeHistory { get; } = Captions.IsAdministrator;
        // Read by the PaymentType disable rule. AfterConstruction sets it to true for new
        // receipts; OnLoaded sets it to true only when ReceiptNo is 0, so other loaded receipts
        // keep the initializer value from Captions.EditReceiptPayable.
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool PayableEdit { get; private set; } = Captions.EditReceiptPayable;
        // Object space holding this receipt. Several methods look it up again before querying and
        // stop when it is null, as it can be before the object is attached to one.
        protected IObjectSpace ObjectSpace { get; set; }

        // When false, the date, payment, cheque, bank, cancel and print items can be disabled by
        // their appearance rules; it is refreshed from Captions.GlobalSeqDateChange on
        // construction and on load.
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool FeeDateVisible { get; private set; } = true;

        // Drives the visibility rules on ReceiptCode and FeeReceiptScreenType.
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool ShowRecType { get; } = Captions.TransportHostelFee;
        // True when any of the transport, hostel or hotel fee settings is on; read by the
        // FeeReceiptCode visibility rule.
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool Scr_Type { get; private set; } = false;
        // True for a receipt created in this session and false once OnLoaded runs, so OnSaving
        // sets PostingStatus to Active only for receipts not read from the database.
        private bool NewObj = true;
        public FeeReceipt(Session session) : base(session)
        {
        }
        // Runs when a new receipt is created, not when one is loaded, and fills the defaults for
        // dates, screen type, number, payment type and users.
        public override void AfterConstruction()
        {
            base.AfterConstruction();

            NewObj = true;

            // Today's date comes from evaluating the LocalDateTimeToday criteria function through
            // the session; its Date part becomes both ReceiptDate and RptDate.
            CriteriaOperator xpoDateExp = new FunctionOperator(FunctionOperatorType.LocalDateTimeToday);
            DateTime dateTime = (DateTime)Session.Evaluate(typeof(XPObjectType), xpoDateExp, null);

            Print = false;

            FeeDateVisible = Captions.GlobalSeqDateChange;

            FeeReceiptId = Captions.FeeReceiptID;

            PayableEdit = true;

            // Maps the screen selector to a screen type; for example, FeeReceiptID 3 gives
            // BusFeeReceipt.
            if (FeeReceiptId == 0) FeeReceiptScreenType = FeeReceiptScreenType.TuitionFeeReceipt;
            if (FeeReceiptId == 1) FeeReceiptScreenType = FeeReceiptScreenType.HostelReceipt;
            if (FeeReceiptId == 2) FeeReceiptScreenType = FeeReceiptScreenType.ApplicationFeeReceipt;
            if (FeeReceiptId == 3) FeeReceiptScreenType = FeeReceiptScreenType.BusFeeReceipt;
            if (FeeReceiptId == 4) FeeReceiptScreenType = FeeReceiptScreenType.CateringReceipt;
            // Zero marks the receipt as unnumbered; OnSaving assigns the number on the first save.
            FeeReceiptNo = 0;

            if (Captions.TransportHostelFee || Captions.ShowHotelFee || Captions.ShowTransportFee) Scr_Type = true;
            ReceiptDate = dateTime.Date;
            RptDate = dateTime.Date;
            // The remaining defaults need an object space; without one, the payment type, receipt
            // person and input user stay unset.
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;

            // Defaults the payment type to the 'C' constant, the code that BankNameUpdate and the
            // ledger posting treat as cash.
            ConstantInfo objConstantInfo = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 77 and ShortDesc = 'C'")));
            if (objConstantInfo != null) PaymentType = objConstantInfo;

            // The staff member linked to the logged-in user name becomes the receipt person; no
            // match leaves it null.
            UserAccess objUserAccess = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
            if (objUserAccess != null) ReceiptPerson = objUserAccess.StaffName;

            UserInput = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));

        }
        protected override void OnSaving()
        {
            // A number is drawn only for a new receipt still holding 0, keyed by the screen type
            // name and "FR". The SMS step below requires it to be non-zero.
            if (Session.IsNewObject(this) && FeeReceiptNo == 0)
            {
                FeeReceiptNo = UpdateFeeReceiptNo(FeeReceiptScreenType.ToString(), "FR");
            }
            // Runs before the ledger step, so a cash receipt already has its Cash ledger when the
            // rows are built.
            BankNameUpdate();
            base.OnSaving();
            // Stamped with local machine time on every save, after base.OnSaving.
            LastChangeDate = DateTime.Now;
            if (Captions.ShowAccounts)
            {
                // This return leaves OnSaving entirely. When the object is not saving outside a
                // load, or has no detail collection, the posting status, SMS and challan steps
                // below are skipped as well.
                if (!(IsLoading == false && IsSaving) || FeeReceiptDetails == null) return;
                fnInsertReceiptIntoAccountBook();
            }
            // Only receipts created in this session are set to Active; loaded receipts keep their
            // stored status.
            if (NewObj) PostingStatus = eTallyPost.Active;
            if (Captions.FeeReceiptSMS)
            {
                // An SMS goes out at most once: only while the receipt is still new, numbered and
                // not already flagged as sent.
                if (!SMS && Session.IsNewObject(this) && FeeReceiptNo != 0) fnSMS();
            }
            // When the save reaches this point, a cancelled receipt sets its linked challan back
            // to Pending.
            if (Cancel && Challan != null) Challan.Status = eChallanStatus.Pending;
        }
        // For a 'C' payment with no bank chosen, fills BankName with this school's ledger named
        // "Cash". Other payment types, and receipts that already have a bank, are left as they
        // are.
        private void BankNameUpdate()
        {
            if (PaymentType.ShortDesc == "C" && BankName == null)
            {
                ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
                if (ObjectSpace == null) return;
                var objAL = ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse("LedgerName = ? and SchoolId = ?", "Cash", SchoolId));
                if (objAL != null) BankName = objAL;
            }
        }
        // Set by OnDeleting so that the ledger step removes this receipt's rows and writes none.
        bool IsDelete = false;
        protected override void OnDeleting()
        {
            base.OnDeleting();
            IsDelete = true;
        }
        protected override void OnLoaded()
        {
            // Clears the cached total before the base load, so the next change notice from
            // UpdateAmountPaid starts from null.
            dblAmountPaid = null;
            base.OnLoaded();
            if (ReceiptNo == 0) PayableEdit = true;
            NewObj = false;
            FeeDateVisible = Captions.GlobalSeqDateChange;
            if (Captions.TransportHostelFee || Captions.ShowHotelFee || Captions.ShowTransportFee) Scr_Type = true;
        }
        // Read-only number taken from the SequentialNumber alias and converted through its string
        // form to an int; it is required at save.
        [RuleRequiredField("RuleRequiredField for FeeReceipt.ReceiptNo", DefaultContexts.Save), PersistentAlias("SequentialNumber")]
        public Int32 ReceiptNo
        {
            get { string tmpstr = Convert.ToString(EvaluateAlias("ReceiptNo")); return tmpstr != null ? Convert.ToInt32(tmpstr) : 0; }
        }

        // Second number kept per receipt, assigned once in OnSaving and shown disabled;
        // FeeReceiptCode builds its text from it.
        [Appearance("Disable FeeReceiptNo", Enabled = false)]
        public Int32 FeeReceiptNo
        {
            get { return objFeeReceiptNo; }
            set { SetPropertyValue<Int32>("FeeReceiptNo", ref objFeeReceiptNo, value); }
        }
        private Int32 objFeeReceiptNo;

        // Text code made of a class prefix looked up with an empty key, followed by the padded
        // ReceiptNo; the ledger step uses it as the voucher number.
        [Appearance("Disable FeeReceipt.ReceiptCode", Visibility = ViewItemVisibility.Show, Criteria = "ShowRecType = 'True'")]
        public string ReceiptCode
        {
            get
            {
                string s = PrefixCode(ClassInfo, "");
                strReceiptNo = Convert.ToString(ReceiptNo);
                // The number is left-padded to four digits: 37 becomes "0037", while 12345 stays
                // as it is.
                string returnString = s + strReceiptNo.PadLeft(4, '0'); strReceiptNo = s; return returnString;
            }
        }
        // Built like ReceiptCode, but the prefix is looked up with the screen type name and the
        // number is FeeReceiptNo; with prefix "FR" and FeeReceiptNo 5, it reads "FR0005".
        [Appearance("Disable FeeReceipt.FeeReceiptCode", Visibility = ViewItemVisibility.Show, Criteria = "Scr_Type = 'False'")]
        public string FeeReceiptCode
        {
            get
            {
                string s = PrefixCode(ClassInfo, FeeReceiptScreenType.ToString());
                strFeeReceiptNo = Convert.ToString(FeeReceiptNo);
                string returnString = s + strFeeReceiptNo.PadLeft(4, '0'); strReceiptNo = s; return returnString;
            }
        }

        // Locked once any detail exists, so the lines cannot move to another screen type; the
        // PaymentType setter and RefToken use it in their lookups.
        [Appearance("Disable FeeReceipt.FeeReceiptScreenType"
            , Visibility = ViewItemVisibility.Show, Criteria = "ShowRecType = 'False'")
        , Appearance("Disable FeeReceipt.FeeReceiptScreenType.FeeReceiptDetails.Count > 0", Enabled = false, Criteria = "FeeReceiptDetails.Count > 0")]
        public FeeReceiptScreenType FeeReceiptScreenType { get; set; }

        #region Basic Details

        [RuleRequiredField("RuleRequiredField for FeeReceipt.ReceiptDate", DefaultContexts.Save)
        , Appearance("Disable FeeReceipt.ReceiptDate", Enabled = false, Criteria = "FeeDateVisible= 'False'")]
        public DateTime ReceiptDate
        {
            get { return dtpReceiptDate; }
            set { SetPropertyValue<DateTime>("ReceiptDate", ref dtpReceiptDate, value); }
        }
        private DateTime dtpReceiptDate;
        [VisibleInListView(false), VisibleInDetailView(false)]
        public DateTime RptDate { get; set; }

        [Size(255)]
        public string ReferenceNo { get; set; }

        // Choices are limited to sections of the current academic year whose status short code is
        // N, A or T. The field posts immediately and locks once details exist, so the lines stay
        // tied to the student they were entered for.
        [RuleRequiredField("RuleRequiredField for FeeReceipt.StudentName", DefaultContexts.Save)
        , DataSourceCriteria("AcademicYearId = CurrentAcademicYearId() and Status.ShortDesc In ('N','A','T')")
        , ImmediatePostData(true)
        , Appearance("Disable FeeReceipt.StudentName.FeeReceiptDetails.Count > 0", Enabled = false, Criteria = "FeeReceiptDetails.Count > 0")]
        public StudentSection StudentName
        {
            get { return objStudentName; }
            set { SetPropertyValue<StudentSection>("StudentName", ref objStudentName, value); }
        }
        private StudentSection objStudentName;

        // This alias and the four below read through StudentName, so they follow whatever student
        // section is currently set.
        [PersistentAlias("StudentName.ClassName")]
        public ClassMaster ClassName
        {
            get { object tempObject = EvaluateAlias("ClassName"); return (ClassMaster)tempObject; }
        }
        [PersistentAlias("StudentName.SectionName")]
        public SectionMaster SectionName
        {
            get { object tempObject = EvaluateAlias("SectionName"); return (SectionMaster)tempObject; }
        }

        [PersistentAlias("StudentName.SectionName.SectionGroup"), DataSourceCriteria("MasterName = 8")]
        public ERPMaster SectionGroup
        {
            get
            {
                object tempObject = EvaluateAlias("SectionGroup");
                return (ERPMaster)tempObject;
            }
        }
        [PersistentAlias("StudentName.StudentName.FatherName")]
        public string FatherName
        {
            get
            {
                object tempObject = EvaluateAlias("FatherName");
                return (string)tempObject;
            }
        }
        [PersistentAlias("StudentName.StudentName.AdmissionNo")]
        public string AdmissionNo
        {
            get
            {
                object tempObject = EvaluateAlias("AdmissionNo");
                return (string)tempObject;
            }
        }
        #endregion

        #region Payment Details

        // Required; choices are ConstantInfo rows with constantName 77, and it posts immediately
        // so the bank fields refresh.
        [RuleRequiredField("RuleRequiredField for FeeReceipt.PaymentType", DefaultContexts.Save)
        , DataSourceCriteria("constantName = 77")
        , ImmediatePostData(true)
        , Appearance("Disable FeeReceipt.PaymentType", Enabled = false, Criteria = "FeeDateVisible= 'False' and (Cancel = 'True'  Or PayableEdit = 'False')")]
        public ConstantInfo PaymentType
        {
            get
            {
                return objPaymentType;
            }
            set
            {
                SetPropertyValue<ConstantInfo>("PaymentType", ref objPaymentType, value);
                // When the user picks 'L', 'Q' or 'D', the setter copies a FeeMaster's ledger into
                // BankName and sets the cheque date to today. The FeeMaster must have a ledger,
                // collect on this screen type and belong to this school. The IsLoading and
                // IsSaving checks stop stored values from being overwritten when the object is
                // read or saved.
                if (!IsLoading && !IsSaving && PaymentType != null && (PaymentType.ShortDesc == "L" || PaymentType.ShortDesc == "Q" || PaymentType.ShortDesc == "D"))
                {
                    FeeMaster objFeeMaster = Session.FindObject<FeeMaster>(CriteriaOperator.Parse("AccountLedger is Not null  and CollectOn = ? and SchoolId = ?", FeeReceiptScreenType, SchoolId));
                    if (objFeeMaster != null)
                    {
                        BankName = objFeeMaster.AccountLedger;
                        ChequeDDChallanDate = DateTime.Today.Date;
                    }
                }
                else if(!IsLoading && !IsSaving && PaymentType != null && (PaymentType.ShortDesc == "L" || PaymentType.ShortDesc == "Q" || PaymentType.ShortDesc == "D"))
                {
                    BankName = null;
                }

            }
        }
        private ConstantInfo objPaymentType;

        // Required for every payment type except 'C'.
        [RuleRequiredField("RuleRequiredField for FeeReceipt.ChequeDDChallanNo", DefaultContexts.Save, TargetCriteria = "Not PaymentType.ShortDesc in ('C')")
            , Appearance("ChequeDDChallanNo", Visibility = ViewItemVisibility.Show, Criteria = "PaymentType.ShortDesc In ('C')")
        , Appearance("Disable FeeReceipt.ChequeDDChallanNo", Enabled = false, Criteria = "FeeDateVisible= 'False' and Cancel = 'True'"), DevExpress.Xpo.DisplayName("ChequeDD/ChallanNo/TransNo")]
        public string ChequeDDChallanNo
        {
            get { return strChequeChallanDDNo; }
            set { SetPropertyValue<string>("ChequeDDChallanNo", ref strChequeChallanDDNo, value); }
        }
        
        private string strChequeChallanDDNo;

        // Required unless the payment type is 'C' or 'O'.
        [RuleRequiredField("RuleRequiredField for FeeReceipt.ChequeDDChallanDate", DefaultContexts.Save, TargetCriteria = "Not PaymentType.ShortDesc In ('C','O')")
         , Appearance("ChequeDDChallanDate", Visibility = ViewItemVisibility.Show, Criteria = "PaymentType.ShortDesc In ('C','O')")
        , Appearance("Disable FeeReceipt.ChequeDDChallanDate", Enabled = false, Criteria = "FeeDateVisible= 'False' and Cancel = 'True'")]
        public DateTime ChequeDDChallanDate
        {
            get { return dtpChequeChallanDDDate; }
            set { SetPropertyValue<DateTime>("ChequeDDChallanDate", ref dtpChequeChallanDDDate, value); }
        }
        
        private DateTime dtpChequeChallanDDDate;
        // Required unless the payment type is 'C' or 'L'.
        [RuleRequiredField("RuleRequiredField for FeeReceipt.ReceivedChequeBankName", DefaultContexts.Save, TargetCriteria = "Not PaymentType.ShortDesc In ('C','L')"),
        Appearance("ReceivedChequeBankName", Visibility = ViewItemVisibility.Show, Criteria = "PaymentType.ShortDesc In ('C','L')")]
        public string ReceivedChequeBankName { get; set; }
        // Required unless the type is 'C' or 'O'. For 'C', BankNameUpdate fills it at save, and
        // the ledger step uses it as the payment side of the rows.
        [RuleRequiredField("RuleRequiredField for FeeReceipt.BankName", DefaultContexts.Save, TargetCriteria = "Not PaymentType.ShortDesc In ('C','O')")
        , Appearance("BankName", Visibility = ViewItemVisibility.Show, Criteria = "PaymentType.ShortDesc In ('C','O')")
        , Appearance("Disable FeeReceipt.BankName", Enabled = false, Criteria = "FeeDateVisible= 'False' and Cancel = 'True'")]
        public AccountLedger BankName
        {
            get { return objBankName; }
            set { SetPropertyValue<AccountLedger>("BankName", ref objBankName, value); }
        }
        private AccountLedger objBankName;

        // Sum of the lines' Payable through the alias, rounded to two places; lines of 1200.456
        // and 300 give 1500.46, and a null result reads as 0.
        [PersistentAlias("FeeReceiptDetails.Sum(Payable)")]
        public double? Amountpaid
        {
            get
            {
                object tempObject = null;
                tempObject = EvaluateAlias("Amountpaid");
                return Math.Round(tempObject != null ? (double)tempObject : 0, 2);
            }
        }

        // Same pattern over the lines' RefundAmount, again with a null result read as 0.
        [PersistentAlias("FeeReceiptDetails.Sum(RefundAmount)")]
        public double? RefundAmount
        {
            get
            {
                object tempObject = null;
                tempObject = EvaluateAlias("RefundAmount");
                return Math.Round(tempObject != null ? (double)tempObject : 0, 2);
            }
        }
        // Evaluated as one expression over the two aliases in the criteria language, not from the
        // rounded C# getters above.
        [PersistentAlias("Amountpaid - RefundAmount")]
        public double NetAmountpaid
        {
            get
            {
                object temp = null;
                // The alias is null when the receipt has no details; that reads as 0.
                temp = EvaluateAlias("NetAmountpaid");
                return temp != null ? Convert.ToDouble(temp) : 0;
            }
        }

        // When FeeDateVisible is false, a cancelled receipt has this item disabled, so the
        // cancellation cannot be reversed in the view.
        [Appearance("Disable FeeReceipt.Cancel", Enabled = false, Criteria = "FeeDateVisible= 'False' and Cancel = 'True'")]
        public bool Cancel
        {
            get { return boolCancel; }
            set
            {
                // A receipt newly cancelled gets the current time as CancelDate and the current
                // user as CancelUser; restoring the value on load stamps nothing.
                if (SetPropertyValue<bool>("Cancel", ref boolCancel, value) && !IsLoading && value)
                {
                    CancelDate = DateTime.Now;
                    CancelUser = Session.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
                }
            }
        }
        private bool boolCancel;

        [Appearance("Appearance FeeReceipt.CancelDate", Visibility = ViewItemVisibility.Show, Criteria = "Cancel ='False'"),
        VisibleInDetailView(true), VisibleInListView(false),
        Appearance("Disable FeeReceipt.CancelDate", Enabled = false)]
        public DateTime CancelDate { get; set; }

        [VisibleInListView(false), Appearance("Disable FeeReceipt.CancelUser", Enabled = false)]
        public UserAccess CancelUser { get; set; }


        // Words for Amountpaid cast to Int32, which drops the paise: 1500.75 is spelled as 1500. A
        // null result falls back to "Rupees Only", which keeps the required rule satisfied.
        [RuleRequiredField("RuleRequiredField for FeeReceipt.RupeesInWords", DefaultContexts.Save)]
        [VisibleInListView(false)] public string RupeesInWords
        {
            get
            {
                string temp = ZalroTor.Module.RupeesInWords.RupeesInWords.GetInWords((Int32)Amountpaid);
                return temp != null ? temp : "Rupees Only";
            }
        }

        #endregion

        // Recomputed by RefToken on every read, so each access runs its lookups again.
        [Appearance("Disable FeeReceipt.Token", Enabled = false), ImmediatePostData(true)]
        public TokenMaster Token
        {
            get
            {
                TokenMaster objTokenMaster = RefToken();
                return objTokenMaster != null ? objTokenMaster : null;
            }
        }
        // Resolves a token only for stationery receipts and only while Captions.SRToken is on. It
        // looks for a TokenMaster matching the student's class, this school, the academic year and
        // the screen type under a gender group, then retries with group 'A'. Any failed lookup
        // returns null.
        private TokenMaster RefToken()
        {
            if (!Captions.SRToken) return null;

            TokenMaster objTM = null;
            if (FeeReceiptScreenType == FeeReceiptScreenType.StationeryReceipt)
            {
                ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
                if (ObjectSpace == null) return null;
                if (StudentName == null) return null;
                // The student's gender short code picks the group, "M" giving "G" and anything
                // else "B", looked up among constants with constantName 110.
                string s = StudentName.StudentName.ApplicationNo.Gender.ShortDesc == "M" ? "G" : "B";
                var objCI = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 110 And ShortDesc = '{0}'", s)));
                if (objCI == null) return objTM;
                var objTM1 = ObjectSpace.FindObject<TokenMaster>(CriteriaOperator.Parse("ClassName =? and SchoolId =? and AcademicYearId =? and ReceiptType =? and GenderGroup =?", StudentName.ClassName, SchoolId, AcademicYearId, this.FeeReceiptScreenType, objCI));
                if (objTM1 == null)
                {
                    objCI = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 110 And ShortDesc = 'A'")));
                    if (objCI == null) return objTM;
                    objTM1 = ObjectSpace.FindObject<TokenMaster>(CriteriaOperator.Parse("ClassName =? and SchoolId =? and AcademicYearId =? and ReceiptType =? and GenderGroup =?", StudentName.ClassName, SchoolId, AcademicYearId, this.FeeReceiptScreenType, objCI));
                    if (objTM1 == null) return objTM;
                    objTM = objTM1;
                }
                else
                    objTM = objTM1;
            }
            return objTM;
        }

        [Appearance("Disable FeeReceipt.PostingNo", Enabled = false)]
        public string PostingNo
        {
            get { return objPostingNo; }
            set { SetPropertyValue<string>("PostingNo", ref objPostingNo, value); }
        }
        private string objPostingNo;

        // Set to Active on the first save of a new receipt; the class-level appearance rule
        // compares it with 1 to disable every item.
        [VisibleInDetailView(false), VisibleInListView(true)]
        [Appearance("Disable FeeReceipt.PostingStatus", Enabled = false)]
        public eTallyPost PostingStatus { get; set; }

        public enum ePostingStatus
        {
            Posted = 1,
            Active = 0
        }

        [VisibleInDetailView(false), VisibleInListView(false)]
        public DateTime LastChangeDate { get; set; }

        [Appearance("Disable FeeReceipt.ReceiptPerson", Enabled = false), VisibleInDetailView(false), VisibleInListView(false)]
        public StaffMaster ReceiptPerson { get; set; }
        // Starts false on construction and is disabled in views when FeeDateVisible is false.
        [VisibleInDetailView(false), Appearance("Disable FeeReceipt.Print", Enabled = false, Criteria = "FeeDateVisible= 'False'"),
        VisibleInListView(false)]
        public bool Print { get; set; }
        // Set to true only after a provider reply is read as success; once it is true, OnSaving
        // sends no further SMS.
        [VisibleInDetailView(false), VisibleInListView(false), Appearance("Disable FeeReceipt.SMS", Enabled = false)]
        public bool SMS { get; set; }
        #region Proteced Properties

        // Required at save along with SchoolId and DataInput below; all three are kept in XPO's
        // named property storage rather than explicit fields.
        [RuleRequiredField("RuleRequiredField for FeeReceipt.AcademicYearId", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue("AcademicYearId", value); }
        }

        [RuleRequiredField("RuleRequiredField for FeeReceipt.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue("SchoolId", value); }
        }

        [RuleRequiredField("RuleRequiredField for FeeReceipt.DataInput", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(true)]
        public DataLocation DataInput
        {
            get { return GetPropertyValue<DataLocation>("DataInput"); }
            set { SetPropertyValue("DataInput", value); }
        }

        // Set to the current user in AfterConstruction.
        [VisibleInDetailView(false), VisibleInListView(true)]
        public UserAccess UserInput
        {
            get { return GetPropertyValue<UserAccess>("UserInput"); }
            set { SetPropertyValue("UserInput", value); }
        }
        #endregion

        [Size(-1)]
        public string Remarks { get; set; }
        [VisibleInDetailView(false), VisibleInListView(false), Appearance("Disable FeeReceipt.GroupReceipt", Enabled = false)]
        public FeeGroupReceipt GroupReceipt { get; set; }
        // When the receipt is cancelled, OnSaving sets this challan's status to Pending.
        [VisibleInDetailView(false), VisibleInListView(false)]
        public Challan Challan { get; set; }

        [VisibleInDetailView(false), VisibleInListView(false)]
        public eFeeBillStatus BillStatus
        {
            get { return objBillStatus; }
            set { SetPropertyValue("BillStatus", ref objBillStatus, value); }
        }
        private eFeeBillStatus objBillStatus;
        [VisibleInDetailView(false), VisibleInListView(false)]
        public ZalroTor.Module.BusinessObjects.Stock.SalesBill SalesBill
        {
            get { return objSalesBill; }
            set { SetPropertyValue("SalesBill", ref objSalesBill, value); }
        }
        private ZalroTor.Module.BusinessObjects.Stock.SalesBill objSalesBill;
        [VisibleInDetailView(false), VisibleInListView(false)]
        public OnlinePayment OnlinePayment
        {
            get { return objOnlinePayment; }
            set { SetPropertyValue("OnlinePayment", ref objOnlinePayment, value); }
        }
        private OnlinePayment objOnlinePayment;
        [PersistentAlias("StudentName.RTE")]
        public bool RTE
        {
            // True only when the alias yields true; a missing student reads as false.
            get { object tmpRTE = EvaluateAlias("RTE"); return tmpRTE != null && (bool)tmpRTE; }
        }

        // Aggregated detail lines owned by the receipt; the totals, the save rule and the ledger
        // rows all come from this collection.
        [Association("FeeReceiptDetailReferenceFeeReciept"), Aggregated, ImmediatePostData]
        public XPCollection<FeeReceiptDetail> FeeReceiptDetails
        {
            get { return GetCollection<FeeReceiptDetail>("FeeReceiptDetails"); }
        }
        // Sums Payable over the lines, rounds to two places and caches the result in
        // dblAmountPaid. When asked, it raises a change notice for Amountpaid carrying the
        // previous cached value; the Amountpaid getter itself still reads the alias. Lines of
        // 250.5 and 99.499 give 349.999, stored as 350.
        public void UpdateAmountPaid(bool forceChangeEvents)
        {
            double? oldAmountPaid = dblAmountPaid;
            double tempAmountPaid = 0.0;
            foreach (ZalroTor.Module.BusinessObjects.Fees.FeeReceiptDetail feeReceiptDetail in FeeReceiptDetails)
            {
                tempAmountPaid += feeReceiptDetail.Payable;
            }
            dblAmountPaid = Math.Round(tempAmountPaid, 2);
            if (forceChangeEvents)
            {
                OnChanged("Amountpaid", oldAmountPaid, dblAmountPaid);
            }
        }
        // Written only by UpdateAmountPaid; null until it runs and reset by OnLoaded.
        private double? dblAmountPaid = null;

        // Audit entries for this receipt, loaded on the first read and reused afterwards.
        [Appearance("Appearance for FeeReceipt.AuditDataItemPersistent.ChangeHistory", Visibility = ViewItemVisibility.Show, Criteria = "AuditChangeHistory = 'False'")]
        public XPCollection<AuditDataItemPersistent> ChangeHistory
        {
            get
            {
                if (changeHistory == null)
                {
                    changeHistory = AuditedObjectWeakReference.GetAuditTrail(Session, this);
                }
                return changeHistory;
            }
        }
        XPCollection<AuditDataItemPersistent> changeHistory;
        // Scratch text fields: ReceiptCode and FeeReceiptCode write them while building codes, and
        // the ledger step keeps the full receipt code in strReceiptNo as its voucher number.
        string strReceiptNo, strFeeReceiptNo;


        #endregion
        #region FeeReceipts Posting Sms

        // Sends the fee receipt SMS through the school's configured provider. It stops without
        // sending when the feature is off, ReceiptNo is 0, or there is no object space, detail
        // collection or Settings row for the school. The number used is the father's, then the
        // mother's, then the guardian's, each tried when the previous one is an empty string; with
        // none, a message box reports it.
        private void fnSMS()
        {
            if (!Captions.FeeReceiptSMS) return;
            if (ReceiptNo == 0) return;
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            if (FeeReceiptDetails == null) return;
            // F9 is only the starting value; the Settings row replaces it.
            eSMSProvider SMSProvider = eSMSProvider.F9;
            string url = string.Empty, username = string.Empty, password = string.Empty, senderName = string.Empty, mobileno = string.Empty;
            string smsmessage = string.Empty;
            ZalroTor.Module.BusinessObjects.Settings.Settings objSettings = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Settings.Settings>(CriteriaOperator.Parse("SchoolId = ?", SchoolId));
            if (objSettings == null) return;
            if (objSettings != null)
            {
                SMSProvider = objSettings.Provider; url = objSettings.SMSUrl; username = objSettings.SMSUserName; password = objSettings.SMSPassword; senderName = objSettings.SMSSenderName;
                mobileno = StudentName.StudentName.ApplicationNo.FatherMobileNo;
                if (mobileno == "") mobileno = StudentName.StudentName.ApplicationNo.MotherMobileNo;
                if (mobileno == "") mobileno = StudentName.StudentName.ApplicationNo.GuardianMobileNo;
                if (mobileno == "") { XtraMessageBox.Show("Father / Mother / Guardian MobileNo Not Available", "Not Send SMS", MessageBoxButtons.OK); }
                else
                {
                    // The Settings template is filled with String.Format: {0} amount paid, {1}
                    // student name, {2} class, {3} section (empty when the student has none), {4}
                    // ReceiptNo and {5} ReceiptDate.
                    smsmessage = objSettings.FeeReceiptSMSMsg;
                    if (StudentName.SectionName == null)
                        smsmessage = String.Format(smsmessage, Amountpaid, StudentName.StudentName.StudentName, StudentName.ClassName.ClassName, "", ReceiptNo, ReceiptDate);
                    else
                        smsmessage = String.Format(smsmessage, Amountpaid, StudentName.StudentName.StudentName, StudentName.ClassName.ClassName, StudentName.SectionName.SectionName, ReceiptNo, ReceiptDate);

                    if (SMSProvider == eSMSProvider.F9)
                    {
                        // The URL is the Settings URL followed directly by "=" and the user name,
                        // then the password, mobile number, sender id and message as query fields.
                        fnApiCall(string.Format("{0}={1}&password={2}&mobiles={3}&senderid={4}&sms={5}", url, username, password, mobileno, senderName, smsmessage));
                        // The reply that fnApiCall saved is loaded as XML; a first table named
                        // "error" counts as failure, and any other name as success.
                        DataSet ds = new DataSet();
                        ds.ReadXml(Application.StartupPath + @"\SMS.xml", XmlReadMode.Auto);
                        if (ds.Tables[0].TableName != "error")
                        {
                            XtraMessageBox.Show("SMS Sent Successfully.............!", "Success!", MessageBoxButtons.OK);
                            SMS = true;
                        }
                        else if (ds.Tables[0].TableName == "error") XtraMessageBox.Show("SMS Sent Failed..............!", "Success!", MessageBoxButtons.OK);
                    }
                    else if (SMSProvider == eSMSProvider.SSSH)
                    {
                        // An empty or null template is replaced by a fixed message before sending.
                        if(smsmessage==""||(object)smsmessage==null)
                            smsmessage = "Dear Parents, Fee Receipt Today Collection";
                        // For this provider, the mobile number is sent as the value right after
                        // the URL and again inside the msg text after ".SPS:".
                        fnApiCall(string.Format("{0}={1}&msg={2}.SPS:{1}&userid={3}&password={4}&v=1.1&msg_type=TEXT&auth_scheme=PLAIN",url,mobileno,smsmessage,username,password));
                        string Rsmsstatus;
                        // Starts as two empty fields, so Rsource[0] exists even when the reply
                        // file is empty. After the loop it holds the fields of the reply's last
                        // line: "success | 123" splits into "success " and " 123", and the trimmed
                        // first field matches.
                        string[] Rsource = "|".Split(Convert.ToChar("|"));
                        StreamReader reader = new StreamReader(Application.StartupPath + @"\SMS.xml");
                        while ((Rsmsstatus = reader.ReadLine()) != null)
                        {
                            Rsource = Rsmsstatus.Split(Convert.ToChar("|"));
                        }
                        reader.Close();
                        if (Rsource[0].Trim() == "success")
                        {
                            XtraMessageBox.Show("SMS Sent Successfully.............!", "Success!", MessageBoxButtons.OK);
                            SMS = true;
                        }
                        else XtraMessageBox.Show("SMS Sent Failed..............!", "Success!", MessageBoxButtons.OK);
                    }
                }
            }
        }
        // Sends a GET to the given URL and overwrites SMS.xml in the application's startup folder
        // with the reply body; fnSMS reads that file right after the call. Any exception from the
        // request or the write is caught and discarded, so callers learn the outcome only from the
        // file's contents.
        public static void fnApiCall(string url)
        {

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            try
            {
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                using (StreamReader stream = new StreamReader(response.GetResponseStream()))
                {
                    StreamWriter strdoc = new StreamWriter(Application.StartupPath + @"\SMS.xml");
                    strdoc.Write(stream.ReadToEnd());
                    stream.Close();
                    strdoc.Close();
                }
            }
            catch { }
        }
        #endregion


        #region Ledger Accounts

        // Rebuilds this receipt's ledger rows and is called from OnSaving when
        // Captions.ShowAccounts is on. It first deletes every LedgerBook row that has this receipt
        // code as voucher number, VoucherName "FeeReceipt" and the current user's school. Repeated
        // saves therefore replace rows rather than duplicate them. It then writes a debit and a
        // credit row per detail line for the line's Payable, in the current finance year.
        private void fnInsertReceiptIntoAccountBook()
        {
            if (ReceiptNo == 0) return;
            // A receipt the Accounts action (PostReceiptToAccounts) posted, or whose posting it cancelled
            // (PostingNo "0"), keeps what that action left; a cancelled or deleted one still loses its rows below.
            if (!(IsDelete || Cancel) && (PostingStatus == eTallyPost.Posted || PostingNo == "0")) return;

            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            if (FeeReceiptDetails == null) return;

            ZalroTor.Module.BusinessObjects.Master.School objSchool = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            ZalroTor.Module.BusinessObjects.Master.FinanceYearMaster objYear = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.FinanceYearMaster>(CriteriaOperator.Parse("Oid = CurrentFinanceYearId()"));

            // The voucher number is the receipt code: prefix plus the four-digit receipt number.
            // For example, prefix "FR" and ReceiptNo 37 give "FR0037".
            strReceiptNo = ReceiptCode;

            // delete the entries
            LedgerBook objReceiptDelete = ObjectSpace.FindObject<LedgerBook>(CriteriaOperator.Parse("[VoucherNo] = ? And VoucherName = 'FeeReceipt' And SchoolId = ?"
                , Convert.ToString(strReceiptNo), objSchool.Oid));
            // The single-row lookup only checks whether any rows exist; the collection then
            // removes all of them.
            if (objReceiptDelete != null)
            {
                using (XPCollection<LedgerBook> colLV = new XPCollection<LedgerBook>(Session, CriteriaOperator.Parse("[VoucherNo] = ? And VoucherName = 'FeeReceipt' And SchoolId = ?"
                    , Convert.ToString(strReceiptNo), objSchool.Oid)))
                {
                    Session.Delete(colLV);
                }
            }

            // Deleted and cancelled receipts end here, with their rows removed and none written.
            if (IsDelete || Cancel) return;

            AccountLedger objPaymentMode;
            // Cash receipts post against the school's ledger named "Cash". Every other mode posts
            // against BankName, or, when no bank is set, against each line's fee AccountLedger.
            if (PaymentType.ShortDesc == "C")
            {
                AccountLedger objCreditMode = ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse(string.Format("[LedgerName] = '{0}' And SchoolId = '{1}'", "Cash", objSchool.Oid)));
                objPaymentMode = objCreditMode;
            }
            else
            {
                objPaymentMode = BankName;
            }

            int SNo = 1;

            // Each line yields a pair of rows with the same amount. The debit row's AccountLedger
            // is the fee's Ledger and its LedgerName the payment ledger; the credit row swaps the
            // two. A cash line paying 500 gives a debit of 500 and a credit of 500 under this
            // voucher number.
            foreach (FeeReceiptDetail objFRD in FeeReceiptDetails)
            {
                LedgerBook objDebitRow = ObjectSpace.CreateObject<LedgerBook>();
                objDebitRow.VoucherNo = strReceiptNo;
                objDebitRow.VoucherDate = ReceiptDate;
                objDebitRow.AccountLedger = objFRD.FeeName.Ledger;
                objDebitRow.VoucherName = "FeeReceipt";
                objDebitRow.VoucherSNo = SNo;
                objDebitRow.DebitAmount = Convert.ToDouble(objFRD.Payable);
                objDebitRow.CreditAmount = 0;
                // The narration joins the student name, the fee and the fee index with "-", the
                // same text on both rows of the pair.
                objDebitRow.Narration = StudentName.StudentName.StudentName + "-" + objFRD.FeeName + "-" + objFRD.FeeIndex;
                objDebitRow.GroupName = (objPaymentMode ?? objFRD.FeeName.AccountLedger).GroupName;
                objDebitRow.LedgerName = objPaymentMode ?? objFRD.FeeName.AccountLedger;
                objDebitRow.IsAdvance = true;
                objDebitRow.VoucherType = (int)VoucherType.None;
                objDebitRow.FinanceYearId = objYear;
                objDebitRow.SchoolId = objSchool;

                SNo++;

                LedgerBook objCreditRow = ObjectSpace.CreateObject<LedgerBook>();
                objCreditRow.VoucherNo = strReceiptNo;
                objCreditRow.VoucherDate = ReceiptDate;
                objCreditRow.AccountLedger = objPaymentMode ?? objFRD.FeeName.AccountLedger;
                objCreditRow.VoucherName = "FeeReceipt";
                objCreditRow.VoucherSNo = SNo;
                objCreditRow.DebitAmount = 0;
                objCreditRow.CreditAmount = Convert.ToDouble(objFRD.Payable);
                objCreditRow.Narration = StudentName.StudentName.StudentName + "-" + objFRD.FeeName + "-" + objFRD.FeeIndex;
                objCreditRow.GroupName = objFRD.FeeName.Ledger.GroupName;
                objCreditRow.LedgerName = objFRD.FeeName.Ledger;
                objCreditRow.IsAdvance = true;
                objCreditRow.VoucherType = (int)VoucherType.None;
                objCreditRow.FinanceYearId = objYear;
                objCreditRow.SchoolId = objSchool;
            }
        }
        #endregion
    }
}
