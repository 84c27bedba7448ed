using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.Accounts
{
    /// <summary>
    /// A ledger of a school (cash, bank, fee heads, suppliers ...). An opening balance is posted
    /// to the ledger book as an "Opening" row when the ledger is saved (AccountLedgerObjCom).
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Accounts")]
    [System.ComponentModel.DisplayName("Account Ledger")]
    [DefaultProperty("LedgerName")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For AccountLedger.LedgerName", DefaultContexts.Save, "LedgerName, SchoolId")]
    public class AccountLedger : BaseObject
    {
        private string strLedgerName;
        private AccountGroup objGroupName;
        private double dblOpeningBalance;
        private eAccountType objAccountType;
        private DateTime dtForTheDate;
        private string strEMailId;
        public AccountLedger(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            ForTheDate = DateTime.Today;
        }

        [RuleRequiredField("RuleRequiredField for AccountLedger.LedgerName", DefaultContexts.Save)]
        [Size(150)]
        public string LedgerName
        {
            get { return strLedgerName; }
            set { SetPropertyValue<string>("LedgerName", ref strLedgerName, value); }
        }
        [RuleRequiredField("RuleRequiredField for AccountLedger.GroupName", DefaultContexts.Save)]
        public AccountGroup GroupName
        {
            get { return objGroupName; }
            set { SetPropertyValue<AccountGroup>("GroupName", ref objGroupName, value); }
        }
        public double OpeningBalance
        {
            get { return dblOpeningBalance; }
            set { SetPropertyValue<double>("OpeningBalance", ref dblOpeningBalance, value); }
        }
        /// <summary>
        /// The side the opening balance stands on.
        /// </summary>
        public eAccountType AccountType
        {
            get { return objAccountType; }
            set { SetPropertyValue<eAccountType>("AccountType", ref objAccountType, value); }
        }
        /// <summary>
        /// Date of the opening balance; it also picks the finance year of the opening row.
        /// </summary>
        public DateTime ForTheDate
        {
            get { return dtForTheDate; }
            set { SetPropertyValue<DateTime>("ForTheDate", ref dtForTheDate, value); }
        }
        /// <summary>
        /// Supplier ledgers: where purchase orders are mailed.
        /// </summary>
        public string EMailId
        {
            get { return strEMailId; }
            set { SetPropertyValue<string>("EMailId", ref strEMailId, value); }
        }
        /// <summary>
        /// What the school owes this ledger: credits less debits in the ledger book.
        /// </summary>
        [PersistentAlias("[<LedgerBook>][LedgerName = ^.Oid].Sum(CreditAmount) - [<LedgerBook>][LedgerName = ^.Oid].Sum(DebitAmount)")]
        public double CreditBalance
        {
            get { return Convert.ToDouble(EvaluateAlias("CreditBalance")); }
        }
        [VisibleInDetailView(false), VisibleInListView(false)]
        [DataSourceCriteria("Oid = CurrentUserSchoolId()")]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }

        public enum eAccountType
        {
            DR,
            CR
        }
    }
}
