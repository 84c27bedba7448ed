using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.BusinessObjects.Accounts;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.Stock
{
    /// <summary>
    /// One item line of a sales bill. With FIFO stock the quantity is drawn from purchase and
    /// issue lines through the FIFOs rows. The line's tax is split equally into CGST and SGST.
    /// </summary>
    [DefaultProperty("ItemName")]
    public class SalesBillDetail : BaseObject
    {
        private SalesBill objBillNo;
        private eItemType objItemType;
        private ItemMaster objItemName;
        private ConstantInfo objTerms;
        private VATClause objTaxName;
        private double dblQuantity;
        private double dblRate;
        private bool boolCancel;
        /// <summary>
        /// A line is editable until the bill is saved; afterwards EditReceiptPayable decides.
        /// </summary>
        public Boolean edit = Captions.EditReceiptPayable;
        public SalesBillDetail(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            edit = true;
        }

        [Association("SalesBillDetailReference")]
        public SalesBill BillNo
        {
            get { return objBillNo; }
            set { SetPropertyValue<SalesBill>("BillNo", ref objBillNo, value); }
        }
        [Appearance("Disable SalesBillDetail.ItemType", Enabled = false, Criteria = "Cancel = 'True' or edit = 'False'")]
        [ImmediatePostData]
        public eItemType ItemType
        {
            get { return objItemType; }
            set { SetPropertyValue<eItemType>("ItemType", ref objItemType, value); }
        }
        [RuleRequiredField("RuleRequiredField for SalesBillDetail.ItemName", DefaultContexts.Save)]
        [Appearance("Disable SalesBillDetail.ItemName", Enabled = false, Criteria = "Cancel = 'True' or edit = 'False'")]
        [DataSourceCriteria("ItemType = '@This.ItemType'")]
        [ImmediatePostData]
        public ItemMaster ItemName
        {
            get { return objItemName; }
            set { SetPropertyValue<ItemMaster>("ItemName", ref objItemName, value); }
        }
        /// <summary>
        /// The term the item is billed for.
        /// </summary>
        [DataSourceCriteria("constantName = 121")]
        public ConstantInfo Terms
        {
            get { return objTerms; }
            set { SetPropertyValue<ConstantInfo>("Terms", ref objTerms, value); }
        }
        [Appearance("Disable SalesBillDetail.Quantity", Enabled = false, Criteria = "Cancel = 'True' or edit = 'False'")]
        [ImmediatePostData]
        public double Quantity
        {
            get { return dblQuantity; }
            set { SetPropertyValue<double>("Quantity", ref dblQuantity, value); }
        }
        public double Rate
        {
            get { return dblRate; }
            set { SetPropertyValue<double>("Rate", ref dblRate, value); }
        }
        public VATClause TaxName
        {
            get { return objTaxName; }
            set { SetPropertyValue<VATClause>("TaxName", ref objTaxName, value); }
        }
        [PersistentAlias("Quantity * Rate * TaxName.TaxPer / 100")]
        public double TaxAmount
        {
            get { object tempObject = EvaluateAlias("TaxAmount"); return tempObject != null ? Math.Round(Convert.ToDouble(tempObject), 2) : 0; }
        }
        public double CGST
        {
            get { return Math.Round(TaxAmount / 2, 2); }
        }
        public double SGST
        {
            get { return Math.Round(TaxAmount / 2, 2); }
        }
        [PersistentAlias("Quantity * Rate + Quantity * Rate * TaxName.TaxPer / 100")]
        public double NetAmount
        {
            get { object tempObject = EvaluateAlias("NetAmount"); return tempObject != null ? Math.Round(Convert.ToDouble(tempObject), 2) : 0; }
        }
        [VisibleInDetailView(false), VisibleInListView(false)]
        public bool Cancel
        {
            get { return boolCancel; }
            set { SetPropertyValue<bool>("Cancel", ref boolCancel, value); }
        }
        [PersistentAlias("FIFOs.Sum(DeliveryQty)")]
        [VisibleInListView(false)]
        public double FIFOQuantity
        {
            get { object tempObject = EvaluateAlias("FIFOQuantity"); return tempObject != null ? Convert.ToDouble(tempObject) : 0; }
        }

        [Aggregated]
        [Association("IBD - FIFO", typeof(ItemGeneralFIFO))]
        public XPCollection<ItemGeneralFIFO> FIFOs { get { return GetCollection<ItemGeneralFIFO>("FIFOs"); } }
    }
}
