/*
 * Builds the result sheet for one exam and one interview schedule. Choosing the exam clears the
 * schedule and narrows the schedule picker, and choosing the schedule rebuilds one
 * TestResultsDetail per applicant from the marks in TestMarksDetail. For each applicant, the marks
 * of every subject of the exam in the current academic year and school are summed and a percentage
 * derived. The result is set to the constant with ShortDesc R if any subject is below its pass
 * mark. Saving copies each row's Result to the matching StudentApplication as its
 * ApplicationStatus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using System.Linq;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using DevExpress.ExpressApp.Win.Core;
using System.Windows.Forms;
using ZalroTor.Module.Controllers;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.StudentInterview
{
    /// <summary>
    /// Saving needs at least one result row, so a schedule whose rebuild stopped before adding any
    /// row cannot be saved.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Student Interview / Test")]
    [System.ComponentModel.DisplayName("Student Test Results")]
    [RuleCriteria("RuleCriteria for TestResultsDetail", DefaultContexts.Save,
        "TestResultsDetails.Count > 0"
        , CustomMessageTemplate = "Student Mark list not enclosed for the Schedule Exam : '{TargetObject}'")]
    [DefaultProperty("ExamName")]
    public class TestResults : BaseObject, ISchoolDependent, IAcademicYearDependent
    {
        protected IObjectSpace ObjectSpace { get; set; }
        protected IObjectSpace ObjectSpace1 { get; set; }
        TestScheduleMaster objExamName;
        XPCollection<StudentInterviewSchedule> availableClassName;
        StudentInterviewSchedule objClassName;
        public TestResults(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        protected override void OnSaving()
        {
            base.OnSaving();
            if (!IsLoading && IsSaving && TestResultsDetails!=null)
            fnUpdateApplicantStatus();
        }
        [ImmediatePostData]
        [RuleRequiredField("Rulerequired for TestResults:ExamName", DefaultContexts.Save)]
        public TestScheduleMaster ExamName
        {
            get
            {
                return objExamName;
            }
            // Changing the exam clears the schedule first, and that setter runs fnLoadStudentName.
            // The call returns at once because the schedule is now null, so the existing rows stay
            // until a new schedule is chosen.
            set
            {
                if (objExamName != value) 
                {
                    ClassName = null;
                }
                SetPropertyValue<TestScheduleMaster>("ExamName", ref objExamName, value);
                if (!IsLoading)
                    RefreshAvailableClassName();

            }


        }

        [RuleRequiredField("RuleRequiredField for TestResults.ClassName", DefaultContexts.Save)]
        [DataSourceCriteria("ExamName = '@This.ExamName'"),ImmediatePostData]
        public StudentInterviewSchedule ClassName
        {
            get
            {
                return objClassName;
            }
            set
            {
                SetPropertyValue<StudentInterviewSchedule>("ClassName", ref objClassName, value);
                if (!IsLoading)
                    fnLoadStudentName();
            }
        }

        [VisibleInDetailView(false), VisibleInListView(false)]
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
        [VisibleInDetailView(false), VisibleInListView(false)]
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
        [Aggregated, Association("TestResultsReferenceDetail", typeof(TestResultsDetail))]
        public XPCollection<TestResultsDetail> TestResultsDetails
        {
            get
            {

                return GetCollection<TestResultsDetail>("TestResultsDetails");
            }
        }
        /// <summary>
        /// Filters the schedule picker to schedules of the chosen exam, or shows all of them when
        /// there is no exam, and clears a chosen schedule that no longer fits. It does nothing
        /// until AvailableClassName has built the collection.
        /// </summary>
        void RefreshAvailableClassName()
        {
            if (availableClassName == null) return;
            else
            {
                if (objExamName == null)
                    availableClassName.Criteria = null;
                else
                    availableClassName.Criteria = CriteriaOperator.Parse("ExamName = ?", objExamName);
                if (objClassName != null && availableClassName.IndexOf(objClassName) == -1)
                    ClassName = null;
            }
          
        }

        [Browsable(false)]
        public XPCollection<StudentInterviewSchedule> AvailableClassName
        {
            get
            {

                // Built lazily once per object from the owning object space; AllowNone stops the
                // picker from adding or removing schedules.
                if (availableClassName == null)
                {
                    ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
                    availableClassName = ObjectSpace.GetObjects<StudentInterviewSchedule>() as XPCollection<StudentInterviewSchedule>;
                    availableClassName.BindingBehavior = CollectionBindingBehavior.AllowNone;
                    RefreshAvailableClassName();

                }
                return availableClassName;
            }
        }
        [Browsable(false)]
        public string ClassNameList { get; set; }
        bool fnIsExistinDetailRecord()
        {
            IList<TestResults> TestResultsData = ObjectSpace.GetObjects<TestResults>(CriteriaOperator.Parse(string.Format("ExamName = '{0}' And ClassName = '{1}'", objExamName.Oid, objClassName.Oid)));
            if (TestResultsData.Count > 0)
            {
                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Result already Exists for this Class", "Exists", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            else
                return true;
        }
        /// <summary>
        /// Requires both an exam and a schedule, and clears every existing row before recomputing,
        /// so results never carry over from an earlier schedule.
        /// </summary>
        public void fnLoadStudentName()
        {
            int intExamMarks = 0;
            double dblTopMarks = 0;
            double dblTotalMarks = 0;
            ConstantInfo ObjResult = null;
            string STRSTATUS = string.Empty;
            int IntFail = 0;
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;

            if (objExamName == null || objClassName == null) return;
            if (TestResultsDetails.Count > 0)
            {
                // Deletes the head row on each pass and resets the index while rows remain. If
                // each delete removes one row, two rows are gone after two passes and the loop
                // stops at i 1 against a count of 0.
                for (int i = 0; i <= TestResultsDetails.Count; i++)
                {

                    TestResultsDetails[0].Delete();
                    if (TestResultsDetails.Count == 1 || i >= TestResultsDetails.Count)
                        i = 0;

                }

            }

            // CurrentAcademicYearId and CurrentUserSchoolId are criteria functions resolved when
            // the query runs. The subject list is limited to the exam as set up for the current
            // year and the user's school, matched by exam name.
            AcademicYearMaster currentacdemicyear =
                     ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            School currentschoolId =
                     ObjectSpace.FindObject<School>(CriteriaOperator.Parse("oid = CurrentUserSchoolId()"));

            IList<TestScheduleDetail> ObjMarkDetails = ObjectSpace.GetObjects<TestScheduleDetail>(CriteriaOperator.Parse("TestName.ExamName=?  and TestName.AcademicYearId=? and  TestName.SchoolId=?", objExamName.ExamName, currentacdemicyear, currentschoolId));
            if (ObjMarkDetails == null)
            {
                return;
            }

            IList<StudentInterviewScheduleDetail> MarkEntryList = ObjectSpace.GetObjects<StudentInterviewScheduleDetail>(CriteriaOperator.Parse("InterviewScheduleNo = ? ", objClassName.Oid));
            if (MarkEntryList == null)
            {
                return;
            }
            if (!(MarkEntryList.Count > 0))
            {
                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Student List Not found", "Exists", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            foreach (StudentInterviewScheduleDetail ObjStudent in MarkEntryList)
            {
                // Totals restart for each applicant, and ObjResult restarts at null so an
                // applicant is not judged by the previous one's outcome.
                intExamMarks = 0;
                dblTopMarks = 0;
                dblTotalMarks = 0;
                ObjResult = null;
                IntFail = 0;

                foreach (TestScheduleDetail ObjMark in ObjMarkDetails)
                {
                    // The applicant's mark row for this schedule and subject.
                    TestMarksDetail ObjessayMarkDetails =
                        ObjectSpace.FindObject<TestMarksDetail>(CriteriaOperator.Parse("EntryNo.ScheduleName=? and EntryNo.SubjectName=? and StudentName=?", objClassName.Oid, ObjMark.Oid, ObjStudent.Oid));
                    // A missing mark row for any subject ends the whole rebuild with a message,
                    // and rows already built for earlier applicants stay in the collection.
                    if (ObjessayMarkDetails == null)
                    {
                        DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Marks Entry Not found for the Subject", "Exists", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // Each subject's mark is judged against its own pass mark. With pass marks 20
                    // and 20 and marks 30 and 15, the total is 45 and the second subject yields R.
                    dblTopMarks = ObjessayMarkDetails.EntryNo.PassMarks;
                    intExamMarks = intExamMarks + ObjessayMarkDetails.EntryNo.ExamMarks;
                    dblTotalMarks = dblTotalMarks + ObjessayMarkDetails.TestMarks;
                    STRSTATUS = ObjessayMarkDetails.TestMarks < dblTopMarks ? "R" : "S";

                    // Once a subject gives R, IntFail stays 1 and no further lookup runs, so
                    // ObjResult keeps the R constant; otherwise it holds the constant of the last
                    // subject. Against pass marks of 20, marks of 15 then 30 give R, and so do 30
                    // then 15.
                    if (IntFail != 1)
                    {
                        ObjResult = ObjectSpace.FindObject<ConstantInfo>
                            (CriteriaOperator.Parse(string.Format("ShortDesc = '{0}' and constantName = 6", STRSTATUS)));
                        if (ObjResult.ShortDesc == "R")
                            IntFail = 1;
                        else
                            IntFail = 0;

                    }
                }
                // The true argument makes the search include objects not yet committed, so a row
                // already created in this session for the applicant is reused rather than
                // duplicated.
                TestResultsDetail ObjTestResultDetail = ObjectSpace.FindObject<TestResultsDetail>(CriteriaOperator.Parse("TestResultNo = ? And ApplicantName = ?", this, ObjStudent), true);
                if (ObjTestResultDetail == null)

                    ObjTestResultDetail = ObjectSpace.CreateObject<TestResultsDetail>();
                ObjTestResultDetail.ApplicantName = ObjStudent;
                ObjTestResultDetail.ExamMarks = intExamMarks;
                ObjTestResultDetail.TotalMarks = dblTotalMarks;
                // The percentage is the total over the summed exam marks, rounded to two places:
                // 77.5 of 100 gives 77.5, and 2 of 3 gives 66.67. With no subjects the division is
                // 0 by 0, which yields NaN in double arithmetic, and Result stays null.
                ObjTestResultDetail.MarksPercentage = Math.Round((dblTotalMarks / intExamMarks * 100), 2);
                ObjTestResultDetail.Result = ObjResult;
                TestResultsDetails.Add(ObjTestResultDetail);
            }
        }
        /// <summary>
        /// Copies each row's Result onto the StudentApplication whose ApplicationNo matches the
        /// applicant behind the row's schedule detail; applications that cannot be found are left
        /// alone.
        /// </summary>
        public void fnUpdateApplicantStatus()
        {
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;

            foreach (TestResultsDetail ObjTestResultsDetail in TestResultsDetails)
            {

                StudentApplication ObjApplicant =
                    ObjectSpace.FindObject<StudentApplication>(CriteriaOperator.Parse("ApplicationNo = ?", ObjTestResultsDetail.ApplicantName.ApplicantName.ApplicationNo));

                if (ObjApplicant != null)
                    ObjApplicant.ApplicationStatus = ObjTestResultsDetail.Result;

            }
        }

    }
}
