/*
 * A refund line under a FeeRefund that links one of the student's paid fees and its challan to an
 * amount being refunded. The user first picks PaidFeeName from that student's fee details that
 * have a positive paid amount and collect on this screen type or on none. Picking it copies the
 * paid amount into Payable. ChallanNo is then limited to uncancelled challan details of the same
 * student, fee index and fee name. On save, RefundAmount must be above 0 and at most Payable.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.Base;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.Fees
{
    [DefaultClassOptions]
    [NavigationItem(false)]
    [RuleCriteria("ChallanRefundDetail.RefundAmount", DefaultContexts.Save, "RefundAmount>0 and RefundAmount<=Payable")]
    [DefaultProperty("ChallanNo")]
    public class ChallanRefundDetail : BaseObject
    {
        private ChallanDetail objChallanNo;
        FeeReceiptScreenType FRST = Captions.ChallanRefundFRST;
        [Browsable(false), NonPersistent]
        public FeeReceiptScreenType ScreenType
        {
            get { return FRST; }
        }
        

        public ChallanRefundDetail(Session session)
            : base(session)
        {
        }

        [RuleRequiredField("RuleRequiredField for ChallanRefundDetail.MasterId", DefaultContexts.Save), Association("ChallanRefundReferenceFeeRefund"), VisibleInDetailView(false), VisibleInListView(false), ImmediatePostData(true)]
        public FeeRefund MasterId { get; set; }
        /// <summary>
        /// NonPersistent, so the picked fee is not saved with the row. Payable is the value that
        /// remains.
        /// </summary>
        [DataSourceCriteria("StudentName='@This.MasterId.StudentName' and CPaidAmount > 0 And (FeeName.CollectOn = '@This.ScreenType' Or FeeName.CollectOn is Null) " )]
        [ImmediatePostData]
        [NonPersistent]
        public ZalroTor.Module.BusinessObjects.StudentInfo.StudentFeeDetails PaidFeeName
        {
            get
            {
                return objPaidFeeName;
            }
            set
            { 
                SetPropertyValue<ZalroTor.Module.BusinessObjects.StudentInfo.StudentFeeDetails>("PaidFeeName", ref objPaidFeeName, value);
                OnChanged();
                // Clearing the choice to null leaves Payable at its last value. Example: a fee
                // with CPaidAmount 1500 sets Payable to 1500, so a RefundAmount of 1500 passes the
                // save rule and 1500.01 fails.
                if (PaidFeeName != null)
                    Payable = PaidFeeName.CPaidAmount;
            }
        }
        private ZalroTor.Module.BusinessObjects.StudentInfo.StudentFeeDetails objPaidFeeName;

        /// <summary>
        /// The criteria read PaidFeeName's FeeIndex and FeeName, so the challan list depends on the
        /// fee being chosen first. ImmediatePostData on PaidFeeName refreshes it.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ChallanRefundDetail.FeeName", DefaultContexts.Save), DataSourceCriteria("ChallanNo.StudentName='@This.MasterId.StudentName'  and FeeIndex = '@This.PaidFeeName.FeeIndex' And  FeeName ='@This.PaidFeeName.FeeName'   and ChallanNo.Cancel = 'false'")]
        public ChallanDetail ChallanNo
            {
                get
                {
                    return objChallanNo;
                }
                set
                {
                    SetPropertyValue<ChallanDetail>("ChallanNo", ref objChallanNo, value);
                }
            }
            /// <summary>
            /// Disabled in the UI, so it is filled only through the PaidFeeName setter.
            /// </summary>
            [Appearance("Disable ChallanRefundDetail.Payable", Enabled = false)]
        public double Payable { get; set; }
        [RuleRequiredField("RuleRequiredField for ChallanRefundDetail.RefundAmount", DefaultContexts.Save), ImmediatePostData]
        public double RefundAmount { get; set; }
    }
}
