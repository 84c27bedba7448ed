/*
 * Represents one line of an item consumption entry: an item, its type and the quantity consumed by
 * the parent entry's department. When the FIFO setting from Captions is on, loadFifo collects the
 * non-cancelled purchase inward lines and received issue lines for that item and department that
 * still have stock. It attaches one ItemConsumptionFIFO row per source, starting with ConsumedQty
 * 0, and the user spreads the consumption across those rows. On save, Quantity is overwritten with
 * the sum of the rows' ConsumedQty and rows left at zero are deleted. The CallFromLoad flag
 * decides whether loadFifo first clears the existing rows.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.Stock
{
    [DefaultClassOptions]
    [RuleCriteria("RuleCriteria for Quantity", DefaultContexts.Save, "Quantity >= 0")]
    public class ItemConsumptionDetail : BaseObject
    {
        /// <summary>
        /// Editability flag read by the Appearance criteria below and by each ItemConsumptionFIFO
        /// in its OnLoaded. It starts from Captions.EditReceiptPayable, is copied from the parent
        /// entry in OnLoaded, and is forced to true for new lines.
        /// </summary>
        public bool edit = Captions.EditReceiptPayable;
        private ItemConsumption objEntryNo;
        private ItemMaster objItem;
        private double dblQty;
        private double dblOldQuantity;
        private string strRemarks;
        private bool boolCancel;
        private double oldDelQty = 0;
        private eItemType objItemType;
        /// <summary>
        /// Set only in OnLoaded and never cleared here. As a result, loadFifo deletes existing FIFO
        /// rows only for lines created in this session, never for lines that came from the
        /// database.
        /// </summary>
        private bool CallFromLoad = false;
        /// <summary>
        /// Snapshot of Captions.FIFO taken on load or construction. It switches the line between
        /// direct Quantity entry and FIFO allocation and is referenced by Appearance criteria, so
        /// it is non-persistent and hidden.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool fifo { get; private set; } = false;
        private bool Cancel_Edit = false;
        private DateTime dtpDate = DateTime.Today;
        protected IObjectSpace ObjectSpace { get; set; }
        public ItemConsumptionDetail(Session session) : base(session) { }

        protected override void OnLoaded()
        {
            base.OnLoaded();

            // Marks the line as loaded, so any later loadFifo call keeps the stored FIFO rows and
            // only adds sources not yet linked.
            this.CallFromLoad = true;
            Cancel_Edit = Cancel;
            fifo = Captions.FIFO;
            edit = EntryNo.edit;
            dblOldQuantity = Quantity;

            if (EntryNo == null) return;
            // Adds any source that now has stock but has no FIFO row for this line yet. Existing
            // rows are kept because CallFromLoad is true.
            if (!IsLoading && !IsSaving && fifo) { this.CallFromLoad = true; loadFifo(); }
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            fifo = Captions.FIFO;
            // New lines are always editable, whatever the global caption setting.
            edit = true;
        }
        protected override void OnSaving()
        {
            base.OnSaving();
            // In FIFO mode the stored Quantity is derived from the rows. For example, rows with
            // ConsumedQty 3, 0 and 2 give Quantity 5, and the 0 row is then deleted; because zero
            // rows add nothing, taking the sum before the deletion does not change it.
            if (fifo)
            {
                Quantity = FIFOQuantity;
                if (FIFOs.Count > 0)
                {
                    // Deletes sources still at zero, so only rows that carry consumption are
                    // saved.
                    for (int i = 0; i <= FIFOs.Count - 1; i++)
                    {
                        if (FIFOs[i].ConsumedQty == 0) FIFOs[i].Delete();
                        if (FIFOs.Count == 1 || i >= FIFOs.Count) i = 0;
                    }
                }
            }
        }

        protected override void OnDeleting()
        {
            base.OnDeleting();
        }

        /// <summary>
        /// Parent consumption entry, required on save. It supplies the Department that loadFifo and
        /// StockQty filter on, and the edit flag copied in OnLoaded.
        /// </summary>
        [Association("ItemConsumptionReferenceDetail"), RuleRequiredField("RuleRequiredField for ItemConsumptionDetail.EntryNo", DefaultContexts.Save)]
        public ItemConsumption EntryNo
        {
            get { return objEntryNo; }
            set { SetPropertyValue("EntryNo", ref objEntryNo, value); }
        }

        /// <summary>
        /// Filters the ItemName lookup. It is locked once the entry is cancelled, the line is not
        /// editable, or any FIFO row exists.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ItemConsumptionDetail.ItemType", DefaultContexts.Save), ImmediatePostData()]
        [Appearance("Disable ItemConsumptionDetail.ITemTYpe", Enabled = false, Criteria = "EntryNo.Cancel = 'True' or edit = 'False' or FIFOs.Count >0")]
        public eItemType ItemType
        {
            get { return objItemType; }
            set { SetPropertyValue("ItemType", ref objItemType, value); }
        }

        /// <summary>
        /// The lookup is limited to items of the chosen ItemType. ImmediatePostData commits the
        /// choice at once, so the setter's loadFifo runs while the user is still in the view.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ItemConsumptionDetail.ItemName", DefaultContexts.Save), ImmediatePostData()]
        [DataSourceCriteria("ItemType = '@This.ItemType'"), Appearance("Disable ItemConsumptionDetail.ItemName", Enabled = false, Criteria = "EntryNo.Cancel = 'True' or edit = 'False' or FIFOs.Count >0")]
        public ItemMaster ItemName
        {
            get { return objItem; }
            set
            {
                SetPropertyValue("ItemName", ref objItem, value);
                // Skipped during loading and saving, so materialising or persisting the line does
                // not rebuild its rows. For a new line, existing rows are deleted and rebuilt for
                // the newly chosen item.
                if (!IsLoading && !IsSaving)
                    loadFifo();
            }
        }

        [PersistentAlias("ItemName.ItemCode")]
        public string ItemCode
        {
            // Returns an empty string when no item is selected and the alias evaluates to null.
            get { object tempObject = EvaluateAlias("ItemCode"); if (tempObject != null) { return Convert.ToString(tempObject); } else { return ""; } }
        }
        /// <summary>
        /// Department stock of the item, taken from its ItemOpening record and queried on every
        /// read. It is 0 when the line has no object space or parent entry, or when no opening
        /// exists for that item and department.
        /// </summary>
        [Appearance("ItemConsumptionDetail.StockInHand", Visibility = ViewItemVisibility.Show, Criteria = "fifo == 'True'")]
        public double StockQty
        {
            get
            {
                double dr = 0;
                ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
                if (ObjectSpace == null || EntryNo == null) return 0;
                ItemOpening obj = ObjectSpace.FindObject<ItemOpening>(CriteriaOperator.Parse("ItemName = ? and Department=? ", ItemName, this.EntryNo.Department));
                if (obj != null) { dr = obj.StockInHand; }
                return dr;
            }
        }

        [RuleRequiredField("RuleRequiredField for ItemConsumptionDetail.Quantity", DefaultContexts.Save)]
        [Appearance("Disable ItemConsumptionDetail.Quantity1", Enabled = false, Criteria = "EntryNo.Cancel = 'True' or edit = 'False' or FIFOs.Count >0")]
        [Appearance("ShowHide ItemConsumptionDetail.Quantity", Visibility = ViewItemVisibility.Show, Criteria = "fifo == 'True'")]
        public double Quantity
        {
            get { return dblQty; }
            set { SetPropertyValue("Quantity", ref dblQty, value); }
        }

        /// <summary>
        /// Sum of ConsumedQty over the FIFO rows, evaluated by XPO, or 0 when the alias yields
        /// null. It is shown under the caption Quantity and copied into Quantity on save in FIFO
        /// mode.
        /// </summary>
        [PersistentAlias("FIFOs.Sum(ConsumedQty)")]
        [VisibleInListView(false)]
        [DisplayName("Quantity")]
        [Appearance("Disable ItemConsumptionDetail.FIFOQuantity", Visibility = ViewItemVisibility.Show, Criteria = "fifo == 'False'")]
        public double FIFOQuantity
        {
            get { object tempObject = EvaluateAlias("FIFOQuantity"); if (tempObject != null) { return (Double)tempObject; } else { return 0; } }
        }

        [Size(-1)]
        public string Remarks
        {
            get { return strRemarks; }
            set { SetPropertyValue("Remarks", ref strRemarks, value); }
        }

        /// <summary>
        /// The editor is disabled once the value is true. Every assignment, true or false, stamps
        /// CancelDate with the current time.
        /// </summary>
        [Appearance("Disable ItemConsumptionDetail.Cancel", Enabled = false, Criteria = "Cancel = 'True'")]
        public bool Cancel
        {
            get { return boolCancel; }
            set
            {
                SetPropertyValue("Cancel", ref boolCancel, value);
                CancelDate = DateTime.Now;
            }
        }

        [Appearance("Disable ItemConsumptionDetail.CancelDate", Enabled = false)]
        [VisibleInDetailView(true), VisibleInListView(false)]
        public DateTime CancelDate { get; set; }

        /// <summary>
        /// Aggregated, so the rows belong to this line, and users may not remove rows from the
        /// view. Each read re-sorts by InvoiceIssueDate ascending, so rows appear oldest source
        /// first.
        /// </summary>
        [Aggregated, Association("ItemConsumption-FIFO"), DevExpress.ExpressApp.CollectionOperationSet(AllowRemove = false), Appearance("Appearance for ItemConsumption.FIFO", Visibility = ViewItemVisibility.Show, Criteria = "fifo = false")]
        public XPCollection<ItemConsumptionFIFO> FIFOs
        {
            get
            {
                XPCollection<ItemConsumptionFIFO> pcFIFOs = GetCollection<ItemConsumptionFIFO>("FIFOs");

                SortingHelper.Sort(pcFIFOs, "InvoiceIssueDate", DevExpress.Xpo.DB.SortingDirection.Ascending);

                return pcFIFOs;
            }
        }

        /// <summary>
        /// Builds the FIFO rows for the current item and the parent entry's department. It returns
        /// early when there is no object space, item, parent or department.
        /// </summary>
        public void loadFifo()
        {
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;

            if (ItemName == null || EntryNo == null || EntryNo.Department == null) return;

            XPCollection<PurchaseInWardDetails> Inwdetails;
            XPCollection<ItemGeneralDetail> IssueDetail;
            // For lines not loaded from the database, it clears the existing rows by repeatedly
            // deleting the first one, so a changed item does not keep rows from the previous item.
            if (!CallFromLoad)
            {
                if (FIFOs.Count > 0)
                {
                    for (int FIFORow = 0; FIFORow <= FIFOs.Count; FIFORow++)
                    {
                        FIFOs[0].Delete();
                        if (FIFOs.Count == 1 || FIFORow >= FIFOs.Count) FIFORow = 0;
                    }
                }
            }

            // Purchase sources are the non-cancelled inward lines of this item bought by the same
            // department, oldest invoice first.
            Inwdetails = new XPCollection<PurchaseInWardDetails>(Session, CriteriaOperator.Parse("ItemName = ?  and PurchaseMasterId.Department = ? and PurchaseMasterId.Cancel = 0", ItemName, EntryNo.Department)
                    , new SortProperty("InvoiceDate", DevExpress.Xpo.DB.SortingDirection.Ascending));
            if (Inwdetails.Count > 0)
            {
                foreach (PurchaseInWardDetails Inwchild in Inwdetails)
                {
                    // Only inward lines with stock left become sources. Before creating a row, the
                    // code looks for an existing row linking this line to that inward line, so
                    // repeated loadFifo calls do not duplicate it.
                    if (Inwchild.StockInHand > 0)
                    {
                        ItemConsumptionFIFO obj = ObjectSpace.FindObject<ItemConsumptionFIFO>(CriteriaOperator.Parse("ItemConsId = ? and InwItemName=? ", this, Inwchild));
                        if (obj == null)
                        {
                            obj = ObjectSpace.CreateObject<ItemConsumptionFIFO>();
                            obj.ItemConsId = this;
                            obj.Type = eFIFOType.Purchase;
                            obj.InwItemName = Inwchild;
                            // Created with nothing consumed. The user enters ConsumedQty, and rows
                            // still at 0 are removed in OnSaving.
                            obj.ConsumedQty = 0;
                            FIFOs.Add(obj);
                        }
                    }
                }
            }

            // Received sources are non-cancelled issues of this item whose receiving department is
            // the entry's department, oldest issue first. They are handled like purchase sources
            // but keyed on IssuedItemName and typed Recevied.
            IssueDetail = new XPCollection<ItemGeneralDetail>(Session, CriteriaOperator.Parse("ItemName = ?  and IssueNo.ReceivedDept = ? and IssueNo.Cancel = 0", ItemName, EntryNo.Department)
                    , new SortProperty("IssueNo.IssueDate", DevExpress.Xpo.DB.SortingDirection.Ascending));
            if (IssueDetail.Count > 0)
            {
                foreach (ItemGeneralDetail Issuechild in IssueDetail)
                {
                    if (Issuechild.AvailableQty > 0)
                    {
                        ItemConsumptionFIFO obj = ObjectSpace.FindObject<ItemConsumptionFIFO>(CriteriaOperator.Parse("ItemConsId = ? and IssuedItemName=? ", this, Issuechild));
                        if (obj == null)
                        {
                            obj = ObjectSpace.CreateObject<ItemConsumptionFIFO>();
                            obj.ItemConsId = this;
                            obj.Type = eFIFOType.Recevied;
                            obj.IssuedItemName = Issuechild;
                            obj.ConsumedQty = 0;
                            FIFOs.Add(obj);
                        }
                    }
                }
            }
        }
    }
}
