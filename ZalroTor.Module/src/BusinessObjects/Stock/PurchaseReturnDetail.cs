/*
 * Defines one line of a purchase return, stored through XPO. The user picks an inward purchase
 * line, from which the item, item code, stock and rate are read. Chained alias expressions then
 * derive the discount, tax and net figures from that rate. Changes to the quantity, the tax or the
 * parent master make the master recompute its totals. The quantity loaded from storage is kept in
 * oldDelQty and added back to the reported stock, so editing a saved line does not count its own
 * earlier return against the available stock.
 */
using System;

namespace ZalroTor.Module.BusinessObjects.Stock
{
    using DevExpress.Data.Filtering;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.ConditionalAppearance;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;
    using DevExpress.Persistent.BaseImpl;
    using System.Xml.Serialization;

    /// <summary>
    /// On save, these rules require a positive Quantity, require Quantity to be at most StockInHand
    /// plus oldDelQty, and allow only one line per item within a return.
    /// </summary>
    [RuleCriteria("ReturnQuantity", DefaultContexts.Save, "Quantity>0")]
    [RuleCriteria("RuleRequiredField PurchaseReturnDetail.Quantity", DefaultContexts.Save, "Quantity<='@This.StockInHand'+oldDelQty", CustomMessageTemplate = @"Stock Qty Not Available")]
    [RuleCombinationOfPropertiesIsUnique("PurchaseReturnMasterId+ItemName.RuleCombinationOfPropertiesIsUnique", DefaultContexts.Save, "PurchaseReturnMasterId,ItemName")]
    public class PurchaseReturnDetail : BaseObject
    {
        public PurchaseReturnDetail(Session session)
            : base(session)
        {
            // This constructor is used when an object is loaded from a persistent storage.
            // Do not place any code here.
            
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Place here your initialization code.
           
        }
        protected DevExpress.ExpressApp.IObjectSpace ObjectSpace { get; set; }

        /// <summary>
        /// Stays 0 for a new line. Example: a line loaded with Quantity 4 has oldDelQty 4, which
        /// raises the reported StockInHand by 4.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public double oldDelQty { get; private set; } = 0;
        protected override void OnLoaded()
        {
            base.OnLoaded();
            // This is captured after loading, so later edits to Quantity leave it unchanged.
            oldDelQty = Quantity;
        }
        protected override void OnSaving()
        {
            base.OnSaving();
        }
        protected override void OnDeleting()
        {
            base.OnDeleting();

        }

        private PurchaseReturnMaster ObjPurchaseReturnMaterId;
        [RuleRequiredField("RuleRequiredField for PurchaseReturnDetail.PurchaseReturnMasterId", DefaultContexts.Save)]
        [Association("PurchaseReturnMasterReferencesDetail")]
        public PurchaseReturnMaster PurchaseReturnMasterId
        {
            get
            {
                return ObjPurchaseReturnMaterId;
            }
            set
            {
                // The change notification is raised under the name Oid rather than this property's
                // name.
                //Parent
                var pm = ObjPurchaseReturnMaterId;
                SetPropertyValue<PurchaseReturnMaster>(nameof(Oid), ref ObjPurchaseReturnMaterId, value);
                
                // Recalculation runs only for real edits, not while XPO loads or saves the object,
                // and only when the parent actually changes.
                if (!IsLoading && !IsSaving && pm != ObjPurchaseReturnMaterId)
                {
                    // Uses the previous master when there was one, and otherwise the new one. So a
                    // first assignment recalculates the new master, and a move between masters
                    // recalculates only the one being left.
                    pm = pm ?? ObjPurchaseReturnMaterId;
                    pm.UpdateTotalQuantity(true);
                    pm.UpdateGrossTotal(true);
                    pm.UpdateItemDiscTotal(true);
                    pm.UpdateTaxTotal(true);
                    
                }
              
            }
        }

        private PurchaseInWardDetails strStockItem;
        /// <summary>
        /// The lookup offers only inward lines whose PurchaseMasterId matches the InvoiceNo of this
        /// line's return master.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for PurchaseReturnDetail.ProductName", DefaultContexts.Save)]
        [DevExpress.Persistent.Base.ImmediatePostData(true)]
        [DataSourceCriteria("PurchaseMasterId='@This.PurchaseReturnMasterId.InvoiceNo'")]
        public PurchaseInWardDetails ProductName
        {
            get
            {
                return strStockItem;
            }
            set
            {
                // ItemName is copied only when the value changed and is not null, so clearing the
                // product leaves the previous ItemName in place.
                if (SetPropertyValue<PurchaseInWardDetails>(nameof(Oid), ref strStockItem, value))
                    if (strStockItem != null)
                    {
                        ItemName = strStockItem.ItemName;
                    };
                // This notification is raised even when nothing changed, because SetPropertyValue
                // above reports the change under Oid.
                OnChanged("ProductName");
            }
        }

        /// <summary>
        /// This is a plain auto-property, so an assignment raises no change notification from this
        /// class. It is normally filled from ProductName.
        /// </summary>
        [DevExpress.Persistent.Base.ImmediatePostData]
        [Appearance("Appearance for PurchaseReturnDetail.ItemName", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show)] 
        public ItemMaster ItemName
        {
            get;
            set;

        }

        [PersistentAlias("ProductName.ItemCode")]
        public string ItemCode
        {
            get
            {
                object tempObject = EvaluateAlias("ItemCode");
                // Returns an empty string when there is no product.
                return tempObject != null ? (string)tempObject : "";
            }
        }

        [PersistentAlias("ProductName.StockInHand")]
        public double StockInHand
        {
            get
            {
                object tempObject = EvaluateAlias("StockInHand");
                // Example: the inward line shows 10 in stock and the loaded quantity is 4, so this
                // returns 14. With no product it returns 0, and oldDelQty is not added.
                return tempObject != null ? Convert.ToDouble(tempObject) + oldDelQty : 0;
            }
        }

        private double dblQuantity;
        [RuleRequiredField("RuleRequiredField for PurchaseReturnDetail.Quantity", DefaultContexts.Save)]
        [DevExpress.Persistent.Base.ImmediatePostData(true)]
        public double Quantity
        {
            get
            {
                return dblQuantity;
            }
            set
            {
                // Totals are pushed to the master only when a master is set.
                SetPropertyValue<double>("Quantity", ref dblQuantity, value);
                // The parent's total quantity and gross total follow a quantity change.
                if (!IsLoading && !IsSaving && PurchaseReturnMasterId != null) { PurchaseReturnMasterId.UpdateTotalQuantity(true); PurchaseReturnMasterId.UpdateGrossTotal(true); }
            }
        }

        private double dblRate;
        [RuleRequiredField("RuleRequiredField for PurchaseReturnDetail.Rate", DefaultContexts.Save)]
        [DevExpress.Persistent.Base.ImmediatePostData(true)]
        [PersistentAlias("ProductName.Rate")]
        public double Rate
        {
            get
            {
                // The computed value is cached in dblRate and falls back to 0 without a product.
                // There is no setter, so the value always follows ProductName.Rate.
                object tempObject = EvaluateAlias("Rate");
                dblRate = tempObject != null ? Convert.ToDouble(tempObject) : 0;

                return dblRate;
            }
        }

        private double dblDiscountPer;
        [RuleRange("RuleRange for PurchaseReturn DiscountPer 0 - 100", DefaultContexts.Save, 0, 100)]
        [DevExpress.Persistent.Base.ImmediatePostData(true)]
        public double DiscountPer
        {
            get
            {
                return dblDiscountPer;
            }
            set
            {
                // This setter does not call the master's update methods.
                SetPropertyValue<double>("DiscountPer", ref dblDiscountPer, value);

            }
        }

        /// <summary>
        /// This is the discount per unit. Example: Rate 200 with DiscountPer 10 gives 20.
        /// </summary>
        [PersistentAlias("((Rate * DiscountPer)/100)")]
        [DevExpress.Persistent.Base.VisibleInDetailView(false)]
        [DevExpress.Persistent.Base.VisibleInListView(false)]
        public double DiscountRate
        {
            get
            {
                object tempObject = EvaluateAlias("DiscountRate");
                return tempObject != null ? (double)tempObject : 0;
            }
        }

        /// <summary>
        /// Example: Quantity 3 times DiscountRate 20 gives 60.
        /// </summary>
        [PersistentAlias("(Quantity * DiscountRate)")]
        [DevExpress.Persistent.Base.VisibleInListView(false)]
        public double DiscountAmount
        {
            get
            {
                object tempObject = EvaluateAlias("DiscountAmount");
                return tempObject != null ? (double)tempObject : 0;
            }
        }

        private Accounts.VATClause refVATName;

        [DevExpress.Persistent.Base.DataSourceCriteria("Active = 'True'")]
        public Accounts.VATClause TaxName
        {
            get
            {
                return refVATName;
            }

            set
            {
                if (SetPropertyValue<Accounts.VATClause>(nameof(Oid), ref refVATName, value))
                    OnChanged("TaxName");
                // UpdateTaxTotal runs on every assignment outside loading and saving, even when
                // the value did not change.
                if (!IsLoading && !IsSaving && PurchaseReturnMasterId != null) PurchaseReturnMasterId.UpdateTaxTotal(true);
            }
        }

        [PersistentAlias("TaxName.TaxPer")]
        [DevExpress.Persistent.Base.ImmediatePostData(true)]
        public double TaxPer
        {
            get
            {
                object tempObject = EvaluateAlias("TaxPer");
                // Returns 0 when no tax clause is selected.
                return tempObject != null ? (double)tempObject : 0;

            }
        }

        /// <summary>
        /// Tax applies to the discounted unit price. Example: (200 − 20) × 5 / 100 gives 9.
        /// </summary>
        [PersistentAlias("((Rate - DiscountRate) * (TaxPer/100))")]
        [DevExpress.Persistent.Base.VisibleInDetailView(false)]
        [DevExpress.Persistent.Base.VisibleInListView(false)]
        public double TaxRate
        {
            get
            {
                object tempObject = EvaluateAlias("TaxRate");
                return tempObject != null ? (double)tempObject : 0;
            }
        }

        /// <summary>
        /// Example: Quantity 3 times TaxRate 9 gives 27.
        /// </summary>
        [PersistentAlias("(Quantity * TaxRate)")]
        [DevExpress.Persistent.Base.VisibleInListView(false)]
        public double TaxAmount
        {
            get
            {
                object tempObject = EvaluateAlias("TaxAmount");
                return tempObject != null ? (double)tempObject : 0;
            }
        }

        /// <summary>
        /// Example: (200 − 20) + 9 gives 189 per unit.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for PurchaseReturnDetail.NetRate", DefaultContexts.Save)]
        [PersistentAlias("((Rate - DiscountRate) + TaxRate) ")]
        public double NetRate
        {
            get
            {
                object tempObject = EvaluateAlias("NetRate");
                return tempObject != null ? (double)tempObject : 0;
            }
        }

        /// <summary>
        /// Example: 3 × 189 gives 567, which equals the discounted 540 plus tax 27.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for PurchaseReturnDetail.NetAmount", DefaultContexts.Save)]
        [PersistentAlias("(Quantity * NetRate)")]
        public double NetAmount
        {
            get
            {
                object tempObject = EvaluateAlias("NetAmount");
                return tempObject != null ? (double)tempObject : 0;
            }
        }

        private double dblOldQuantity;

    }
}
