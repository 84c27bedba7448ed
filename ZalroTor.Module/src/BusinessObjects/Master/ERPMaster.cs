using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;

namespace ZalroTor.Module.BusinessObjects.Master
{
    /// <summary>
    /// Generic lookup list: one row per entry, grouped by MasterName (city, caste, department,
    /// bus stop, ...). Criteria elsewhere compare MasterName with the group's number.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("School Master")]
    [System.ComponentModel.DisplayName("ERP Master")]
    [DefaultProperty("Description")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For ERPMaster.Description", DefaultContexts.Save, "MasterName, Description")]
    public class ERPMaster : BaseObject
    {
        private ERPMasterName objMasterName;
        private string strDescription;
        private string strShortName;
        private string strLanguageDescription;
        private DepartmentType objDepartmentType;
        private string strDisplay;
        private CCEPattern objPattern;
        private double dblConversionMark;
        private ERPMaster objDepartment;
        public ERPMaster(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // The lookup that was focused last (LookupControl) names the group of a new entry.
            MasterName = (ERPMasterName)Captions.ERPMAsterID;
        }

        [RuleRequiredField("RuleRequiredField for ERPMaster.MasterName", DefaultContexts.Save)]
        public ERPMasterName MasterName
        {
            get { return objMasterName; }
            set { SetPropertyValue<ERPMasterName>("MasterName", ref objMasterName, value); }
        }
        [RuleRequiredField("RuleRequiredField for ERPMaster.Description", DefaultContexts.Save)]
        [Size(150)]
        public string Description
        {
            get { return strDescription; }
            set { SetPropertyValue<string>("Description", ref strDescription, value); }
        }
        [Size(50)]
        public string ShortName
        {
            get { return strShortName; }
            set { SetPropertyValue<string>("ShortName", ref strShortName, value); }
        }
        [Size(250)]
        public string LanguageDescription
        {
            get { return strLanguageDescription; }
            set { SetPropertyValue<string>("LanguageDescription", ref strLanguageDescription, value); }
        }
        /// <summary>
        /// Only departments (MasterName 14) use this.
        /// </summary>
        public DepartmentType DepartmentType
        {
            get { return objDepartmentType; }
            set { SetPropertyValue<DepartmentType>("DepartmentType", ref objDepartmentType, value); }
        }
        /// <summary>
        /// Scholastic areas (MasterName 68): the text shown on the report, the pattern and the
        /// mark the area is converted to.
        /// </summary>
        public string Display
        {
            get { return strDisplay; }
            set { SetPropertyValue<string>("Display", ref strDisplay, value); }
        }
        public CCEPattern Pattern
        {
            get { return objPattern; }
            set { SetPropertyValue<CCEPattern>("Pattern", ref objPattern, value); }
        }
        public double ConversionMark
        {
            get { return dblConversionMark; }
            set { SetPropertyValue<double>("ConversionMark", ref dblConversionMark, value); }
        }
        /// <summary>
        /// Scholastic areas (MasterName 68): a written exam, whose marks progress sums apart from
        /// the other areas.
        /// </summary>
        public bool WrittenExam { get; set; }

        /// <summary>
        /// Designations (MasterName 11): the department the designation belongs to.
        /// </summary>
        [DataSourceCriteria("MasterName = 14")]
        public ERPMaster Department
        {
            get { return objDepartment; }
            set { SetPropertyValue<ERPMaster>("Department", ref objDepartment, value); }
        }

        [Association("ERPMasterReferencesLandmark"), Aggregated]
        public XPCollection<Landmark> Landmarks { get { return GetCollection<Landmark>("Landmarks"); } }

        /// <summary>
        /// The numbers are stored and appear in criteria (e.g. "MasterName = 14" for departments),
        /// so they must not change. Some groups carry a second name that other screens use.
        /// </summary>
        public enum ERPMasterName
        {
            Nationality = 1,
            Religion = 2,
            Community = 3,
            City = 4,
            State = 5,
            Relation = 6,
            Caste = 7,
            SectionGroup = 8,
            PreferredGroup = 8,
            MotherTongue = 9,
            HouseGroup = 10,
            Designation = 11,
            Degree = 12,
            StaffCategories = 13,
            Department = 14,
            EducationGrade = 15,
            Speciality = 16,
            Bank = 17,
            Award = 18,
            Activities = 19,
            SubjectType = 20,
            Reward = 21,
            LoanName = 22,
            QuestionType = 23,
            QuestionLevel = 24,
            UnitOfMeasurement = 25,
            UOM = 25,
            Syllabus = 26,
            VehicleType = 30,
            FuelType = 31,
            VehicleCondition = 32,
            VehicleUsedFor = 33,
            VehicleWarrantyFor = 34,
            VechileServiceProcess = 35,
            BusStop = 36,
            RouteType = 37,
            StopTransportationStatus = 38,
            VehicleUsed = 39,
            InsuranceCompanyName = 40,
            TaxName = 41,
            AttendedBy = 43,
            StudentActivity = 44,
            Sports = 45,
            Club = 46,
            Scout = 47,
            CompetitionType = 48,
            CompetitionName = 49,
            NatureOfDefaulter = 50,
            CulturalName = 51,
            InterviewTest = 60,
            Author = 61,
            BookAuthor = 61,
            Publisher = 62,
            BookPublisher = 62,
            TransportMode = 63,
            ModeOfTransport = 63,
            SMPTName = 65,
            Serials = 66,
            RoomCategory = 67,
            ScholasticArea = 68,
            SubDivision = 69,
            Collection = 70,
            InputLocation = 71,
            District = 72,
            Area = 73,
            Taluk = 74,
            StaffDocument = 75,
            StudentConduct = 76,
            HostelExpenses = 79,
            GradedSubjectName = 80,
            StudentActivityCategory = 81,
            EventMaster = 82,
            ActivityFeeName = 85,
            ItemGroup = 86,
            EmployeeCategory = 87,
            EmpGrade = 88
        }
    }
}
