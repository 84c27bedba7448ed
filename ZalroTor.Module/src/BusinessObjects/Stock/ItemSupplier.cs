/*
 * ItemSupplier records which supplier ledger can supply which item: each record pairs one
 * ItemMaster with one AccountLedger. Both are required, and any given item and supplier pair can
 * be saved only once.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.Accounts;

namespace ZalroTor.Module.BusinessObjects.Stock
{
    /// <summary>
    /// The uniqueness rule's message reads as a missing selection, but it fires when the same item
    /// and supplier pair already exists.
    /// </summary>
    [DefaultClassOptions]
    [System.ComponentModel.DefaultProperty("Supplier")]
    [NavigationItem("Inventory")]
    [System.ComponentModel.DisplayName("Supplier Name")]
    [RuleCombinationOfPropertiesIsUnique("ItemName+Supplier", DefaultContexts.Save, "ItemName,Supplier", CustomMessageTemplate = "ItemName Or Supplier Not Selected")]
    public class ItemSupplier : BaseObject
    {
        public ItemSupplier(Session session) : base(session) { }
        ItemMaster objItem;
        /// <summary>
        /// One side of the ItemMaster-ItemSupplier association, so these records appear under the
        /// item.
        /// </summary>
        [Association("ItemMaster-ItemSupplier")]
        [RuleRequiredField("RuleRequiredField for ItemSupplier.ItemName", DefaultContexts.Save)]
        public ItemMaster ItemName
        {
            get { return objItem; }
            set { SetPropertyValue("ItemName", ref objItem, value); }
        }
        AccountLedger objSupplier;
        [RuleRequiredField("RuleRequiredField for ItemSupplier.Supplier", DefaultContexts.Save)]
        [DataSourceCriteria("GroupName.GroupName In('Sundry Creditors') And SchoolId = CurrentUserSchoolId()")]
        public AccountLedger Supplier
        {
            get { return objSupplier; }
            set { SetPropertyValue("Supplier", ref objSupplier, value); }
        }
    }
}
