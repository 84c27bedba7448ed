/*
 * Defines the persistent stock item record. Its type, visibility rules and stock figures depend on
 * global values read from Captions. Construction and loading copy Captions.ItemMasterID into a
 * private field, which fixes ItemType for the values 1 and 2 and feeds the appearance criteria
 * through ItemMasterIDValue. Saving creates an ItemOpening row per department for the item, and
 * StockQuantity and CurrentStoreStock later read those rows. The stock and rate properties are
 * computed lazily by session or object-space queries only when Captions.ShowQty is set, and each
 * caches its result in a backing field where 0 means not yet computed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Demos;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Library;
using ZalroTor.Module.Utils;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo.DB;
using ZalroTor.Module.BusinessObjects.Accounts;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.ConditionalAppearance;

namespace ZalroTor.Module.BusinessObjects.Stock
{
    /// <summary>
    /// On save, the combination of ItemType, Term and ItemName must be unique and MinStockQty must
    /// not be negative. The whole row is drawn red and bold when StoreStock is below MinStockQty.
    /// </summary>
    [DefaultClassOptions]
    [Appearance("ItemMaster Min Level Qty", TargetItems = "*", Criteria = "StoreStock < MinStockQty", FontColor = "Red", FontStyle = System.Drawing.FontStyle.Bold)]
    [Hint(" Min Level Less than Qty Red Bold Colour")]
    [DefaultProperty("ItemName")]
    [System.ComponentModel.DisplayName("Item Master")]
    [NavigationItem("Inventory")]
    [RuleCombinationOfPropertiesIsUniqueAttribute("RuleCombinationOfPropertiesIsUnique for Item Master", DefaultContexts.Save, "ItemType, Term, ItemName", CustomMessageTemplate = "Enter The Data ItemName & ItemType & Term ")]
    [RuleCriteria("ItemMaster MinStockQty", DefaultContexts.Save, "MinStockQty>=0", CustomMessageTemplate = "Nagative Minimum Stock Qty Not Allowed")]
    public class ItemMaster : BasePersistentObject
    {
        public ItemMaster(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // The caption value is copied so the appearance criteria can read it through
            // ItemMasterIDValue. A value of 1 sets LibraryBooks and 2 sets Kitchen; any other
            // value leaves ItemType at its default.
            ItemMasterID = Captions.ItemMasterID;
            // IMPORT VALUE FROM GLOBALVARIABLE
            if (ItemMasterID == 1)
                ItemType = eItemType.LibraryBooks;
            if (ItemMasterID == 2)
                ItemType = eItemType.Kitchen;
        }

        /// <summary>
        /// Reads the global caption after loading; ItemType is forced from it only for an item
        /// not yet saved, so a stored type is kept.
        /// </summary>
        protected override void OnLoaded()
        {
            base.OnLoaded();
            // The field is refreshed from the caption only when IsLoading is false at this point;
            // otherwise it keeps its earlier value.
            if (!IsLoading)
            {
                // IMPORT GLOBALVARIABLE
                ItemMasterID = Captions.ItemMasterID;
            }
            // IMPORT VALUE FROM GLOBALVARIABLE
            if (ItemMasterID == 1 && Session.IsNewObject(this))
                ItemType = eItemType.LibraryBooks;
            if (ItemMasterID == 2 && Session.IsNewObject(this))
                ItemType = eItemType.Kitchen;
        }

        protected override void OnSaving()
        {
            base.OnSaving();
            // Opening rows are created only during a real save, not while loading, so each saved
            // item gets its department openings in the same save.
            if (!(IsLoading) && IsSaving)
            {
                fnInsertIntoItemOpening();
            }
        }

        /// <summary>
        /// ItemType is read-only when the caption fixes it, which keeps the forced value from
        /// the caption from being edited.
        /// </summary>
        [Appearance("Appearance for ItemMaster.ItemType", Enabled = false, Criteria = "ItemMasterIDValue in (1,2)")]
        [RuleRequiredField("RuleRequiredField for ItemMaster.ItemType", DefaultContexts.Save)]
        [ImmediatePostData]
        public eItemType ItemType {
            get {
                return objItemType;
            }
            set {
                SetPropertyValue("ItemType", ref objItemType, value);
            }
        }

        /// <summary>
        /// Hidden when ItemType is 4 or 5 and the caption ID is 1 or 2. The lookup list is limited
        /// to ConstantInfo rows with constantName 110.
        /// </summary>
        [Appearance("Appearance for ItemMaster.GenderGroup", Criteria = "ItemType in(4,5) and ItemMasterIDValue in (1,2)", Visibility = ViewItemVisibility.Hide)]
        [DataSourceCriteria("constantName = 110")]
        public ConstantInfo GenderGroup {
            get {
                return objGenderGroup;
            }
            set {
                SetPropertyValue("GenderGroup", ref objGenderGroup, value);
            }
        }

        /// <summary>
        /// Required, unique across items and at most 10 characters, like ShortName.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ItemMaster.ItemCode", DefaultContexts.Save)]
        [RuleUniqueValue("RuleUniqueValue for ItemMaster.ItemCode", DefaultContexts.Save)]
        [Size(10)]
        public string ItemCode {
            get {
                return strItemcode;
            }
            set {
                SetPropertyValue("ItemCode", ref strItemcode, value);
            }
        }

        [ImmediatePostData]
        [RuleRequiredField("RuleRequiredField for ItemMaster.ItemName", DefaultContexts.Save)]
        [Size(255)]
        public string ItemName {
            get {
                return strItemName;
            }
            set {
                SetPropertyValue("ItemName", ref strItemName, value);
            }
        }

        [RuleRequiredField("RuleRequiredField for ItemMaster.ShortName", DefaultContexts.Save)]
        [RuleUniqueValue("RuleUniqueValue for ItemMaster.ShortName", DefaultContexts.Save)]
        [Size(10)]
        public string ShortName {
            get {
                return strShortName;
            }
            set {
                SetPropertyValue("ShortName", ref strShortName, value);
            }
        }

        public ERPMaster ItemGroup {
            get {
                return objItemGroup;
            }
            set {
                SetPropertyValue("ItemGroup", ref objItemGroup, value);
            }
        }
        ERPMaster objItemGroup;

        [RuleRequiredField("RuleRequiredField for ItemMaster.UnitOfMeasurement", DefaultContexts.Save)]
        [DataSourceCriteria("MasterName = 25")]
        public ERPMaster UnitOfMeasurement {
            get {
                return objUnit;
            }
            set {
                SetPropertyValue("UnitOfMeasurement", ref objUnit, value);
            }
        }

        /// <summary>
        /// Shown only while ItemType is 0. Term is part of the uniqueness rule with ItemType and
        /// ItemName, so the same name can exist once per term.
        /// </summary>
        [Appearance("Appearance for ItemMaster.Term", Criteria = "ItemType <> 0", Visibility = ViewItemVisibility.Hide)]
        [DataSourceCriteria("constantName = 121")]
        public ConstantInfo Term {
            get {
                return objTerm;
            }
            set {
                SetPropertyValue("Term", ref objTerm, value);
            }
        }

        public bool Consumable {
            get {
                return boolConsumable;
            }
            set {
                SetPropertyValue("Consumable", ref boolConsumable, value);
            }
        }

        public double StoreStock {
            get {
                // A cached 0 counts as not yet computed, so an item whose real stock is 0 is
                // queried again on every read. With Captions.ShowQty off, the getter returns the
                // field without querying.
                if ((this.objStock == 0) && (Captions.ShowQty == true))
                    objStock = CurrentStoreStock();
                return objStock;
            }
        }

        public VATClause SalesTax { get; set; }

        public double LastPurchaseRate {
            get {
                // Same lazy pattern as StoreStock, backed by CurrentPurchaseRate.
                if ((this.objPurrate == 0) && (Captions.ShowQty == true))
                    objPurrate = CurrentPurchaseRate();
                return objPurrate;
            }
        }

        [Appearance("RuleRequiredField for ItemMaster.SalesRate", Criteria = "VisibleValue = 'False'", Visibility = ViewItemVisibility.Hide)]
        public double SalesRate {
            get {
                // When no sales rate is stored and quantities are shown, the last purchase rate is
                // used and cached in the backing field. The property is hidden when VisibleValue
                // is false.
                if ((objSalesRate == 0) && (Captions.ShowQty == true))
                    objSalesRate = LastPurchaseRate;
                return objSalesRate;
            }
            set {
                SetPropertyValue("SalesRate", ref objSalesRate, value);
            }
        }

        /// <summary>
        /// These field initializers read the global captions once, when the instance is created, so
        /// later changes to Captions.GlobalAdmin or Captions.DeptWiseStock do not reach an existing
        /// object.
        /// </summary>
        private bool Visible = Captions.GlobalAdmin;
        private double objSalesRate = 0;

        /// <summary>
        /// The alias sums StockInHand over every ItemOpening of this item, across all departments.
        /// The property is hidden when VisibleAllStockValue is true.
        /// </summary>
        [PersistentAlias("ItemOpenings.Sum(StockInHand)")]
        [Appearance("RuleRequiredField for ItemMaster.StockQuantity", Criteria = "VisibleAllStockValue = 'True'", Visibility = ViewItemVisibility.Hide)]
        public double StockQuantity {
            get {
                // EvaluateAlias runs only when department stock is enabled and quantities are
                // shown. A null result is stored as 0, and 0 again means not yet evaluated.
                if (((Captions.DeptStock == true) || (Captions.DeptWiseStock == true)) && (Captions.ShowQty == true) && (dbl_StockQuantity == 0))
                {
                    object tempObject = null;
                    tempObject = EvaluateAlias("StockQuantity");
                    dbl_StockQuantity = (tempObject != null) ? ((double)tempObject) : 0.0;
                }
                return dbl_StockQuantity;
            }
        }

        private bool VisibleAllStock = Captions.DeptWiseStock;

        public double MinStockQty {
            get {
                return dblMinStockQty;
            }
            set {
                SetPropertyValue("MinStockQty", ref dblMinStockQty, value);
            }
        }

        public bool NeedApproval {
            get;
            set;
        }

        public double CurrentStoreStock()
        {
            ItemOpening ItemOpen = null;
            // The object space is looked up on each call and stored in the shared ObjectSpace
            // property, which fnInsertIntoItemOpening also sets. Without an object space the stock
            // is 0.
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null)
                return 0;
            object tempObject = null;
            // No lookup is made while loading or saving, or before ItemName is set, so the method
            // returns 0 in those states.
            if (!IsLoading && !IsSaving && strItemName != null)
            {
                ERPMaster objDepartment = null;
                
                // When exactly one of the three stock flags is set, it picks a fixed department by
                // Description. If two or more flags are set, neither these branches nor the
                // no-flag branch runs, so the final lookup filters on a null Department.
                if (Captions.LibraryStock == true && Captions.StoreStock == false && Captions.KitchenStock == false)
                {
                    objDepartment = ObjectSpace.FindObject<ERPMaster>(new BinaryOperator("MasterName", "Department") & new BinaryOperator("Description", "Library"));
                }
                else if (Captions.KitchenStock == true && Captions.LibraryStock == false && Captions.StoreStock == false)
                {
                    objDepartment = ObjectSpace.FindObject<ERPMaster>(new BinaryOperator("MasterName", "Department") & new BinaryOperator("Description", "Kitchen"));
                }
                else if (Captions.StoreStock == true && Captions.LibraryStock == false && Captions.KitchenStock == false)
                {
                    objDepartment = ObjectSpace.FindObject<ERPMaster>(new BinaryOperator("MasterName", "Department") & new BinaryOperator("Description", "Store"));
                }
                // With no flag set, the department follows ItemType: Kitchen or LibraryBooks map
                // to their departments, and any other type maps to Store.
                if (Captions.StoreStock == false && Captions.LibraryStock == false && Captions.KitchenStock == false)
                {
                    if (ItemType == eItemType.Kitchen)
                        objDepartment = ObjectSpace.FindObject<ERPMaster>(new BinaryOperator("MasterName", "Department") & new BinaryOperator("Description", "Kitchen"));
                    else if (ItemType == eItemType.LibraryBooks)
                        objDepartment = ObjectSpace.FindObject<ERPMaster>(new BinaryOperator("MasterName", "Department") & new BinaryOperator("Description", "Library"));
                    else
                    {
                        objDepartment = ObjectSpace.FindObject<ERPMaster>(new BinaryOperator("MasterName", "Department") & new BinaryOperator("Description", "Store"));

                        // For other types, a user whose UserAccess has ResetUserDeptRight gets the
                        // total over their own departments instead of the Store figure.
                        UserAccess objAccess = ObjectSpace.FindObject<UserAccess>(new BinaryOperator("UserName", Captions.GlobalUserName));
                        if (objAccess != null)
                        {
                            if (objAccess.ResetUserDeptRight == true)
                            {
                                ERPMaster[] objDept = objAccess.UserDepts.AsEnumerable().Select(row => row.Department).ToArray();
                                double dblQty = 0;
                                foreach (ERPMaster objDep in objDept)
                                {
                                    // FindObject takes one opening per department, and departments
                                    // without an opening add nothing. For example, openings of 12
                                    // and 8 in the user's two departments give 20.
                                    ItemOpen = ObjectSpace.FindObject<ItemOpening>(new GroupOperator(new BinaryOperator("ItemName", this), new BinaryOperator("Department", objDep)));
                                    if (ItemOpen != null)
                                        dblQty += ItemOpen.StockInHand;
                                }
                                return dblQty;
                            }
                        }
                    }
                    ItemOpen = ObjectSpace.FindObject<ItemOpening>(new GroupOperator(new BinaryOperator("ItemName", this), new BinaryOperator("Department", objDepartment)));
                }
                else
                ItemOpen = ObjectSpace.FindObject<ItemOpening>(new GroupOperator(new BinaryOperator("ItemName", this), new BinaryOperator("Department", objDepartment)));
            }
            // The result is the StockInHand of the matched opening; no match yields 0.
            if (ItemOpen != null)
                tempObject = ItemOpen.StockInHand;
            return (tempObject != null) ? ((double)tempObject) : 0.0;
        }

        /// <summary>
        /// Rebuilds stock from the transactions rather than the openings, counting only rows whose
        /// parent document is not cancelled. For example, 100 purchased, 10 returned to the
        /// supplier, 30 issued or billed, 5 consumed and 4 returned to stock give (100 - 10) - (30
        /// + 5 - 4) = 59.
        /// </summary>
        public double CurrentItemStock()
        {
            double RV = 0;
            double ItemPurchage = 0;
            double ItemIssue = 0;
            double ItemIssueDeviation = 0;
            double ItemPurchaseReturn = 0;
            double ItemStockReturn = 0;
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null)
                return 0;
            // Each Evaluate returns null when no row matches, and that component then stays 0.
            object tempObject = base.Session.Evaluate<PurchaseInWardDetails>(CriteriaOperator.Parse("Sum(Quantity)"), CriteriaOperator.Parse("ItemName = ? and PurchaseMasterId.Cancel = 0", this));
            if (tempObject != null)
                ItemPurchage = Convert.ToDouble(tempObject);
            // An issue counts when either the linked issue or the linked bill is not cancelled.
            tempObject = base.Session.Evaluate<ItemGeneralFIFO>(CriteriaOperator.Parse("Sum(DeliveryQty)"), CriteriaOperator.Parse("InwItemName.ItemName = ? and ( IGD.IssueNo.Cancel = 0 or IBD.BillNo.Cancel = 0)", this));
            if (tempObject != null)
                ItemIssue = Convert.ToDouble(tempObject);
            tempObject = base.Session.Evaluate<ItemGeneralFIFO>(CriteriaOperator.Parse("Sum(ReturnQty)"), CriteriaOperator.Parse("InwItemName.ItemName = ? and IRD.ReturnNo.Cancel = 0", this));
            if (tempObject != null)
                ItemStockReturn = Convert.ToDouble(tempObject);
            tempObject = base.Session.Evaluate<PurchaseReturnDetail>(CriteriaOperator.Parse("Sum(Quantity)"), CriteriaOperator.Parse("ItemName = ? and PurchaseReturnMasterId.Cancel = 0", this));
            if (tempObject != null)
                ItemPurchaseReturn = Convert.ToDouble(tempObject);
            tempObject = base.Session.Evaluate<ItemConsumptionFIFO>(CriteriaOperator.Parse("Sum(DeliveryQty)"), CriteriaOperator.Parse("InwItemName.ItemName = ? and ItemConsId.Cancel = 0", this));
            if (tempObject != null)
                ItemIssueDeviation = Convert.ToDouble(tempObject);

            RV = (ItemPurchage - ItemPurchaseReturn) - (ItemIssue + ItemIssueDeviation - (ItemStockReturn));
            return RV;
        }

        public double CurrentPurchaseRate()
        {
            double RV = 0;
            // Takes the latest invoice date among this item's purchases, then the highest Rate
            // among this item's rows matched against that date. An item with no purchase gives 0.
            object tempObject = base.Session.Evaluate<PurchaseInWardDetails>(CriteriaOperator.Parse("Max(PurchaseMasterId.InvoiceDate)"), CriteriaOperator.Parse("ItemName=?", this));
            if (tempObject != null)
            {
                DateTime RetDate = Convert.ToDateTime(tempObject);
                tempObject = base.Session.Evaluate<PurchaseInWardDetails>(CriteriaOperator.Parse("Max(Rate)"), CriteriaOperator.Parse("ItemName=? and InvoiceDate=?", this, RetDate));
                if (tempObject != null)
                    RV = Convert.ToDouble(tempObject);
            }
            return RV;
        }


        /// <summary>
        /// Hidden when ItemType is 4 or 5 and the caption ID is 2. Suppliers are aggregated, so
        /// they are owned by the item and deleted with it.
        /// </summary>
        [Aggregated]
        [Appearance("Appearance for ItemMaster.ItemSupplier", Criteria = "ItemType in(4,5) and ItemMasterIDValue in (2)", Visibility = ViewItemVisibility.Hide)]
        [Association("ItemMaster-ItemSupplier", typeof(ItemSupplier))]
        public XPCollection<ItemSupplier> ItemSupplier
        {
            get
            {
                return GetCollection<ItemSupplier>("ItemSupplier");
            }
        }

        /// <summary>
        /// Openings can be added from the UI but not removed. fnInsertIntoItemOpening adds one per
        /// department on save.
        /// </summary>
        [Aggregated]
        [Association("ItemMaster-ItemOpening", typeof(ItemOpening))]
        [CollectionOperationSet(AllowAdd = true, AllowRemove = false)]
        public XPCollection<ItemOpening> ItemOpenings
        {
            get
            {
                return CreateCollection<ItemOpening>(ClassInfo.GetMember("ItemOpenings"));
            }
        }

        [Aggregated]
        [Appearance("Appearance for ItemMaster.ClassItems", Criteria = "ItemType in(4,5) and ItemMasterIDValue in (1,2)", Visibility = ViewItemVisibility.Hide)]
        [Association("ItemMaster-ClassItems", typeof(ClassItems))]
        public XPCollection<ClassItems> ClassItems
        {
            get
            {
                XPCollection<ClassItems> objs = CreateCollection<ClassItems>(ClassInfo.GetMember("ClassItems"));
                // Lists only the class items of the current academic year and of the current
                // user's school, through the application's custom criteria functions.
                objs.Criteria = CriteriaOperator.Parse("AcademicYearId = CurrentAcademicYearId() and SchoolId = CurrentUserSchoolId()");
                return objs;
            }
        }


        /// <summary>
        /// Shown only when ItemType is 4 or the caption ID is 1.
        /// </summary>
        [Association("ItemMaster-LibraryBookItems", typeof(LibraryItems))]
        [Appearance("Appearance for ItemMaster.LibraryItems", Criteria = "ItemType <> 4 and Not(ItemMasterIDValue in (1))", Visibility = ViewItemVisibility.Hide)]
        public XPCollection<LibraryItems> LibraryItems {
            get {
                return GetCollection<LibraryItems>("LibraryItems");
            }
        }

        /// <summary>
        /// Makes sure an opening row exists for each department whose DepartmentType is above 0,
        /// using the current user's school and finance year. Existing rows are left unchanged, so
        /// repeated saves add nothing. New rows start with zero rates and today's date.
        /// </summary>
        void fnInsertIntoItemOpening()
        {
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null)
                return;
            School objSchool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            FinanceYearMaster objFinanceYear = ObjectSpace.FindObject<FinanceYearMaster>(CriteriaOperator.Parse("Oid = CurrentFinanceYearId()"));
            IList<ERPMaster> lstDepartment = ObjectSpace.GetObjects<ERPMaster>(CriteriaOperator.Parse("MasterName = ? and DepartmentType > 0", "Department"));
            
            foreach (ERPMaster objDepartment in lstDepartment)
            {
                ItemOpening objItemOpening = ObjectSpace.FindObject<ItemOpening>(CriteriaOperator.Parse("ItemName = ? and Department =?", this, objDepartment));
                if (objItemOpening == null)
                {
                    objItemOpening = new ItemOpening(Session);
                    objItemOpening.ItemName = this;
                    objItemOpening.Department = objDepartment;
                    objItemOpening.SchoolId = objSchool;
                    objItemOpening.LastPurchaseRate = 0;
                    objItemOpening.SalesRate = 0;
                    objItemOpening.FinanceYearId = objFinanceYear;
                    objItemOpening.Date = DateTime.Now.Date;
                    objItemOpening.Save();
                    // The new opening is added to the ItemOpenings association and saved in this
                    // item's session, so it is stored together with the item.
                    this.ItemOpenings.Add(objItemOpening);
                    this.Session.Save(objItemOpening);
                }
            }
        }


        protected IObjectSpace ObjectSpace { get; set; }

        /// <summary>
        /// These read-only wrappers expose private fields to the appearance criteria, which refer
        /// to ItemMasterIDValue, VisibleValue and VisibleAllStockValue by name.
        /// </summary>
        [NonPersistent]
        [Browsable(false)]
        public int ItemMasterIDValue { get { return ItemMasterID; } }

        [NonPersistent]
        [Browsable(false)]
        public bool VisibleValue { get { return Visible; } }

        [NonPersistent]
        [Browsable(false)]
        public bool VisibleAllStockValue { get { return VisibleAllStock; } }

        eItemType objItemType;

        private int ItemMasterID;
        private string strItemcode;
        private string strItemName;
        private string strShortName;
        private ERPMaster objUnit;
        private ConstantInfo objGenderGroup = null;
        private ConstantInfo objTerm = null;
        private double objPurrate = 0;
        private double objStock = 0;
        private bool boolConsumable = false;
        private double dblStockQuantity = 0;
        private double dblMinStockQty = 0;

        /// <summary>
        /// Cache for StockQuantity, where 0 means not yet evaluated.
        /// </summary>
        private double dbl_StockQuantity = 0;
    }
}
