using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;

namespace ZalroTor.Module.BusinessObjects.Master
{
    /// <summary>
    /// Fixed value lists (statuses, genders, fee indexes, terms, assessments ...), one row per value,
    /// grouped by constantName. Code finds a value by its group and ShortDesc.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("School Master")]
    [System.ComponentModel.DisplayName("Constant Info")]
    [DefaultProperty("Description")]
    public class ConstantInfo : BaseObject
    {
        private ConstantName objConstantName;
        private string strShortDesc;
        private string strDescription;
        private string strLanguageDescription;
        private string strDisplay;
        private int intIndexValue;
        private ConstantInfo objTerm;
        private ConstantInfo objAssessment;
        private CCEPattern objPattern;
        public ConstantInfo(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        [RuleRequiredField("RuleRequiredField for ConstantInfo.constantName", DefaultContexts.Save)]
        public ConstantName constantName
        {
            get { return objConstantName; }
            set { SetPropertyValue<ConstantName>("constantName", ref objConstantName, value); }
        }
        [Size(20)]
        public string ShortDesc
        {
            get { return strShortDesc; }
            set { SetPropertyValue<string>("ShortDesc", ref strShortDesc, value); }
        }
        [RuleRequiredField("RuleRequiredField for ConstantInfo.Description", DefaultContexts.Save)]
        [Size(150)]
        public string Description
        {
            get { return strDescription; }
            set { SetPropertyValue<string>("Description", ref strDescription, value); }
        }
        [Size(250)]
        public string LanguageDescription
        {
            get { return strLanguageDescription; }
            set { SetPropertyValue<string>("LanguageDescription", ref strLanguageDescription, value); }
        }
        /// <summary>
        /// Order of the value inside its group (months, terms, fee indexes).
        /// </summary>
        public int IndexValue
        {
            get { return intIndexValue; }
            set { SetPropertyValue<int>("IndexValue", ref intIndexValue, value); }
        }
        public string Display
        {
            get { return strDisplay; }
            set { SetPropertyValue<string>("Display", ref strDisplay, value); }
        }
        /// <summary>
        /// For an assessment (group 141): the term it belongs to, its kind (FA or SA) and the
        /// pattern it is used under.
        /// </summary>
        [DataSourceCriteria("constantName = 121")]
        public ConstantInfo Term
        {
            get { return objTerm; }
            set { SetPropertyValue<ConstantInfo>("Term", ref objTerm, value); }
        }
        public ConstantInfo Assessment
        {
            get { return objAssessment; }
            set { SetPropertyValue<ConstantInfo>("Assessment", ref objAssessment, value); }
        }
        public CCEPattern Pattern
        {
            get { return objPattern; }
            set { SetPropertyValue<CCEPattern>("Pattern", ref objPattern, value); }
        }

        /// <summary>
        /// The group numbers are stored and appear in criteria (e.g. "constantName = 34"), so they
        /// must not change. Some groups carry a second name that other screens use.
        /// </summary>
        public enum ConstantName
        {
            ApplicationStatus = 6,
            StudentAdmissionStatus = 34,
            BloodGroup = 13,
            BloodGrp = 13,
            Applicablefor = 5,
            StudentWiseFee = 29,
            BookReceive = 63,
            PaymentType = 77,
            Result = 97,
            Gender = 109,
            Sex = 109,
            GenderGroup = 110,
            TransportMode = 120,
            Term = 121,
            BookStatus = 138,
            Medium = 139,
            FASA = 141,
            MediumStudied = 3,
            ConcessionCategory = 26,
            ConcessionType = 28,
            StaffStatus = 35,
            Session = 46,
            Month = 50,
            FeeUnder = 52,
            MaritalStatus = 64,
            ReferenceType = 67,
            AttendanceMonth = 69,
            PayType = 78,
            GuardianRelation = 92,
            RelieveReason = 93,
            PhysicallyChallenged = 100,
            PreviousBoard = 111,
            Assessments = 142
        }
    }
}
