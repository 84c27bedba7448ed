using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.Stock
{
    /// <summary>
    /// A price request for one item; the details hold the suppliers' quotes. An approved quote that
    /// is still valid on the order date prices purchase orders with quote rates.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Inventory")]
    [System.ComponentModel.DisplayName("Vender Price List")]
    [DefaultProperty("ItemName")]
    public class VenderPriceListMaster : BaseObject, IFinanceYearDependent
    {
        private ItemMaster objItemName;
        private DateTime dtPriceDate;
        public VenderPriceListMaster(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            PriceDate = DateTime.Today;
        }
        protected override void OnSaving()
        {
            base.OnSaving();
            CMonth = PriceDate.Month;
        }

        [RuleRequiredField("RuleRequiredField for VenderPriceListMaster.ItemName", DefaultContexts.Save)]
        public ItemMaster ItemName
        {
            get { return objItemName; }
            set { SetPropertyValue<ItemMaster>("ItemName", ref objItemName, value); }
        }
        [RuleRequiredField("RuleRequiredField for VenderPriceListMaster.PriceDate", DefaultContexts.Save)]
        public DateTime PriceDate
        {
            get { return dtPriceDate; }
            set { SetPropertyValue<DateTime>("PriceDate", ref dtPriceDate, value); }
        }
        [VisibleInDetailView(false), VisibleInListView(false)]
        public int CMonth { get; set; }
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

        [Association("VenderPriceListMasterReferenceDetail"), Aggregated]
        public XPCollection<VenderPriceListDetail> Details { get { return GetCollection<VenderPriceListDetail>("Details"); } }
    }

    /// <summary>
    /// One supplier's quote for the requested item; it counts once Approved is set through the
    /// approval actions.
    /// </summary>
    [DefaultProperty("QuoteNo")]
    public class VenderPriceListDetail : BaseObject
    {
        private VenderPriceListMaster objPriceReqNo;
        private ItemSupplier objSupplierName;
        private string strQuoteNo;
        private double dblRate;
        private DateTime dtValidDate;
        private bool boolApproved;
        private string strApprovalDetails;
        public VenderPriceListDetail(Session session) : base(session) { }

        [Association("VenderPriceListMasterReferenceDetail")]
        public VenderPriceListMaster PriceReqNo
        {
            get { return objPriceReqNo; }
            set { SetPropertyValue<VenderPriceListMaster>("PriceReqNo", ref objPriceReqNo, value); }
        }
        [RuleRequiredField("RuleRequiredField for VenderPriceListDetail.SupplierName", DefaultContexts.Save)]
        [DataSourceProperty("PriceReqNo.ItemName.ItemSupplier")]
        public ItemSupplier SupplierName
        {
            get { return objSupplierName; }
            set { SetPropertyValue<ItemSupplier>("SupplierName", ref objSupplierName, value); }
        }
        public string QuoteNo
        {
            get { return strQuoteNo; }
            set { SetPropertyValue<string>("QuoteNo", ref strQuoteNo, value); }
        }
        [RuleRequiredField("RuleRequiredField for VenderPriceListDetail.Rate", DefaultContexts.Save)]
        public double Rate
        {
            get { return dblRate; }
            set { SetPropertyValue<double>("Rate", ref dblRate, value); }
        }
        [RuleRequiredField("RuleRequiredField for VenderPriceListDetail.ValidDate", DefaultContexts.Save)]
        public DateTime ValidDate
        {
            get { return dtValidDate; }
            set { SetPropertyValue<DateTime>("ValidDate", ref dtValidDate, value); }
        }
        [VisibleInDetailView(false)]
        public bool Approved
        {
            get { return boolApproved; }
            set { SetPropertyValue<bool>("Approved", ref boolApproved, value); }
        }
        [Size(SizeAttribute.Unlimited), VisibleInListView(false)]
        public string ApprovalDetails
        {
            get { return strApprovalDetails; }
            set { SetPropertyValue<string>("ApprovalDetails", ref strApprovalDetails, value); }
        }
    }
}
