using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;

namespace ZalroTor.Module.BusinessObjects.Master
{
    /// <summary>
    /// A class (standard) of a school. Hierarchy orders the classes, so promotion moves a student
    /// to the class with Hierarchy + 1. The sections of the class hang below it.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("School Master")]
    [System.ComponentModel.DisplayName("Class")]
    [DefaultProperty("ClassName")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For ClassMaster.ClassName", DefaultContexts.Save, "ClassName, SchoolId")]
    public class ClassMaster : BaseObject
    {
        private string strClassName;
        private string strClassNameInWords;
        private int intHierarchy;
        private bool boolIsSectionGroupAvailable;
        private bool boolAllowToCourseCompletion;
        private int intPerDayNoOfPeriod;
        private ERPMaster objStaffCategories;
        private ERPMaster objRoomCategory;
        private SubjectGroup objSubjectGroupName;
        private eClassCategory objCategory;
        private eDivision objDivision;
        public ClassMaster(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        [RuleRequiredField("RuleRequiredField for ClassMaster.ClassName", DefaultContexts.Save)]
        [Size(50)]
        public string ClassName
        {
            get { return strClassName; }
            set { SetPropertyValue<string>("ClassName", ref strClassName, value); }
        }
        /// <summary>
        /// The class written out, as printed on transfer certificates.
        /// </summary>
        [Size(100)]
        public string ClassNameInWords
        {
            get { return strClassNameInWords; }
            set { SetPropertyValue<string>("ClassNameInWords", ref strClassNameInWords, value); }
        }
        [RuleRequiredField("RuleRequiredField for ClassMaster.Hierarchy", DefaultContexts.Save)]
        public int Hierarchy
        {
            get { return intHierarchy; }
            set { SetPropertyValue<int>("Hierarchy", ref intHierarchy, value); }
        }
        /// <summary>
        /// When set, fees and subjects of the class are kept per section group.
        /// </summary>
        [ImmediatePostData]
        public bool IsSectionGroupAvailable
        {
            get { return boolIsSectionGroupAvailable; }
            set { SetPropertyValue<bool>("IsSectionGroupAvailable", ref boolIsSectionGroupAvailable, value); }
        }
        /// <summary>
        /// The last class of the course: promotion marks its students as course completed.
        /// </summary>
        public bool AllowToCourseCompletion
        {
            get { return boolAllowToCourseCompletion; }
            set { SetPropertyValue<bool>("AllowToCourseCompletion", ref boolAllowToCourseCompletion, value); }
        }
        public int PerDayNoOfPeriod
        {
            get { return intPerDayNoOfPeriod; }
            set { SetPropertyValue<int>("PerDayNoOfPeriod", ref intPerDayNoOfPeriod, value); }
        }
        [DataSourceCriteria("MasterName = 13")]
        public ERPMaster StaffCategories
        {
            get { return objStaffCategories; }
            set { SetPropertyValue<ERPMaster>("StaffCategories", ref objStaffCategories, value); }
        }
        [DataSourceCriteria("MasterName = 67")]
        public ERPMaster RoomCategory
        {
            get { return objRoomCategory; }
            set { SetPropertyValue<ERPMaster>("RoomCategory", ref objRoomCategory, value); }
        }
        /// <summary>
        /// The subjects a new section of this class gets.
        /// </summary>
        public SubjectGroup SubjectGroupName
        {
            get { return objSubjectGroupName; }
            set { SetPropertyValue<SubjectGroup>("SubjectGroupName", ref objSubjectGroupName, value); }
        }
        public eClassCategory Category
        {
            get { return objCategory; }
            set { SetPropertyValue<eClassCategory>("Category", ref objCategory, value); }
        }
        public eDivision Division
        {
            get { return objDivision; }
            set { SetPropertyValue<eDivision>("Division", ref objDivision, value); }
        }
        [VisibleInDetailView(false), VisibleInListView(false)]
        [DataSourceCriteria("Oid = CurrentUserSchoolId()")]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }

        [Association("SectionReferencesClass"), Aggregated]
        public XPCollection<SectionMaster> Sections { get { return GetCollection<SectionMaster>("Sections"); } }
    }
}
