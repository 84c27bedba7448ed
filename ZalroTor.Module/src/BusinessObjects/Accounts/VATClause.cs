using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.Accounts
{
    /// <summary>
    /// A tax of a school (name and rate) with the ledgers that purchase postings use for it.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Inventory")]
    [System.ComponentModel.DisplayName("Tax")]
    [DefaultProperty("TaxName")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For VATClause.TaxName", DefaultContexts.Save, "TaxName, SchoolId")]
    public class VATClause : BaseObject
    {
        private string strTaxName;
        private double dblTaxPer;
        private AccountLedger objInputVATLedger;
        private AccountLedger objPurchaseVATLedger;
        private bool boolActive;
        public VATClause(Session session) : base(session) { }

        [RuleRequiredField("RuleRequiredField for VATClause.TaxName", DefaultContexts.Save)]
        public string TaxName
        {
            get { return strTaxName; }
            set { SetPropertyValue<string>("TaxName", ref strTaxName, value); }
        }
        /// <summary>
        /// Rate in percent.
        /// </summary>
        public double TaxPer
        {
            get { return dblTaxPer; }
            set { SetPropertyValue<double>("TaxPer", ref dblTaxPer, value); }
        }
        /// <summary>
        /// Ledger debited with the tax of a purchase.
        /// </summary>
        public AccountLedger InputVATLedger
        {
            get { return objInputVATLedger; }
            set { SetPropertyValue<AccountLedger>("InputVATLedger", ref objInputVATLedger, value); }
        }
        /// <summary>
        /// Ledger debited with the taxable value of a purchase.
        /// </summary>
        public AccountLedger PurchaseVATLedger
        {
            get { return objPurchaseVATLedger; }
            set { SetPropertyValue<AccountLedger>("PurchaseVATLedger", ref objPurchaseVATLedger, value); }
        }
        /// <summary>
        /// Only active taxes are offered on purchase orders, inwards and returns.
        /// </summary>
        public bool Active
        {
            get { return boolActive; }
            set { SetPropertyValue<bool>("Active", ref boolActive, value); }
        }
        [VisibleInDetailView(false), VisibleInListView(false)]
        [DataSourceCriteria("Oid = CurrentUserSchoolId()")]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }
    }
}
