/*
 * A refund line under a FeeRefund for a whole sales receipt. The receipt list is limited to
 * uncancelled receipts of the FeeRefund's student. Payable is read live from the chosen receipt.
 * On save, RefundAmount must be above 0 and at most Payable.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.Base;
using Demo = DevExpress.ExpressApp.Demos;
using ZalroTor.Module.BusinessObjects.Stock;

namespace ZalroTor.Module.BusinessObjects.Fees
{
    [DefaultClassOptions]
    [NavigationItem(false)]
    [RuleCriteria("SalesReceiptRefund.RefundAmount", DefaultContexts.Save, "RefundAmount>0 and RefundAmount<=Payable")]
    [DefaultProperty("ReceiptNo")]
    public class SalesReceiptRefund : BaseObject
    {
        public SalesReceiptRefund(Session session)
            : base(session)
        {
        }

        [RuleRequiredField("RuleRequiredField for SalesReceiptRefundDetail.MasterId", DefaultContexts.Save), Association("SalesReceiptRefundReferenceFeeRefund"), VisibleInDetailView(false), VisibleInListView(false), ImmediatePostData(true)]
        public FeeRefund MasterId { get; set; }
        [RuleRequiredField("RuleRequiredField for SalesReceiptRefundDetail.FeeName", DefaultContexts.Save), DataSourceCriteria("StudentName='@This.MasterId.StudentName' and Cancel = 'false'")]
        public SalesReceipt SalesReceiptNo { get; set; }
        /// <summary>
        /// An alias over SalesReceiptNo.ReceiptAmount, so it follows the receipt's current amount
        /// and is 0 when no receipt is chosen. Example: a receipt of 750 allows refunds from just
        /// above 0 up to 750. Both 0 and 800 fail the save rule.
        /// </summary>
        [PersistentAlias("SalesReceiptNo.ReceiptAmount"), ImmediatePostData()]
        public double Payable
        {
            get
            {
                object tempObject = EvaluateAlias("Payable");
                return (tempObject != null) ? (double)tempObject : 0;
            }
        }
        [RuleRequiredField("RuleRequiredField for SalesReceiptRefundDetail.RefundAmount", DefaultContexts.Save), ImmediatePostData]
        public double RefundAmount { get; set; }
    }
}
