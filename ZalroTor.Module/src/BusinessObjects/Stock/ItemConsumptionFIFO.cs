/*
 * Holds one allocation row under an ItemConsumptionDetail, linking it to a source (a purchase
 * inward line or a received issue line) and to how much of the consumption is drawn from that
 * source. The read-only properties derive item, available stock, date and document number from
 * whichever source is set, preferring the inward line when both are. The save rules keep
 * ConsumedQty between 0 and StockQty. OnLoaded records the stored ConsumedQty and the editability
 * inherited from the parent line, and these feed StockQty and the ConsumedQty appearance.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.Stock
{
    [RuleCriteria("RuleRequiredField ItemConsumptionFIFO.Quantity1", DefaultContexts.Save, "ConsumedQty <= '@This.StockQty'", CustomMessageTemplate = "Stock Qty Not Available")]
    [RuleCriteria("RuleRequiredField ItemConsumptionFIFO.Quantity2", DefaultContexts.Save, "ConsumedQty >= 0 and '@This.StockQty' >= 0 ", CustomMessageTemplate = "Stock Qty Not Available and Consumed Qty <= 0")]
    public class ItemConsumptionFIFO : DevExpress.Persistent.BaseImpl.BaseObject
    {
        /// <summary>
        /// Copied into IsEditable for the appearance rule. Rows that are never loaded keep the
        /// value from Captions.EditReceiptPayable.
        /// </summary>
        private bool edit = Captions.EditReceiptPayable;
        private double oldDelQty = 0;
        protected IObjectSpace ObjectSpace { get; set; }
        public ItemConsumptionFIFO(Session session) : base(session) { }

        protected override void OnLoaded()
        {
            base.OnLoaded();
            // Remembers the saved quantity so StockQty can add it back. For example, a row loaded
            // with 3 against a source showing 5 available gets StockQty 8, so ConsumedQty may be
            // raised up to 8.
            oldDelQty = ConsumedQty;

            if (ItemConsId != null)
            {
                // Rows whose parent entry still has EntryNo 0 stay editable; otherwise they follow
                // the parent line's edit flag.
                if (ItemConsId.EntryNo.EntryNo == 0) edit = true;
                else edit = ItemConsId.edit;
            }
        }

        [Association("ItemConsumption-FIFO")]
        public ItemConsumptionDetail ItemConsId { get; set; }
        [ModelDefault("AllowEdit", "False"), RuleRequiredField("RuleRequiredField for ItemConsumptionFIFO.Type", DefaultContexts.Save)]
        public eFIFOType Type { get; set; }
        [ModelDefault("AllowEdit", "False"), VisibleInDetailView(false), VisibleInListView(false), ImmediatePostData(true)]
        public PurchaseInWardDetails InwItemName { get; set; }
        [ModelDefault("AllowEdit", "False"), VisibleInDetailView(false), VisibleInListView(false), ImmediatePostData(true)]
        public ItemGeneralDetail IssuedItemName { get; set; }

        /// <summary>
        /// The inward line wins when both sources are set, because it is checked last. The result
        /// is null when neither is set.
        /// </summary>
        public ItemMaster ItemName
        {
            get
            {
                ItemMaster obj = null;
                if (IssuedItemName != null) obj = IssuedItemName.ItemName;
                if (InwItemName != null) obj = InwItemName.ItemName;
                return obj;
            }
        }
        public double StockQty
        {
            get
            {
                double dr = 0;
                if (IssuedItemName != null)
                {
                    // Remaining quantity of the issued line: issued, minus returned, consumed and
                    // passed on to others, plus what came back from others. For example, 10 - 1 -
                    // 4 - 2 + 1 = 4.
                    dr = IssuedItemName.Quantity - IssuedItemName.ReturnQty - IssuedItemName.ConsumedQty - IssuedItemName.IssuedToOthers+ IssuedItemName.ReturnfromOthers;
                }
                if (InwItemName != null)
                {
                    dr = InwItemName.StockInHand;
                }
                return dr + oldDelQty;
            }
        }
        /// <summary>
        /// Date used to sort FIFO rows oldest first: the issue date or the purchase invoice date,
        /// or today when no source is set.
        /// </summary>
        public DateTime InvoiceIssueDate
        {
            get
            {
                DateTime dInvIssDate = DateTime.Now.Date;
                if (IssuedItemName != null) dInvIssDate = IssuedItemName.IssueNo.IssueDate;
                if (InwItemName != null) dInvIssDate = InwItemName.PurchaseMasterId.InvoiceDate;
                return dInvIssDate;
            }
        }
        /// <summary>
        /// Document number of the source: the issue number converted to text, the purchase invoice
        /// number, or an empty string when there is no source.
        /// </summary>
        public string IssueInvoiceNo
        {
            get
            {
                string strInvNo = "";
                if (IssuedItemName != null) strInvNo = Convert.ToString(IssuedItemName.IssueNo.IssueNo);
                if (InwItemName != null) strInvNo = InwItemName.PurchaseMasterId.InvoiceNo;
                return strInvNo;
            }
        }

        [RuleRequiredField("RuleRequiredField for ItemConsumptionFIFO.ConsumedQty", DefaultContexts.Save)]
        [Appearance("Disable ItemConsumptionFIFO.ConsumedQty", Enabled = false, Criteria = "ItemConsId.Cancel = 'True' or IsEditable = 'False'")]
        [ImmediatePostData(true)]
        public double ConsumedQty { get; set; }

        /// <summary>
        /// Non-persistent mirror of edit, so the appearance criteria on ConsumedQty can refer to
        /// it.
        /// </summary>
        [NonPersistent, VisibleInDetailView(false), VisibleInListView(false), VisibleInLookupListView(false)]
        public bool IsEditable { get { return edit; } }

    }
}
