/*
 * Holds one fee line of an online payment, linked to its OnlinePayment through the
 * PaymentReferenceOnlineFee association. Moving a line to a different payment makes a payment
 * recompute its paid amount via UpdateAmountPaid. Nearly every field carries an Appearance rule
 * that disables it, so the lines are shown read-only. AcademicYearId and SchoolId are required
 * references kept in the property bag and hidden from both views. It derives from BaseObject, not
 * from the BasePersistentObject used by the other fee classes.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using System;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Accounts;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Master;

using DevExpress.ExpressApp;
using System.ComponentModel;

namespace ZalroTor.Module.BusinessObjects.Fees
{
    [DefaultClassOptions]
    [DefaultProperty("Slno")]
    public class OnlineFee : BaseObject
    {
        protected IObjectSpace ObjectSpace { get; set; }
        public OnlineFee(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Backing field for Payment, read before assignment so the previous payment can be found.
        /// </summary>
        OnlinePayment objPayment;

        /// <summary>
        /// The association makes this the many side of the payment's collection of fees.
        /// ImmediatePostData pushes each change at once.
        /// </summary>
        [Association("PaymentReferenceOnlineFee"), DevExpress.Persistent.Validation.RuleRequiredField("RuleRequiredField for OnlineFee.Payment", DefaultContexts.Save), Appearance("Visibility OnlineFee.Payment", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show), VisibleInDetailView(false), VisibleInListView(false), ImmediatePostData]
        public OnlinePayment Payment
        {
            get { return objPayment; }
            set {
                // The old payment is captured before SetPropertyValue replaces the field.
                OnlinePayment om = objPayment;
                SetPropertyValue("Payment", ref objPayment, value);
                // Skipped while loading or saving, and when the value did not change. Moving A to
                // B recalculates only A; assigning B where there was none recalculates B; clearing
                // A recalculates A.
                if (!IsLoading && !IsSaving && om != objPayment)
                {
                    om = om ?? objPayment;
                    om.UpdateAmountPaid(true);
                }
            }
        }

        /// <summary>
        /// Shown but disabled; filled outside the view.
        /// </summary>
        [Appearance("Disable OnlineFee.ReceiptCode", Enabled = false),
         Appearance("Visibility OnlineFee.ReceiptCode", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show)]
        public string ReceiptCode { get; set; }

        /// <summary>
        /// Required on save although the editor is disabled, so it has to be set before the line is
        /// saved.
        /// </summary>
        [Appearance("Disable Fee OnlineFee.ReceiptDate", Enabled = false),
        Appearance("Visibility OnlineFee.ReceiptDate", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show),
        RuleRequiredField("RuleRequiredField for OnlineFee.ReceiptDate", DefaultContexts.Save), ImmediatePostData, DevExpress.Xpo.DisplayName("OnlineReceiptDate")]
        public DateTime ReceiptDate { get; set; }

        /// <summary>
        /// Stored as text, not as a reference to a student record.
        /// </summary>
        [Appearance("Disable Fee OnlineFee.AdmissionNo", Enabled = false),
        Appearance("Visibility OnlineFee.AdmissionNo", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show),
        RuleRequiredField("RuleRequiredField for OnlineFee.AdmissionNo", DefaultContexts.Save), ImmediatePostData]
        public string AdmissionNo { get; set; }

        [Appearance("Disable Fee OnlineFee.StudentName", Enabled = false),
         Appearance("Visibility OnlineFee.StudentName", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show),
         RuleRequiredField("RuleRequiredField for OnlineFee.StudentName", DefaultContexts.Save), ImmediatePostData]
        public StudentSection StudentName { get; set; }

        [Appearance("Disable Fee FeeType", Enabled = false),
         Appearance("Visibility OnlineFee.FeeType", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show),
         RuleRequiredField("RuleRequiredField for OnlineFee.FeeType", DefaultContexts.Save), ImmediatePostData]
        public eFeeType FeeType { get; set; }

        /// <summary>
        /// The lookup is filtered by a criteria that refers to FeeType.
        /// </summary>
        [Appearance("Disable Fee OnlineFee.FeeIndex", Enabled = false),
         RuleRequiredField("RuleRequiredField for OnlineFee.FeeIndex", DefaultContexts.Save), DataSourceCriteria("constantName = '@This.FeeType'")]
        public ConstantInfo FeeIndex { get; set; }

        [Appearance("Disable Fee OnlineFee.FeeName", Enabled = false),
         RuleRequiredField("RuleRequiredField for OnlineFee.FeeName", DefaultContexts.Save)]
        public FeeMaster FeeName { get; set; }

        /// <summary>
        /// Disabled in the view, and required on save.
        /// </summary>
        [Appearance("Disable OnlineFee Payable", Enabled = false),
        RuleRequiredField("RuleRequiredField for OnlineFee.Payable", DefaultContexts.Save), ImmediatePostData]
        public Double Payable { get; set; }

        /// <summary>
        /// The appearance rules for this property are named TxnID.
        /// </summary>
        [Appearance("Disable OnlineFee TxnID", Enabled = false),
         Appearance("Visibility OnlineFee.TxnID", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show)]
        public string Transid { get; set; }

        /// <summary>
        /// Size -1 maps the column to unlimited-length text.
        /// </summary>
        [Size(-1)]
        public string Remarks { get; set; }

        /// <summary>
        /// Disabled in the view, so the status changes only through code.
        /// </summary>
        [Appearance("Disable OnlineFee ReceiptStatus", Enabled = false)]
        public eOnlineFeeStatus ReceiptStatus { get; set; }

        /// <summary>
        /// Required on save but hidden in both views, so it must be assigned in code.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for OnlineFee.AcademicYearId", DefaultContexts.Save), VisibleInListView(false), VisibleInDetailView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get
            {
                return GetPropertyValue<AcademicYearMaster>("AcademicYearId");
            }
            set
            {
                SetPropertyValue<AcademicYearMaster>("AcademicYearId", value);
            }
        }

        [RuleRequiredField("RuleRequiredField for OnlineFee.SchoolId", DefaultContexts.Save), VisibleInListView(false), VisibleInDetailView(false)]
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
        
    }
}
