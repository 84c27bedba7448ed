/*
 * Models one fee line of a fee receipt as an XPO persistent object: which fee (type, index, fee
 * master entry) it covers, its fee, concession, exclusion and net amounts, and how much is being
 * paid now. Payable is the editable figure, and changing it or moving the line to another receipt
 * asks the owning FeeReceipt to recompute its totals through UpdateAmountPaid. PaidAmount is
 * derived lazily from earlier non-cancelled receipts of the same student for the same fee.
 * RefundAmount comes from refund lines posted against this line, and BalanceAmount combines these
 * through a persistent alias. A flag set at construction and at load decides whether Payable can
 * be edited.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Actions;

namespace ZalroTor.Module.BusinessObjects.Fees
{
    [DefaultClassOptions]
    [NavigationItem(false)]
    [DefaultProperty("DisplayName")]
    public class FeeReceiptDetail : BaseObject
    {
        public FeeReceiptDetail(Session session) : base(session) { }

        FeeReceipt objReceiptNo;
        eFeeType objFeeType;
        ConstantInfo objFeeIndex;
        FeeMaster objFeeName;
        double dblFeeAmount;
        double dblConcessionAmount;
        double dblExclusionAmount;
        double dblNetAmount;
        double dblPaidAmount;
        double dblBalanceAmount;
        double dblPayable;
        /// <summary>
        /// Cache for ChangeHistory, filled on first read and returned on every later read of this
        /// instance.
        /// </summary>
        XPCollection<AuditDataItemPersistent> changeHistory;
        protected IObjectSpace ObjectSpace { get; set; }

        /// <summary>
        /// Read once when the object is created, and used by the appearance rule on ChangeHistory.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool AuditChangeHistory { get; } = Captions.IsAdministrator;
        /// <summary>
        /// Starts from the global receipt-payable setting. AfterConstruction and OnLoaded may
        /// override it, and the Payable appearance rule disables editing while it is false.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool PayableEdit { get; private set; } = Captions.EditReceiptPayable;
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // For new lines, only customer id "106" keeps the global setting; for every other
            // customer Payable is always editable on a new line.
            if (Captions.Customer_PID == "106")
                PayableEdit = Captions.EditReceiptPayable;
            else
                PayableEdit = true;
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();
            if (ReceiptNo != null)
            {
                // A receipt whose number is still 0 makes the loaded line editable whatever the
                // setting; otherwise the value from the field initializer stays.
                if (ReceiptNo.ReceiptNo == 0)
                    PayableEdit = true;
            }
        }

        protected override void OnDeleted()
        {
            if (ReceiptNo == null)
                return;
            // Deleting a line of a cancelled receipt is stopped by throwing before base.OnDeleted
            // runs, so the delete does not go through.
            if (ReceiptNo.Cancel)
            {
                throw new NullReferenceException("");
            }
            base.OnDeleted();
        }

        [RuleRequiredField("RuleRequiredField for FeeReceiptDetail.ReceiptNo", DefaultContexts.Save), Association("FeeReceiptDetailReferenceFeeReciept")]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [ImmediatePostData(true)]
        public FeeReceipt ReceiptNo
        {
            get { return objReceiptNo; }
            set
            {
                // Keep the previous receipt so its totals can be refreshed after the reference
                // changes.
                FeeReceipt obj = objReceiptNo;
                SetPropertyValue("ReceiptNo", ref objReceiptNo, value);
                // Skipped while XPO loads or saves, so loading and saving never trigger
                // recalculation.
                if (!IsLoading && !IsSaving && obj != objReceiptNo)
                {
                    // If the line had a receipt before, that old receipt is refreshed; only when
                    // it had none is the new one refreshed. The two differ here, so at least one
                    // is non-null.
                    obj = obj == null ? objReceiptNo : obj;
                    obj.UpdateAmountPaid(true);
                }
            }
        }


        [Size(200)]
        public string DisplayName
        {
            get
            {
                // Formats as receipt number/index description/fee name, e.g. receipt 15 with index
                // "Term 1" and fee "Tuition" gives "15/Term 1/Tuition". A missing index or fee
                // leaves that part empty, and no receipt gives an empty string.
                if (ReceiptNo == null)
                    return string.Empty;
                string strFeeName = "";
                string strIndexDescription = "";
                if (FeeName != null)
                    strFeeName = FeeName.FeeName;
                if (FeeIndex != null)
                    strIndexDescription = FeeIndex.Description;
                return Convert.ToString(ReceiptNo.ReceiptNo) + "/" + strIndexDescription + "/" + strFeeName;
            }
        }
        [RuleRequiredField("RuleRequiredField for FeeReceiptDetail.FeeType", DefaultContexts.Save)]
        [ImmediatePostData(true), Appearance("Disable Fee FeeType", Enabled = false)]
        public eFeeType FeeType
        {
            get { return objFeeType; }
            set { SetPropertyValue("FeeType", ref objFeeType, value); }
        }
        /// <summary>
        /// The FeeIndex lookup lists only ConstantInfo rows whose constantName equals the current
        /// FeeType, so FeeType must be set first; ImmediatePostData on FeeType refreshes this list.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for FeeReceiptDetail.FeeIndex", DefaultContexts.Save)]
        [DataSourceCriteria("constantName = '@This.FeeType'"), Appearance("Disable Fee FeeIndex", Enabled = false)]
        public ConstantInfo FeeIndex
        {
            get { return objFeeIndex; }
            set { SetPropertyValue("FeeIndex", ref objFeeIndex, value); }
        }
        [RuleRequiredField("RuleRequiredField for FeeReceiptDetail.FeeName", DefaultContexts.Save), Appearance("Disable Fee FeeName", Enabled = false)]
        public FeeMaster FeeName
        {
            get { return objFeeName; }
            set
            {
                SetPropertyValue("FeeName", ref objFeeName, value);
            }
        }
        [Appearance("Disable FeeReceiptDetail.OptionalSubjectFee", Enabled = false)]
        public bool OptionalSubjectFee { get; set; }
        [RuleRequiredField("RuleRequiredField for FeeReceiptDetail.FeeAmount", DefaultContexts.Save), Appearance("Disable Fee FeeAmount", Enabled = false)]
        public double FeeAmount
        {
            get { return dblFeeAmount; }
            set { SetPropertyValue("FeeAmount", ref dblFeeAmount, value); }
        }


        [RuleRequiredField("RuleRequiredField for FeeReceiptDetail.ConcessionAmount", DefaultContexts.Save), Appearance("Disable Concession Amount", Enabled = false)]
        public double ConcessionAmount
        {
            get { return dblConcessionAmount; }
            set { SetPropertyValue("ConcessionAmount", ref dblConcessionAmount, value); }
        }

        [RuleRequiredField("RuleRequiredField for FeeReceiptDetail.ExclusionAmount", DefaultContexts.Save), Appearance("Disable Exclusion Amount", Enabled = false)]
        public double ExclusionAmount
        {
            get { return dblExclusionAmount; }
            set { SetPropertyValue("ExclusionAmount", ref dblExclusionAmount, value); }
        }

        [RuleRequiredField("RuleRequiredField for FeeReceiptDetail.NetAmount", DefaultContexts.Save), Appearance("Disable Net Amount", Enabled = false)]
        public double NetAmount
        {
            get { return dblNetAmount; }
            set { SetPropertyValue("NetAmount", ref dblNetAmount, value); }
        }
        /// <summary>
        /// Read-only total already paid for the same fee on earlier receipts, filled by
        /// fnUpdatePaidAmount.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for FeeReceiptDetail.PaidAmount", DefaultContexts.Save)]
        [PersistentAlias("dblPaidAmount")]
        public double PaidAmount
        {
            get
            {
                // Recomputed on read only while the cached value is 0 and the object is neither
                // loading nor saving. A true total of 0 is therefore recomputed on each read,
                // while a nonzero total is not recomputed by later reads of this instance.
                if (!IsLoading && !IsSaving && dblPaidAmount == 0)
                    fnUpdatePaidAmount();
                return dblPaidAmount;
            }
        }


        [Persistent, ImmediatePostData]
        public double RefundAmount
        {
            get
            {
                // Sums RefundAmount over FeeRefundDetail rows that point at this line and whose
                // refund master uses fee-wise breakup. With no rows, Sum yields null and 0 is
                // returned; any query error is swallowed and also yields 0.
                double dblRefundAmount = 0;
                try
                {
                    object objSum = Session.Evaluate<FeeRefundDetail>(CriteriaOperator.Parse("Sum(RefundAmount)"),
              CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'", this));
                    if (objSum != null)
                        dblRefundAmount = Convert.ToDouble(objSum);
                }
                catch { }
                return dblRefundAmount;
            }
        }

        /// <summary>
        /// Evaluated by XPO from the alias, e.g. NetAmount 1000, PaidAmount 300, Payable 200 and
        /// RefundAmount 50 give 1000 - ((300 + 200) - 50) = 550, so refunds raise the balance
        /// again.
        /// </summary>
        [PersistentAlias("NetAmount - ((PaidAmount + Payable)-RefundAmount)")]

        public double BalanceAmount
        {
            get
            {
                dblBalanceAmount = (double)EvaluateAlias("BalanceAmount");
                return dblBalanceAmount;
            }
        }
        [RuleRequiredField("RuleRequiredField for FeeReceiptDetail.Payable", DefaultContexts.Save), ImmediatePostData]
        [Appearance("Disable FeeReceiptDeatils Payable", Enabled = false, Criteria = "ReceiptNo.Cancel = 'True' Or PayableEdit = 'False'")]
        public double Payable
        {
            get { return dblPayable; }
            set
            {
                // SetPropertyValue returns true only on a real change, so the balance notification
                // and receipt recalculation run once per change and not when the same value is
                // entered again.
                if (SetPropertyValue("FeePayable", ref dblPayable, value))
                {
                    OnChanged("BalanceAmount");
                    if (!IsLoading && !IsSaving && ReceiptNo != null)
                    {
                        // Pushes the new amount up to the owning receipt's totals.
                        ReceiptNo.UpdateAmountPaid(true);
                    }
                }
            }
        }
        [VisibleInDetailView(false), VisibleInListView(false)]
        public FeeGroupReceipt GroupReceipt { get; set; }
        string strTransid;
        [VisibleInDetailView(false), VisibleInListView(false)]
        public string Transid
        {
            get { return strTransid; }
            set { SetPropertyValue("Transid", ref strTransid, value); }
        }
        OnlineFee objOnlinefee;
        [VisibleInDetailView(false), VisibleInListView(false)]
        public OnlineFee Onlinefee
        {
            get { return objOnlinefee; }
            set { SetPropertyValue("Onlinefee", ref objOnlinefee, value); }
        }
        #region Property

        [Appearance("Appearance for FeeReceiptDetails.AuditDataItemPersistent.ChangeHistory",
    Visibility = ViewItemVisibility.Show, Criteria = "AuditChangeHistory = 'False'")]
        public XPCollection<AuditDataItemPersistent> ChangeHistory
        {
            get
            {
                // The audit trail is loaded on first access, and the same collection is returned
                // afterwards.
                if (changeHistory == null)
                {
                    changeHistory = AuditedObjectWeakReference.GetAuditTrail(Session, this);
                }
                return changeHistory;
            }
        }

        #endregion

        /// <summary>
        /// Computes what was paid for this fee before the current receipt by summing Payable minus
        /// RefundAmount over matching lines with lower receipt numbers. Leaves dblPaidAmount
        /// untouched when the receipt, student, index or fee name is missing.
        /// </summary>
        void fnUpdatePaidAmount()
        {
            if (ReceiptNo == null || ReceiptNo.StudentName == null || FeeIndex == null || FeeName == null)
                return;
            object objMax = 0;
            // For a new line, the bound is one more than the highest receipt number among
            // non-cancelled lines of the same student, fee type, index and fee, e.g. highest 7
            // gives bound 8, so all those lines count. With no match, Max yields null and the
            // bound is 0. A saved line uses its receipt's SequentialNumber as the bound.
            if (Session.IsNewObject(this))
            {
                objMax = Session.Evaluate<FeeReceiptDetail>(CriteriaOperator.Parse("Max(ReceiptNo.ReceiptNo)"),
                    CriteriaOperator.Parse(string.Format("ReceiptNo.StudentName = '{0}' And FeeType = {1} And FeeIndex = '{2}' And FeeName = '{3}' and ReceiptNo.Cancel = False",
                    ReceiptNo.StudentName.Oid, (int)FeeType, FeeIndex.Oid, FeeName.Oid)));
                objMax = objMax == null ? 0 : Convert.ToInt32(objMax) + 1;
            }
            else
                objMax = ReceiptNo.SequentialNumber;

            // Only lines whose receipt number is below the bound and whose receipt is not
            // cancelled are summed, e.g. earlier Payable 500 and 400 with refunds 0 and 100 give
            // 500 + 300 = 800.
            using (XPCollection<FeeReceiptDetail> reeReceiptDetails = new XPCollection<FeeReceiptDetail>(Session,
                  CriteriaOperator.Parse(string.Format("ReceiptNo.ReceiptNo < {0} And ReceiptNo.StudentName = '{1}' And FeeType = {2} And FeeIndex = '{3}' And FeeName = '{4}' and ReceiptNo.Cancel = False",
                    objMax, ReceiptNo.StudentName.Oid, (int)FeeType, FeeIndex.Oid, FeeName.Oid)), null))
            {
                // Reset before summing so a repeated call does not add onto an earlier total.
                dblPaidAmount = 0;
                foreach (FeeReceiptDetail objReceiptDetails in reeReceiptDetails)
                    dblPaidAmount += (objReceiptDetails.Payable - objReceiptDetails.RefundAmount);
            }
        }
    }
}
