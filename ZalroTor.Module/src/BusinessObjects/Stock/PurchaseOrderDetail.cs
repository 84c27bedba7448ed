/*
 * Stores one line of a purchase order (item, quantity, price, discount, tax) as an XPO object, and
 * also restricts the purchase-order list to the current user's departments. Choosing an item calls
 * FnGetItemRate. Depending on the order's RateType, it takes the price from an approved vendor
 * price-list row or from an item-opening last purchase rate. Discount, tax, net and remaining
 * quantities are PersistentAlias expressions that XPO evaluates from the stored fields. Inward and
 * return quantities are summed from other detail records each time they are read. The static
 * Captions flags are shared state: OnLoaded copies Captions.POItemEdit into Cancel_Edit, which the
 * appearance rules use to lock fields.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Accounts;
using DevExpress.ExpressApp.Model;

namespace ZalroTor.Module.BusinessObjects.Stock
{
    /// <summary>
    /// Cancelled lines show in red strikeout. On save, an item may appear only once per order, and
    /// both quantity and price must be above zero.
    /// </summary>
    [DefaultProperty("ItemName")]
    [DefaultClassOptions()]
    [Appearance("PurchaseOrderDetails Item Cancel  ", TargetItems = "*", Criteria = "Cancel = true", FontColor = "Red", FontStyle = System.Drawing.FontStyle.Strikeout)]
    [RuleCombinationOfPropertiesIsUnique("PONo+ItemName.RuleCombinationOfPropertiesIsUnique", DefaultContexts.Save, "PONo,ItemName")]
    [RuleCriteria("PurchaseOrderDetail Quantity Positive Value Only", DefaultContexts.Save, "OrderQty > 0",
    CustomMessageTemplate = "Zero (Or) Nagative Order Qty Not Allowed")]
    [RuleCriteria("PurchaseOrderDetail OrderPrice Positive Value Only", DefaultContexts.Save, "OrderPrice > 0",
    CustomMessageTemplate = "Zero (Or) Nagative Order Price Not Allowed")]
    [NavigationItem(false)]
    public class PurchaseOrderDetail : BaseObject
    {
        /// <summary>
        /// Filled by FnGetItemRate with the object space that holds this object. It stays null when
        /// none is found, and pricing then stops.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }
        /// <summary>
        /// Non-persistent and hidden. Only OnLoaded assigns it, and the appearance criteria compare
        /// it with 'True' to disable the editable fields.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool Cancel_Edit { get; private set; } = false;

        public PurchaseOrderDetail(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// The base load runs first, then the edit lock is copied from the shared Captions flag and
        /// ShowQty is switched on.
        /// </summary>
        protected override void OnLoaded()
        {
            base.OnLoaded();
            Cancel_Edit = Captions.POItemEdit;
            Captions.ShowQty = true;
        }
        protected override void OnSaving()
        {
            base.OnSaving();
        }
        bool boolCancel; PurchaseOrderMaster objpoNo; ItemMaster objItem; 
        double dblOrderQty, dblOrderPrice; VenderPriceListDetail objQuoteNo;
        double dblPurchasedQty; double dblPurchaseReturnQty; string strRemarks; string intEdition;
        int intYearOfEdition; VATClause refVATName; double dblDiscountPer; double dblCurrentStock;

        /// <summary>
        /// ImmediatePostData makes a change of order refresh at once the appearance rules that read
        /// PONo.RateType and PONo.ApprovalStatus.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for PurchaseOrderDetail.PONo", DefaultContexts.Save)]
        [Association("PUrchaseMaster_PurchaseDetail")]
        [ImmediatePostData()]    
        public PurchaseOrderMaster PONo
        {
            get
            { return objpoNo; }
            set
            { SetPropertyValue<PurchaseOrderMaster>("PONO", ref objpoNo, value);  }
        }
        

        /// <summary>
        /// Locked when the order's RateType is 1 or the line is edit-locked, so the priced item
        /// cannot be swapped.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for PurchaseOrderDetail.Item", DefaultContexts.Save)]
        [Appearance("Disable PurchaseOrderDetail ItemName", Enabled = false, Criteria = "PONo.RateType = 1 or Cancel_Edit = 'True'")]
        [ImmediatePostData()]
        public ItemMaster ItemName
        {
            get
            { return objItem; }
            set
            {
                SetPropertyValue<ItemMaster>("ItemName", ref objItem, value);
                // The checks skip re-pricing while XPO is loading or saving, so stored prices are
                // not overwritten with current rates.
                if (!IsLoading && !IsSaving && objItem != null)
                {
                    // Reads PONo.RateType, so the order must be set before the item. It overwrites
                    // OrderPrice and SupplierName.
                    FnGetItemRate();
                    // Only a new line records the item's StoreStock as a snapshot, with
                    // Captions.ShowQty set true before the read and false after it.
                    if (Session.IsNewObject(this) && ItemName != null)
                    {
                        Captions.ShowQty = true;
                        CurrentStockOnPo = ItemName.StoreStock;
                        Captions.ShowQty = false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns an empty string when no item is set, because the alias then evaluates to null.
        /// </summary>
        [PersistentAlias("ItemName.ItemCode")]
        public string ItemCode
        {
            get
            {
                object tempobject = EvaluateAlias("ItemCode");
                if (tempobject != null)
                {
                    return (string)tempobject;
                }
                else
                { return ""; }
             }
        }

        /// <summary>
        /// Always read-only in the UI. It holds the stock seen when the item was first picked on a
        /// new line.
        /// </summary>
        [Appearance("Disable PurchaseOrderDetail CurrentStockOnPo", Enabled = false)] 
        public double CurrentStockOnPo
        { get {return dblCurrentStock; } 
            set {
                SetPropertyValue<double>("dblCurrentStock", ref dblCurrentStock, value);
            }
        }

        [RuleRequiredField("RuleRequiredField for PurchaseOrderDetail.OrderQuantity", DefaultContexts.Save)]            
        [Appearance("Disable PurchaseOrderDetail OrderQty", Enabled = false, Criteria = "Cancel_Edit = 'True'")]
        [ImmediatePostData()]
        public double OrderQty
        {
            get
            { return dblOrderQty; }
            set
            { SetPropertyValue<double>("OrderQty", ref dblOrderQty, value); }
            
        }

        /// <summary>
        /// Locked when RateType is 2 or the line is edit-locked; the price then comes only from
        /// FnGetItemRate.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for PurchaseOrderDetail.OrderPrice", DefaultContexts.Save)]
        [Appearance("Disable OrderPrice", Enabled = false, Criteria = "PONo.RateType = 2 or Cancel_Edit = 'True'")]
        public double OrderPrice
        {
            get
            { return dblOrderPrice; }
            set
            { SetPropertyValue<double>("OrderPrice", ref dblOrderPrice, value); }
            
        }
        
        /// <summary>
        /// Save fails unless the percentage lies between 0 and 100 inclusive.
        /// </summary>
        [RuleRange("RuleRange for PurchaseOrderDetail Item DiscountPer 0 - 100", DefaultContexts.Save, 0, 100)]
        [ImmediatePostData(true)]
        [Appearance("Disable PurchaseOrderDetail DiscountPer", Enabled = false, Criteria = "Cancel_Edit = 'True'")]
        public double DiscountPer
        {
            get { return dblDiscountPer; }
            set { SetPropertyValue<double>("DiscountPer", ref dblDiscountPer, value); }
        }

        /// <summary>
        /// Per-unit discount. For example, a price of 200 at 10 percent gives 20.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("((OrderPrice * DiscountPer)/100)")]
        public double DiscountRate
        {
            get
            {
                object tempObject = EvaluateAlias("DiscountRate");
                return tempObject != null ? (double)tempObject : 0;
            }
        }

        /// <summary>
        /// Line discount; 5 units at a discount rate of 20 give 100.
        /// </summary>
        [VisibleInListView(false)]
        [PersistentAlias("(OrderQty * DiscountRate)")]
        public double DiscountAmount
        {
            get
            {
                object tempObject = EvaluateAlias("DiscountAmount");
                return tempObject != null ? (double)tempObject : 0;
            }
        }

        /// <summary>
        /// The lookup offers only tax clauses whose Active is true.
        /// </summary>
        [DataSourceCriteria("Active = 'True'")]
        [ImmediatePostData(true)]
        [Appearance("Disable PurchaseOrderDetail TaxName", Enabled = false, Criteria = "Cancel_Edit = 'True'")]
        public VATClause TaxName
        {
            get { return refVATName; }
            set
            {
                // OnChanged is raised only when SetPropertyValue reports a real change, so
                // unchanged assignments trigger no extra refresh.
                if (SetPropertyValue("Oid", ref refVATName, value))
                {
                    OnChanged("TaxName");
                }
            }
        }

        /// <summary>
        /// Read from the selected tax clause. It is 0 when no clause is chosen, because the alias
        /// yields null.
        /// </summary>
        [PersistentAlias("TaxName.TaxPer")]
        [ImmediatePostData(true)]
        public double TaxPer
        {
            get
            {
                object tempObject = EvaluateAlias("TaxPer");
                return tempObject != null ? (double)tempObject : 0;
            }
        }           

        /// <summary>
        /// Per-unit tax on the discounted price. Continuing the example, (200 - 20) × 5/100 gives
        /// 9.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("((OrderPrice - DiscountRate) * (TaxPer/100))")]
        public double TaxRate
        {
            get
            {
                object tempObject = EvaluateAlias("TaxRate");
                return tempObject != null ? (double)tempObject : 0;
            }
        }

        /// <summary>
        /// Line tax; 5 units × 9 gives 45.
        /// </summary>
        [VisibleInListView(false)]
        [ImmediatePostData(true)]
        [PersistentAlias("(OrderQty * TaxRate)")]
        public double TaxAmount
        {
            get
            {
                object tempObject = EvaluateAlias("TaxAmount");
                return tempObject != null ? (double)tempObject : 0;
            }
        }


        /// <summary>
        /// Discounted price plus tax; in the example 180 + 9 gives 189.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for PurchaseOrderDetail.NetRate", DefaultContexts.Save)]
        [PersistentAlias("((OrderPrice - DiscountRate) + TaxRate) ")]
        public double NetRate
        {
            get
            {
                object tempObject = EvaluateAlias("NetRate");
                return tempObject != null ? (double)tempObject : 0;
            }
        }

        [RuleRequiredField("RuleRequiredField for PurchaseOrderDetail.NetAmount", DefaultContexts.Save)]
        [PersistentAlias("(OrderQty * NetRate)")]
        public double NetAmount
        {
            get
            {   
                // Multiplies OrderQty and NetRate directly in code rather than evaluating the
                // alias; 5 × 189 gives 945.
                object tempObject = OrderQty * NetRate;
                return tempObject != null ? (double)tempObject : 0;
            }
        }

        /// <summary>
        /// Read through the vendor price-list row held in SupplierName, and empty when that is
        /// null.
        /// </summary>
        [PersistentAlias("SupplierName.QuoteNo")]
        public string QuoteNo
        {
            get
            {
                object tempobject = EvaluateAlias("QuoteNo");
                if (tempobject != null)
                {
                    return (string)tempobject;
                }
                else
                { return ""; }
            }
        }


        /// <summary>
        /// Hidden. FnGetItemRate sets it to the matched price-list row, or to null on the other
        /// rate path.
        /// </summary>
        [Appearance("Disable PurchaseOrderDetail SupplierName", Enabled = false, Criteria = "Cancel_Edit = 'True'")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public VenderPriceListDetail SupplierName
        {
            get { return objQuoteNo; }
            set { SetPropertyValue<VenderPriceListDetail>("QuoteNo", ref objQuoteNo, value); }
        }
                  

        /// <summary>
        /// Runs a summing query on every read, so repeated reads cost a database round trip each.
        /// Hidden while OrderQty is above zero.
        /// </summary>
        [ModelDefault("AllowEdit", "False")]
        [ImmediatePostData()]
        [Appearance("Disable InwardQty", Visibility = ViewItemVisibility.Hide, Criteria = "OrderQty > 0")]
        [Persistent]
        public double InwardQty { 
            get { return PurchaseInwardQty(); }
        }


        /// <summary>
        /// Same pattern as InwardQty: queried on each read, and hidden while OrderQty is above
        /// zero.
        /// </summary>
        [ModelDefault("AllowEdit", "False")]
        [ImmediatePostData()]
        [Appearance("Disable ReturnQty", Visibility = ViewItemVisibility.Hide, Criteria = "OrderQty > 0")]
        [Persistent]
        public double ReturnQty {
            get { return PurchaseReturnQty(); }
        }

        /// <summary>
        /// Quantity still to receive. For example, 10 ordered, 8 received and 1 returned gives 10 -
        /// 8 + 1 = 3.
        /// </summary>
        [ModelDefault("AllowEdit", "False")]
        [PersistentAlias("OrderQty - InwardQty + ReturnQty")]
        [Appearance("Disable TobePurchased", Visibility = ViewItemVisibility.Hide, Criteria = "OrderQty > 0")]
        public double TobePurchased
        {
            get
            {
                object tempObject = EvaluateAlias("TobePurchased");
                return tempObject != null ? (double)tempObject : 0;
            }
        }

        /// <summary>
        /// Required on save only when the item's ItemType is 16.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for PurchaseOrderDetail.Edition", DefaultContexts.Save, TargetCriteria = "ItemName.ItemType = 16")]
        [Appearance("Disable PurchaseOrderDetail Edition", Enabled = false, Criteria = "Cancel_Edit = 'True'")]
        [Appearance("Appearance for PurchaseOrderDetail.Edition", Visibility = ViewItemVisibility.Show, Criteria = "ItemName.ItemType <> 16")]
        public string Edition
        {
            get { return intEdition; }
            set
            { SetPropertyValue<string>("Edition", ref intEdition, value); }
        }

        /// <summary>
        /// Required on save only when ItemType is 16. Its lock reads Cancel_Edit from the order,
        /// not from this line.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for PurchaseOrderDetail.YearOfEdition", DefaultContexts.Save, TargetCriteria = "ItemName.ItemType = 16")]
        [Appearance("Disable PurchaseOrderDetail YearOfEdition", Enabled = false, Criteria = "PONo.Cancel_Edit = 'True'")]
        [Appearance("Appearance for PurchaseOrderDetail.YearOfEdition", Visibility = ViewItemVisibility.Show, Criteria = "ItemName.ItemType <> 16")]        
        public int YearOfEdition
        {
            get { return intYearOfEdition; }
            set
            { SetPropertyValue("YearOfEdition", ref intYearOfEdition, value); }
        }
                
        
        /// <summary>
        /// Disabled once true or once the order's ApprovalStatus is 1, so cancelling cannot be
        /// undone from the UI.
        /// </summary>
        [ImmediatePostData(true)]
        [Appearance("Appearance Disable PurchaseOrderDetail.Cancel", Enabled = false, Criteria = "Cancel = 'True' Or PONo.ApprovalStatus =1")]
        public bool Cancel
        {
            get
            { return boolCancel; }
            set
            {
                SetPropertyValue<bool>("Cancel", ref boolCancel, value);                
                // Stamped with the current time every time the setter runs, whether or not the
                // value changed.
                CancelDate = DateTime.Now;
            }
        }

        /// <summary>
        /// Plain auto-property: assigning it raises no change notification, and it is hidden in
        /// both views.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [Appearance("Appearance Disable PurchaseOrderDetail.CancelDate", Enabled = false)]
        public DateTime CancelDate { set; get; }

        /// <summary>
        /// Size -1 removes the length limit on the stored text.
        /// </summary>
        [Size(-1)]
        public string Remarks
        {
            get { return strRemarks; }
            set { SetPropertyValue<string>("Remarks", ref strRemarks, value); }
        }

        /// <summary>
        /// Sums Quantity over inward details that point to this line, ignoring inward documents
        /// that are cancelled. With no rows the sum is null, and 0 is returned.
        /// </summary>
        public double PurchaseInwardQty()
        {
            double id = 0;
            object tempObject = Session.Evaluate<PurchaseInWardDetails>(CriteriaOperator.Parse("Sum(Quantity)"), CriteriaOperator.Parse("PoItemName=? and PurchaseMasterId.Cancel='False'", this));
            if (tempObject != null) id = Convert.ToDouble(tempObject);
            return id;
        }

        /// <summary>
        /// Sums returned Quantity over return details whose product points to this line, skipping
        /// cancelled returns. It returns 0 when nothing matches.
        /// </summary>
        public double PurchaseReturnQty()
        {
            double id = 0;
            object tempObject = Session.Evaluate<PurchaseReturnDetail>(CriteriaOperator.Parse("Sum(Quantity)"), CriteriaOperator.Parse("ProductName.PoItemName=? and PurchaseReturnMasterId.Cancel='False'", this));
            if (tempObject != null) id = Convert.ToDouble(tempObject);
            return id;
        }

        /// <summary>
        /// Sets the order's Status to false while any quantity remains to buy and true otherwise.
        /// It needs PONo to be non-null.
        /// </summary>
        public void UpdatePOStatus(bool IsDeleting)
        {
            if (TobePurchased > 0)
                PONo.Status = false;
            else
                PONo.Status = true;

        }

        /// <summary>
        /// Picks the line's price from one of two sources according to the order's RateType.
        /// </summary>
        public void FnGetItemRate()
        {
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            // With no object space the method leaves the price and supplier unchanged.
            if (ObjectSpace == null) return;
            
            // Quote-rate path: looks for an approved price-list row for this item and the order's
            // supplier whose ValidDate is on or after the order date. FindObject takes the first
            // row that matches.
            if (PONo.RateType == PurchaseOrderMaster.RType.QRate)
            {
                VenderPriceListDetail vd = ObjectSpace.FindObject<VenderPriceListDetail>(CriteriaOperator.Parse("PriceReqNo.ItemName=? and SupplierName.Supplier=? and ValidDate>=? and Approved=true",
                    ItemName, PONo.SupplierName, PONo.PODate));
                // When no quote matches, the existing price and supplier stay as they are.
                if (vd != null)
                {
                    OrderPrice = vd.Rate;
                    SupplierName = vd;
                }
            }
            else
            {
                // Otherwise it finds the "Store" department master record and takes the last
                // purchase rate from a matching item-opening row, clearing SupplierName.
                ERPMaster em = ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName = ? and Description = ?","Department","Store"));
                ItemOpening io = ObjectSpace.FindObject<ItemOpening>(CriteriaOperator.Parse("ItemName = ? and  Department = ?", this, em));
                if (io != null)
                {
                    OrderPrice = io.LastPurchaseRate;
                    SupplierName = null;
                }
            }

        }
    }

    /// <summary>
    /// Filters purchase-order list views so that only orders whose department is assigned to the
    /// logged-in user are shown.
    /// </summary>
    public class ListViewPurchaseOrderMaster : ViewController<ListView>
    {
        protected override void OnActivated()
        {
            base.OnActivated();
            TargetObjectType = typeof(PurchaseOrderMaster);
            string strCustomerPID = Captions.Customer_PID;
            
            // Applies only to views whose Id contains the purchase-order list view name.
            if (View.Id.Contains("PurchaseOrderMaster_ListView"))
            {
                CriteriaOperator in_Department;
                IObjectSpace os = View.ObjectSpace;
                // The user is looked up by Captions.GlobalUserName. If no match is found, or the
                // user has no departments, no filter is set and every order stays visible.
                UserAccess us = os.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?",Captions.GlobalUserName));
                if (us != null)
                {
                    var UserDept = us.UserDepts.AsEnumerable().Select(row => row.Department.Description).ToArray();
                    if (UserDept.Count() > 0)
                    {
                        // Builds an IN filter on each order's department description.
                        in_Department = new InOperator("Department.Description", UserDept);
                        // The filter is applied only when the view's runtime type name is not
                        // "DetailView".
                        if (string.Compare(View.GetType().Name, "DetailView") != 0)
                        {
                            // A named criteria key replaces any earlier filter on later
                            // activations instead of adding another one.
                            View.CollectionSource.Criteria["FilterByItem"] = in_Department;
                        }
                    }
                }
            }
        }
    }
}
