/*
 * Two classes serve school requisitions. The list-view controller narrows SchoolRequisitionMaster
 * lists to requisitions whose requesting or receiving school matches one of the current user's
 * departments. SchoolRequisitionDetail is the persistent line of a requisition: it holds item
 * type, item, edition data and quantities, with save-time validation and appearance rules that
 * lock fields when the parent requisition is cancelled. Both classes read static values from
 * Captions. The controller uses the global user name; the detail copies ItemReqID, which later
 * decides which items its Item_Name collection offers.
 */
using System.Linq;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.BusinessObjects.Master;
using System;
using DevExpress.Xpo.DB;
using System.Data;
using DevExpress.ExpressApp.Editors;

namespace ZalroTor.Module.BusinessObjects.Stock
{
    public class ListView_SchoolRequisitionMaster : ViewController<ListView>
    {
        protected override void OnActivated()
        {
            base.OnActivated();
            TargetObjectType = typeof(SchoolRequisitionMaster);

            string CustomerID = Captions.Customer_PID;

            #region Filter
            // Only views whose Id contains this text get the school filter; any other list view
            // this controller activates for is left as it is.
            if (View.Id.Contains("SchoolRequisitionMaster_ListView"))
            {
                CriteriaOperator ReqSchoolObj;
                CriteriaOperator RecSchoolObj;
                IObjectSpace os = View.ObjectSpace;
                // The user record is matched on UserName against the static global user name; when
                // none is found, no criteria are set.
                UserAccess objUSR = os.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
                if (objUSR != null)
                {
                    // Each department's Description is taken, and schools are later matched on
                    // their Description text, so a school counts as the user's only when both
                    // texts are equal.
                    string[] arrDept = objUSR.UserDepts.AsEnumerable().Select(row => row.Department.Description).ToArray();
                    // With no departments, no criteria are added here.
                    if (arrDept.Count() > 0)
                    {
                        ReqSchoolObj = new InOperator("RequisitionSchool.Description", arrDept);
                        RecSchoolObj = new InOperator("ReceivedSchool.Description", arrDept);
                        // The comparison checks the runtime type name exactly, with case counted,
                        // so only a view type named DetailView would skip the criteria.
                        if (string.Compare(View.GetType().Name, "DetailView", false) != 0)
                        {
                            // Both school conditions are combined with OR under one key, so a
                            // requisition shows when either school is the user's. Keyed entries
                            // replace the previous criteria under the same key on each activation.
                            View.CollectionSource.Criteria["FilterBySchool1"] = CriteriaOperator.Or(ReqSchoolObj, RecSchoolObj);
                            // Assigning null under this key clears whatever criterion was stored
                            // there, so only the combined OR condition filters the list.
                            View.CollectionSource.Criteria["FilterBySchool2"] = null;
                        }
                    }
                }
            }
            #endregion
        }
    }
    
    /// <summary>
    /// Saving fails for any line whose RequestQty is zero or negative; for example, 0 or -3 is
    /// rejected, while 0.5 passes.
    /// </summary>
    [RuleCriteria("SchoolRequisitionQuantity", DefaultContexts.Save, "RequestQty > 0", CustomMessageTemplate = "Request Nagative Qty Not Allowed")]
    public class SchoolRequisitionDetail : BaseObject
    {
        public SchoolRequisitionDetail(Session session) : base(session) { }
        /// <summary>
        /// New objects copy ItemReqID from the static Captions value at creation. The field is not
        /// persisted, so it reflects Captions at that moment.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            ItemReqID = Captions.ItemReqID;
        }

        /// <summary>
        /// Objects loaded from the database take ItemReqID from Captions again, so the value
        /// depends on the setting when the object is loaded, not on the setting when it was saved.
        /// </summary>
        protected override void OnLoaded()
        {
            base.OnLoaded();
            ItemReqID = Captions.ItemReqID;
        }

        /// <summary>
        /// Filled on the first read of Item_Name with the object space that owns this object.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }
        private XPCollection<ItemMaster> item_Name;
        private int ItemReqID;

        #region ItemRequisitionNo
        private SchoolRequisitionMaster objItemReqNo;
        [RuleRequiredField("RuleRequiredField for SchoolRequisitionDetail.ItemRequsisionNo", DefaultContexts.Save)]
        [Association(@"SchoolRequisisionMasterReferenceSchoolRequisitionDetail")]
        public SchoolRequisitionMaster ItemRequisitionNo
        {
            get { return objItemReqNo; }
            set { SetPropertyValue<SchoolRequisitionMaster>("ItemRequisitionNo", ref objItemReqNo, value); }
        }
        #endregion

        #region ItemType
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool edit { get; } = true;
        private eItemType objItemType;
        
        /// <summary>
        /// Immediate posting refreshes dependent editors at once, so a change of ItemType
        /// re-applies the ItemName lookup filter that compares against it.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for SchoolRequisitionDetail.ItemType", DefaultContexts.Save)]
        [ImmediatePostData()]
        [Appearance("Disable SchoolRequisitionDetail ItemType", Enabled = false, Criteria = "ItemRequisitionNo.Cancel = 'True' or edit = 'False'")]
        public eItemType ItemType
        {
            get { return objItemType; }
            set { SetPropertyValue("ItemType", ref objItemType, value); }
        }
        #endregion  

        #region ItemName

        private ItemMaster objItem;
        /// <summary>
        /// The lookup offers only items whose ItemType equals this line's ItemType.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for SchoolRequisitionDetail.ItemName", DefaultContexts.Save)]
        [ImmediatePostData()]
        [Appearance("Disable SchoolRequisitionDetail ItemName", Enabled = false, Criteria = "ItemRequisitionNo.Cancel = 'True' or edit = 'False'")]
        [DataSourceCriteria("ItemType = '@This.ItemType'")]
        public ItemMaster ItemName
        {
            get { return objItem; }
            set { SetPropertyValue("ItemName", ref objItem, value); }
        }
        #endregion

        #region ItemCode
        /// <summary>
        /// Evaluated from the linked item's ItemCode; with no item the alias yields null, which the
        /// getter turns into an empty string.
        /// </summary>
        [PersistentAlias("ItemName.ItemCode")]
        public string ItemCode
        {
            get
            {
                object tempObject = EvaluateAlias("ItemCode");
                if (tempObject != null) { return (string)tempObject; }
                else { return ""; }
            }
        }
        #endregion

        #region Edition
        private string intEdition;
        /// <summary>
        /// Edition and YearOfEdition share these rules. The appearance rule applies to items whose
        /// type is not 4, and the save rule demands a value only when the item type is 4.
        /// </summary>
        [Appearance("Appearance for SchoolRequisitionDetail.Edition", Visibility = ViewItemVisibility.Show, Criteria = "ItemName.ItemType <> 4")]
        [RuleRequiredField("RuleRequiredField for SchoolRequisitionDetail.Edition", DefaultContexts.Save, TargetCriteria = "ItemName.ItemType = 4")]
        public string Edition
        {
            get
            {
                return intEdition;
            }
            set { SetPropertyValue("Edition", ref intEdition, value); }
        }
        #endregion

        #region YearOfEdition
        private int intYearOfEdition;
        [Appearance("Appearance for SchoolRequisitionDetail.YearOfEdition", Visibility = ViewItemVisibility.Show, Criteria = "ItemName.ItemType <> 4")]
        [RuleRequiredField("RuleRequiredField for SchoolRequisitionDetail.YearOfEdition", DefaultContexts.Save, TargetCriteria = "ItemName.ItemType = 4")]
        public int YearOfEdition
        {
            get
            {
                return intYearOfEdition;
            }
            set { SetPropertyValue("YearOfEdition", ref intYearOfEdition, value); }
        }
        #endregion

        #region RequestedQuantity
        private double dblRequestQty;
        [RuleRequiredField("RuleRequiredField for SchoolRequisitionDetail.RequestQuantity", DefaultContexts.Save)]
        [ImmediatePostData()]
        public double RequestQty
        {
            get { return dblRequestQty; }
            set { SetPropertyValue("RequestQuantity", ref dblRequestQty, value); }
        }
        #endregion

        #region Issued Quantity
        private double dblIssuedQty;
        /// <summary>
        /// Users cannot edit this in the UI; together with ReturnQty it feeds TobeIssued.
        /// </summary>
        [ModelDefault("AllowEdit", "False")]
        [ImmediatePostData()]
        public double IssuedQty
        {
            get { return dblIssuedQty; }
            set { SetPropertyValue("IssuedQty", ref dblIssuedQty, value); }
        }
        #endregion
        
        #region Return Quantity
        private double dblReturnQty;
        [ModelDefault("AllowEdit", "False")]
        [ImmediatePostData()]
        public double ReturnQty
        {
            get { return dblReturnQty; }
            set { SetPropertyValue("ReturnQty", ref dblReturnQty, value); }
        }
        #endregion

        #region To be Issued Quantity
        /// <summary>
        /// For example, a request of 10 with 7 issued and 2 returned gives 10 - 7 + 2 = 5 still to
        /// issue. A null result becomes 0.
        /// </summary>
        [PersistentAlias("RequestQty - IssuedQty+ReturnQty")]
        public double TobeIssued
        {
            get
            {
                object tempObject = EvaluateAlias("TobeIssued");
                if (tempObject != null) { return (Double)tempObject; }
                else { return 0; }
            }
        }
        #endregion

        #region Remarks
        private string strRemarks;
        /// <summary>
        /// Unlimited size lets remarks of any length be stored, not a fixed-length string.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string Remarks
        {
            get
            {
                return strRemarks;
            }
            set { SetPropertyValue("Remarks", ref strRemarks, value); }
        }
        #endregion

        #region ItemName
        /// <summary>
        /// Built once on the first read and cached in item_Name, so later reads return the same
        /// collection with the same criteria.
        /// </summary>
        [Browsable(false)] // Hide from UI
        public XPCollection<ItemMaster> Item_Name
        {
            get
            {
                if (item_Name == null)
                {
                    ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
                    item_Name = ObjectSpace.GetObjects<ItemMaster>() as XPCollection<ItemMaster>;
                    // AllowNone stops UI bindings from adding or removing items in this
                    // collection.
                    item_Name.BindingBehavior = CollectionBindingBehavior.AllowNone;
                    // An ItemReqID of 1 limits the collection to items of type 4; any other value
                    // gives only items of other types.
                    if (ItemReqID == 1)
                        item_Name.Criteria = CriteriaOperator.Parse("ItemType = 4");
                    else
                        item_Name.Criteria = CriteriaOperator.Parse("ItemType <> 4");
                }
                return item_Name;
            }
        }
        #endregion
    }
}
