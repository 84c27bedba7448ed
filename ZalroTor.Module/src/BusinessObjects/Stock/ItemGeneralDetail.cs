/*
 * Models one line of a stock issue: a quantity of an item taken out of the issuing department. The
 * quantity is either typed directly or, when the shared Captions.FIFO setting is on, built from
 * per-source delivery rows in FIFOs. With FIFO on, loadFifo fills FIFOs with zero-quantity
 * candidate rows for purchase inward lines and received issue lines of the same item and
 * department that still show stock. The user then enters delivery quantities on those rows, and
 * OnSaving copies their total into Quantity and discards rows left at zero. Read-only totals query
 * ItemGeneralFIFO and ItemConsumptionFIFO rows that point back at this line, so a line received
 * into a department can act as a stock source for later issues.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using System.ComponentModel;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Helpers;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using System.Drawing;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Xpo.Metadata;
using DevExpress.ExpressApp.Model;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.Stock
{
    /// <summary>
    /// Save rules: without FIFO, Quantity may not exceed StockInHand plus oldDelQty, so an edited
    /// saved line counts its own earlier quantity back (stock 10, loaded quantity 4 allows up to
    /// 14). TobeIssued may not go negative, and an issue may hold each ItemType and ItemName pair
    /// only once.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem(false)]
    [DefaultProperty("ItemName")]
    [Appearance("ItemGeneralDetail Cancel Issue No ", TargetItems = "*", Criteria = "Cancel = true",
        FontColor = "Red", FontStyle = FontStyle.Strikeout)]
    [RuleCriteria("RuleRequiredField ItemGeneralDetail.Quantity", DefaultContexts.Save, "Quantity<='@This.StockInHand'+oldDelQty" , TargetCriteria = "fifo == 'False'",
            CustomMessageTemplate = "Stock Qty Not Available")]
    [RuleCriteria("RuleRequiredField ItemGeneralDetail.TobeIssued", DefaultContexts.Save, "TobeIssued>=0",
            CustomMessageTemplate = "Excess  Qty Issued")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique for ItemGeneralDetail", DefaultContexts.Save, "IssueNo,ItemType,ItemName",
    CustomMessageTemplate = "Unique ItemType ItemName")]
    public class ItemGeneralDetail : BaseObject
    {
        #region EF-Consumption method
        /// <summary>
        /// Backing fields for the persistent properties below; each is written only through
        /// SetPropertyValue so XPO tracks the change.
        /// </summary>
        private ItemMaster objItemName;
        private ItemGeneralMaster objIssueNo;
        private ItemRequisitionDetail objItem;
        private double dblQty;
        private String strRemarks;
        private double dblOldQuantity;
        private eItemType objItemType;
        private Boolean boolCancel;
        #endregion
        protected IObjectSpace ObjectSpace
        {
            get;set;
        }
        /// <summary>
        /// Sets up the non-persistent state that validation and appearance criteria read, since
        /// none of it is stored.
        /// </summary>
        protected  override void OnLoaded()
        { 
            base.OnLoaded();
            // Nothing in this class sets this flag back to false, so after a load loadFifo keeps
            // the existing FIFO rows instead of clearing them.
            CallFromLoad = true;
            Cancel_Edit = Cancel;
            fifo = Captions.FIFO;
            // Snapshot of the saved quantity, added to StockInHand by the class-level stock rule
            // so the line is not blocked by stock it already took.
            oldDelQty = Quantity;
            if (IssueNo == null) return;
            // An issue whose IssueNo is still 0 stays editable; otherwise the shared
            // EditReceiptPayable setting decides, and the appearance rules lock ItemType, ItemName
            // and Quantity when edit is false.
            if (IssueNo.IssueNo == 0)  edit = true; else edit = Captions.EditReceiptPayable;
            // Only outside XPO load and save does loading refresh the FIFO candidate rows, and
            // only when FIFO is on.
            if (!IsLoading && !IsSaving && fifo)
            {
                CallFromLoad = true;
                loadFifo();
            }   
         
        }
        #region Captions
        /// <summary>
        /// Tells loadFifo whether to keep existing FIFO rows (true, after a load) or delete them
        /// first (false, for a new line).
        /// </summary>
        private Boolean CallFromLoad = false;
        /// <summary>
        /// Read by appearance criteria by name; a public field rather than a property.
        /// </summary>
        public Boolean edit = Captions.EditReceiptPayable;
        /// <summary>
        /// Copied from Captions.FIFO in OnLoaded and AfterConstruction; hidden from the UI but
        /// referenced by the criteria strings as fifo.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public Boolean fifo { get; private set; } = false;
        #endregion

        public ItemGeneralDetail(DevExpress.Xpo.Session session) : base(session) { }
        
        /// <summary>
        /// A new line starts editable, with CheckUpdate at 0 and the quantity display switched on,
        /// and with the FIFO mode taken from the shared setting at creation time.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            CheckUpdate = 0;
            Captions.ShowQty = true;
            fifo = Captions.FIFO;
            edit = true;

        }
        /// <summary>
        /// Copy of Cancel taken at load; not read elsewhere in this class.
        /// </summary>
        Boolean Cancel_Edit = false;
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public double oldDelQty { get; private set; } = 0;
        /// <summary>
        /// Runs before XPO writes the line, so the quantity and FIFO rows stored are the final
        /// ones.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();
            if (fifo)
            {
                // With FIFO on, the typed quantity is replaced by the sum of the rows'
                // DeliveryQty, so rows 3 and 2 give a Quantity of 5.
                Quantity = FIFOQuantity;
                if (FIFOs.Count > 0)
                {
                    // Walks the FIFO rows and deletes ones whose DeliveryQty is 0, resetting the
                    // index when the collection shrinks under it.
                    for(int x= 0; x <= FIFOs.Count - 1; x++)
                    {
                        if (FIFOs[x].DeliveryQty == 0) { FIFOs[x].Delete(); }
                        if ((FIFOs.Count == 1) || (x >= FIFOs.Count )) { x = 0; }
                    }
                }
            }
            if (!IsLoading && IsSaving )
            {
                UpdateRequisitionStatus(false);
                // Marks that the save path ran; the Quantity setter puts it back to 0 on the next
                // change.
                CheckUpdate = 1;
            }
            // Pairs with AfterConstruction, which sets ShowQty to true for a new line.
            Captions.ShowQty = false;
        }

        protected override void OnDeleting()
        {
            base.OnDeleting();
            // A saved line of a requisition issue that is live as saved takes its quantity back off
            // its requisition line, as cancelling the issue does.
            if (!Session.IsNewObject(this) && !Cancel && IssueNo != null && IssueNo.IssueType == eIssueType.Requisistion && ProductName != null)
                ProductName.IssuedQty = ProductName.IssuedQty - Quantity;
        }
        //cmgRelation
        [Association("ItemGeneralMasterReferenceGeneralDetail")]
        #region PersistentProperty IssueNo
        [RuleRequiredField("RuleRequiredField for ItemGeneralDetail.IssueNo", DefaultContexts.Save)]
        public ItemGeneralMaster IssueNo
        {
            get { return objIssueNo; }
            set
			{
			    if (SetPropertyValue<ItemGeneralMaster>(nameof(IssueNo), ref objIssueNo, value))
			    {

			    }
			}
        }
        #endregion
        #region elementPersistentProperty DisabedEditforIssueItemType
        /// <summary>
        /// ItemType is locked once the issue is cancelled, editing is off, the issue type is 1, or
        /// FIFO rows exist, because those rows were built for the current item.
        /// </summary>
        [Appearance("Disable ItemGeneralDetail ItemType", Enabled = false, Criteria = "IssueNo.Cancel = 'True' or edit = 'False' or IssueNo.IssueType=1 or FIFOs.Count >0")]
        #endregion
        [ImmediatePostData]
        [RuleRequiredField("RuleRequiredField for ItemGeneralDetail.ItemType", DefaultContexts.Save)]      
        #region PersistentProperty ItemType
        public eItemType ItemType
        {
            get { return objItemType; }
            set
			{
			    if (SetPropertyValue<eItemType>(nameof(ItemType), ref objItemType, value))
			    {

			    }
			}
        }
        #endregion
        #region elementPersistentProperty DisabedEditforIssueItem
        /// <summary>
        /// The requisition line is only shown for issue types other than 0 and is never directly
        /// editable in the UI.
        /// </summary>
        [Appearance("Appearance Disable Edit ItemGeneralDetail.ProductName", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "IssueNo.IssueType=0")]
        [Appearance("Disable ItemGeneralDetail ProductName", Enabled = false)]
        #endregion
        [RuleRequiredField("RuleRequiredField for ItemGeneralDetail.Item", DefaultContexts.Save, TargetCriteria = "IssueNo.IssueType=1")]
        [DataSourceCriteria("RequestQty != IssuedQty and ItemRequisitionNo = '@This.IssueNo.RequisitionNo'")]
        [ImmediatePostData]
        #region PersistentProperty ProductName
        public ItemRequisitionDetail ProductName
        {
            get { return objItem; }
            set
			{
			    // SetPropertyValue's result is not checked here, so the item copy below runs even
			    // when the same requisition line is assigned again.
			    SetPropertyValue<ItemRequisitionDetail>(nameof(ProductName), ref objItem, value);
			    if (objItem != null)
			    {
			        // Copies the requisition's item onto this line; that assignment runs the
			        // ItemName setter, which also rebuilds FIFO rows and resets Remarks.
			        ItemName = objItem.ItemName;
			        if (!IsLoading && !IsSaving && fifo)
			            loadFifo();
			    }
			}
        }
        #endregion
        /// <summary>
        /// Quantity still left to issue on the linked requisition line, read through the alias; 0
        /// when no requisition line is set.
        /// </summary>
        [Appearance("Appearance Disable Edit ItemGeneralDetail.TobeIssued", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "IssueNo.IssueType=0")]
        #region Alias TobeIssued
        [PersistentAlias("ProductName.TobeIssued")]
        public Double TobeIssued
        {
            get
            {
                object tempObject = EvaluateAlias("TobeIssued");
                if (tempObject != null)
                    return (double)tempObject;
                else
                    return 0;
            }
        }
        #endregion
        #region elementDisablingRelationalData
        /// <summary>
        /// ItemName is locked under the same conditions as ItemType except the issue-type test, and
        /// is hidden for issue type 1 where ProductName supplies it.
        /// </summary>
        [Appearance("Disable ItemGeneralDetail ItemName", Enabled = false, Criteria = "IssueNo.Cancel = 'True' or edit = 'False' or FIFOs.Count >0 ")]
        [Appearance("Appearance Disable Edit ItemGeneralDetail.ItemName", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "IssueNo.IssueType=1")]
        #endregion
        [RuleRequiredField("RuleRequiredField for ItemGeneralDetail.ItemName", DefaultContexts.Save)]
        [ImmediatePostData]
        [DataSourceCriteria("ItemType = '@This.ItemType'")]
        #region PersistentProperty ItemName
        public ItemMaster ItemName
        {
            get { return objItemName; }
            set
            {
                SetPropertyValue<ItemMaster>(nameof(ItemName), ref objItemName, value);
                // Changing the item outside load and save rebuilds the FIFO candidate rows for the
                // new item.
                if (!IsLoading && !IsSaving && fifo)
                {                      
                    loadFifo();
                }
                // Every assignment of ItemName overwrites Remarks with "-".
                Remarks = "-";
            }
        }
        #endregion
        #region Alias ItemCode
        /// <summary>
        /// Item code read from the linked item; an empty string when no item is set.
        /// </summary>
        [PersistentAlias("ItemName.ItemCode")]
        public String ItemCode
        {
            get
            {
                object tempObject = EvaluateAlias("ItemCode");
                if (tempObject != null)
                    return (string)tempObject;
                else
                    return "";
            }
        }
        #endregion
        #region elementCriterialPersistentProperty DisabedEditforEdition
        /// <summary>
        /// Edition is only enabled and required for items whose ItemType is 16; the value comes
        /// from the requisition line, or "" when none is linked.
        /// </summary>
        [Appearance("Appearance for ItemGeneralDetail.Edition", Enabled = false, Criteria = "ItemName.ItemType <> 16")]
        [RuleRequiredField("RuleRequiredField for ItemGeneralDetail.Edition", DefaultContexts.Save, TargetCriteria = "ItemName.ItemType = 16")]
        #endregion
        #region Alias Edition
        [PersistentAlias("ProductName.Edition")]
        public String Edition
        {
            get
            {
                object tempObject = EvaluateAlias("Edition");
                if (tempObject != null)
                    return (string)tempObject;
                else
                    return "";
            }

        }
        #endregion
        #region elementCriterialPersistentProperty DisabedEditforEdition
        /// <summary>
        /// Same gating as Edition; YearOfEdition returns 0 when no requisition line is linked.
        /// </summary>
        [Appearance("Appearance for ItemGeneralDetail.YearOfEdition", Enabled = false, Criteria = "ItemName.ItemType <> 16")]
        [RuleRequiredField("RuleRequiredField for ItemGeneralDetail.YearOfEdition", DefaultContexts.Save, TargetCriteria = "ItemName.ItemType = 16")]
        #endregion
        #region Alias YearOfEdition
        [PersistentAlias("ProductName.YearOfEdition")]
        public Int32 YearOfEdition
        {
            get
            {
                object tempObject = EvaluateAlias("YearOfEdition");
                if (tempObject != null)
                    return (int)tempObject;
                else
                    return 0;
            }
        }
        #endregion
        #region Alias CurrentStock
        /// <summary>
        /// Stock on hand for the item in the issuing department, taken from its ItemOpening record;
        /// hidden when FIFO is on.
        /// </summary>
        [Appearance("ItemMaster.StockInHand", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "fifo == 'True'")]
        public Double StockInHand
        {
            get
            {
                double dbl = 0;
                ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
                // Returns 0 for a line not yet attached to an object space, and also when no
                // ItemOpening record matches.
                if (ObjectSpace == null) return 0;
                ItemOpening obj = ObjectSpace.FindObject<ItemOpening>(CriteriaOperator.Parse("ItemName = ? and Department=? ", ItemName, IssueNo.IssueDept));
                if (obj != null)
                    dbl = obj.StockInHand;
                return dbl;
            }
            
        }
        #endregion
        /// <summary>
        /// Quantity is locked when the issue is cancelled or editing is off, and hidden under FIFO,
        /// where FIFOQuantity is shown in its place.
        /// </summary>
        [Appearance("Disable ItemGeneralDetail Quantity", Enabled = false, Criteria = "IssueNo.Cancel = 'True' or edit = 'False'")]
        [Appearance("ShowHide ItemGeneralDetail.Quantity", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "fifo == 'True'")]
        #region elementCriterialPersistentProperty DisabedEditforIssueQuantity
        [RuleRequiredField("RuleRequiredField for ItemGeneralDetail.Quantity", DefaultContexts.Save)]
        #endregion
        //cmgText
        #region PersistentProperty Quantity
        public Double Quantity
        {
            get
            {
                return dblQty;
            }
            set
			{
			    SetPropertyValue<Double>(nameof(Quantity), ref dblQty, value);
			    // Any quantity change clears the CheckUpdate marker set by OnSaving.
			    CheckUpdate = 0;
			}
        }
        #endregion
        #region elementCriterialPersistentProperty VisibleInListView
        [VisibleInListView(false)]
        #endregion
        public double ReturnQty
        {
            get
            {
                double dec = 0d;
                ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
                if (ObjectSpace == null) return 0;
                object objSummary;
                // Sums ReturnQty over FIFO rows of other issues that drew stock from this line,
                // counting them only while this line is not cancelled.
                objSummary = Session.Evaluate<ItemGeneralFIFO>(CriteriaOperator.Parse("Sum(ReturnQty)"), CriteriaOperator.Parse("IssuedItemName = ? and  IssuedItemName.Cancel='False'", this));
                if (objSummary != null) dec = dec + Convert.ToDouble(objSummary);
                return dec;
            }
        }
        #region elementCriterialPersistentProperty VisibleInListView
        [VisibleInListView(false)]
        #endregion
        public double ConsumedQty
        {
            get
            {
                double dec = 0d;
                ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
                if (ObjectSpace == null) return 0;
                object objSummary;
                // Total consumed from this line by consumption FIFO rows whose consumption record
                // is not cancelled.
                objSummary = Session.Evaluate<ItemConsumptionFIFO>(CriteriaOperator.Parse("Sum(ConsumedQty)"), CriteriaOperator.Parse("IssuedItemName = ? and ItemConsId.Cancel = 'False'", this));
                if (objSummary != null) dec = dec + Convert.ToDouble(objSummary);
                return dec;
            }
        }
        #region elementCriterialPersistentProperty VisibleInListView
        [VisibleInListView(false)]
        #endregion
        public double IssuedToOthers
        {
            get
            {
                double dec = 0d;
                ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
                if (ObjectSpace == null) return 0;
                object objSummary;
                // Total delivered from this line to other issues through their FIFO rows.
                objSummary = Session.Evaluate<ItemGeneralFIFO>(CriteriaOperator.Parse("Sum(DeliveryQty)"), CriteriaOperator.Parse("IssuedItemName = ? and  IssuedItemName.Cancel='False'", this));
                if (objSummary != null) dec = dec + Convert.ToDouble(objSummary);
                return dec;
            }
        }
        #region elementCriterialPersistentProperty VisibleInListView
        [VisibleInListView(false)]
        #endregion
        public double ReturnfromOthers
        {
            get
            {
                double dec = 0d;
                ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
                if (ObjectSpace == null) return 0;
                BaseObject obj;
                // Finds one FIFO row that draws on this line, then sums the returns on rows
                // drawing on that row's own parent line; 0 when no such row exists.
                obj  = Session.FindObject<ItemGeneralFIFO>(
                    CriteriaOperator.Parse("IssuedItemName = ? and  IssuedItemName.Cancel='False'", this));
                if (obj != null)
                {
                    object objSummary;
                    objSummary = Session.Evaluate<ItemGeneralFIFO>(CriteriaOperator.Parse("Sum(ReturnQty)"), CriteriaOperator.Parse("IssuedItemName = ? and  IssuedItemName.Cancel='False'", (obj as ItemGeneralFIFO).IGD));
                    if (objSummary != null) dec = dec + Convert.ToDouble(objSummary);
                }
                return dec;
            }
        }

        #region elementCriterialDisablingRelationalData
        /// <summary>
        /// Total of DeliveryQty over this line's own FIFO rows; OnSaving copies it into Quantity
        /// and it is only shown when FIFO is on.
        /// </summary>
        [Appearance("Disable ItemGeneralDetail.FIFOQuantity", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "fifo == 'False'")]
        #endregion
        #region Alias FIFOQuantity
        [PersistentAlias("FIFOs.Sum(DeliveryQty)")]
        [VisibleInListView(false)]
        [DevExpress.Xpo.DisplayName("Quantity")]
        public Double FIFOQuantity
        {
            get
            {
                object tempObject = EvaluateAlias("FIFOQuantity");
                if (tempObject != null)
                    return (double)tempObject;
                else
                    return 0;
            }
        }
        #endregion
        #region elementCriterialPersistentProperty ModelDefault
        /// <summary>
        /// Read-only and hidden in all views; other lines' loadFifo calls read it to decide whether
        /// this line can still supply stock.
        /// </summary>
        [ModelDefault("AllowEdit", "False")]
        #endregion
        #region elementCriterialPersistentProperty VisibleInDetailView
        [VisibleInDetailView(false)]
        #endregion
        #region elementCriterialPersistentProperty VisibleInListView
        [VisibleInListView(false)]
        #endregion
        #region Alias CurrentStock
        public Double AvailableQty
        {
            get
            {
                return fnCurrentStock();
            }
            
        }
        #endregion
        //cmgText
        #region PersistentProperty Remarks
        public String Remarks
        {
            get
            {
                return strRemarks;
            }
            set
			{
			    if (SetPropertyValue<String>(nameof(Remarks), ref strRemarks, value))
			    {
			    }
			}
        }
        #endregion
        //cmgCheck
        #region elementCriterialPersistentProperty VisibleInDetailView
        [VisibleInDetailView(false)]
        #endregion
        #region elementCriterialPersistentProperty VisibleInListView
        [VisibleInListView(false)]
        #endregion
        #region elementPersistentProperty InitializeOnEdit
        [ImmediatePostData(true)]
        #endregion
        #region PersistentProperty Cancel
        public Boolean Cancel
        {
            get
            {
                return boolCancel;
            }
            set
			{
			    // Cancel posts back immediately, and the class-level appearance shows a cancelled
			    // line in red strikeout.
			    if (SetPropertyValue<Boolean>(nameof(Cancel), ref boolCancel, value))
			    {

			    }
			}
        }
        #endregion
        #region elementCriterialPersistentProperty VisibleInListView
        [VisibleInListView(false)]
        #endregion
        #region elementCriterialPersistentProperty VisibleInDetailView
        [VisibleInDetailView(false)]
        #endregion
        #region elementPersistentProperty ModelDefault
        [ModelDefault("AllowEdit", "False")]
        #endregion
        public int CheckUpdate { get; set; }
        /// <summary>
        /// Hidden unless FIFO is on; rows cannot be removed by hand, and as an aggregated
        /// collection they belong to this line and are saved with it.
        /// </summary>
        [Appearance("Appearance for ItemGeneralDetail.ClassItems", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "fifo = false")]
        #region elementCollectionRelation
        [CollectionOperationSet(AllowRemove = false)]
        [Aggregated]
        [Association("IGD - FIFO", typeof(ItemGeneralFIFO))]
        #endregion

        public XPCollection<ItemGeneralFIFO> FIFOs
        {
            get
            {
                // Re-sorts by InvoiceDate ascending on every read, so index positions follow
                // invoice order.
                var SoList = GetCollection<ItemGeneralFIFO>(nameof(FIFOs));
                SortingHelper.Sort(SoList, "InvoiceDate", DevExpress.Xpo.DB.SortingDirection.Ascending);
                return SoList;
            }
        }

        #region CustomDBMethods
        public void UpdateRequisitionStatus(Boolean IsDeleting)
        {

        }
        /// <summary>
        /// Adds candidate FIFO rows for the current item; it needs an object space, an item and an
        /// issue, and quietly returns if any is missing.
        /// </summary>
        public void loadFifo()
        {
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            if (ItemName == null || IssueNo == null) return;
            // Source one: purchase inward lines of the item in the issuing department from
            // non-cancelled purchases, oldest invoice first.
            XPCollection<PurchaseInWardDetails> PurchaseRecs = new XPCollection<PurchaseInWardDetails>(Session,
                CriteriaOperator.Parse("ItemName = ?  and PurchaseMasterId.Department = ? and PurchaseMasterId.Cancel = 0",
                    ItemName, IssueNo.IssueDept), new SortProperty("InvoiceDate", DevExpress.Xpo.DB.SortingDirection.Ascending));
            // Purchase
            if (!CallFromLoad)
            {
                // For a new line the old rows are deleted from the front so the candidates match
                // the newly chosen item.
                if (FIFOs.Count > 0)
                {
                    for (int x = 0; x <= FIFOs.Count ; x++)
                    {
                        FIFOs[0].Delete();
                        if ((FIFOs.Count == 1) ||
                            (x >= FIFOs.Count )) { x = 0; }
                    }
                }
            }
            if (PurchaseRecs.Count > 0)
            {
                foreach (PurchaseInWardDetails PaDetail in PurchaseRecs)
                {
                    // Only purchase lines with stock remaining become candidates.
                    if (PaDetail.StockInHand > 0)
                    {
                        // Skips a purchase line already linked to this detail, so repeated calls
                        // do not add duplicate rows.
                        ItemGeneralFIFO prod = ObjectSpace.FindObject<ItemGeneralFIFO>(CriteriaOperator.Parse("IGD = ? and InwItemName=? ", this, PaDetail));
                        if (prod == null)
                        {
                            // The candidate starts at zero delivery; the user sets the amount, and
                            // OnSaving drops it if it is still zero.
                            prod = ObjectSpace.CreateObject<ItemGeneralFIFO>();
                            prod.Type = eFIFOType.Purchase;
                            prod.IGD = this;
                            prod.InwItemName = PaDetail;
                            prod.DeliveryQty = 0;
                            FIFOs.Add(prod);
                        }
                    }
                }
            }
            //Recevied
            XPCollection<ItemGeneralDetail> ReceivedRecs =
                        new XPCollection<ItemGeneralDetail>(Session, CriteriaOperator.Parse("ItemName = ?  and IssueNo.ReceivedDept = ? and IssueNo.Cancel = 0", 
                            ItemName, IssueNo.IssueDept), new SortProperty("IssueNo.IssueDate", DevExpress.Xpo.DB.SortingDirection.Ascending));
            if (ReceivedRecs.Count > 0) {
                foreach (ItemGeneralDetail objStock in ReceivedRecs) {
                    // AvailableQty runs fnCurrentStock on that received line, so only lines with a
                    // positive remainder are offered.
                    if (objStock.AvailableQty > 0) {
                        ItemGeneralFIFO prod = ObjectSpace.FindObject<ItemGeneralFIFO>(CriteriaOperator.Parse("IGD = ? and IssuedItemName=? ", this, objStock));
                        if (prod == null) {
                            prod = ObjectSpace.CreateObject<ItemGeneralFIFO>();
                            prod.Type = eFIFOType.Recevied;
                            prod.IGD = this;
                            prod.IssuedItemName = objStock;
                            prod.DeliveryQty = 0;
                            FIFOs.Add(prod);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Remaining stock on this line when it acts as a received source; always 0 when the shared
        /// FIFO setting is off.
        /// </summary>
        public double fnCurrentStock()
        {
            double InW = 0, Recevied = 0, GenConFIFO = 0 , CancelRecFromMe = 0 , DelQtyOthers = 0;
            double InWQty = 0;
            InWQty = Quantity;
            // Reads Captions.FIFO live rather than the fifo flag copied at load.
            if (Captions.FIFO)
            {
                object objSummary;
                // Quantity consumed from this line by non-cancelled consumption records.
                objSummary = Session.Evaluate<ItemConsumptionFIFO>(CriteriaOperator.Parse("Sum(ConsumedQty)"),
                    CriteriaOperator.Parse("IssuedItemName = ? and ItemConsId.Cancel = 'False'", this));
                if (objSummary != null) GenConFIFO = GenConFIFO + Convert.ToDouble(objSummary);
                // Quantity that other issues' FIFO rows have delivered out of this line.
                objSummary = Session.Evaluate<ItemGeneralFIFO>(CriteriaOperator.Parse("Sum(DeliveryQty)"), 
                    CriteriaOperator.Parse("IssuedItemName = ? and  IssuedItemName.Cancel='False'", this));
                if (objSummary != null) Recevied = Recevied + Convert.ToDouble(objSummary);
                // Returns recorded on those same rows.
                objSummary = Session.Evaluate<ItemGeneralFIFO>(CriteriaOperator.Parse("Sum(ReturnQty)"), 
                    CriteriaOperator.Parse("IssuedItemName = ? and  IssuedItemName.Cancel='False'", this));
                if (objSummary != null) CancelRecFromMe = CancelRecFromMe + Convert.ToDouble(objSummary);
                // Uses the first matching row's parent line to total returns made on rows drawing
                // from that parent.
                ItemGeneralFIFO objs = Session.FindObject<ItemGeneralFIFO>(CriteriaOperator.Parse("IssuedItemName = ? and  IssuedItemName.Cancel='False'", this));
                if(objs != null)
                {
                    objSummary = Session.Evaluate<ItemGeneralFIFO>(CriteriaOperator.Parse("Sum(ReturnQty)"),
                        CriteriaOperator.Parse("IssuedItemName = ? and  IssuedItemName.Cancel='False'", objs.IGD));
                    if (objSummary != null) DelQtyOthers = DelQtyOthers + Convert.ToDouble(objSummary);
                }
              
                // Worked case: Quantity 10, returns 1, consumed 3, delivered 4, other returns 0
                // gives 10 - 1 - 3 - 4 + 0 = 2.
                InW = Quantity - CancelRecFromMe - GenConFIFO - Recevied + DelQtyOthers;
            }
            else
            {
            }
            return InW;
        }
        #endregion
    }
}
