using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;

namespace ZalroTor.Module.BusinessObjects.StudentInterview
{
    /// <summary>
    /// The applicants called for one entrance test on one date. Test marks and test results load
    /// their applicants from a schedule.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Student Interview")]
    [System.ComponentModel.DisplayName("Student Interview Schedule")]
    [DefaultProperty("ScheduleName")]
    public class StudentInterviewSchedule : BaseObject, IAcademicYearDependent
    {
        private string strScheduleName;
        private TestScheduleMaster objExamName;
        private DateTime dtScheduleDate;
        public StudentInterviewSchedule(Session session) : base(session) { }

        [RuleRequiredField("RuleRequiredField for StudentInterviewSchedule.ScheduleName", DefaultContexts.Save)]
        public string ScheduleName
        {
            get { return strScheduleName; }
            set { SetPropertyValue<string>("ScheduleName", ref strScheduleName, value); }
        }
        [RuleRequiredField("RuleRequiredField for StudentInterviewSchedule.ExamName", DefaultContexts.Save)]
        public TestScheduleMaster ExamName
        {
            get { return objExamName; }
            set { SetPropertyValue<TestScheduleMaster>("ExamName", ref objExamName, value); }
        }
        public DateTime ScheduleDate
        {
            get { return dtScheduleDate; }
            set { SetPropertyValue<DateTime>("ScheduleDate", ref dtScheduleDate, value); }
        }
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

        [Association("InterviewScheduleReferencesDetail"), Aggregated]
        public XPCollection<StudentInterviewScheduleDetail> Applicants { get { return GetCollection<StudentInterviewScheduleDetail>("Applicants"); } }
    }

    /// <summary>
    /// One applicant on an interview schedule.
    /// </summary>
    [DefaultProperty("ApplicantName")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For StudentInterviewScheduleDetail.ApplicantName", DefaultContexts.Save, "InterviewScheduleNo, ApplicantName")]
    public class StudentInterviewScheduleDetail : BaseObject
    {
        private StudentInterviewSchedule objInterviewScheduleNo;
        private StudentApplication objApplicantName;
        public StudentInterviewScheduleDetail(Session session) : base(session) { }

        [Association("InterviewScheduleReferencesDetail")]
        public StudentInterviewSchedule InterviewScheduleNo
        {
            get { return objInterviewScheduleNo; }
            set { SetPropertyValue<StudentInterviewSchedule>("InterviewScheduleNo", ref objInterviewScheduleNo, value); }
        }
        [RuleRequiredField("RuleRequiredField for StudentInterviewScheduleDetail.ApplicantName", DefaultContexts.Save)]
        public StudentApplication ApplicantName
        {
            get { return objApplicantName; }
            set { SetPropertyValue<StudentApplication>("ApplicantName", ref objApplicantName, value); }
        }
    }

    /// <summary>
    /// A class that an entrance test is held for.
    /// </summary>
    [DefaultProperty("ClassName")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For TestClassMaster.ClassName", DefaultContexts.Save, "TestName, ClassName")]
    public class TestClassMaster : BaseObject
    {
        private TestScheduleMaster objTestName;
        private ClassMaster objClassName;
        public TestClassMaster(Session session) : base(session) { }

        [Association("TestClassDetail")]
        public TestScheduleMaster TestName
        {
            get { return objTestName; }
            set { SetPropertyValue<TestScheduleMaster>("TestName", ref objTestName, value); }
        }
        [RuleRequiredField("RuleRequiredField for TestClassMaster.ClassName", DefaultContexts.Save)]
        public ClassMaster ClassName
        {
            get { return objClassName; }
            set { SetPropertyValue<ClassMaster>("ClassName", ref objClassName, value); }
        }
    }
}
