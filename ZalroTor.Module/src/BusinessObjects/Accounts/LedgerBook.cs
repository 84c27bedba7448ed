using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.Accounts
{
    /// <summary>
    /// One posting line of the ledger book. Receipts, purchases and refunds write a debit and a
    /// credit line per voucher; VoucherName and VoucherNo tie the lines to the document they came
    /// from. VoucherType holds a VoucherType value as a number.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Accounts")]
    [System.ComponentModel.DisplayName("Ledger Book")]
    [DefaultProperty("VoucherNo")]
    public class LedgerBook : BasePersistentObject, ISupportSequentialNumber, IFinanceYearDependent, IDataInputDependent
    {
        private int intTransCode;
        private string strVoucherNo;
        private DateTime dtVoucherDate;
        private string strVoucherName;
        private int intVoucherSNo;
        private AccountLedger objLedgerName;
        private AccountGroup objGroupName;
        private AccountLedger objAccountLedger;
        private double dblDebitAmount;
        private double dblCreditAmount;
        private string strNarration;
        private bool boolIsAdvance;
        private int intVoucherType;
        private string strInvoiceNo;
        private string strPaidThrough;
        private string strRupeesInWord;
        private DateTime dtEntryDate;
        private DateTime dtLastModifyDate;
        private StaffMaster objEntryPerson;
        private StaffMaster objLastModifyPerson;
        private UserAccess objOwner;
        public LedgerBook(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        public int TransCode
        {
            get { return intTransCode; }
            set { SetPropertyValue<int>("TransCode", ref intTransCode, value); }
        }
        public string VoucherNo
        {
            get { return strVoucherNo; }
            set { SetPropertyValue<string>("VoucherNo", ref strVoucherNo, value); }
        }
        [RuleRequiredField("RuleRequiredField for LedgerBook.VoucherDate", DefaultContexts.Save)]
        public DateTime VoucherDate
        {
            get { return dtVoucherDate; }
            set { SetPropertyValue<DateTime>("VoucherDate", ref dtVoucherDate, value); }
        }
        public string VoucherName
        {
            get { return strVoucherName; }
            set { SetPropertyValue<string>("VoucherName", ref strVoucherName, value); }
        }
        public int VoucherSNo
        {
            get { return intVoucherSNo; }
            set { SetPropertyValue<int>("VoucherSNo", ref intVoucherSNo, value); }
        }
        [RuleRequiredField("RuleRequiredField for LedgerBook.LedgerName", DefaultContexts.Save)]
        public AccountLedger LedgerName
        {
            get { return objLedgerName; }
            set { SetPropertyValue<AccountLedger>("LedgerName", ref objLedgerName, value); }
        }
        public AccountGroup GroupName
        {
            get { return objGroupName; }
            set { SetPropertyValue<AccountGroup>("GroupName", ref objGroupName, value); }
        }
        /// <summary>
        /// The ledger on the other side of the voucher.
        /// </summary>
        public AccountLedger AccountLedger
        {
            get { return objAccountLedger; }
            set { SetPropertyValue<AccountLedger>("AccountLedger", ref objAccountLedger, value); }
        }
        public double DebitAmount
        {
            get { return dblDebitAmount; }
            set { SetPropertyValue<double>("DebitAmount", ref dblDebitAmount, value); }
        }
        public double CreditAmount
        {
            get { return dblCreditAmount; }
            set { SetPropertyValue<double>("CreditAmount", ref dblCreditAmount, value); }
        }
        [Size(SizeAttribute.Unlimited)]
        public string Narration
        {
            get { return strNarration; }
            set { SetPropertyValue<string>("Narration", ref strNarration, value); }
        }
        public bool IsAdvance
        {
            get { return boolIsAdvance; }
            set { SetPropertyValue<bool>("IsAdvance", ref boolIsAdvance, value); }
        }
        public int VoucherType
        {
            get { return intVoucherType; }
            set { SetPropertyValue<int>("VoucherType", ref intVoucherType, value); }
        }
        public string InvoiceNo
        {
            get { return strInvoiceNo; }
            set { SetPropertyValue<string>("InvoiceNo", ref strInvoiceNo, value); }
        }
        public string PaidThrough
        {
            get { return strPaidThrough; }
            set { SetPropertyValue<string>("PaidThrough", ref strPaidThrough, value); }
        }
        [Size(SizeAttribute.Unlimited)]
        public string RupeesInWord
        {
            get { return strRupeesInWord; }
            set { SetPropertyValue<string>("RupeesInWord", ref strRupeesInWord, value); }
        }
        [VisibleInDetailView(false), VisibleInListView(false)]
        public DateTime EntryDate
        {
            get { return dtEntryDate; }
            set { SetPropertyValue<DateTime>("EntryDate", ref dtEntryDate, value); }
        }
        [VisibleInDetailView(false), VisibleInListView(false)]
        public StaffMaster EntryPerson
        {
            get { return objEntryPerson; }
            set { SetPropertyValue<StaffMaster>("EntryPerson", ref objEntryPerson, value); }
        }
        [VisibleInDetailView(false), VisibleInListView(false)]
        public DateTime LastModifyDate
        {
            get { return dtLastModifyDate; }
            set { SetPropertyValue<DateTime>("LastModifyDate", ref dtLastModifyDate, value); }
        }
        [VisibleInDetailView(false), VisibleInListView(false)]
        public StaffMaster LastModifyPerson
        {
            get { return objLastModifyPerson; }
            set { SetPropertyValue<StaffMaster>("LastModifyPerson", ref objLastModifyPerson, value); }
        }
        [VisibleInDetailView(false), VisibleInListView(false)]
        public UserAccess Owner
        {
            get { return objOwner; }
            set { SetPropertyValue<UserAccess>("Owner", ref objOwner, value); }
        }
        [VisibleInDetailView(false), VisibleInListView(false)]
        public FinanceYearMaster FinanceYearId
        {
            get { return GetPropertyValue<FinanceYearMaster>("FinanceYearId"); }
            set { SetPropertyValue<FinanceYearMaster>("FinanceYearId", value); }
        }
        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }
        [VisibleInDetailView(false), VisibleInListView(false)]
        public DataLocation DataInput
        {
            get { return GetPropertyValue<DataLocation>("DataInput"); }
            set { SetPropertyValue<DataLocation>("DataInput", value); }
        }
    }
}
