/*
 * Stores a dated purchase and sales rate for an item, and keeps each EffectiveDate and ItemName
 * pair unique. When ItemName is set while the record is not loading or saving, PurchaseRate is
 * filled with the average Rate of that item's purchase inward lines that still have stock in hand.
 * Two non-persistent flags control editing. Admin is read from Captions.IsAdministrator when the
 * object is built. FeeDateVisible starts as true and is replaced by Captions.GlobalSeqDateChange
 * on load. Appearance rules use both flags to lock the rate and cancel fields, and a cancelled
 * rate is shown in red strikeout.
 */
using System;
using System.Collections.Generic;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using System.ComponentModel;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp.Xpo;
using System.Drawing;


namespace ZalroTor.Module.BusinessObjects.Stock
{
    /// <summary>
    /// ItemRate - Used to record item purchase rates and to calculate GP%
    /// </summary>
    /// 

    //------------------------------ Adding User Defined Attributes---------------------------------//
    [DefaultClassOptions]

    [NavigationItem("Inventory")]
    [System.ComponentModel.DisplayName("Item Rate")]
    [RuleCombinationOfPropertiesIsUnique("EffectiveDate+ItemName", DefaultContexts.Save, "EffectiveDate,ItemName")]

    [Appearance("ItemRate Cancel Rate", TargetItems = "*", Criteria = "Cancel = true", FontColor = "Red", FontStyle = FontStyle.Strikeout)]
    // ------------------------------ Declaring objects---------------------------------//

    public class ItemRate : BaseObject
    {

       
        

         //------------------------------ System Properties ---------------------------------//
        protected IObjectSpace myObjectSpace { get; set; }

        /// <summary>
        /// This is read once, when the instance is created, so a later change to
        /// Captions.IsAdministrator does not affect objects that already exist.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool Admin { get; } = Captions.IsAdministrator;
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool FeeDateVisible { get; private set; } = true;

        //----------------------------------------[ Constructor ]--------------------------------------//

        public ItemRate(Session session)
            : base(session)
        {
        }

        //------------------------------ onLoded Method -----------------------------------//
        protected override void OnLoaded()
        {
            base.OnLoaded();
            
            // New records keep the default of true. Only records loaded from the database take the
            // Captions.GlobalSeqDateChange value.
            FeeDateVisible = Captions.GlobalSeqDateChange;
            
           
        }



        ItemMaster objItem;
        [RuleRequiredField("RuleRequiredField for ItemRate.ItemName", DefaultContexts.Save)]
        public ItemMaster ItemName
        {
            get { return objItem; }
            set 
            {
                SetPropertyValue<ItemMaster>("ItemName", ref objItem, value);

                // The IsSaving and IsLoading check keeps the purchase rate from being recalculated
                // while XPO fills fields from storage or during a save. The recalculation runs
                // even when the same item is chosen again, because the result of SetPropertyValue
                // is not checked.
                if (!IsSaving && !IsLoading)
                {

                    myObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
                    if (myObjectSpace == null) { return; }

                 List<string> lstStockId = new List<string>(); 

                    XPCollection<PurchaseInWardDetails> ObjectsOpeningStock = new XPCollection<PurchaseInWardDetails>(Session,
                        CriteriaOperator.Parse("ItemName = ?", ItemName));

                    // The filter on StockInHand > 0 is applied in memory, which means every inward
                    // line for the item is loaded first.
                    foreach (PurchaseInWardDetails objFee in ObjectsOpeningStock)
                        if(objFee.StockInHand>0) lstStockId.Add(objFee.Oid.ToString());

                    CriteriaOperator crGroup = new InOperator("Oid", lstStockId);
                    // Averages Rate over the chosen Oids. For example, lines with rates 10 and 14
                    // that both have stock give 12. A null result converts to 0.
                    object tempSum = Session.Evaluate<PurchaseInWardDetails>(CriteriaOperator.Parse("Avg(Rate)"), crGroup);

                    PurchaseRate = Convert.ToDouble(tempSum);

                }
            }
        }
          /// <summary>
          /// SalesRate can be edited unless the user is not an administrator and FeeDateVisible is
          /// false.
          /// </summary>
          [Appearance("Disable ItemRate SalesRate", Enabled= false , Criteria = "Admin = 'False' and FeeDateVisible = 'false'")]
        [RuleRequiredField("RuleRequiredField for ItemRate.SalesRate", DefaultContexts.Save)]
        public Double SalesRate
        {
            get { return dbSalesRate; }

              set
              {
                  SetPropertyValue<Double>("SalesRate", ref dbSalesRate, value);
              }
    
        }
        Double dbSalesRate;
         /// <summary>
         /// PurchaseRate is locked for non-administrators, who can only get a value through the
         /// automatic averaging in the ItemName setter.
         /// </summary>
         [Appearance("Disable ItemRate PurchaseRate", Enabled = false, Criteria = "Admin = 'False'")]
        [RuleRequiredField("RuleRequiredField for ItemRate.PurchaseRate", DefaultContexts.Save)]
        public Double PurchaseRate
        {
            get { return dbPurchaseRate; }
          set { SetPropertyValue<Double>("PurchaseRate", ref dbPurchaseRate, value); }
           
        }
        Double dbPurchaseRate;

        [RuleRequiredField("RuleRequiredField for ItemRate.EffectiveDate", DefaultContexts.Save)]
        public DateTime EffectiveDate
        {
            get { return dtpEffectiveDate; }
            set { SetPropertyValue("EffectiveDate", ref dtpEffectiveDate, value); }
        }
        DateTime dtpEffectiveDate;

        /// <summary>
        /// Once a rate has been cancelled, it cannot be un-cancelled while FeeDateVisible is false.
        /// </summary>
        [Appearance("Disable FeeReceipt.Cancel", Enabled = false, Criteria = "FeeDateVisible= 'False' and Cancel = 'True'")]
        public bool Cancel
        {
            get { return bCancel; }
            set { SetPropertyValue<bool>("Cancel", ref bCancel, value); }
        }
        bool bCancel;

        
    }
}
