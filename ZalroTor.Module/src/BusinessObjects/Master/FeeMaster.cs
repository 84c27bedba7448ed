using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Accounts;

namespace ZalroTor.Module.BusinessObjects.Master
{
    /// <summary>
    /// A fee head of a school: the receipt screen that collects it (CollectOn), who it applies to,
    /// the fixed amount of one-off fees and the ledgers the collections are posted to.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Settings")]
    [System.ComponentModel.DisplayName("Fee Master")]
    [DefaultProperty("FeeName")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For FeeMaster.FeeName", DefaultContexts.Save, "FeeName, SchoolId")]
    public class FeeMaster : BaseObject
    {
        private string strFeeName;
        private FeeReceiptScreenType objCollectOn;
        private double dblFixedAmount;
        private double dblFixedAmountX;
        private bool boolHide;
        private int intpriority;
        private ConstantInfo objStudentWiseFee;
        private ConstantInfo objApplicablefor;
        private ConstantInfo objGenderGroup;
        private ConstantInfo objFeeUnder;
        private AccountLedger objLedger;
        private AccountLedger objAccountLedger;
        public FeeMaster(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        [RuleRequiredField("RuleRequiredField for FeeMaster.FeeName", DefaultContexts.Save)]
        [Size(100)]
        public string FeeName
        {
            get { return strFeeName; }
            set { SetPropertyValue<string>("FeeName", ref strFeeName, value); }
        }
        [RuleRequiredField("RuleRequiredField for FeeMaster.CollectOn", DefaultContexts.Save)]
        public FeeReceiptScreenType CollectOn
        {
            get { return objCollectOn; }
            set { SetPropertyValue<FeeReceiptScreenType>("CollectOn", ref objCollectOn, value); }
        }
        /// <summary>
        /// Amount of a one-off fee (application, registration, miscellaneous).
        /// </summary>
        public double FixedAmount
        {
            get { return dblFixedAmount; }
            set { SetPropertyValue<double>("FixedAmount", ref dblFixedAmount, value); }
        }
        /// <summary>
        /// The same amount for classes kept per section group.
        /// </summary>
        public double FixedAmountX
        {
            get { return dblFixedAmountX; }
            set { SetPropertyValue<double>("FixedAmountX", ref dblFixedAmountX, value); }
        }
        public bool Hide
        {
            get { return boolHide; }
            set { SetPropertyValue<bool>("Hide", ref boolHide, value); }
        }
        /// <summary>
        /// Order in which dues are offered for payment.
        /// </summary>
        public int priority
        {
            get { return intpriority; }
            set { SetPropertyValue<int>("priority", ref intpriority, value); }
        }
        /// <summary>
        /// ShortDesc "N": the fee comes from the class fee structure; otherwise it is set per
        /// student.
        /// </summary>
        public ConstantInfo StudentWiseFee
        {
            get { return objStudentWiseFee; }
            set { SetPropertyValue<ConstantInfo>("StudentWiseFee", ref objStudentWiseFee, value); }
        }
        /// <summary>
        /// Admission category (group 5) the fee does not apply to.
        /// </summary>
        [DataSourceCriteria("constantName = 5")]
        public ConstantInfo Applicablefor
        {
            get { return objApplicablefor; }
            set { SetPropertyValue<ConstantInfo>("Applicablefor", ref objApplicablefor, value); }
        }
        /// <summary>
        /// Gender group (110) the fee does not apply to.
        /// </summary>
        [DataSourceCriteria("constantName = 110")]
        public ConstantInfo GenderGroup
        {
            get { return objGenderGroup; }
            set { SetPropertyValue<ConstantInfo>("GenderGroup", ref objGenderGroup, value); }
        }
        [DataSourceCriteria("constantName = 52")]
        public ConstantInfo FeeUnder
        {
            get { return objFeeUnder; }
            set { SetPropertyValue<ConstantInfo>("FeeUnder", ref objFeeUnder, value); }
        }
        /// <summary>
        /// Ledger that cash collections of this fee are credited to.
        /// </summary>
        public AccountLedger Ledger
        {
            get { return objLedger; }
            set { SetPropertyValue<AccountLedger>("Ledger", ref objLedger, value); }
        }
        /// <summary>
        /// Ledger used for bank and challan collections.
        /// </summary>
        public AccountLedger AccountLedger
        {
            get { return objAccountLedger; }
            set { SetPropertyValue<AccountLedger>("AccountLedger", ref objAccountLedger, value); }
        }
        [VisibleInDetailView(false), VisibleInListView(false)]
        [DataSourceCriteria("Oid = CurrentUserSchoolId()")]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }
    }
}
