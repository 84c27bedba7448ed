using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.Fees
{
    /// <summary>
    /// Registration fee receipt of an application; an application's save raises it.
    /// Saving the receipt posts it to the ledger book and prints it (RegistrationFee_RPrint).
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Fees")]
    [System.ComponentModel.DisplayName("Registration Fee")]
    [DefaultProperty("ReceiptCode")]
    [Appearance("RegistrationFee Cancel Receipt No", AppearanceItemType = "ViewItem", TargetItems = "*", Criteria = "Cancel = true", FontColor = "Red")]
    [RuleCriteria("RegistrationFee.Amount", DefaultContexts.Save, "Amount>0")]
    public class RegistrationFee : BasePersistentObject, ISupportSequentialNumber, ISchoolDependent, IAcademicYearDependent, IDataInputDependent
    {
        private DateTime dtpReceiptDate;
        private StudentApplication objApplicantName;
        private FeeMaster objFeeName;
        private ePaymentMode objPaymentMode;
        private string strPaymentRef;
        private double dblAmount;
        private bool boolCancel;
        protected IObjectSpace ObjectSpace { get; set; }
        public RegistrationFee(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            ReceiptDate = DateTime.Today;
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace != null)
                UserInput = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
        }

        [PersistentAlias("SequentialNumber")]
        public Int32 ReceiptNo
        {
            get
            {
                string tempValue = Convert.ToString(EvaluateAlias("ReceiptNo"));
                if (tempValue != null && tempValue != "")
                    return Convert.ToInt32(tempValue);
                return 0;
            }
        }
        /// <summary>
        /// The sequence prefix and the number padded to four digits.
        /// </summary>
        public string ReceiptCode
        {
            get { return PrefixCode(this.ClassInfo, "") + Convert.ToString(ReceiptNo).PadLeft(4, '0'); }
        }
        [RuleRequiredField("RuleRequiredField for RegistrationFee.ReceiptDate", DefaultContexts.Save)]
        public DateTime ReceiptDate
        {
            get { return dtpReceiptDate; }
            set { SetPropertyValue<DateTime>("ReceiptDate", ref dtpReceiptDate, value); }
        }
        [RuleRequiredField("RuleRequiredField for RegistrationFee.ApplicantName", DefaultContexts.Save)]
        [Appearance("Disable RegistrationFee.ApplicantName", Enabled = false, Criteria = "Cancel = 'True'")]
        public StudentApplication ApplicantName
        {
            get { return objApplicantName; }
            set { SetPropertyValue<StudentApplication>("ApplicantName", ref objApplicantName, value); }
        }
        [RuleRequiredField("RuleRequiredField for RegistrationFee.FeeName", DefaultContexts.Save)]
        [DataSourceCriteria("CollectOn = 4 and Hide = 0")]
        public FeeMaster FeeName
        {
            get { return objFeeName; }
            set { SetPropertyValue<FeeMaster>("FeeName", ref objFeeName, value); }
        }
        public ePaymentMode PaymentMode
        {
            get { return objPaymentMode; }
            set { SetPropertyValue<ePaymentMode>("PaymentMode", ref objPaymentMode, value); }
        }
        public string PaymentRef
        {
            get { return strPaymentRef; }
            set { SetPropertyValue<string>("PaymentRef", ref strPaymentRef, value); }
        }
        [RuleRequiredField("RuleRequiredField for RegistrationFee.Amount", DefaultContexts.Save)]
        public double Amount
        {
            get { return dblAmount; }
            set { SetPropertyValue<double>("Amount", ref dblAmount, value); }
        }
        [Appearance("Disable RegistrationFee.Cancel", Enabled = false, Criteria = "Cancel = 'True'")]
        public bool Cancel
        {
            get { return boolCancel; }
            set
            {
                SetPropertyValue<bool>("Cancel", ref boolCancel, value);
                if (!IsLoading) CancelDate = DateTime.Now;
            }
        }
        [Appearance("Disable RegistrationFee.CancelDate", Enabled = false)]
        [VisibleInListView(false)]
        public DateTime CancelDate { get; set; }
        [VisibleInDetailView(false), VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }
        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }
        [VisibleInDetailView(false)]
        public DataLocation DataInput
        {
            get { return GetPropertyValue<DataLocation>("DataInput"); }
            set { SetPropertyValue<DataLocation>("DataInput", value); }
        }
        [VisibleInDetailView(false)]
        public UserAccess UserInput
        {
            get { return GetPropertyValue<UserAccess>("UserInput"); }
            set { SetPropertyValue<UserAccess>("UserInput", value); }
        }
        [Appearance("Disable RegistrationFee.ReceiptPerson", Enabled = false)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public StaffMaster ReceiptPerson
        {
            get { return GetPropertyValue<StaffMaster>("ReceiptPerson"); }
            set { SetPropertyValue<StaffMaster>("ReceiptPerson", value); }
        }
    }
}
