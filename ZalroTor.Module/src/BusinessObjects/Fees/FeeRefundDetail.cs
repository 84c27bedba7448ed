/*
 * Holds one line of a fee refund, tying a refund amount to a single line of an earlier fee
 * receipt. A save rule keeps the amount above zero and no greater than that receipt line's
 * Payable.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;


namespace ZalroTor.Module.BusinessObjects.Fees
{
	[DefaultClassOptions(), NavigationItem(false)]
	[DefaultProperty("ReceiptNo")]
	[RuleCriteria("FeeRefundDetail.RefundAmount", DefaultContexts.Save, "RefundAmount>0 and RefundAmount<=Payable")]
	public class FeeRefundDetail : DevExpress.Persistent.BaseImpl.BaseObject
	{
		public FeeRefundDetail(DevExpress.Xpo.Session session) : base(session) { }

		[RuleRequiredField("RuleRequiredField for FeeRefundDetail.MasterId", DefaultContexts.Save)]
		[Association("FeeRefundDetailReferenceFeeRefund")]
		[VisibleInDetailView(false)]
		[VisibleInListView(false)]
		[ImmediatePostData(true)]
		public FeeRefund MasterId { get; set; }

		[RuleRequiredField("RuleRequiredField for FeeRefundDetail.FeeName", DefaultContexts.Save)]
		[DataSourceCriteria("ReceiptNo.StudentName='@This.MasterId.StudentName' and ReceiptNo.Cancel = 'false'")]
		public FeeReceiptDetail FeeReceiptNo { get; set; }

		[PersistentAlias("FeeReceiptNo.Payable")]
		[ImmediatePostData()]
		public double Payable { get { object tempObject = EvaluateAlias("Payable"); return tempObject != null ? (double)tempObject : 0; } }

		[ImmediatePostData()]
		[RuleRequiredField("RuleRequiredField for FeeRefundDetail.RefundAmount", DefaultContexts.Save)]
		public double RefundAmount { get; set; }
	}
}
