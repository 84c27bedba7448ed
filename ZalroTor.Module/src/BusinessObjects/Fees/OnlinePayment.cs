/*
 * A student's online fee transaction, tied to a school and an academic year and owning its
 * OnlineFee lines. Most fields are disabled in the UI and are filled by code. Amountpaid is a
 * persistent alias that sums the lines' Payable and rounds the total to two places.
 * UpdateAmountPaid computes the same total in memory into a private field and can raise a change
 * notification for it. Status uses eOnlineFeeStatus, and the list filters pick Pending (0) and
 * Receipt (1).
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp.Demos;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp;

namespace ZalroTor.Module.BusinessObjects.Fees
{
    [DefaultClassOptions]
    [NavigationItem("Fees")]
    [System.ComponentModel.DisplayName("OnlinePayment")]
    [Hint(@" Receipt Not PrintOut  DarkBlue & Bold / Function Key F12 Student Fees Due /  Function Key F11 Direct Print / Cancel Receipt Red Colour & Strikeout / Direct Tally Posting Key F9")]
    [DefaultProperty("TxnID")]
    [ListViewFilter("Filter1", "[Status] = 0", "Pending ", false, Index = 1)]
    [ListViewFilter("Filter2", "[Status] = 1", "Receipt", false, Index = 2)]

    public class OnlinePayment : BasePersistentObject, ISchoolDependent, IAcademicYearDependent
    {
        protected IObjectSpace ObjectSpace { get; set; }

        /// <summary>
        /// Holds the last total computed by UpdateAmountPaid. It is null until the first call, and
        /// the Amountpaid getter does not read it.
        /// </summary>
        private double? dblAmountPaid = null;

        public OnlinePayment(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        [RuleRequiredField("RuleRequiredField for OnlinePayment.TxnDateTime", DefaultContexts.Save), Appearance("Disable OnlinePayment.TxnDateTime", Enabled = false)]
        public DateTime TxnDateTime { get; set; }
        [Appearance("Disable Fee OnlinePayment.DownloadDate", Enabled = false)]
        public DateTime DownloadDate { get; set; }
        [RuleRequiredField("RuleRequiredField for OnlinePayment.AdmissionNo", DefaultContexts.Save), Appearance("Disable OnlinePayment.AdmissionNo", Enabled = false)]
        public string AdmissionNo { get; set; }
        [RuleRequiredField("RuleRequiredField for OnlinePayment.StudentName", DefaultContexts.Save), ImmediatePostData(), Appearance("Disable Fee StudentName", Enabled = false)]
        public StudentSection StudentName { get; set; }
        /// <summary>
        /// A string that is hidden in both views yet required on save, so code must set it before
        /// saving.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for OnlinePayment.Amount", DefaultContexts.Save), Appearance("Disable OnlinePayment.Amount", Enabled = false), VisibleInListView(false), VisibleInDetailView(false)]
        public string Amount { get; set; }
        /// <summary>
        /// The sum is evaluated from the OnlineFee lines. A null result gives 0. Example: lines of
        /// 100.126 and 50 sum to 150.126, which is returned as 150.13.
        /// </summary>
        [PersistentAlias("OnlineFees.Sum(Payable)")]
        public double? Amountpaid
        {
            get
            {
                object tempObject = EvaluateAlias("Amountpaid");
                return (tempObject != null) ? Math.Round((double)tempObject,2) : 0;
            }
        }
        [RuleRequiredField("RuleRequiredField for OnlinePayment.TxnID", DefaultContexts.Save), Appearance("Disable OnlinePayment.TxnID", Enabled = false)]
        public string TxnID { get; set; }
        /// <summary>
        /// Stored through GetPropertyValue/SetPropertyValue so that changes raise XPO
        /// notifications. It is hidden in both views but required, so code assigns it.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for OnlinePayment.AcademicYearId", DefaultContexts.Save), VisibleInListView(false), VisibleInDetailView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }
        [RuleRequiredField("RuleRequiredField for OnlinePayment.SchoolId", DefaultContexts.Save), VisibleInListView(false), VisibleInDetailView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }
        /// <summary>
        /// Disabled in the UI, so only code moves a payment between statuses.
        /// </summary>
        [Appearance("Disable OnlinePayment.Status", Enabled = false)]
        public eOnlineFeeStatus Status { get; set; }
        /// <summary>
        /// Aggregated, so the OnlineFee lines belong to this payment and are saved and deleted with
        /// it. The association name must match the one on OnlineFee.
        /// </summary>
        [ImmediatePostData(), Association("PaymentReferenceOnlineFee", typeof(OnlineFee)), Aggregated]
        public XPCollection<OnlineFee> OnlineFees
        {
            get
            {
                return GetCollection<OnlineFee>("OnlineFees");
            }
        }
        /// <summary>
        /// Adds every line's Payable and rounds to two places. Example: lines of 400 and 600.004
        /// give 1000. The change event is raised only when forceChangeEvents is true, under the
        /// name Amount.
        /// </summary>
        public void UpdateAmountPaid(bool forceChangeEvents)
        {

            // The previous total is kept before the recompute so the notification carries both the
            // old and the new value.
            double? old = dblAmountPaid;
            double temp_dblAmountPaid = 0;

            foreach (OnlineFee lueFee in OnlineFees)
            {
                temp_dblAmountPaid = temp_dblAmountPaid + lueFee.Payable;
            }

            (dblAmountPaid) = (double?)Math.Round(temp_dblAmountPaid, 2);

            if (forceChangeEvents)
                OnChanged("Amount", old, dblAmountPaid);
        }

    }
}
