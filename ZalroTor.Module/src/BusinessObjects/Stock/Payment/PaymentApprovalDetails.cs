/*
 * Represents one line of a payment approval. The parent approval is linked through the
 * PaymentVoucherReferencesDetail association, and the line points at one purchase inward whose
 * invoice figures it shows. Those figures are read-only persistent aliases over InwardNo, and the
 * numeric ones return 0 while no inward is chosen. ApprovalWithBalance derives a remainder from
 * two of them, PreClosingAmount and PayableAmount are entered directly, and ChangeHistory exposes
 * this object's audit trail.
 */
namespace ZalroTor.Module.BusinessObjects.Stock.Payment
{
    using System;

    using DevExpress.Xpo;
    using DevExpress.ExpressApp;
    using DevExpress.Persistent.Validation;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Base;
    using DevExpress.ExpressApp.Model;
    using ZalroTor.Module.Utils;
    using DevExpress.ExpressApp.Editors;
    using DevExpress.ExpressApp.ConditionalAppearance;
    using ZalroTor.Module.BusinessObjects.Master;
    using ZalroTor.Module.BusinessObjects.Accounts;

    [NavigationItem(false)]
    [DefaultClassOptions]
    public class PaymentApprovalDetails : BaseObject
    {
        private PaymentApproval objPaymentApproval;
        private double dblAmount;
        private PurchaseInWardMaster ObjInvoiceNo;

        private XPCollection<AuditDataItemPersistent> changeHistory;
        /// <summary>
        /// Captured from Captions.IsAdministrator when the instance is created and not stored; the
        /// ChangeHistory appearance rule reads it.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool AuditChangeHistory { get; } = Captions.IsAdministrator;

        private double objApprovalWithBalance = 0;
        public PaymentApprovalDetails(Session session) : base(session) { }

        [RuleRequiredField("RuleRequiredField for PaymentApprovalDetails.PaymentVoucherId", DefaultContexts.Save)]
        [Association("PaymentVoucherReferencesDetail")]
        public PaymentApproval PaymentApprovalId
        {
            get
            {
                return objPaymentApproval;
            }
            set
            {
                SetPropertyValue<PaymentApproval>("PaymentApprovalId", ref objPaymentApproval, value);
            }
        }

        /// <summary>
        /// Lists only inwards of the parent approval's supplier in the current user's school whose
        /// balance exceeds what is already approved plus pre-closed. For example, InvoiceBalance
        /// 1000, PaymentApproval 600 and Preclose 400 leave 0, so that inward is excluded.
        /// </summary>
        [DataSourceCriteria("SupplierName = '@This.PaymentApprovalId.SupplierName'  And SchoolId = CurrentUserSchoolId() And InvoiceBalance - (PaymentApproval + Preclose) > 0 ")]
        [ImmediatePostData]
        public PurchaseInWardMaster InwardNo
        {
            get
            {
                return ObjInvoiceNo;
            }
            set
            {
                SetPropertyValue<PurchaseInWardMaster>("InwardNo", ref ObjInvoiceNo, value);
                // Raises a general change notification so the view re-reads the aliased invoice
                // properties below.
                OnChanged();
                if (!IsLoading)
                {
                    dblAmount = InvoiceAmount;
                }
            }
        }

        [PersistentAlias("InwardNo.InvoiceNo")]
        [ImmediatePostData]
        public string InvoiceNo
        {
            get
            {
                // Yields null when no inward is set, and the cast then returns null.
                object objInvoiceNo = EvaluateAlias("InvoiceNo");
                return (string)objInvoiceNo;
            }
        }

        [PersistentAlias("InwardNo.InvoiceDate")]
        [ImmediatePostData]
        public DateTime InvoiceDate
        {
            get
            {
                object objInvoiceDate = EvaluateAlias("InvoiceDate");
                // Returns the current time instead of casting when no inward is chosen, since the
                // alias then has no date to unbox.
                return InwardNo == null ? DateTime.Now : (DateTime)objInvoiceDate;
            }
        }

        [PersistentAlias("InwardNo.PurchaseUnit")]
        [ImmediatePostData]
        public AccountLedger PurchaseUnit
        {
            get
            {
                object objPurchaseUnit = EvaluateAlias("PurchaseUnit");
                return (AccountLedger)objPurchaseUnit;
            }
        }

        [PersistentAlias("InwardNo.InvoiceAmount")]
        [ImmediatePostData]
        public double InvoiceAmount
        {
            get
            {
                object objInvoiceAmount = EvaluateAlias("InvoiceAmount");
                // Unboxing needs a double, so the check on InwardNo guards against the null alias
                // value; the same pattern repeats in the amount properties below.
                return InwardNo == null ? 0 : (double)objInvoiceAmount;
            }
        }

        [PersistentAlias("InwardNo.PaymentApproval")]
        [ImmediatePostData]
        public double PaymentApproval
        {
            get
            {
                object objPaymentApproval = EvaluateAlias("PaymentApproval");
                return InwardNo == null ? 0 : (double)objPaymentApproval;
            }
        }

        [PersistentAlias("InwardNo.InvoicePaid")]
        [ImmediatePostData]
        public double InvoicePaid
        {
            get
            {
                object objInvoicePaid = EvaluateAlias("InvoicePaid");
                return InwardNo == null ? 0 : (double)objInvoicePaid;
            }
        }

        [PersistentAlias("InwardNo.InvoiceBalance")]
        [ImmediatePostData]
        public double InvoiceBalance
        {
            get
            {
                object objInvoiceBalance = EvaluateAlias("InvoiceBalance");
                return InwardNo == null ? 0 : (double)objInvoiceBalance;
            }
        }

        [PersistentAlias("InwardNo.CreditNoteAmount")]
        [ImmediatePostData]
        public double CreditNoteAmount
        {
            get
            {
                object objCreditNote = EvaluateAlias("CreditNoteAmount");
                return InwardNo == null ? 0 : (double)objCreditNote;
            }
        }

        [PersistentAlias("InwardNo.ReturnAmount")]
        [ImmediatePostData]
        public double ReturnAmount
        {
            get
            {
                object objReturnAmount = EvaluateAlias("ReturnAmount");
                return InwardNo == null ? 0 : (double)objReturnAmount;
            }
        }

        public double ApprovalWithBalance
        {
            get
            {
                // Subtracts the amount already approved on the inward from its balance, e.g. 5000
                // - 2000 = 3000. With no inward both read 0, giving 0.
                return this.InvoiceBalance - this.PaymentApproval;
            }
        }

        public double PreClosingAmount { get; set; }
        public double PayableAmount { get; set; }


        /// <summary>
        /// The appearance rule shows this collection when AuditChangeHistory is False.
        /// </summary>
        [Aggregated, Appearance("Appearance for PaymentApprovalDetails.AuditDataItemPersistent.ChangeHistory", Visibility = ViewItemVisibility.Show, Criteria = "AuditChangeHistory = 'False'")]
        public XPCollection<AuditDataItemPersistent> ChangeHistory
        {
            get
            {
                if (changeHistory == null)
                {
                    // Loads the audit trail on first access and keeps it in changeHistory, so
                    // later reads reuse that collection without fetching again.
                    changeHistory = AuditedObjectWeakReference.GetAuditTrail(Session, this);
                }
                return changeHistory;
            }
        }
    }
}
