/*
 * Persists a closing-stock record that ties an item and a department (ERPMaster) to a stock
 * quantity, a school and a set of owned stock-ledger entries. Appearance rules lock the
 * department, item, quantity and school editors, so users cannot change them in views. The school
 * is also hidden from both views and must be set before the record can be saved. The serial number
 * is not stored by this class; it is read through the SequentialNumber alias.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.Stock
{
    [DefaultClassOptions]
    [NavigationItem("Inventory")]
    [System.ComponentModel.DisplayName("Closing Stock")]
    [DefaultProperty("StockQty")]
    public class ClosingStock : BasePersistentObject, ISchoolDependent
    {
        public ClosingStock(Session session)
            : base(session)
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        protected override void OnDeleting()
        {
            base.OnDeleting();
        }

        protected IObjectSpace ObjectSpace { get; set; }

        /// <summary>
        /// Read-only value. The getter evaluates the SequentialNumber alias, turns the result into
        /// a string and parses that as an int, falling back to 0 when the string is null. The
        /// required-field rule still runs against it at save time.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ClosingStock.SNo", DefaultContexts.Save)]
        [PersistentAlias("SequentialNumber")]
        public int SNo
        {
            get
            {
                string _SequentialNumber = Convert.ToString(EvaluateAlias("SNo"));
                return (_SequentialNumber != null) ? Convert.ToInt32(_SequentialNumber) : 0;
            }
        }

        /// <summary>
        /// The appearance rule with Enabled = false locks this editor in views. SetPropertyValue
        /// writes the backing field and raises the change notification, so XPO tracks the edit.
        /// </summary>
        [Appearance("Appearance Disable Edit ClosingStock.Department", Enabled = false)]
        public ERPMaster Department
        {
            get
            {
                return objDepartment;
            }
            set
            {
                SetPropertyValue("Department", ref objDepartment, value);
            }
        }
        ERPMaster objDepartment;

        [Appearance("Appearance Disable Edit ClosingStock.ItemName", Enabled = false)]
        public ItemMaster ItemName
        {
            get
            {
                return objItem;
            }
            set
            {
                SetPropertyValue("ItemName", ref objItem, value);
            }
        }
        ItemMaster objItem;

        /// <summary>
        /// Plain auto-property. Unlike Department and ItemName it does not go through
        /// SetPropertyValue, so assigning it raises no property-changed notification.
        /// </summary>
        [Appearance("Appearance Disable Edit ClosingStock.StockQty", Enabled = false)]
        public double StockQty { get; set; }

        /// <summary>
        /// Required on save yet hidden in both detail and list views, so code must fill it before a
        /// save passes validation.
        /// </summary>
        [Appearance("Appearance Disable Edit ClosingStock.IssueType", Enabled = false)]
        [RuleRequiredField("RuleRequiredField for ClosingStock.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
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

        /// <summary>
        /// Aggregated association: the StockLedger objects belong to this record. XPO deletes them
        /// together with it and treats them as part of this object rather than as a plain link.
        /// </summary>
        [Aggregated, Association("ClosingStock_StockLedgerReference", typeof(StockLedger))]
        public XPCollection<StockLedger> StockLedgers
        {
            get
            {
                return GetCollection<StockLedger>("StockLedgers");
            }
        }
    }

}
