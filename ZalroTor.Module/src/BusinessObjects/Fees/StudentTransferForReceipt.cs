using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;

namespace ZalroTor.Module.BusinessObjects.Fees
{
    /// <summary>
    /// A student's move to another class, section, year or school recorded ahead of promotion, so
    /// that fees can be collected for the target class. Promotion later honours the recorded mode.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Fees")]
    [System.ComponentModel.DisplayName("Student Transfer For Receipt")]
    [DefaultProperty("StudentName")]
    public class StudentTransferForReceipt : BaseObject, IAcademicYearDependent
    {
        private DateTime dtTransferDate;
        private StudentSection objStudentName;
        private AcademicYearMaster objToAcademicYear;
        private ClassMaster objFromClass;
        private SectionMaster objFromSection;
        private ClassMaster objToClass;
        private SectionMaster objToSection;
        private ERPMaster objSectionGroup;
        private TransferMode objMode;
        public StudentTransferForReceipt(Session session) : base(session) { }

        public DateTime TransferDate
        {
            get { return dtTransferDate; }
            set { SetPropertyValue<DateTime>("TransferDate", ref dtTransferDate, value); }
        }
        [RuleRequiredField("RuleRequiredField for StudentTransferForReceipt.StudentName", DefaultContexts.Save)]
        public StudentSection StudentName
        {
            get { return objStudentName; }
            set { SetPropertyValue<StudentSection>("StudentName", ref objStudentName, value); }
        }
        /// <summary>
        /// The year the student is moved from.
        /// </summary>
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }
        public AcademicYearMaster ToAcademicYear
        {
            get { return objToAcademicYear; }
            set { SetPropertyValue<AcademicYearMaster>("ToAcademicYear", ref objToAcademicYear, value); }
        }
        public ClassMaster FromClass
        {
            get { return objFromClass; }
            set { SetPropertyValue<ClassMaster>("FromClass", ref objFromClass, value); }
        }
        public SectionMaster FromSection
        {
            get { return objFromSection; }
            set { SetPropertyValue<SectionMaster>("FromSection", ref objFromSection, value); }
        }
        [RuleRequiredField("RuleRequiredField for StudentTransferForReceipt.ToClass", DefaultContexts.Save)]
        public ClassMaster ToClass
        {
            get { return objToClass; }
            set { SetPropertyValue<ClassMaster>("ToClass", ref objToClass, value); }
        }
        public SectionMaster ToSection
        {
            get { return objToSection; }
            set { SetPropertyValue<SectionMaster>("ToSection", ref objToSection, value); }
        }
        [DataSourceCriteria("MasterName = 8")]
        public ERPMaster SectionGroup
        {
            get { return objSectionGroup; }
            set { SetPropertyValue<ERPMaster>("SectionGroup", ref objSectionGroup, value); }
        }
        public TransferMode Mode
        {
            get { return objMode; }
            set { SetPropertyValue<TransferMode>("Mode", ref objMode, value); }
        }
        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }
    }
}
