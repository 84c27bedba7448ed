/*
 * Tracks an item's opening balance in one department for a school and finance year, and shows two
 * figures worked out from other stock documents. The OpeningQuantity and StockInHand getters
 * compute their values on first read and cache them in objOP and objSH. Changing ItemName or
 * Department clears both caches, so the next read recomputes them. StockInHand uses
 * CurrentItemStockFIFO when Captions.FIFO is set, and CurrentItemStock otherwise.
 * CurrentItemOpening sums what was entered on the store-opening purchase inward. Each of these
 * helpers first looks up the object space for this record and returns 0 if there is none.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Accounts;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.ConditionalAppearance;
using System.ComponentModel;



namespace ZalroTor.Module.BusinessObjects.Stock
{
    /// <summary>
    /// ItemOpening - Item Opening used to record opening balance of each item 
    /// </summary>

    [DefaultClassOptions]
    [NavigationItem("Inventory")]
    [System.ComponentModel.DisplayName("Item Opening")]
    [DefaultProperty("Department")]
    [RuleCombinationOfPropertiesIsUnique("ItemName+Department+FinanceYearId+SchoolId.RuleCombinationOfPropertiesIsUnique", DefaultContexts.Save, "ItemName,Department,FinanceYearId,SchoolId", CustomMessageTemplate = "Unique Department Name Allowed (or) Not Selected")]

    // ------------------------------ Declaring objects---------------------------------//
    public class ItemOpening : BasePersistentObject
    {
        // ------------------------------ Declaring variables and Referencing external classes---------------------------------//
        protected string strItemCode;
        protected string OldItemName;
        protected bool boolGetMachineId;
        protected bool boolGetSerialNo;
        protected Double OldOpeningQuantity;
        Double ChangeStock = 0;

        // ------------------------------ System Properties ---------------------------------//
        protected IObjectSpace ObjectSpace { get; set; }
        //----------------------------------------[ Constructor ]--------------------------------------//

        public ItemOpening(Session session) : base(session) { }

        //------------------------------ onLoded Method -----------------------------------//

        protected override void OnLoaded()
        {
            base.OnLoaded();
        }

        //------------------------------ onSave Method -----------------------------------//
        protected override void OnSaving()
        {
            base.OnSaving();
        }

        //------------------------------ onDelete Method -----------------------------------//

        protected override void OnDeleting()
        {
            // Looks up the master row whose MasterName is "Department" and Description is "Store".
            // When this record's Department is that row, the method returns before base.OnDeleting
            // runs; for any other department the base deletion logic runs as usual.
            ERPMaster objSubMaster = Session.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName = ? and Description = ?", "Department", "Store"));
            if (Department == objSubMaster) return; base.OnDeleting();
        }

        //------------------------------ Start of Declaring properties, fetching details ---------------------------------//

        //------------------------------ Start of Date ---------------------------------//

        DateTime dtpDate;

        [RuleRequiredField("RuleRequiredField for ItemOpening.Date", DefaultContexts.Save)]
        public DateTime Date
        {
            get { return dtpDate; }
            set { SetPropertyValue("Date", ref dtpDate, value); }
        }
        //------------------------------ End of Date ---------------------------------//
        // -- Item Master -------- //
        #region ItemName

        [Association("ItemMaster-ItemOpening")]
        [ImmediatePostData]
        [RuleRequiredField("RuleRequiredField for ItemOpening.ItemName", DefaultContexts.Save)]
        public ItemMaster ItemName
        {
            get { return objItem; }
            // SetPropertyValue returns true only when the value really changes. In that case both
            // cached quantities are set back to 0, and OpeningQuantity and StockInHand recompute
            // for the new item on their next read.
            set { if (SetPropertyValue<ItemMaster>("ItemName", ref objItem, value)) { objOP = 0; objSH = 0; } }
        }

        [PersistentAlias("ItemName.ItemCode")]
        public string ItemCode
        {
            get
            {
                // EvaluateAlias follows the ItemName.ItemCode path, so when no item is chosen the
                // alias gives null and the property returns an empty string.
                object tempObject = EvaluateAlias("ItemCode");
                if (tempObject != null)
                    return (string)tempObject;
                else
                    return "";
            }
        }

        ItemMaster objItem;

        #endregion

        //------------------------------ start for DepartmentName ---------------------------------//
        #region Department

        [Appearance("RuleRequiredField for ItemOpening.Department", Enabled = false, Criteria = "OpeningQuantity>0", Context = "DetailView")]
        [DataSourceCriteria("MasterName = 14")]
        [RuleRequiredField("RuleRequiredField for ItemOpening.Department", DefaultContexts.Save)]

        public ERPMaster Department
        {
            get { return objDepartment; }
            set { if (SetPropertyValue<ERPMaster>("Department", ref objDepartment, value)) { objOP = 0; objSH = 0; } }
        }
        ERPMaster objDepartment;

        #endregion
        //------------------------------ End for Department Name ---------------------------------//

        //------------------------------ Start for OpeningQuantity ---------------------------------//
        #region Opening Quantity


        double intQty;
        /// <summary>
        /// This has a getter only and no setter. It is marked Persistent, so the value the getter
        /// computes is the one stored with the record.
        /// </summary>
        [Persistent]
        public Double OpeningQuantity
        {
            get
            {
                // Zero is used as the "not yet computed" marker. A real result of 0, including the
                // 0 returned when no object space is found, is therefore queried again on every
                // read.
                if (objOP == 0)
                    objOP = CurrentItemOpening(ItemName, Department);
                return objOP;
            }
        }
        #endregion
        //------------------------------ End for OpeningQuantity ---------------------------------//

        #region StockInHand
        double dblOldStockInHand;
        double dblStockInHand;
        [Persistent]
        public Double StockInHand
        {
            get
            {
                if (objSH == 0)
                {
                    // Captions.FIFO chooses which ledger is summed. The FIFO version reads
                    // ItemGeneralFIFO and ItemConsumptionFIFO allocation rows, while the general
                    // version reads the issue, return, bill and consumption detail rows directly.
                    if (Captions.FIFO) objSH = CurrentItemStockFIFO(ItemName, Department);
                    else objSH = CurrentItemStock(ItemName, Department);
                }

                return objSH;
            }

        }

        #endregion

        //------------------------------ Start for Purchase Rate  ---------------------------------//
        #region LastPurchaseRate

        Double objPurchareRate;
        [VisibleInDetailView(false)]
        public Double LastPurchaseRate
        {
            get { return objPurchareRate; }
            set { SetPropertyValue<Double>("PurchareRate", ref objPurchareRate, value); }
        }
        #endregion

        #region SalesRate
        Double objSalesRate;
        [VisibleInDetailView(false)]
        public Double SalesRate
        {
            get { return objSalesRate; }
            set { SetPropertyValue<Double>("SalesRate", ref objSalesRate, value); }
        }
        #endregion

        #region OpeningQuantity
        //Start Opening Quantity
        Double objOP;
        //End Opening Quantity

        #endregion
        #region StockInHand
        Double objSH;
        #endregion

        #region FinanceYearId

        /// <summary>
        /// This is a plain auto-property that no view shows. It is still one of the four fields
        /// that the class-level uniqueness rule combines with ItemName, Department and SchoolId.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public FinanceYearMaster FinanceYearId { get; set; }


        #endregion

        #region SchoolId
        /// <summary>
        /// The value is kept through XPO's keyed GetPropertyValue/SetPropertyValue storage instead
        /// of a backing field. It is required on save, and CurrentItemOpening uses it to pick the
        /// school's opening ledger.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ItemOpening.SchoolId", DefaultContexts.Save)] 
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public School SchoolId
        {
            get
            {
                return GetPropertyValue<School>("SchoolId");
            }
            set
            {
                SetPropertyValue<School>("SchoolId", value);
            }
        }

        #endregion





        //------------------------------ End of Declaring properties, fetching details ---------------------------------//

        #region Current Item Stock FIFO


        public double CurrentItemStockFIFO(ItemMaster Item, ERPMaster Department)
        {

            // Works out the stock balance of Item in Department by summing quantities across every
            // stock document type that moves goods in or out. Rows whose header is cancelled are
            // skipped. Each Session.Evaluate returns null when no rows match, and the null check
            // leaves that component at 0.
            double dblOldStockInHand = 0;
            double dblInward = 0;
            double dblInwardIssueRecIssue = 0;
            double dblInwardTransferRecIssue = 0;
            double dblOutward=0;
            double dblOutwardIssueRecIssue = 0;
            double dblOutwardIssueRecRet = 0;
            double dblBillQty = 0;
            double dblInwardSalesRecRet = 0;
            double dblFIFOItemConsOut = 0;
            double dblFIFOItemConsIn = 0;

            // Assigning ObjectSpace here also stores it on the shared protected property. With no
            // object space the method returns 0, and the caller then treats the stock as not yet
            // computed.
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) { return 0; }
            object tempSum0 = Session.Evaluate<PurchaseInWardDetails>(CriteriaOperator.Parse("Sum(Quantity)"),
                                CriteriaOperator.Parse("ItemName = ? and PurchaseMasterId.Department =? and PurchaseMasterId.Cancel = 0", Item, Department));

            if (tempSum0 != null) dblInward = Convert.ToDouble(tempSum0);



            object tempSum2 = Session.Evaluate<PurchaseReturnDetail>(CriteriaOperator.Parse("Sum(Quantity)"),
                               CriteriaOperator.Parse("ItemName = ? and PurchaseReturnMasterId.Department=?  and PurchaseReturnMasterId.Cancel = 0", Item, Department));
            if (tempSum2 != null) dblOutward = Convert.ToDouble(tempSum2);


            // An issue row counts for the item if either its inward item or its issued item
            // matches. It counts as inward when the department received the issue; the next query
            // counts it as outward when the department sent the issue.
            object tempSum3 = Session.Evaluate<ItemGeneralFIFO>(CriteriaOperator.Parse("Sum(DeliveryQty)"),
                               CriteriaOperator.Parse("(InwItemName.ItemName = ? or IssuedItemName.ItemName = ? ) and (IGD.IssueNo.ReceivedDept =? and IGD.IssueNo.Cancel = 0)", Item, Item, Department));
            if (tempSum3 != null) dblInwardIssueRecIssue = Convert.ToDouble(tempSum3);

            object tempSum4 = Session.Evaluate<ItemGeneralFIFO>(CriteriaOperator.Parse("Sum(DeliveryQty)"),
                               CriteriaOperator.Parse("(InwItemName.ItemName = ?  or IssuedItemName.ItemName = ?  ) and (IGD.IssueNo.IssueDept =? and IGD.IssueNo.Cancel = 0)", Item, Item, Department));
            if (tempSum4 != null) dblOutwardIssueRecIssue = Convert.ToDouble(tempSum4);


            // Returned quantities go out of the department named as ReturnDepartment and come in
            // to the department named as ReceivedDept, which is the next query.
            object tempSum5 = Session.Evaluate<ItemGeneralFIFO>(CriteriaOperator.Parse("Sum(ReturnQty)"),
                               CriteriaOperator.Parse("IssuedItemName.ItemName = ? and IRD.ReturnNo.ReturnDepartment =?  and IRD.ReturnNo.Cancel = 0", Item, Department));
            if (tempSum5 != null) dblOutwardIssueRecRet = Convert.ToDouble(tempSum5);

            object tempSum6 = Session.Evaluate<ItemGeneralFIFO>(CriteriaOperator.Parse("Sum(ReturnQty)"),
                               CriteriaOperator.Parse("IssuedItemName.ItemName = ? and IRD.ReturnNo.ReceivedDept =?  and IRD.ReturnNo.Cancel = 0", Item, Department));
            if (tempSum6 != null) dblInwardSalesRecRet = Convert.ToDouble(tempSum6);

            
            object tempSum7 = Session.Evaluate<ItemGeneralFIFO>(CriteriaOperator.Parse("Sum(DeliveryQty)"),
                               CriteriaOperator.Parse("(InwItemName.ItemName = ?  or IssuedItemName.ItemName = ?)and (IBD.BillNo.Department =? and IBD.BillNo.Cancel = 0)", Item, Item, Department));
            if (tempSum7 != null) dblBillQty = Convert.ToDouble(tempSum7);

            // Returns recorded against sales items add to the same inward-return total as the
            // issued-item returns above. They are added with += and do not replace that total.
            object tempSum8 = Session.Evaluate<ItemGeneralFIFO>(CriteriaOperator.Parse("Sum(ReturnQty)"),
                              CriteriaOperator.Parse("SalesItemName.ItemName = ? and IRD.ReturnNo.ReceivedDept =?  and IRD.ReturnNo.Cancel = 0", Item, Department));
            if (tempSum8 != null) dblInwardSalesRecRet += Convert.ToDouble(tempSum8);

            // Consumption entries go out of EntryNo.Department and come in to
            // EntryNo.TransferDepartment, so a transfer between two departments lowers one
            // department's stock and raises the other's.
            object tempSum10 = Session.Evaluate<ItemConsumptionFIFO>(CriteriaOperator.Parse("Sum(ConsumedQty)"),
                               CriteriaOperator.Parse("ItemConsId.ItemName = ? and ItemConsId.EntryNo.Department =?  and ItemConsId.Cancel = 0", Item, Department));
            if (tempSum10 != null) dblFIFOItemConsOut = Convert.ToDouble(tempSum10);

            object tempSum11 = Session.Evaluate<ItemConsumptionFIFO>(CriteriaOperator.Parse("Sum(ConsumedQty)"),
                               CriteriaOperator.Parse("ItemConsId.ItemName = ? and ItemConsId.EntryNo.TransferDepartment =?  and ItemConsId.Cancel = 0", Item, Department));
            if (tempSum11 != null) dblFIFOItemConsIn = Convert.ToDouble(tempSum11);


            // Worked example: inward 100, issues received 20, returns received 5, transfers in 0;
            // purchase returns 10, issues sent 30, returns sent 0, billed 40; consumed 15. That
            // gives 100+20+5+0 − (10+30+0+40) − 15 = 30. A negative result is returned as it is.
            dblOldStockInHand
                    = dblInward + dblInwardIssueRecIssue + dblInwardSalesRecRet + dblFIFOItemConsIn + dblInwardTransferRecIssue
                    - (dblOutward + dblOutwardIssueRecIssue + dblOutwardIssueRecRet + dblBillQty)
                    - dblFIFOItemConsOut;

            return dblOldStockInHand;

        }
        #endregion End of CurrentItemStockFIFO

        #region Current Item Stock General

        /// <summary>
        /// Computes the same in-minus-out balance as the FIFO version, but from the plain detail
        /// tables: ItemGeneralDetail, ItemIssueReturnDetail, SalesBillDetail and
        /// ItemConsumptionDetail. Cancelled headers are left out here as well.
        /// </summary>
        public double CurrentItemStock(ItemMaster Item, ERPMaster Department)
        {
            double dblOldStockInHand = 0;
            double dblInward = 0;
            double dblInwardIssueRecIssue=0;
            double dblOutward = 0;
            double dblOutwardIssueRecIssue = 0;
            double dblOutwardIssueRecRet = 0;
            double dblBillQty = 0;
            double dblSalesRecRet = 0;
            double dblItemCons = 0;
            double dblItemConsIn = 0;

            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) { return 0; }
            object tempSum0 = Session.Evaluate<PurchaseInWardDetails>(CriteriaOperator.Parse("Sum(Quantity)"),
                                CriteriaOperator.Parse("ItemName = ? and PurchaseMasterId.Department =? and PurchaseMasterId.Cancel = 0", Item, Department));

            if (tempSum0 != null) dblInward = Convert.ToDouble(tempSum0);

            

            object tempSum2 = Session.Evaluate<PurchaseReturnDetail>(CriteriaOperator.Parse("Sum(Quantity)"),
                               CriteriaOperator.Parse("ItemName = ? and PurchaseReturnMasterId.Department=?  and PurchaseReturnMasterId.Cancel = 0", Item, Department));
            if (tempSum2 != null) dblOutward = Convert.ToDouble(tempSum2);


            object tempSum3 = Session.Evaluate<ItemGeneralDetail>(CriteriaOperator.Parse("Sum(Quantity)"),
                               CriteriaOperator.Parse("ItemName = ? and (IssueNo.ReceivedDept =? and IssueNo.Cancel = 0)", Item, Department));
            if (tempSum3 != null) dblInwardIssueRecIssue = Convert.ToDouble(tempSum3);

            object tempSum4 = Session.Evaluate<ItemGeneralDetail>(CriteriaOperator.Parse("Sum(Quantity)"),
                               CriteriaOperator.Parse("ItemName = ? and (IssueNo.IssueDept =? and IssueNo.Cancel = 0)", Item, Department));
            if (tempSum4 != null) dblOutwardIssueRecIssue = Convert.ToDouble(tempSum4);


            object tempSum5 = Session.Evaluate<ItemIssueReturnDetail>(CriteriaOperator.Parse("Sum(ReturnedQuantity)"),
                               CriteriaOperator.Parse("ItemName = ? and ReturnNo.ReturnDepartment =?  and ReturnNo.Cancel = 0", Item, Department));
            if (tempSum5 != null) dblOutwardIssueRecRet = Convert.ToDouble(tempSum5);

            object tempSum6 = Session.Evaluate<ItemIssueReturnDetail>(CriteriaOperator.Parse("Sum(ReturnedQuantity)"),
                               CriteriaOperator.Parse("ItemName = ? and ReturnNo.ReceivedDept =?  and ReturnNo.Cancel = 0", Item, Department));
            if (tempSum6 != null) dblSalesRecRet = Convert.ToDouble(tempSum6);

            // Sales bill quantities raised against this department count as outward stock.
            object tempSum7 = Session.Evaluate<SalesBillDetail>(CriteriaOperator.Parse("Sum(Quantity)"),
                               CriteriaOperator.Parse("ItemName = ? and (BillNo.Department =? and BillNo.Cancel = 0)", Item, Department));
            if (tempSum7 != null) dblBillQty = Convert.ToDouble(tempSum7);


            object tempSum8 = Session.Evaluate<ItemIssueReturnDetail>(CriteriaOperator.Parse("Sum(ReturnedQuantity)"),
                              CriteriaOperator.Parse("ItemName = ? and ReturnNo.ReceivedDept =? and ReturnNo.Cancel = 0", Item, Department));
            if (tempSum8 != null) dblSalesRecRet = Convert.ToDouble(tempSum8);



            // The consumption filter checks Cancel on the detail row itself, while the other
            // queries check it on the header.
            object tempSum9 = Session.Evaluate<ItemConsumptionDetail>(CriteriaOperator.Parse("Sum(Quantity)"),
                               CriteriaOperator.Parse("ItemName = ? and EntryNo.Department =?  and Cancel = 0", Item, Department));
            if (tempSum9 != null) dblItemCons = Convert.ToDouble(tempSum9);

            object tempSum10 = Session.Evaluate<ItemConsumptionDetail>(CriteriaOperator.Parse("Sum(Quantity)"),
                               CriteriaOperator.Parse("ItemName = ? and EntryNo.TransferDepartment =?  and Cancel = 0", Item, Department));
            if (tempSum10 != null) dblItemConsIn = Convert.ToDouble(tempSum10);



            // The totals are combined the same way as in CurrentItemStockFIFO: inward purchases,
            // received issues, received returns and transfers in, minus purchase returns, sent
            // issues, sent returns, bills and consumption.
            dblOldStockInHand = dblInward + dblInwardIssueRecIssue + dblSalesRecRet + dblItemConsIn
                    - (dblOutward + dblOutwardIssueRecIssue + dblOutwardIssueRecRet + dblBillQty)
                    - dblItemCons;

            return dblOldStockInHand;

        }
        #endregion End of CurrentItemStock

        #region CurrentItemOpening

        /// <summary>
        /// Returns the quantity of Item entered on the department's opening-stock purchase inward.
        /// Only that one inward document is summed, not the running balance.
        /// </summary>
        public double CurrentItemOpening(ItemMaster Item, ERPMaster Department)
        {
            double dblStockInHand = 0;

            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) { return 0; }

            // Finds the ledger named "Store Opening A/c" that belongs to this record's SchoolId;
            // it acts as the supplier on opening-stock inwards.
            AccountLedger objSupplier = ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse("LedgerName = ? and SchoolId = ?", "Store Opening A/c", SchoolId));

            // Finds the purchase inward whose supplier is that ledger and whose department
            // matches. It is scoped with CurrentUserSchoolId() and CurrentFinanceYearId(), so the
            // session user's school and year decide which document is used.
            PurchaseInWardMaster objPIM = ObjectSpace.FindObject<PurchaseInWardMaster>(CriteriaOperator.Parse("SupplierName = ? and Department = ? and SchoolId = CurrentUserSchoolId() and FinanceYearId=CurrentFinanceYearId()", objSupplier, Department));
            object tempSum0 = Session.Evaluate<PurchaseInWardDetails>(CriteriaOperator.Parse("Sum(Quantity)"),
                                CriteriaOperator.Parse("ItemName = ? and PurchaseMasterId =? and PurchaseMasterId.Cancel = 0", Item, objPIM));

            // If no matching lines exist the sum is null, and the opening quantity stays 0.
            if (tempSum0 != null) dblStockInHand = Convert.ToDouble(tempSum0);



            return dblStockInHand;

        }
        #endregion End of CurrentItemOpening
    }
}
