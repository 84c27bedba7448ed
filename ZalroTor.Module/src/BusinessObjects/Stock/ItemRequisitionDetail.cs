/*
 * Represents one line of an item requisition, stating how much of an item is requested and
 * tracking how much has been issued and returned against it. On save, RequestQty must be greater
 * than 0, ItemType and ItemName are required, and Edition and YearOfEdition are required only when
 * the item's ItemType is 4; those two fields are hidden for other items. The ItemName lookup is
 * filtered to this row's ItemType. Item_Name builds a separate, read-only item list whose filter
 * depends on Captions.ItemReqID. That value is copied into ItemReqID both after construction and
 * on load.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using ZalroTor.Module.BusinessObjects.Master;
using System.ComponentModel;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.Utils;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Model;
using System.Windows.Forms;
using DevExpress.ExpressApp.Editors;
using ZalroTor.Module.BusinessObjects.Accounts;
using System.Linq.Expressions;


namespace ZalroTor.Module.BusinessObjects.Stock
{
    /// <summary>
    /// ItemRequisitionDetail - Used to record the requested qunatity 
    /// </summary>
    [RuleCriteria("ItemRequisitionQuantity", DefaultContexts.Save, "RequestQty > 0", CustomMessageTemplate = "Request Nagative Qty Not Allowed")]
    public class ItemRequisitionDetail : BaseObject
    {

        /// <summary>
        /// This holds the cache behind Item_Name. It stays null until the property is first read.
        /// </summary>
        XPCollection<ItemMaster> item_Name;

      


        /// <summary>
        /// A copy of Captions.ItemReqID, refreshed in AfterConstruction and OnLoaded. A value of 1
        /// restricts Item_Name to items of type 4.
        /// </summary>
        int ItemReqID;
      

        // -- Global Variables ----//
        eItemType objItemType;
        ItemRequisitionMaster objItemReqNo;
        ItemMaster objItem;
        Double dblRequestQty;
        Double dblIssuedQty;
        string strRemarks;

        Double dblReturnQty;

        //------------------------------ System Properties ---------------------------------//
        protected IObjectSpace ObjectSpace { get; set; }
        /// <summary>
        /// Read once when the instance is created. The appearance rules on ItemType and ItemName
        /// lock both fields when it is false.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool edit { get; } = Captions.EditReceiptPayable;

        //------------------------------ Constructor ----------------------------//
        public ItemRequisitionDetail(Session session) : base(session) { }



  

        //------------------------------ AfterConstruction Method -----------------------------------//
        public override void AfterConstruction()
        {

            base.AfterConstruction();
            ItemReqID = Captions.ItemReqID;

        }

        //------------------------------ onLoded Method -----------------------------------//
        protected override void OnLoaded()
        {
            base.OnLoaded();

            ItemReqID = Captions.ItemReqID;
        }

        [RuleRequiredField("RuleRequiredField for ItemRequisitionDetail.ItemRequsisionNo", DefaultContexts.Save)] 
        [Association("RequisisionMasterReferenceRequisitionDetail")]
        public ItemRequisitionMaster ItemRequisitionNo
        {

            get { return objItemReqNo; }

            set

            { 

                SetPropertyValue<ItemRequisitionMaster>("ItemRequisitionNo", ref objItemReqNo, value); 
            
            }

        }

        #region Item Type

        [ImmediatePostData]
        [RuleRequiredField("RuleRequiredField for ItemRequisitionDetail.ItemType", DefaultContexts.Save)]
        [Appearance("Disable ItemRequisitionDetail ItemType", Enabled = false, Criteria = "ItemRequisitionNo.Cancel = 'True' or edit = 'False'")]
        public eItemType ItemType
        {

            get { return objItemType; }
            set { SetPropertyValue<eItemType>("ItemType", ref objItemType, value); }
        }


        #endregion




         [RuleRequiredField("RuleRequiredField for ItemRequisitionDetail.ItemName", DefaultContexts.Save)]
         [DataSourceCriteria("ItemType = '@This.ItemType'")]
         [Appearance("Disable ItemRequisitionDetail ItemName", Enabled = false, Criteria = "ItemRequisitionNo.Cancel = 'True' or edit = 'False'")]
         [ImmediatePostData]
         public ItemMaster ItemName
        {
            get { return objItem; }
            set { SetPropertyValue<ItemMaster>("ItemName", ref objItem, value); }
        }

         [PersistentAlias("ItemName.ItemCode")]
         public string ItemCode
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
 
        #region Edition

      

        /// <summary>
        /// The value is only required, and only shown, for items whose ItemType is 4. For other
        /// items a blank Edition passes validation.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ItemRequisitionDetail.Edition", DefaultContexts.Save, TargetCriteria = "ItemName.ItemType = 4")]
        [Appearance("Appearance for ItemRequisitionDetail.Edition", Visibility = ViewItemVisibility.Hide, Criteria = "ItemName.ItemType <> 4")]
        public String Edition
        {
            get { return intEdition; }
            set { SetPropertyValue<String>("Edition", ref intEdition, value); }
        }
        String intEdition;
        #endregion


        #region YearOfEdition
        [RuleRequiredField("RuleRequiredField for ItemRequisitionDetail.YearOfEdition", DefaultContexts.Save, TargetCriteria = "ItemName.ItemType = 4")]
        [Appearance("Appearance for ItemRequisitionDetail.YearOfEdition", Visibility = ViewItemVisibility.Hide, Criteria = "ItemName.ItemType <> 4")]
        public int YearOfEdition
        {

            get { return intYearOfEdition; }
            set { SetPropertyValue<int>("YearOfEdition", ref intYearOfEdition, value); }
        }
        int intYearOfEdition = 0;
        #endregion


        #region Request Qty

        [RuleRequiredField("RuleRequiredField for ItemRequisitionDetail.RequestQuantity", DefaultContexts.Save)]
        [ImmediatePostData]
           public Double RequestQty
        {
            get { return dblRequestQty; }
            // The notification name passed here is "RequestQuantity", not the property's own name.
            set { SetPropertyValue<Double>("RequestQuantity", ref dblRequestQty, value); }
        }
        #endregion


        #region Issued Qty

        /// <summary>
        /// This field and ReturnQty cannot be edited in the UI through the model default, so their
        /// values are expected to be set by code elsewhere.
        /// </summary>
        [ModelDefault("AllowEdit", "False"), ImmediatePostData]
        public Double IssuedQty
        { 

            get { return dblIssuedQty; }
            set { SetPropertyValue<Double>("IssuedQty", ref dblIssuedQty, value); }
        }
        #endregion


        #region Return Qty

        [ImmediatePostData]

        [ModelDefault("AllowEdit", "False")]
        public Double ReturnQty
        {
            get { return dblReturnQty; }
            set { SetPropertyValue<Double>("ReturnQty", ref dblReturnQty, value); }
        }
        #endregion

        #region To Be Issued Qty

        /// <summary>
        /// Calculated by the database expression RequestQty − IssuedQty + ReturnQty, so returned
        /// quantity becomes available to issue again. For example, 10 requested, 7 issued and 2
        /// returned gives 5 still to be issued.
        /// </summary>
        [PersistentAlias("RequestQty - IssuedQty+ReturnQty")] 
        public Double TobeIssued
        {
            get
            {
                    object tempObject = EvaluateAlias("TobeIssued");
                    if (tempObject != null)
                        return (Double)tempObject;
                    else
                        return 0;
            }
        }


        #endregion
        #region Remarks
        [Size(SizeAttribute.Unlimited)]
        public string Remarks
        {

            get { return strRemarks; }
            set { SetPropertyValue<string>("Remarks", ref strRemarks, value); }
        }

        #endregion





        [System.ComponentModel.Browsable(false)]
        public XPCollection<ItemMaster> Item_Name
        {
           
            get

            {
                // The collection is built and filtered once per instance, so a later change to
                // ItemReqID does not filter it again.
                if (item_Name == null)
                {
					ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
                    item_Name = ObjectSpace.GetObjects<ItemMaster>() as XPCollection<ItemMaster>;
                    // AllowNone stops bound editors from adding or removing items through this
                    // collection.
                    item_Name.BindingBehavior = CollectionBindingBehavior.AllowNone;
                    // When ItemReqID is 1 only type-4 items are listed; every other value lists
                    // all items except type 4.
                    if(ItemReqID==1)  item_Name.Criteria = CriteriaOperator.Parse("ItemType = 4");
                    else item_Name.Criteria = CriteriaOperator.Parse("ItemType <> 4");
                }

                return item_Name;

            }
        }















        
    }
}
