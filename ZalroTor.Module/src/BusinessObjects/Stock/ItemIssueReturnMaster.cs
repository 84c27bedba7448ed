/*
 * Defines the persistent objects for a stock return: a master record and its detail lines, each of
 * which can be split across ItemGeneralFIFO rows that point at earlier issue lines or sales bill
 * lines. When a new master is built, it takes its date, receiving staff member and input user from
 * the current session and user. When Cancel has changed since load, saving the master copies it to
 * every detail line. When Captions.FIFO is on, picking an item on a detail line rebuilds the
 * candidate FIFO rows through loadFifo. Saving the line then totals their ReturnQty into
 * ReturnedQuantity, drops rows left at zero and adjusts the linked requisition. Each object keeps
 * a Cancel_Edit snapshot taken on load, and OnSaving compares Cancel against it to decide whether
 * that cascade and adjustment run.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo.DB;
using System.Data.OleDb;
using ZalroTor.Module.Utils;
using DevExpress.Data.SqlClient;
using ZalroTor.Module.BusinessObjects.Stock;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Accounts;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.Settings;
namespace ZalroTor.Module.BusinessObjects.Stock
{
    /// <summary>
    /// Header of one store return; the appearance rule draws a canceled return struck through in
    /// red, and the save rule refuses a return with no detail lines.
    /// </summary>
    [DefaultClassOptions]
    [System.ComponentModel.DefaultProperty("ItemName")]
    [NavigationItem("Inventory")]
    [System.ComponentModel.DisplayName("Item Store Return")]
    [Appearance("ItemIssueReturnMaster Cancel Issue No ", AppearanceItemType = "ViewItem", TargetItems = "*", Criteria = "Cancel = true", FontStyle = System.Drawing.FontStyle.Strikeout, FontColor = "Red")]
    [RuleCriteria("RuleCriteria for ItemIssueReturnDetail", DefaultContexts.Save, "ItemIssueReturnDetails.Count > 0", CustomMessageTemplate = "ItemIssueReturnDetail not enclosed for the Bill No: '{TargetObject}'")]
    public class ItemIssueReturnMaster : BasePersistentObject, ISupportSequentialNumber, ISchoolDependent, IFinanceYearDependent, IDataInputDependent
    {
        public ItemIssueReturnMaster(Session session) : base(session) { }
        /// <summary>
        /// Runs only for objects created in code or the UI, not for ones read from the database, so
        /// every default below applies to new returns only.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // The current time is evaluated through the session rather than read from
            // DateTime.Now, and .Date drops the time part, so ReturnDate starts as midnight of
            // today.
            ReturnDate = ((DateTime)Session.Evaluate<XPObjectType>(new FunctionOperator(FunctionOperatorType.Now), null)).Date;
            DateVisible = true; 
            // With no object space the user defaults below are skipped and edit keeps its field
            // initializer, so such an object is not forced editable.
            ObjectSpace = DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null)
                return;
            // Matches the stored user name held in Captions.GlobalUserName; when no UserAccess
            // matches, ReceivedPerson stays null.
            UserAccess objUser = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
            if (objUser != null) ReceivedPerson = objUser.StaffName;
            // CurrentUserId() resolves to the logged-in user, so UserInput records who entered the
            // return.
            UserInput = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));

            // A new return is editable whatever Captions.EditReceiptPayable says; loaded returns
            // keep the value from the field initializer.
            edit = true;
        }
        /// <summary>
        /// Records Cancel as it was loaded, so that OnSaving can see whether the user toggled it,
        /// and takes the global setting that decides whether ReturnDate can be edited.
        /// </summary>
        protected override void OnLoaded()
        {
            base.OnLoaded();
            Cancel_Edit = Cancel;           
            DateVisible = Captions.GlobalSeqDateChange;
        }
        /// <summary>
        /// Recomputes CMonth from ReturnDate on every save (a return dated 15 March stores 3). It
        /// then pushes Cancel down to the detail lines, but only when Cancel differs from the
        /// loaded snapshot. A new record starts with a snapshot of false, so saving it already
        /// canceled also cascades.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();
            CMonth = ReturnDate.Month; 
            if (!IsLoading && IsSaving)
            {
                if (ItemIssueReturnDetails != null)
                {
                    if (Cancel_Edit != Cancel)
                        UpdateDetailCancel();
                }
            }
        }
        protected override void OnDeleting()
        {
            base.OnDeleting();
            IsDelete = true;
        }
        /// <summary>
        /// Set only in AfterConstruction, so for a return read from the database this stays null.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }
        /// <summary>
        /// Read by the Appearance criteria "edit ='False'", which lock most header fields; it
        /// starts from Captions.EditReceiptPayable.
        /// </summary>
        public bool edit = Captions.EditReceiptPayable;
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool DateVisible { get; private set; } = false;
        /// <summary>
        /// Snapshot of Cancel taken in OnLoaded and compared in OnSaving.
        /// </summary>
        protected bool Cancel_Edit = false;
        bool IsDelete = false;
        string strReturnNo; 
        #region SequenceNumbering
        /// <summary>
        /// The alias renders SequentialNumber as text; the getter evaluates it and converts the
        /// text back to an int.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ItemIssueReturnMaster.ReturnNo", DefaultContexts.Save)]
        [PersistentAlias("ToStr(SequentialNumber)")]
        public int ReturnNo
        {
            get 
            {
                string tempNo = System.Convert.ToString( EvaluateAlias("ReturnNo"));
                if (tempNo != null)
                {
                    return Convert.ToInt32(tempNo);
                }
                else
                    return 0; 
            }
        }

        /// <summary>
        /// Builds the display code from whatever PrefixCode returns for this class plus the number
        /// padded to four digits. With a prefix "R", number 27 gives "R0027", while 12345 gives
        /// "R12345", because padding never truncates.
        /// </summary>
        public string ReturnCode
        {
            get 
            { 
                string tempPrefix = PrefixCode(ClassInfo, "");
                string temIssueNo = System.Convert.ToString(EvaluateAlias("ReturnNo"));
                temIssueNo = tempPrefix + temIssueNo.PadLeft(4, '0');
                return temIssueNo; 
            }
        }
        #endregion

        DateTime dtpReturnDate;
        /// <summary>
        /// Two rules lock the date: one while DateVisible is false, the other once the return is
        /// canceled or edit is false.
        /// </summary>
        [Appearance("Appearance Disable Edit ItemIssueReturnMaster.IssueDate", TargetItems = "*", Context = "Any", Enabled = false, Criteria = "DateVisible= 'False'")]
        [Appearance("Appearance Disable ItemIssueReturnMaster.IssueDate", TargetItems = "*", Context = "Any", Enabled = false, Criteria = "Cancel = 'True' or edit ='False'")]
        [RuleRequiredField("RuleRequiredField for ItemIssueReturnMaster.ReturnDate", DefaultContexts.Save)]
        public DateTime ReturnDate
        {
            get
            {
                return dtpReturnDate;
            }
            set
            {
                SetPropertyValue("ReturnDate", ref dtpReturnDate, value);
            }
        }
        /// <summary>
        /// Hidden month number, rewritten from ReturnDate in OnSaving.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public int CMonth { get; set; }
        /// <summary>
        /// Chooses the source of FIFO rows in loadFifo: Issue draws from issue lines matched on
        /// ReturnDepartment, and any other value draws from sales bill lines matched on
        /// ReceivedDept.
        /// </summary>
        [Appearance("Appearance Disable ItemIssueReturnMaster.ReturnType", TargetItems = "*", Context = "Any", Enabled = false, Criteria = "Cancel = 'True' or edit ='False'")]
        public eReturnType ReturnType { get; set; }
        ERPMaster objReturntoDept;
        /// <summary>
        /// ReturnDepartment is required only when ReturnType is 0 and is disabled when ReturnType
        /// is 1; the picker lists ERPMaster records with MasterName 14.
        /// </summary>
        [Appearance("Appearance Disable Edit ItemIssueReturnMaster.ReturnDepartment", TargetItems = "*", Context = "Any", Enabled = false, Criteria = "Cancel = 'True' or edit ='False' or ReturnType=1")]
        [RuleRequiredField("RuleRequiredField for ItemIssueReturnMaster.ReturnDepartment", DefaultContexts.Save, TargetCriteria = "ReturnType=0")]
        [DataSourceCriteria("MasterName=14")]
        public ERPMaster ReturnDepartment
        {
            get
            {
                return objReturntoDept;
            }
            set
            {
                SetPropertyValue<ERPMaster>("ReturnToDept", ref objReturntoDept, value);
            }
        }

        /// <summary>
        /// Required, and used by loadFifo to match the sales bill Department for non-issue returns.
        /// </summary>
        [Appearance("Appearance Disable Edit ItemIssueReturnMaster.ReceivedDepartment", TargetItems = "*", Context = "Any", Enabled = false, Criteria = "Cancel = 'True' or edit ='False'")]
        [RuleRequiredField("RuleRequiredField for ItemIssueReturnMaster.ReceivedDepartment", DefaultContexts.Save)]
        [DataSourceCriteria("MasterName=14")]
        public ERPMaster ReceivedDept { get; set; }
        [Appearance("Appearance Disable Edit ItemIssueReturnMaster.ReceivedPerson", TargetItems = "*", Context = "Any", Enabled = false, Criteria = "Cancel = 'True' or edit ='False'")]
        public StaffMaster ReturnPerson { get; set; }
        string strRemarks;
        public string Remarks
        {
            get
            {
                return strRemarks;
            }
            set
            {
                SetPropertyValue<string>("Remarks", ref strRemarks, value);
            }
        }
        
        bool boolCancel;
        /// <summary>
        /// Once Cancel is true the checkbox is disabled, so cancellation cannot be undone from the
        /// view.
        /// </summary>
        [Appearance("Disable ItemIssueReturnMaster.Cancel", TargetItems="*", Context="Any", Enabled=false, Criteria="Cancel = 'True'")]
        public bool Cancel
        {
            get { return boolCancel; }
            set
            {
                SetPropertyValue<bool>("Cancel", ref boolCancel, value);
                // CancelDate takes the local clock each time this setter runs, whatever value is
                // assigned.
                CancelDate = DateTime.Now;
            }
        }
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [Appearance("Disable ItemIssueReturnMaster.CancelDate", TargetItems = "*", Context = "Any", Enabled = false)]
        public DateTime CancelDate { get; set; }
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public string CancelReason { get; set; }

        /// <summary>
        /// Hidden and read-only; filled from the current user when the return is created.
        /// </summary>
        [Appearance("Disable ItemIssueReturnMaster.IssuePerson", TargetItems="*", Context="Any", Enabled=false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public StaffMaster ReceivedPerson { get; set; }
        /// <summary>
        /// Required on save but hidden in the detail view, so it has to be filled in code or from
        /// the list view.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ItemIssueReturnMaster.DataInput", DefaultContexts.Save)]
        [VisibleInListView(true)]
        [VisibleInDetailView(false)]
        public DataLocation DataInput
        {
            get
            {
                return GetPropertyValue<DataLocation>("DataInput");
            }
            set
            {
                SetPropertyValue<DataLocation>("DataInput", value);
            }
        }
        [VisibleInListView(true)]
        [VisibleInDetailView(false)]
        public UserAccess UserInput
        {
            get
            {
                return GetPropertyValue<UserAccess>("UserInput");
            }
            set
            {
                SetPropertyValue<UserAccess>("UserInput", value);
            }
        }
        [RuleRequiredField("RuleRequiredField for ItemIssueReturnMaster.SchoolId", DefaultContexts.Save)]
        public ZalroTor.Module.BusinessObjects.Master.School SchoolId
        {
            get { return GetPropertyValue<ZalroTor.Module.BusinessObjects.Master.School>("SchoolId"); }
            set { SetPropertyValue<ZalroTor.Module.BusinessObjects.Master.School>("SchoolId", value); }
        }
        [RuleRequiredField("RuleRequiredField for ItemIssueReturnMaster.FinanceYearId", DefaultContexts.Save)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public FinanceYearMaster FinanceYearId { get; set; }
        
        /// <summary>
        /// Aggregated, so the detail lines belong to this return and are deleted with it.
        /// </summary>
        [Association("ItemIssueReturnMasterReferencesDetail", typeof(ItemIssueReturnDetail)), Aggregated]
        public XPCollection<ItemIssueReturnDetail> ItemIssueReturnDetails
        {
            get { return GetCollection<ItemIssueReturnDetail>("ItemIssueReturnDetails"); }
        }

        #region Other Functions
        /// <summary>
        /// After this copy, each detail line sees on its own save that Cancel differs from its
        /// loaded snapshot, and it then reverses or reapplies its requisition quantities.
        /// </summary>
        public void UpdateDetailCancel()
        {
            foreach (ItemIssueReturnDetail detail in ItemIssueReturnDetails)
            {
                detail.Cancel = Cancel;
            }
        }
        public void fnIssueItemList()
        {
        }
        #endregion
    }

    /// <summary>
    /// One returned item on a return. The criteria rule accepts zero and positive quantities only
    /// (a value of -1 or less fails), and the uniqueness rule allows each item once per return.
    /// </summary>
    [DefaultClassOptions]
    [System.ComponentModel.DefaultProperty("ItemName")]
    [RuleCriteria("ItemIssueReturnQuantity", DefaultContexts.Save, "ReturnedQuantity > -1", CustomMessageTemplate = "Return Qty Nagative Not Allowed")]
    [RuleCombinationOfPropertiesIsUnique("ItemIssueReturnMasterId+ItemName.RuleCombinationOfPropertiesIsUnique", DefaultContexts.Save, "ReturnNo,ItemName")]
    public class ItemIssueReturnDetail : BaseObject
    {
        public ItemIssueReturnDetail(Session session) : base(session) { }
        /// <summary>
        /// Inherits the master's edit flag only if the master is already assigned at construction.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            if (ReturnNo != null) edit = ReturnNo.edit;
        }
        /// <summary>
        /// Set in OnLoaded, and nothing in this class sets it back to false, so loadFifo keeps the
        /// existing FIFO rows of a loaded line instead of deleting them.
        /// </summary>
        bool CallFromLoad = false;
        bool Cancel_Edit = false;
        public bool edit = Captions.EditReceiptPayable;
        /// <summary>
        /// A line whose master still has number 0 stays editable; otherwise the global
        /// EditReceiptPayable setting applies.
        /// </summary>
        protected override void OnLoaded()
        {
            base.OnLoaded();
            CallFromLoad = true;
            dblOldQuantity = dblQuantity;
            // Keeps the Cancel value as loaded so OnSaving can tell whether it changed.
            Cancel_Edit = Cancel;
            if (ReturnNo.ReturnNo == 0)
                edit = true;
            else
                edit = Captions.EditReceiptPayable;
            if (!IsLoading && !IsSaving && fifo)
            {
                    CallFromLoad = true;
                    loadFifo();
            }
        }
        /// <summary>
        /// In FIFO mode the typed quantity is replaced by the sum of the FIFO rows' ReturnQty (rows
        /// 2, 0 and 3 give 5). Rows left at zero are then deleted, and the requisition is adjusted
        /// for rows drawn from requisition-type issues.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();
            if (fifo)
            {
                ReturnedQuantity = FIFOQuantity;
                if (FIFOs.Count > 0)
                {
                    // Removes FIFO candidates the user did not return against, so only rows with a
                    // quantity are kept.
                    for (int i = 0; i <= FIFOs.Count - 1; i++)
                    {
                        if (FIFOs[i].ReturnQty == 0)
                            FIFOs[i].Delete();
                        if (FIFOs.Count == 1)
                            i = 0;
                        if (i == FIFOs.Count)
                            i = 0;
                    }
                }
                if (FIFOs.Count > 0)
                {
                    foreach (ItemGeneralFIFO Fifoitem in FIFOs)
                    {
                        if (Fifoitem.IssuedItemName != null)
                        {
                            // Only rows drawn from requisition-type issues touch requisition
                            // quantities, on the line's first save or when Cancel changed. Rows
                            // drawn from sales bills have no IssuedItemName and are skipped.
                            if (Fifoitem.IssuedItemName.IssueNo.IssueType == eIssueType.Requisistion && (Session.IsNewObject(this) || Cancel_Edit != Cancel))  UpdateRequisitionQuantity(Fifoitem);
                        }
                    }
                }
            }
            // Refreshing the snapshot after the save means a later save in the same session does
            // not apply the same requisition adjustment again.
            Cancel_Edit = Cancel;
            if (!IsLoading && IsSaving)
            {
                 UpdateRequisitionStatus(false);

                 // Hidden marker set to 1 by every save that is not a load.
                 CheckUpdate = 1;
            }
        }
        protected override void OnDeleting()
        {
            base.OnDeleting();
        }
        ItemIssueReturnMaster ObjItemIssueReturnMaterId;
        /// <summary>
        /// ImmediatePostData refreshes the view as soon as the master changes, and the appearance
        /// criteria on this class read ReturnNo.Cancel.
        /// </summary>
        [Association("ItemIssueReturnMasterReferencesDetail")]
        [RuleRequiredField("RuleRequiredField for ItemIssueReturnDetail.ReturnNo", DefaultContexts.Save)]
        [ImmediatePostData()]
        public ItemIssueReturnMaster ReturnNo
        {
            get { return ObjItemIssueReturnMaterId; }
            set { SetPropertyValue("Oid", ref ObjItemIssueReturnMaterId, value); }
        }
        ItemMaster objItem;
        eItemType objItemType;
        /// <summary>
        /// Locked once FIFO rows exist, because those rows were chosen for the current item.
        /// </summary>
        [Appearance("Disable ItemIssueReturnDetail.ITemTYpe", AppearanceItemType = "ViewItem", TargetItems = "*", Context = "Any", Enabled = false, Criteria = "ReturnNo.Cancel = 'True' or edit = 'False' or FIFOs.Count >0")]
        [RuleRequiredField("RuleRequiredField for ItemIssueReturnDetail.ItemType", DefaultContexts.Save)]
        [ImmediatePostData()]
        public eItemType ItemType
        {
            get { return objItemType; }
            set { SetPropertyValue("ItemType", ref objItemType, value); }
        }
        [Appearance("Disable ItemIssueReturnDetail.ItemName", AppearanceItemType = "ViewItem", TargetItems = "*", Context = "Any", Enabled = false, Criteria = "ReturnNo.Cancel = 'True' or edit = 'False' or FIFOs.Count >0")]
        [RuleRequiredField("RuleRequiredField for ItemIssueReturnDetail.ItemName", DefaultContexts.Save)]
        [ImmediatePostData()]
        [DataSourceCriteria("ItemType = '@This.ItemType'")]
        public ItemMaster ItemName
        {
            get { return objItem; }
            set 
            { 
                // Setting the item stores it first, so that loadFifo reads the new ItemName.
                SetPropertyValue("ItemName", ref objItem, value);
                // In FIFO mode, choosing an item rebuilds the FIFO candidates, but not while the
                // object is being loaded or saved.
                if (!IsLoading && !IsSaving && fifo)
                {
                    loadFifo();
                }
            }
        }
        /// <summary>
        /// Shows the item's code, or an empty string when no item is set.
        /// </summary>
        [PersistentAlias("ItemName.ItemCode")]
        public string ItemCode
        {
            get
            {
                object tempObject = EvaluateAlias("ItemCode");
                if (tempObject != null)
                {
                    return Convert.ToString(tempObject);
                }
                else
                {
                    return "";
                }
            }
        }
        double dblQuantity;
        /// <summary>
        /// Hidden in FIFO mode, where OnSaving overwrites it from FIFOQuantity; the second rule
        /// hides the editor whenever fifo is true.
        /// </summary>
        [Appearance("Disable ItemIssueReturnDetail ReturnedQuantity", AppearanceItemType = "ViewItem", TargetItems = "*", Context = "Any", Enabled = false, Criteria = "ReturnNo.Cancel = 'True' or edit = 'False'")]
        [Appearance("ShowHide ItemIssueReturnDetail.ReturnedQuantity", AppearanceItemType = "ViewItem", TargetItems = "*", Context = "Any", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "fifo = 'True'")]
        [RuleRequiredField("RuleRequiredField for ItemIssueReturnDetail.ReturnedQuantity", DefaultContexts.Save)]
        [ImmediatePostData()]
        public double ReturnedQuantity
        {
            get { return dblQuantity; }
            set
            {
                SetPropertyValue("ReturnedQuantity", ref dblQuantity, value);
            }
        }
        double dblOldQuantity;
        /// <summary>
        /// Sums ReturnQty over the FIFO rows and returns 0 when the sum is null, for example when
        /// there are no rows.
        /// </summary>
        [Appearance("Disable ItemIssueReturnDetail.FIFOQuantity", AppearanceItemType = "ViewItem", TargetItems = "*", Context = "Any", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "fifo = 'False'")]
        [PersistentAlias("FIFOs.Sum(ReturnQty)")]
        [DisplayName("ReturnQuantity")]
        public double FIFOQuantity
        {
            get
            {
                object FIFOPersistent = EvaluateAlias("FIFOQuantity");
                if (FIFOPersistent != null)
                {
                    return Convert.ToDouble(FIFOPersistent);
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Set by the master's UpdateDetailCancel; in UpdateRequisitionQuantity it decides whether
        /// a row's quantity is added to the requisition line or taken away.
        /// </summary>
        bool boolCancel = false;
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [ImmediatePostData(true)]
        public bool Cancel
        {
            get
            {
                return boolCancel;
            }
            set
            {
                SetPropertyValue<bool>("Cancel", ref boolCancel, value);
            }
        }
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [ModelDefault("AllowEdit", "False")]
        public int CheckUpdate { get; set; }

        /// <summary>
        /// Users cannot remove rows here, because loadFifo creates them and OnSaving prunes them.
        /// Each read sorts by InvoiceDate ascending so the oldest sources come first.
        /// </summary>
        [Appearance("Appearance for ItemIssueReturnDetail.FIFOs", AppearanceItemType = "ViewItem", TargetItems = "*", Context = "Any", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "fifo = false")]
        [CollectionOperationSet(AllowRemove = false)] 
        [Association("IRD - FIFO", typeof(ItemGeneralFIFO)), Aggregated]
        public XPCollection<ItemGeneralFIFO> FIFOs 
        {
            get
            {
                var query = GetCollection<ItemGeneralFIFO>("FIFOs");
                SortingHelper.Sort(query, "InvoiceDate", SortingDirection.Ascending);
                return query;
            }
        }
        #region FIFO Code
        /// <summary>
        /// Looked up again in each method that needs it rather than cached across calls.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool fifo { get; } = Captions.FIFO;
        /// <summary>
        /// Rebuilds FIFO candidates for the chosen item and needs an object space, an item and a
        /// master. Unless CallFromLoad is set, it first deletes existing rows. It then adds one row
        /// with ReturnQty 0 for each matching source line that still has quantity: non-canceled
        /// issue lines for the return department, or non-canceled sales bill lines for the received
        /// department, taken oldest first.
        /// </summary>
        public void loadFifo()
        {
            ObjectSpace = DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null)
                return;

            if (ItemName == null || ReturnNo == null)
                return;
            if (!CallFromLoad)
            {
                if (FIFOs.Count > 0)
                {
                    // Deletes from the front of the collection, index 0, on each pass.
                    for (int i = 0; i <= FIFOs.Count; i++)
                    {
                            FIFOs[0].Delete();
                        if (FIFOs.Count == 1)
                            i = 0;
                        if (i == FIFOs.Count)
                            i = 0;
                    }
                }
            }
            if (ReturnNo.ReturnType == eReturnType.Issue)
            {
                // Issue lines whose issue went to the department the goods are now coming back
                // from, ordered by issue date.
                XPCollection<ItemGeneralDetail> issueDetails = new XPCollection<ItemGeneralDetail>
                   (Session, CriteriaOperator.Parse("ItemName = ?  and IssueNo.ReceivedDept = ? and IssueNo.Cancel = 0", ItemName, ReturnNo.ReturnDepartment), new SortProperty("IssueNo.IssueDate", DevExpress.Xpo.DB.SortingDirection.Ascending));
                if (issueDetails.Count > 0)
                {
                    foreach (ItemGeneralDetail issueDetailsItem in issueDetails)
                    {
                        if (issueDetailsItem.AvailableQty > 0)
                        {
                            // Looks up an existing row for this line and source line first, so
                            // that repeated calls do not add a second row for the same issue line.
                            ItemGeneralFIFO NewFIFO = ObjectSpace.FindObject<ItemGeneralFIFO>
                                            (CriteriaOperator.Parse("IRD = ? and IssuedItemName=? ",
                                            this, issueDetailsItem));
                            if (NewFIFO == null)
                            {
                                NewFIFO = ObjectSpace.CreateObject<ItemGeneralFIFO>();
                                NewFIFO.Type = eFIFOType.Recevied;
                                NewFIFO.IRD = this;
                                NewFIFO.IssuedItemName = issueDetailsItem;
                                NewFIFO.ReturnQty = 0;
                                FIFOs.Add(NewFIFO);
                            }
                        }
                    }
                }
            }
            else
            {
                // Sales bill lines billed to ReceivedDept, ordered by bill date; only lines with a
                // positive Quantity become candidates.
                XPCollection<SalesBillDetail> issueDetails = new XPCollection<SalesBillDetail>
             (Session, CriteriaOperator.Parse("ItemName = ?  and BillNo.Department = ? and BillNo.Cancel = 0", ItemName, ReturnNo.ReceivedDept), new SortProperty("BillNo.BillDate", DevExpress.Xpo.DB.SortingDirection.Ascending));
                if (issueDetails.Count > 0)
                {
                    foreach (SalesBillDetail issueDetailsItem in issueDetails)
                    {
                        if (issueDetailsItem.Quantity > 0)
                        {
                            ItemGeneralFIFO NewFIFO = ObjectSpace.FindObject<ItemGeneralFIFO>
                                            (CriteriaOperator.Parse("IRD = ? and SalesItemName=? ",
                                            this, issueDetailsItem));
                            if (NewFIFO == null)
                            {
                                NewFIFO = ObjectSpace.CreateObject<ItemGeneralFIFO>();
                                NewFIFO.Type = eFIFOType.Recevied;
                                NewFIFO.IRD = this;
                                NewFIFO.SalesItemName = issueDetailsItem;
                                NewFIFO.ReturnQty =0;
                                FIFOs.Add(NewFIFO);
                            }
                        }
                    }
                }
            }
            
        }
       
        public void UpdateRequisitionStatus(bool IsDeleting)
        {
        }

        /// <summary>
        /// Finds the requisition line whose Oid equals the issue line's ProductName. It adds the
        /// row's ReturnQty, or subtracts it when the line is canceled (1 plus 4 gives 5, and
        /// cancelling later brings it back to 1). It then compares total requested against total
        /// issued minus returned across the whole requisition.
        /// </summary>
        public void UpdateRequisitionQuantity(ItemGeneralFIFO Fifoitem)
        {
            ObjectSpace = DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null)
                return;
            ItemRequisitionDetail DetailObj = ObjectSpace.FindObject<ItemRequisitionDetail>(CriteriaOperator.Parse("Oid = ?"
                , Fifoitem.IssuedItemName.ProductName));
            if (DetailObj != null)
            {
                if (Cancel == false)
                {
                    DetailObj.ReturnQty = DetailObj.ReturnQty + Fifoitem.ReturnQty;
                }
                else
                {
                    DetailObj.ReturnQty = DetailObj.ReturnQty - Fifoitem.ReturnQty;
                }
            }
            double newQty = 0;
            double newIssue = 0;
            // Totals are read from a fresh collection over all lines of the issue's requisition;
            // the using block disposes it.
            using (XPCollection<ItemRequisitionDetail> CanDetailObj = new XPCollection<ItemRequisitionDetail>(Session, CriteriaOperator.Parse("[ItemRequisitionNo] = ?"
                , Fifoitem.IssuedItemName.IssueNo.RequisitionNo)))
            {
                foreach (ItemRequisitionDetail Det in CanDetailObj)
                {
                    newQty = newQty + Det.RequestQty;
                    newIssue = newIssue + (Det.IssuedQty - Det.ReturnQty);
                }
            }
            // Example: requested 10 and issued 10 with nothing returned gives Completed; after a
            // return of 2 the net issue is 8, so the status goes back to None.
            if (newQty == newIssue)
            {
                Fifoitem.IssuedItemName.IssueNo.RequisitionNo.Status = ItemRequisitionMaster.eRequisitionStatus.Completed;
                // The requisition master is saved directly, so its new status is written with this
                // session's commit.
                Fifoitem.IssuedItemName.IssueNo.RequisitionNo.Save();
            }
            else
            {
                Fifoitem.IssuedItemName.IssueNo.RequisitionNo.Status = ItemRequisitionMaster.eRequisitionStatus.None;
                Fifoitem.IssuedItemName.IssueNo.RequisitionNo.Save();
            }
        }
        #endregion
    }
}
