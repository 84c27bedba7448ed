/*
 * Represents one line of a debit note, attached to its DebitNote header through the
 * DebitNoteReferenceDetail association. The user first picks a purchase return whose invoice
 * matches the header's invoice, then one line of that return. ItemCode, Quantity and Rate are read
 * through that return line by persistent aliases. The header's DebitNotetype decides whether
 * DNQuantity or DNRate is shown and required, and Amount multiplies the entered figure by the
 * other figure taken from the return line.
 */
using System;
using System.Drawing;
using ZalroTor.Module.Utils;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.Stock
{
    [DefaultClassOptions]
    public class DebitNoteDetail : BaseObject
    {
        private DebitNote objEntryNo;
        private ItemMaster objItem;
        ZalroTor.Module.BusinessObjects.Master.ERPMaster objDepartment;
        private double dblQty;
        private double dblOldQuantity;
        private string strRemarks;
        private bool boolCancel;
        private eItemType objItemType;

        protected IObjectSpace ObjectSpace { get; set; }

        double oldDelQty = 0;
        bool CallFromLoad = false;
        bool fifo = false;

        bool Cancel_Edit = false;

        DateTime dtpDate = DateTime.Today;

        public DebitNoteDetail(Session session)
              : base(session)
        {
        }

        [RuleRequiredField("RuleRequiredField for DebitNoteDetail.EntryNo", DefaultContexts.Save)]
        [Association("DebitNoteReferenceDetail")]
        public DebitNote EntryNo
        {
            get { return objEntryNo; }
            set { SetPropertyValue<DebitNote>("EntryNo", ref objEntryNo, value); }
        }

        /// <summary>
        /// Limits the choice to purchase returns whose InvoiceNo equals the header's InvoiceNo, so
        /// EntryNo should be set before this lookup is opened.
        /// </summary>
        [DataSourceCriteria("InvoiceNo='@This.EntryNo.InvoiceNo'")]
        public PurchaseReturnMaster ReturnNo
        { get; set; }

        /// <summary>
        /// Only lines belonging to the selected ReturnNo are offered, so changing ReturnNo narrows
        /// the list for this field.
        /// </summary>
        [DataSourceCriteria("PurchaseReturnMasterId = '@This.ReturnNo'")]
        public PurchaseReturnDetail ItemName
        { get; set; }


        /// <summary>
        /// Resolves to the chosen return line's item code. It returns an empty string when ItemName
        /// is not set or the alias evaluates to null, and Quantity and Rate below fall back to 0
        /// the same way.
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

        [PersistentAlias("ItemName.Quantity")]
        public double Quantity
        {
            get
            {
                object tempObject = EvaluateAlias("Quantity");
                if (tempObject != null)
                {
                    return Convert.ToDouble(tempObject);
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Visible only when the header's DebitNotetype is 1, and required at save only in that
        /// case. DNRate below uses the same pair of rules for type 2.
        /// </summary>
        [Appearance("Appearance for DebitNoteDetail.DNQuantity", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "EntryNo.DebitNotetype<>1")]
        [RuleRequiredField("RuleRequiredField for DebitNoteDetail.DNQuantity", DefaultContexts.Save,TargetCriteria="EntryNo.DebitNotetype=1")]
        public double DNQuantity
        {
            get;
            set;

        }



        [PersistentAlias("ItemName.Rate")]
        public double Rate
        {
            get
            {
                object tempObject = EvaluateAlias("Rate");
                if (tempObject != null)
                {
                    return Convert.ToDouble(tempObject);
                }
                else
                {
                    return 0;
                }
            }
        }

        [Appearance("Appearance for DebitNoteDetail.DNRate", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "EntryNo.DebitNotetype<>2")]
        [RuleRequiredField("RuleRequiredField for DebitNoteDetail.DNRate", DefaultContexts.Save,TargetCriteria="EntryNo.DebitNotetype=2")]
        public double DNRate
        {
            get;
            set;

        }

        /// <summary>
        /// Computed on each read and has no setter. Without a header it is 0. For a quantity-type
        /// note it is DNQuantity times the return line's Rate, for example 3 × 50 = 150. Otherwise
        /// it is the return line's Quantity times DNRate, for example 10 × 4.5 = 45.
        /// </summary>
        public double Amount
        {
            get{
            if (EntryNo == null)
                return 0;
            if (EntryNo.DebitNotetype == eDeitNoteType.Quantity)
                return DNQuantity * Rate;
            else
                return Quantity * DNRate;
            }

        }

        [Size(-1)]
        public string Remarks
        {
            get { return strRemarks; }
            set { SetPropertyValue<string>("Remarks", ref strRemarks, value); }
        }

    }
   
}
