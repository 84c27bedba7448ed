/*
 * Links an inventory item to a class, optionally narrowed by section group, subject, house group
 * and optional subject, and keeps its quantity and rates for one academic year and school.
 * Choosing ClassItemName copies the item into ItemName, and ItemName's setter may refresh
 * PurchaseRate from the item's last purchase rate. SalesRate is derived from PurchaseRate and GP
 * whenever GP is positive, and GP's setter signals a SalesRate change so the view re-reads the
 * derived value.
 */
using System;

using DevExpress.Data.Filtering;
using DevExpress.Xpo;

using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using System.ComponentModel;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.Stock
{
    [DefaultClassOptions, NavigationItem("Inventory"), System.ComponentModel.DisplayName("Class Items"), DefaultProperty("ItemName")]
    public class ClassItems : ZalroTor.Module.Utils.BasePersistentObject
    {
        private double objGP;
        private ClassMaster objClass;
        private SectionMaster objSection;
        private SubjectMaster objSubject;
        private ItemMaster objItem, objClassItem;
        private int intQty;
        private ERPMaster objHouseGroup;
        private SubjectMaster objOptionalSubject;
        private double objSalesRate;
        public ClassItems(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        
        /// <summary>
        /// Posting immediately lets the section group's visibility and requirement, which depend on
        /// the class, update as soon as the class changes.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ClassItems.Class", DefaultContexts.Save), ImmediatePostData]
        public ClassMaster Class
        {
            get { return objClass; }
            set
            {
                SetPropertyValue<ClassMaster>("Class", ref objClass, value);
            }
        }
        [PersistentAlias("Class.IsSectionGroupAvailable")]
        public Boolean SectionGroupAvailable
        {
            // Falls back to false when the alias yields null, for example when no class is set
            // yet.
            get { object tmp = EvaluateAlias("SectionGroupAvailable"); if (tmp != null) { return (Boolean)tmp; } else { return false; } }
        }
        /// <summary>
        /// Required on save only when the chosen class uses section groups, and hidden when no
        /// class is set or the class has none; the lookup is limited to masters matching the
        /// MasterName criterion.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ClassItems.Section", DefaultContexts.Save, TargetCriteria = "Class.IsSectionGroupAvailable='True'")]
        [DataSourceCriteria("MasterName = 8")]
        [Appearance("Section Group In Fee Structure", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "Class Is null Or Class.IsSectionGroupAvailable = False")]
        public ERPMaster SectionGroup { get; set; }
        public SubjectMaster Subject
        {
            get { return objSubject; }
            set { SetPropertyValue<SubjectMaster>("Subject", ref objSubject, value); }
        }
        /// <summary>
        /// The lookup is restricted to ERP masters matching this MasterName value.
        /// </summary>
        [DataSourceCriteria("MasterName = 10")]
        public ERPMaster HouseGroup
        {
            get { return objHouseGroup; }
            set { SetPropertyValue<ERPMaster>("HouseGroup", ref objHouseGroup, value); }
        }
        public SubjectMaster OptionalSubject
        {
            get { return objOptionalSubject; }
            set { SetPropertyValue<SubjectMaster>("OptionalSubject", ref objOptionalSubject, value); }
        }
        
        [RuleRequiredField("RuleRequiredField for ClassItems.Item",DefaultContexts.Save), ImmediatePostData(), Aggregated, Association("ItemMaster-ClassItems")]
        public ItemMaster ItemName
        {
            get { return objItem; }
            set
            {
                SetPropertyValue<ItemMaster>("ItemName", ref objItem, value);
                // The rate is refreshed only when it is already above zero: with PurchaseRate 50
                // it takes the new item's LastPurchaseRate, but with PurchaseRate 0 it stays 0.
                if (PurchaseRate > 0) PurchaseRate = ItemName.LastPurchaseRate;
            }
        }
        [RuleRequiredField("RuleRequiredField for ClassItems.ClassItemName", DefaultContexts.Save), ImmediatePostData()]
        public ItemMaster ClassItemName
        {
            get { return objClassItem; }
            // Assigning ClassItemName also assigns ItemName, so both hold the same item and
            // ItemName's purchase-rate refresh runs as well.
            set { SetPropertyValue<ItemMaster>("ClassItemName", ref objClassItem, value); ItemName = objClassItem; }
        }

        /// <summary>
        /// The field is locked while GP is positive because the getter then overwrites any typed
        /// value.
        /// </summary>
        [Appearance("Appearance SalesRate", Enabled = false, Criteria = "GP > 0")]
        [RuleRequiredField("RuleRequiredField for ClassItems.SalesRate", DefaultContexts.Save), ImmediatePostData(true)]
        public double SalesRate
        {
            // With GP above zero the rate is recomputed and stored on every read, e.g.
            // PurchaseRate 200 and GP 10 give 200 + (200 / 100) * 10 = 220; with GP zero or
            // negative the stored value is returned unchanged.
            get { if (objGP > 0) { objSalesRate = PurchaseRate + (PurchaseRate / 100) * objGP; } return objSalesRate; }
            set { SetPropertyValue<double>("SalesRate", ref objSalesRate, value); }
        }

        [PersistentAlias("ItemName.ItemCode")]
        public string ItemCode { get { object tmp = EvaluateAlias("ItemCode"); if (tmp != null) { return (string)tmp; } else { return ""; } } }
        [PersistentAlias("ItemName.UnitOfMeasurement.Description")]
        public string UnitOfMeasurement { get { object tmp = EvaluateAlias("UnitOfMeasurement"); if (tmp != null) { return (string)tmp; } else { return ""; } } }
        public ConstantInfo FeeIndex { get { return objFeeIndex; } set { SetPropertyValue("FeeIndex", ref objFeeIndex, value); } }
        ConstantInfo objFeeIndex;
        /// <summary>
        /// The term the item is billed for: the fee index under the name the sales bill's term filters use.
        /// </summary>
        [PersistentAlias("FeeIndex"), VisibleInDetailView(false), VisibleInListView(false)]
        public ConstantInfo Terms { get { return (ConstantInfo)EvaluateAlias("Terms"); } }
        public FeeReceiptScreenType CollectOn { get { return objCollectOn; } set { SetPropertyValue("CollectOn", ref objCollectOn, value); } }
        FeeReceiptScreenType objCollectOn;
        [RuleRequiredField("RuleRequiredField for ClassItems.Quantity", DefaultContexts.Save)]
        public int Quantity { get { return intQty; } set { SetPropertyValue("Quantity", ref intQty, value); } }
        /// <summary>
        /// Locked whenever the selected item already carries a positive last purchase rate.
        /// </summary>
        [Appearance("Appearance PurchaseRate", Enabled = false, Criteria = " ItemName.LastPurchaseRate > 0")]
        [ImmediatePostData(true)]
        public double PurchaseRate { get; set; }
        [ImmediatePostData(true)]
        public double GP
        {
            get { return objGP; }
            // Raising a change for SalesRate makes bound views fetch the recomputed sales rate
            // after GP changes.
            set { SetPropertyValue<double>("GP", ref objGP, value); OnChanged("SalesRate"); }
        }
      
        /// <summary>
        /// Hidden from both views but still required on save, so it must be assigned in code.
        /// </summary>
        [VisibleInDetailView(false), VisibleInListView(false)]
        [RuleRequiredField("RuleRequiredField for ClassItems.AcademicYearId", DefaultContexts.Save)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }
        /// <summary>
        /// Like AcademicYearId, hidden yet required on save, so it must be filled in code rather
        /// than by the user.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ClassItems.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }
    }
}
