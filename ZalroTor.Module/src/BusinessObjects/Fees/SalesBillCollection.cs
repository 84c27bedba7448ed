/*
 * A persistent row for one item on a sales bill. It holds the item reference, the item's type,
 * name and code as text, a class item quantity, the billed quantity and the VAT clause applied. It
 * only holds values set from outside and has no logic of its own.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using ZalroTor.Module.Utils;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Accounts;
using DevExpress.ExpressApp.Demos;
using ZalroTor.Module.BusinessObjects.Stock;

namespace ZalroTor.Module.BusinessObjects.Fees
{
    [DefaultClassOptions]
    [DefaultProperty("StudentName")]
    public class SalesBillCollection : BasePersistentObject
    {
        protected IObjectSpace ObjectSpace { get; set; }


        public SalesBillCollection(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        public string ItemType { get; set; }
        public ItemMaster ItemOid { get; set; }
        public string ItemName { get; set; }
        public string ItemCode { get; set; }
        /// <summary>
        /// ClassItemQty and Quantity are separate values, and nothing in this class keeps them in
        /// step.
        /// </summary>
        public double ClassItemQty { get; set; }
        public double Quantity { get; set; }
        public VATClause TaxName { get; set; }
    }
}
