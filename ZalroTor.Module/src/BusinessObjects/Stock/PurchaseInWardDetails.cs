/*
 * Persists one item line of a purchase inward (goods receipt). It records received, gifted and
 * not-received quantities, and derives invoice and stock quantities, discounted and taxed rates
 * and line amounts through persistent aliases over the owning master and the linked purchase-order
 * line. When the master is a PO-type inward, the line takes its item, edition details and default
 * rate from the selected order line, and on save it updates the order header's Status. Loading a
 * row works out its remaining stock from delivery, consumption and return records, and clears edit
 * once any of that stock has moved. Validation and appearance attributes, keyed mostly on the
 * master's Cancel, FromInward and InwardType, control input.
 */
using System.Linq;
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.BaseImpl;
using System.Drawing;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Demos;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Accounts;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.Controllers;
using System.Linq.Expressions;

namespace ZalroTor.Module.BusinessObjects.Stock
{   
    // Save rules: an item may appear only once per master. Quantity must be positive and within
    // InvoiceQuantity only when the master's FromInward is false, while InvoiceQuantity and Rate
    // must always be positive. The received-quantity ceiling adds dblOldQuantity to TobePurchased,
    // e.g. 10 still to purchase plus 4 already saved allows up to 14. Cancelled lines are shown
    // struck through in red.
    [DefaultClassOptions]
    [NavigationItem("Inventory")]
    [System.ComponentModel.DisplayName("InwardQuanityCheck")]
    [DefaultProperty("ItemName")]
    [RuleCombinationOfPropertiesIsUnique("PurchaseMasterId+ItemName.RuleCombinationOfPropertiesIsUnique", DefaultContexts.Save, "PurchaseMasterId,ItemName")]
    [RuleCriteria("PurchaseInWardDetails Quantity Positive Value Only", DefaultContexts.Save, "Quantity > 0", CustomMessageTemplate = "Zero (Or) Nagative Qty Not Allowed", TargetCriteria = "PurchaseMasterId.FromInward = 'False'")]
    [RuleCriteria("PurchaseInWardDetails InvoiceQuantity Positive Value Only", DefaultContexts.Save, "InvoiceQuantity > 0", CustomMessageTemplate = "Zero (Or) Nagative Qty Not Allowed")]
    [RuleCriteria("PurchaseInWardDetails Rate Positive Value Only", DefaultContexts.Save, "Rate > 0", CustomMessageTemplate = "Zero (Or) Nagative Rate Not Allowed")]
    [RuleCriteria("PurchaseInWardDetails Quantity", DefaultContexts.Save, "Quantity <= InvoiceQuantity", CustomMessageTemplate = "Stock Quantity should be lessthan InvoiceQuantity", TargetCriteria = "PurchaseMasterId.FromInward = 'False'")]
    [RuleCriteria("PurchaseInWardDetails InvoiceQuantity", DefaultContexts.Save, "BilledQuantity <= TobePurchased + dblOldQuantity", CustomMessageTemplate = "Stock Quantity should be lessthan InvoiceQuantity", TargetCriteria = "PurchaseMasterId.FromInward = 'False'")]
    [Appearance("PurchaseInWardDetails Cancel Inward No ", TargetItems = "*", Criteria = "Cancel = true", FontColor = "Red", FontStyle = FontStyle.Strikeout)]
    [Appearance("Appearance PurchaseInWardMaster", AppearanceItemType = "ViewItem", Context = "PurchaseMasterReferencesDetail_ListView", TargetItems = "PurchaseMasterId.InwardType")]
    public class PurchaseInWardDetails : BaseObject
    {
        // Refreshed on every Rate read; a null value means the object is not yet in an object
        // space, and Rate then returns its stored value without defaulting.
        protected IObjectSpace ObjectSpace { get; set; }
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool AuditChangeHistory { get; } = Captions.IsAdministrator;
        private PurchaseInWardMaster ObjPurchaseMaterId;
        private PurchaseOrderDetail objPOItem;
        private double dblQuantity;
        private double dblRate;
        private double dblDiscountPer;
        private VATClause refVATName;
        // Sum of saved Quantity for this item under this master, ignoring cancelled masters, taken
        // in OnLoaded; it stays 0 for a new line because OnLoaded does not run for it.
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public double dblOldQuantity { get; private set; }
        private ItemMaster strItem;
        private string intEdition;
        private int intYearOfEdition;
        private eItemType objItemType;
        // Drives the "edit = False" appearance rules that disable input. It starts from
        // Captions.EditReceiptPayable and is set true for new lines; on load it copies the
        // master's flag and is then cleared once stock has moved.
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool edit { get; private set; } = Captions.EditReceiptPayable;
        bool Cancel_Edit = false;
        bool boolCancel = false;
        XPCollection<AuditDataItemPersistent> changeHistory;

        public PurchaseInWardDetails(Session session) : base(session) { }
        // New lines start editable regardless of the global setting.
        public override void AfterConstruction()
        {
            base.AfterConstruction();     
            edit = true;
        }
        protected override void OnLoaded()
        {
            base.OnLoaded();
            Cancel_Edit = Cancel;
            if (PurchaseMasterId != null) edit = PurchaseMasterId.edit;
            // Aggregates over stored rows, so it reflects the database at load time rather than
            // unsaved edits.
            object ob = Session.Evaluate<PurchaseInWardDetails>(CriteriaOperator.Parse("Sum(Quantity)"), CriteriaOperator.Parse("ItemName = ? and PurchaseMasterId =? and PurchaseMasterId.Cancel = 0", ItemName, PurchaseMasterId));
            if (ob != null) dblOldQuantity = Convert.ToDouble(ob); else dblOldQuantity = 0;
            // StockInHand runs the stock queries of PurchaseCurrentStock, so any net outflow makes
            // it differ from Quantity and locks the line, e.g. Quantity 50 with 5 issued gives 45
            // and edit becomes false.
            if (StockInHand != Quantity) edit = false;
        }
        protected override void OnSaving()
        {
            base.OnSaving();
            if (PurchaseMasterId == null) return;
            // With quantity verification on, stock Quantity is recomputed as received plus gifted,
            // matching StockQuantity, e.g. 8 received and 1 gifted save as 9.
            if (Captions.VerifyQuantity) Quantity = BilledQuantity + GiftedQuantity;
            // For PO-type inwards the order header's Status is set true once this order line's
            // inward quantity equals its ordered quantity, and false otherwise; this expects
            // PoItemName to be set.
            if (PurchaseMasterId.InwardType == PurchaseInWardMaster.InwardTypes.PO)
            {
                if (PoItemName.InwardQty == PoItemName.OrderQty) PoItemName.PONo.Status = true;
                else PoItemName.PONo.Status = false;

            }
        }
        protected override void OnDeleting()
        {
            base.OnDeleting();
            if (PurchaseMasterId == null)
            {
            }
        }

        // Required owner of the line. The association lets the master list its details, and
        // ImmediatePostData posts a change at once so dependent appearance and alias values
        // update.
        [RuleRequiredField("RuleRequiredField for PurchaseInWardDetails.PurchaseMasterId", DefaultContexts.Save)]
        [Association("PurchaseMasterReferencesDetail"), ImmediatePostData()]
        public PurchaseInWardMaster PurchaseMasterId
        {
            get { return ObjPurchaseMaterId; }
            set
            {
                SetPropertyValue("Oid", ref ObjPurchaseMaterId, value);
                PurchaseInWardMaster oldObject = ObjPurchaseMaterId;
                if (!IsLoading && !IsSaving && oldObject != ObjPurchaseMaterId)
                {
                    oldObject = oldObject ?? ObjPurchaseMaterId;
                }
            }
        }

        #region PurchaseOrderItemName

        // Item category; the ItemName lookup is filtered to items of this type.
        [Appearance("Disable PurchaseInWardDetails ItemType", Enabled = false, Criteria = "PurchaseMasterId.Cancel = 'True' or edit = 'False'")]
        [RuleRequiredField("RuleRequiredField for PurchaseInWardDetails.ItemType", DefaultContexts.Save)]
        [ImmediatePostData()]
        public eItemType ItemType
        {
            get { return objItemType; }
            set { SetPropertyValue("ItemType", ref objItemType, value); }
        }
        // Order-line picker that offers only lines of the master's purchase order whose OrderQty
        // still differs from InwardQty.
        [Appearance("Disable PurchaseInWardDetails PoItemName", Enabled = false, Criteria = "PurchaseMasterId.Cancel = 'True' or edit = 'False'")]
        [Appearance("Apearance for PurchaseInWardDetails.PoItemName", Visibility = ViewItemVisibility.Show, Criteria = "PurchaseMasterId.InwardType=1")]
        [RuleRequiredField("RuleRequiredField for PurchaseInWardDetails.PoItemName", DefaultContexts.Save,
            TargetCriteria = "PurchaseMasterId.InwardType=0")]
        [DataSourceCriteria("PONo='@This.PurchaseMasterId.PONo' and OrderQty != InwardQty")]
        [ImmediatePostData(true)]
        public PurchaseOrderDetail PoItemName
        {
            get { return objPOItem; }
            set
            {
                // Choosing an order line copies its item into ItemName, so the item follows the
                // order line rather than being picked separately.
                if (SetPropertyValue("Oid", ref objPOItem, value))
                    OnChanged("ItemName");
                if(objPOItem != null)
                ItemName = objPOItem.ItemName;
            }
        }
        // Quantity still to be purchased on the linked order line, or 0 when none is linked; it
        // feeds the received-quantity rule.
        [Appearance("Apearance for PurchaseInWardDetails.TobePurchased", Visibility = ViewItemVisibility.Show, Criteria = "PurchaseMasterId.InwardType=1")]
        [PersistentAlias("PoItemName.TobePurchased")]
        public double TobePurchased
        {
            get
            {
                object objValue = EvaluateAlias("TobePurchased");
                if (objValue != null)
                    return Convert.ToDouble(objValue);
                return 0;
            }
        }

        [Appearance("Disable PurchaseInWardDetails ItemName", Enabled = false, Criteria = "PurchaseMasterId.Cancel = 'True' or edit = 'False'")]
        [Appearance("Apearance for PurchaseInWardDetails.ItemName", Visibility = ViewItemVisibility.Show, Criteria = "PurchaseMasterId.InwardType=0")]
        [RuleRequiredField("RuleRequiredField for PurchaseInWardDetails.ItemName", DefaultContexts.Save,
            TargetCriteria = "PurchaseMasterId.InwardType=1")]
        [ImmediatePostData(true)]
        [DataSourceCriteria("ItemType = '@This.ItemType'")]
        public ItemMaster ItemName
        {
            get { return strItem; }
            set { SetPropertyValue("ItemName", ref strItem, value); }
        }

        #endregion

        #region PurchaseInvoice

        // Code of the chosen item, or an empty string when no item is set.
        [PersistentAlias("ItemName.ItemCode")]
        public string ItemCode
        {
            get
            {
                object objValue = EvaluateAlias("ItemCode");
                if (objValue != null)
                    return (string)objValue;
                return "";
            }
        }

        // For PO-type inwards the getter overwrites the stored edition with the order line's value
        // on every read, so values typed for such lines do not stick.
        [Appearance("Disable PurchaseInWardDetails Edition", Enabled = false, Criteria = "PurchaseMasterId.Cancel = 'True' or edit = 'False'")]
        [Appearance("Appearance for PurchaseInWardDetails.Edition", Visibility = ViewItemVisibility.Show, Criteria = "ItemName.ItemType <> 16")]
        [RuleRequiredField("RuleRequiredField for PurchaseInWardDetails.Edition", DefaultContexts.Save, TargetCriteria = "ItemName.ItemType = 16")]
        public string Edition
        {
            get
            {
                if (PurchaseMasterId != null)
                {
                    if (PurchaseMasterId.InwardType == PurchaseInWardMaster.InwardTypes.PO)
                        intEdition = PoItemName.Edition;
                }
                return intEdition;
            }
            set
            {
                SetPropertyValue("Edition", ref intEdition, value);
            }
        }

        // Same as Edition: PO-type inwards take the year from the order line on every read.
        [Appearance("Disable PurchaseInWardDetails YearOfEdition", Enabled = false, Criteria = "PurchaseMasterId.Cancel = 'True' or edit = 'False'")]
        [Appearance("Appearance for PurchaseInWardDetails.YearOfEdition", Visibility = ViewItemVisibility.Show, Criteria = "ItemName.ItemType <> 16")]
        [RuleRequiredField("RuleRequiredField for PurchaseInWardDetails.YearOfEdition", DefaultContexts.Save, TargetCriteria = "ItemName.ItemType = 16")]
        public int YearOfEdition
        {
            get
            {
                if (PurchaseMasterId != null)
                {
                    if (PurchaseMasterId.InwardType == PurchaseInWardMaster.InwardTypes.PO)
                        intYearOfEdition = PoItemName.YearOfEdition;
                }
                return intYearOfEdition;
            }
            set
            {
                SetPropertyValue("YearOfEdition", ref intYearOfEdition, value);
            }
        }

        // Received quantity; editable only when the master's FromInward is true, the master is not
        // cancelled and edit is true.
        [Appearance("Disable PurchaseInWardDetails BilledQuantity", Enabled = false, Criteria = "PurchaseMasterId.Cancel = 'True' or edit = 'False'")]
        [Appearance("Disable PurchaseInWardDetails BilledQuantity1", Enabled = false, Criteria = "PurchaseMasterId.FromInward = 'False'")]
        [RuleRequiredField("RuleRequiredField for PurchaseInWardDetails.BilledQuantity", DefaultContexts.Save)]
        [DevExpress.Xpo.DisplayName("ReceivedQty")]
        public double BilledQuantity { get; set; }

        // Gifted and not-received quantities can be entered only when the master's FromInward is
        // true.
        [Appearance("Disable PurchaseInWardDetails GiftedQuantity", Enabled = false, Criteria = "PurchaseMasterId.FromInward = 'False'")]
        [DevExpress.Xpo.DisplayName("GiftedQty")]
        public double GiftedQuantity { get; set; }

        [Appearance("Disable PurchaseInWardDetails MissingQuantity", Enabled = false, Criteria = "PurchaseMasterId.FromInward = 'False'")]
        [DevExpress.Xpo.DisplayName("NotReceivedQty")]
        public double MissingQuantity { get; set; }

        // Invoiced quantity: received plus not received, e.g. 8 received and 2 missing give 10;
        // NetAmount prices this quantity.
        [VisibleInListView(false)]
        [PersistentAlias("BilledQuantity+MissingQuantity")]
        public double InvoiceQuantity
        {
            get
            {
                object objValue = EvaluateAlias("InvoiceQuantity");
                if (objValue != null)
                    return (double)objValue;
                return 0;
            }
        }

        // Quantity entering stock: received plus gifted, with missing units left out, e.g. 8 and 1
        // give 9.
        [VisibleInListView(false)]
        [PersistentAlias("BilledQuantity+GiftedQuantity")]
        public double StockQuantity
        {
            get
            {
                object objValue = EvaluateAlias("StockQuantity");
                if (objValue != null)
                    return (double)objValue;
                return 0;
            }
        }

        // Stock quantity counted into inventory, locked in the UI when the master's FromInward is
        // true; PurchaseCurrentStock subtracts all outflows from it.
        [Appearance("Disable PurchaseInWardDetails Quantity", Visibility = ViewItemVisibility.Show, Enabled = false, Criteria = "PurchaseMasterId.FromInward = 'True'")]
        [RuleRequiredField("RuleRequiredField for PurchaseInWardDetails.Quantity", DefaultContexts.Save, TargetCriteria = "PurchaseMasterId.FromInward = 'False'")]
        [ImmediatePostData(true)]
        public double Quantity
        {
            get { return dblQuantity; }
            set { SetPropertyValue("Quantity", ref dblQuantity, value); }
        }
        // True once a positive stock quantity is recorded.
        public bool Verified
        {
            get
            {
                if (Quantity > 0) return true;
                else return false;
            }
        }

        // Hidden, read-only remaining stock; each read runs the four aggregate queries of
        // PurchaseCurrentStock.
        [ModelDefault("AllowEdit", "False")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public double StockInHand
        {
            get { return PurchaseCurrentStock(); }
        }
        
        // Stock quantity less the order line's returned quantity, hidden from the standard views.
        [Appearance("Appearance PurchaseInWardDetails PurchaseQty Avilability", Visibility = ViewItemVisibility.Show, Criteria = "PurchaseMasterId.InwardType =1")]
        [ModelDefault("AllowEdit", "False")]
        [PersistentAlias("Quantity - PoItemName.ReturnQty")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public double PurchaseQtyAvilability
        {
            get
            {
                object objValue = EvaluateAlias("PurchaseQtyAvilability");
                if (objValue != null)
                    return Convert.ToDouble(objValue);
                return 0;
            }
        }
        
        // Rate defaults lazily from the order line's OrderPrice for PO-type inwards.
        [Appearance("Disable PurchaseInWardDetails Rate", Enabled = false, Criteria = "PurchaseMasterId.Cancel = 'True' or edit = 'False'")]
        [RuleRequiredField("RuleRequiredField for PurchaseInWardDetails.Rate", DefaultContexts.Save)]
        public double Rate
        {
            get
            {
                ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
                if (ObjectSpace == null)
                    return dblRate;
                // A non-zero stored rate always wins, so a manually entered rate is never replaced
                // by the order price.
                if (dblRate != 0) return dblRate;

                if (PurchaseMasterId == null)
                    return dblRate;
                // The default is written to the backing field directly, with no change
                // notification; e.g. a stored 0 and an OrderPrice of 250 return 250 and keep it
                // for later reads. An OrderPrice of 0 leaves the field at 0, so the lookup repeats
                // on each read.
                if (PurchaseMasterId.InwardType == PurchaseInWardMaster.InwardTypes.PO)
                    dblRate = PoItemName == null ? 0 : PoItemName.OrderPrice;

                return dblRate;
            }
            set { SetPropertyValue("Rate", ref dblRate, value); }
        }
        // Per-unit discount percentage, limited to 0–100 on save.
        [Appearance("Disable PurchaseInWardDetails DiscountPer", Enabled = false, Criteria = "PurchaseMasterId.Cancel = 'True' or edit = 'False'")]
        [RuleRange("RuleRange for PurchaseInWardDetails Item DiscountPer 0 - 100", DefaultContexts.Save, 0, 100)]
        [ImmediatePostData(true)]
        public double DiscountPer
        {
            get { return dblDiscountPer; }
            set
            {
                SetPropertyValue("DiscountPer", ref dblDiscountPer, value);
            }
        }
        // Per-unit discount amount, e.g. Rate 200 at 10% gives 20.
        [PersistentAlias("((Rate * DiscountPer)/100)")]
        [VisibleInListView(false), VisibleInDetailView(false)]
        public double DiscountRate
        {
            get
            {
                object objValue = EvaluateAlias("DiscountRate");
                if (objValue != null)
                    return (double)objValue;
                return 0;
            }
        }
        [PersistentAlias("(BilledQuantity * DiscountRate)/100")]
        [VisibleInListView(false)]
        public double DiscountAmount
        {
            get
            {
                object objValue = EvaluateAlias("DiscountAmount");
                if (objValue != null)
                    return (double)objValue;
                return 0;
            }
        }

        // Tax clause; when none is set, RatewithTax spreads the master's net total instead of
        // using NetRate.
        [Appearance("Disable PurchaseInWardDetails TaxName", Enabled = false, Criteria = "PurchaseMasterId.Cancel = 'True' or edit = 'False'")]
        [ImmediatePostData(true)]
        public VATClause TaxName
        {
            get { return refVATName; }
            set
            {
                if (SetPropertyValue("Oid", ref refVATName, value))
                    OnChanged("TaxName");
            }
        }

        // 0 when no tax clause is set.
        [PersistentAlias("TaxName.TaxPer")]
        [ImmediatePostData(true)]
        public double TaxPer
        {
            get
            {
                object objValue = EvaluateAlias("TaxPer");
                if (objValue != null)
                    return (double)objValue;
                return 0;
            }
        }

        // Per-unit tax on the discounted rate, e.g. (200 - 20) at 5% gives 9.
        [PersistentAlias("((Rate - DiscountRate) * (TaxPer/100))")]
        [VisibleInListView(false), VisibleInDetailView(false)]
        public double TaxRate
        {
            get
            {
                object objValue = EvaluateAlias("TaxRate");
                if (objValue != null)
                    return (double)objValue;
                return 0;
            }
        }

        // Line tax, applied to stock Quantity rather than to received or invoiced quantity.
        [PersistentAlias("(Quantity * TaxRate)")]
        [VisibleInListView(false),ImmediatePostData(true)]
        public double TaxAmount
        {
            get
            {
                object objValue = EvaluateAlias("TaxAmount");
                if (objValue != null)
                    return (double)objValue;
                return 0;
            }
        }
        // Per-unit price after discount plus tax, e.g. 180 + 9 = 189; BilledAmount, NetAmount and
        // ReturnAmount all price quantities at this rate.
        [RuleRequiredField("RuleRequiredField for PurchaseInWardDetails.NetRate", DefaultContexts.Save)]
        [PersistentAlias("((Rate - DiscountRate) + TaxRate) ")]
        public double NetRate
        {
            get
            {
                object objValue = EvaluateAlias("NetRate");
                if (objValue != null)
                    return (double)objValue;
                return 0;
            }
        }

        // Per-unit cost including tax. With a tax clause it is NetRate. Without one, the master's
        // NetAmount is apportioned by this line's share of the master GrossTotal and divided by
        // InvoiceQuantity, e.g. master net 1100, gross 1000, line NetAmount 500 and 10 units give
        // 1100 × 0.5 / 10 = 55.
        public double RatewithTax
        {
            get
            {
                double dblRatewithTax = 0;
                if (TaxName == null)
                    dblRatewithTax = PurchaseMasterId.NetAmount / 100 * (NetAmount / (double)PurchaseMasterId.GrossTotal.Value * 100) / (BilledQuantity + MissingQuantity);
                else dblRatewithTax = NetRate;
                return Convert.ToDouble(dblRatewithTax);
            }
        }

        // Value of received units at NetRate, e.g. 8 × 189 = 1512.
        [RuleRequiredField("RuleRequiredField for PurchaseInWardDetails.BilledAmount", DefaultContexts.Save)]
        [PersistentAlias("(BilledQuantity * NetRate)")]
        public double BilledAmount
        {
            get
            {
                object objValue = EvaluateAlias("BilledAmount");
                if (objValue != null)
                    return (double)objValue;
                return 0;
            }
        }

        // Value of units invoiced but not received, priced at RatewithTax so it follows the
        // apportioned rate when no tax clause is set.
        [PersistentAlias("(MissingQuantity * RatewithTax)")]
        public double CreditAmount
        {
            get
            {
                object objValue = EvaluateAlias("CreditAmount");
                if (objValue != null)
                    return (double)objValue;
                return 0;
            }
        }

        // Value at NetRate of this line's quantity on non-cancelled purchase returns that
        // reference it; 0 when there are none.
        public double ReturnAmount
        {
            get
            {
                double Amount = 0;
                object PRQTY = Session.Evaluate<PurchaseReturnDetail>(CriteriaOperator.Parse("Sum(Quantity)"), CriteriaOperator.Parse("ProductName=? and PurchaseReturnMasterId.Cancel ='False'", this));
                if (PRQTY != null) Amount = Convert.ToDouble(PRQTY) * NetRate;
                return Amount;
            }
        }

        // Value of all invoiced units, received plus missing, at NetRate, e.g. 10 × 189 = 1890.
        [RuleRequiredField("RuleRequiredField for PurchaseInWardDetails.NetAmount", DefaultContexts.Save)]
        [PersistentAlias("((BilledQuantity +MissingQuantity) * NetRate)")]
        public double NetAmount
        {
            get
            {
                object objValue = EvaluateAlias("NetAmount");
                if (objValue != null)
                    return (double)objValue;
                return 0;
            }
        }
        #endregion

        // Line-level cancellation flag; the class appearance strikes cancelled lines through in
        // red.
        [VisibleInDetailView(false), VisibleInListView(false), ImmediatePostData(true)]
        public bool Cancel
        {
            get { return boolCancel; }
            set { SetPropertyValue("Cancel", ref boolCancel, value); }
        }

        // Master's invoice date truncated to the day; falls back to today when the master or its
        // date yields null.
        [VisibleInDetailView(false), VisibleInListView(false)]
        [PersistentAlias("PurchaseMasterId.InvoiceDate")]   
        public DateTime InvoiceDate

        {
            get
            {
                object objValue = EvaluateAlias("InvoiceDate");
                if (objValue != null)
                    return Convert.ToDateTime(objValue).Date;
                return DateTime.Now.Date;
            }
        }

        #region ChangeHistory
        // Audit trail for this line, loaded on first access and then cached on the instance.
        [Appearance("Appearance for PurchaseInWardDetails.AuditDataItemPersistent.ChangeHistory", Visibility = ViewItemVisibility.Show, Criteria = "AuditChangeHistory = 'False'")]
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
        #endregion

        #region CurrentStock
        // Remaining stock of this inward line, worked out from quantities recorded against it.
        // Deliveries through issues or bills, consumption and purchase returns are subtracted, and
        // quantities returned back to this inward are added back, e.g. Quantity 100, delivered 30,
        // consumed 10, purchase-returned 5 and returned back 4 give 100 - (45 - 4) = 59. A sum
        // with no matching rows yields null and counts as 0.
        public double PurchaseCurrentStock()
        {
            double Invoice = 0;
            double Issue = 0;
            double Inward = 0;
            double InwardReturn = 0;
            double PurchaseReturn = 0;
            // A delivery counts when either its issue or its bill is not cancelled.
            object PII = Session.Evaluate<ItemGeneralFIFO>(CriteriaOperator.Parse("Sum(DeliveryQty)"), CriteriaOperator.Parse("InwItemName=? and ( IGD.IssueNo.Cancel = 0 or IBD.BillNo.Cancel = 0)", this));
            if (PII != null) Invoice += Convert.ToDouble(PII);
            object IRD = Session.Evaluate<ItemGeneralFIFO>(CriteriaOperator.Parse("Sum(ReturnQty)"), CriteriaOperator.Parse("InwItemName=? and IRD.Cancel ='False'", this));
            if (IRD != null) InwardReturn = Convert.ToDouble(IRD);
            object PRD = Session.Evaluate<PurchaseReturnDetail>(CriteriaOperator.Parse("Sum(Quantity)"), CriteriaOperator.Parse("ProductName=? and PurchaseReturnMasterId.Cancel ='False'", this));
            if (PRD != null) PurchaseReturn = Convert.ToDouble(PRD);
            object ICFIFO = Session.Evaluate<ItemConsumptionFIFO>(CriteriaOperator.Parse("Sum(ConsumedQty)"), CriteriaOperator.Parse("InwItemName = ? and ItemConsId.Cancel = 0", this));
            if (ICFIFO != null) Issue = Convert.ToDouble(ICFIFO);

            Inward = Quantity - ((Invoice + Issue + PurchaseReturn) - InwardReturn);
            return Inward;
        }
        #endregion

    // Lists inward lines that still have positive stock, ordered by item type, and projects the
    // type, the item and the remaining stock as Quantity; QueryProjections names the same three
    // columns.
    [QueryProjections("ItemType;ItemName;Quantity")]
	public static IQueryable CurrentInvoiceStock(Session s) {
		XPQuery<PurchaseInWardDetails> items = new XPQuery<PurchaseInWardDetails>(s);
		return items.Where(c => c.StockInHand > 0).OrderBy(c => c.ItemType).Select(c => new { Itemtype = c.ItemType, c.ItemName, Quantity = c.StockInHand });
	}
    }
}
