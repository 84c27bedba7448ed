using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.Accounts
{
    /// <summary>
    /// Tax register: one row per invoice and tax, written by purchase inwards and returns. The
    /// invoice-level tax row is flagged MasterTax.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Inventory")]
    [System.ComponentModel.DisplayName("Tax Register")]
    [DefaultProperty("InvoiceNo")]
    public class VATRegister : BaseObject
    {
        private string strInvoiceNo;
        private DateTime dtTaxDate;
        private string strTaxName;
        private string strTaxType;
        private double dblTaxRate;
        private double dblTaxValue;
        private double dblTaxAmount;
        private double dblNetAmount;
        private bool boolMasterTax;
        public VATRegister(Session session) : base(session) { }

        public string InvoiceNo
        {
            get { return strInvoiceNo; }
            set { SetPropertyValue<string>("InvoiceNo", ref strInvoiceNo, value); }
        }
        public DateTime TaxDate
        {
            get { return dtTaxDate; }
            set { SetPropertyValue<DateTime>("TaxDate", ref dtTaxDate, value); }
        }
        public string TaxName
        {
            get { return strTaxName; }
            set { SetPropertyValue<string>("TaxName", ref strTaxName, value); }
        }
        /// <summary>
        /// The document kind, e.g. "Purchase" or "Purchase Return".
        /// </summary>
        public string TaxType
        {
            get { return strTaxType; }
            set { SetPropertyValue<string>("TaxType", ref strTaxType, value); }
        }
        public double TaxRate
        {
            get { return dblTaxRate; }
            set { SetPropertyValue<double>("TaxRate", ref dblTaxRate, value); }
        }
        /// <summary>
        /// The tax itself.
        /// </summary>
        public double TaxValue
        {
            get { return dblTaxValue; }
            set { SetPropertyValue<double>("TaxValue", ref dblTaxValue, value); }
        }
        /// <summary>
        /// The taxable value.
        /// </summary>
        public double TaxAmount
        {
            get { return dblTaxAmount; }
            set { SetPropertyValue<double>("TaxAmount", ref dblTaxAmount, value); }
        }
        public double NetAmount
        {
            get { return dblNetAmount; }
            set { SetPropertyValue<double>("NetAmount", ref dblNetAmount, value); }
        }
        public bool MasterTax
        {
            get { return boolMasterTax; }
            set { SetPropertyValue<bool>("MasterTax", ref boolMasterTax, value); }
        }
        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }
        [VisibleInDetailView(false), VisibleInListView(false)]
        public FinanceYearMaster FinanceYearId
        {
            get { return GetPropertyValue<FinanceYearMaster>("FinanceYearId"); }
            set { SetPropertyValue<FinanceYearMaster>("FinanceYearId", value); }
        }
    }
}
