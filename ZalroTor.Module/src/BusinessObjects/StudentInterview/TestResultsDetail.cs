/*
 * Holds one applicant's computed outcome on a TestResults sheet. TestResults.fnLoadStudentName
 * fills the applicant, summed exam marks, total, percentage and result, and the UI marks those
 * fields read-only. Comments is the one free-text field. Result is copied to the applicant's
 * application when the parent is saved.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using ZalroTor.Module.BusinessObjects.StudentInfo;


namespace ZalroTor.Module.BusinessObjects.StudentInterview
{
    [DefaultClassOptions]
    [NavigationItem(false)]
    [DefaultProperty("ExamName")]
    public class TestResultsDetail : BaseObject
    {
        TestResults ObjTestResultNo;
        StudentInterviewScheduleDetail ObjApplicantName;
        int dblExamMarks;
        double dblTotMarks;
        double dblMarksPercentage;
        ConstantInfo ConstStatus;
        string StrComments;
        public TestResultsDetail(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        /// <summary>
        /// Pairs with TestResults.TestResultsDetails; adding the row to that collection sets this
        /// reference.
        /// </summary>
        [Association("TestResultsReferenceDetail")]
        public TestResults TestResultNo
        {
            get { return ObjTestResultNo; }
            set
            {
                // The change notification is raised under the name
                // "TestResultNo".
                SetPropertyValue<TestResults>("TestResultNo", ref ObjTestResultNo, value);
            }
        }
        [RuleRequiredField("Rulerequired for TestResultsDetail:ApplicantName", DefaultContexts.Save)]
        [ModelDefault("AllowEdit", "False")]
        public StudentInterviewScheduleDetail ApplicantName
        {
            get { return ObjApplicantName; }
            set
            {
                SetPropertyValue<StudentInterviewScheduleDetail>("ApplicantName", ref ObjApplicantName, value);
            }
        }
      
        /// <summary>
        /// The sum of the integer ExamMarks of every subject of the exam, so it stays a whole
        /// number.
        /// </summary>
        [RuleRequiredField("Rulerequired for TestResultsDetail:ExamMarks", DefaultContexts.Save)]
        [ModelDefault("AllowEdit", "False")]
        public int ExamMarks
        {
            get { return dblExamMarks; }
            set
            {
                SetPropertyValue("ExamMarks", ref dblExamMarks, value);
            }
        }

    
        /// <summary>
        /// Shown with two decimals via #.00, which also drops a zero before the point: 45 displays
        /// as 45.00 and 0.5 as .50.
        /// </summary>
        [RuleRequiredField("Rulerequired for TestResultsDetail:TotalMarks", DefaultContexts.Save)]
        [ModelDefault("DisplayFormat", "{0:#.00}")]
        [ModelDefault("EditMask", "#.00")]
        [ModelDefault("AllowEdit", "False")]
        public double TotalMarks
        {
            get { return dblTotMarks; }
            set
            {
                SetPropertyValue<double>("TotalMarks", ref dblTotMarks, value);
            }
        }
        /// <summary>
        /// Derived from TotalMarks over ExamMarks and rounded to two places before it is stored.
        /// </summary>
        [RuleRequiredField("Rulerequired for TestResultsDetail:MarksPercentage", DefaultContexts.Save)]
        [ModelDefault("DisplayFormat", "{0:#.00}")]
        [ModelDefault("EditMask", "#.00")]
        [ModelDefault("AllowEdit", "False")]
        public double MarksPercentage
        {
            get { return dblMarksPercentage; }
            set { SetPropertyValue<double>("MarksPercentage", ref dblMarksPercentage, value); }
        }
        /// <summary>
        /// Offered values are limited to ConstantInfo rows with ConstantName 6, the same group
        /// TestResults searches when it picks R or S.
        /// </summary>
        [RuleRequiredField("Rulerequired for TestResultsDetail:Result", DefaultContexts.Save)]
        [DataSourceCriteria("ConstantName=6")]
        [ModelDefault("AllowEdit", "False")]
        public ConstantInfo Result
        {
            get { return ConstStatus; }
            set
            {
                SetPropertyValue<ConstantInfo>("Result", ref ConstStatus, value);
            }
        }
        /// <summary>
        /// Unlimited size lets the comment map to a column without a length limit.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string Comments
        {
            get
            { return StrComments; }
            set { SetPropertyValue<string>("Comments", ref StrComments, value); }
        }


    }
}
