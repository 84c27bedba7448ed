/*
 * Records test marks for one interview schedule and subject. Choosing a schedule narrows the
 * subject picker to that schedule's exam and rebuilds one TestMarksDetail row per scheduled
 * applicant. Choosing a subject copies its name into SubjectNameList. The picker is a lazily built
 * collection whose criteria RefreshAvailableSubjectName rewrites. ExamMarks and PassMarks are read
 * through the chosen subject, and the child rows and TestResults use them to bound and judge each
 * mark. Each method that queries reassigns the ObjectSpace property, so it holds the space that
 * owns this object at that moment.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using System.Linq;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.Controllers;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.StudentInfo;

namespace ZalroTor.Module.BusinessObjects.StudentInterview
{
    /// <summary>
    /// Saving is refused unless at least one mark row is attached, so a schedule that yields no
    /// applicants cannot be saved.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Student Interview / Test")]
    [System.ComponentModel.DisplayName("Student Test Marks")]
    [RuleCriteria("RuleCriteria for TestMarksDetail", DefaultContexts.Save,
        "TestMarkDetails.Count > 0"
        , CustomMessageTemplate = "Student Mark Entry list not enclosed for the Schedule Exam : '{TargetObject}'")]
    [DefaultProperty("ExamName")]
    public class TestMarks : BasePersistentObject, ISchoolDependent, IAcademicYearDependent
    {
        protected IObjectSpace ObjectSpace { get; set; }
        StudentInterviewSchedule objScheduleName;
        XPCollection<TestScheduleDetail> availableSubjectName;
        TestScheduleDetail objSubjectName;
        string strEnteredBy;
        public TestMarks(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
            
        /// <summary>
        /// Re-applies the subject filter for the current schedule. A selected subject that falls
        /// outside it is cleared through the SubjectName setter, so SubjectNameList is emptied as
        /// well.
        /// </summary>
        void RefreshAvailableSubjectName()
        {
            if (availableSubjectName == null) return;
            if (objScheduleName == null)
                availableSubjectName.Criteria = null;
            else
                availableSubjectName.Criteria = CriteriaOperator.Parse("TestName.ExamName = ?", objScheduleName.ExamName.ExamName);
            if (objSubjectName != null && availableSubjectName.IndexOf(objSubjectName) == -1)
                SubjectName = null;
        }
        [RuleRequiredField("RuleRequired for TestMarks:EntryNo", DefaultContexts.Save)]
        [PersistentAlias("SequentialNumber")]
        public string EntryNo
        {

            get
            {
                // Builds the display number from the class prefix and the persisted sequential
                // number padded to five digits. A prefix P and sequence 42 give P00042, while
                // 123456 keeps all six digits because PadLeft never trims. A null sequence becomes
                // an empty string through Convert.ToString and shows as the prefix plus 00000.
                string StrPrefix = PrefixCode(ClassInfo, "");
                string strEntryNo = System.Convert.ToString(EvaluateAlias("EntryNo"));
                strEntryNo = StrPrefix + strEntryNo.PadLeft(5, '0');
                return strEntryNo;
            }
        }
        [RuleRequiredField("RuleRequired for TestMarks:ScheduleName", DefaultContexts.Save)]
        [ImmediatePostData]
         public StudentInterviewSchedule ScheduleName
        {
            get
            {
                return objScheduleName;

            }
            set
            {
                SetPropertyValue<StudentInterviewSchedule>
                    ("ScheduleName", ref objScheduleName, value);
                // Skipped while the object loads or saves, so reading from the database does not
                // wipe and rebuild rows. The subject filter is refreshed before the rows are
                // rebuilt, so the subject used in fnLoadStudentName's lookup already fits the new
                // schedule or is null.
                if ((!(IsLoading || IsSaving)) && (objScheduleName != null))
                {
                    RefreshAvailableSubjectName();
                    fnLoadStudentName();
                }
            }
        }

        [RuleRequiredField("RuleRequiredField for TestMarks.Subject", DefaultContexts.Save)]
        [DataSourceProperty("AvailableSubjectName"), ImmediatePostData]
        public TestScheduleDetail SubjectName
        {
            get { return objSubjectName; }
            set
            {
                // Assigned through SetPropertyValue, so a property-changed notification is
                // raised for this property.
                SetPropertyValue<TestScheduleDetail>("SubjectName", ref objSubjectName, value);

                // SubjectNameList takes the chosen subject's SubjectName.SubjectName text, or an
                // empty string when the subject is cleared; loading leaves it untouched.
                if (!IsLoading)
                    SubjectNameList = objSubjectName != null ? objSubjectName.SubjectName.SubjectName : string.Empty;

            }
        }
        [PersistentAlias("SubjectName.ExamMarks")]
        [VisibleInListView(false)]
        public int ExamMarks
        {

            get
            {
                // Resolves through SubjectName, so with no subject chosen the alias evaluates to
                // null and the mark is reported as 0.
                object tempobject = EvaluateAlias("ExamMarks");
                if (tempobject != null)
                {
                    return Convert.ToInt32(tempobject);
                }
                else
                {
                    return 0;
                }
            }
        }

        [PersistentAlias("SubjectName.PassMarks")]
        [VisibleInListView(false)]
        public int PassMarks
        {

            get
            {
                object tempobject = EvaluateAlias("PassMarks");
                if (tempobject != null)
                {
                    return Convert.ToInt32(tempobject);
                }
                else
                {
                    return 0;
                }
            }
        }
        [RuleRequiredField("RuleRequiredField for TestMarks.EnteredBy", DefaultContexts.Save)]
        [VisibleInListView(false)]
        public string EnteredBy
        {
            get
            {
                return strEnteredBy;
            }
            set
            {
                SetPropertyValue<string>("EnteredBy", ref strEnteredBy, value);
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
        [Aggregated, Association("TestreferencesDetail", typeof(TestMarksDetail))]
        public XPCollection<TestMarksDetail> TestMarkDetails
        {
            get
            {

                return GetCollection<TestMarksDetail>("TestMarkDetails");
            }
        }
        /// <summary>
        /// Empties TestMarkDetails and then adds one new row per applicant of the selected
        /// schedule. It reads objScheduleName.Oid directly, so callers must set the schedule first,
        /// as the ScheduleName setter does.
        /// </summary>
        public void fnLoadStudentName()
        {
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;


            if (TestMarkDetails.Count > 0)
            {
                // Deletes the head item on every pass and resets the index when one item is left
                // or the index has caught up with the count. If each delete drops one item, three
                // items are removed in three passes and the loop ends when i is 1 against a count
                // of 0.
                for (int i = 0; i <= TestMarkDetails.Count; i++)
                {

                    TestMarkDetails[0].Delete();
                    if (TestMarkDetails.Count == 1 || i >= TestMarkDetails.Count)
                        i = 0;

                }

            }


            // Applicants come from the schedule detail rows whose InterviewScheduleNo matches the
            // schedule's Oid; the collection is disposed when the loop ends.
            using (
            XPCollection<StudentInterviewScheduleDetail> objstudents =
                   new XPCollection<StudentInterviewScheduleDetail>
                       (Session, CriteriaOperator.Parse(string.Format("[InterviewScheduleNo] = '{0}'", objScheduleName.Oid))))
            {
                foreach (StudentInterviewScheduleDetail objstudent in objstudents)

                {
                    // An applicant for whom the query already finds a row under this schedule and
                    // subject gets no new row.
                    TestMarksDetail objstudenttest = ObjectSpace.FindObject<TestMarksDetail>(
                                  CriteriaOperator.Parse("EntryNo.ScheduleName = ? And StudentName.ApplicantName = ? and EntryNo.SubjectName=?",
                                                     ScheduleName, objstudent.ApplicantName, objSubjectName));
                    if (objstudenttest == null)


                    {
                        // Looks the schedule detail up by applicant and the selected schedule.
                        StudentInterviewScheduleDetail objScheduledetail =
                        ObjectSpace.FindObject<StudentInterviewScheduleDetail>(
                        CriteriaOperator.Parse("ApplicantName = ? And [InterviewScheduleNo] = ?", objstudent.ApplicantName, objScheduleName));
                        objstudenttest = ObjectSpace.CreateObject<TestMarksDetail>();
                        objstudenttest.StudentName = objScheduledetail;
                        TestMarkDetails.Add(objstudenttest);
                    }
                }
            }
        }
        [Browsable(false)]
        public XPCollection<TestScheduleDetail> AvailableSubjectName
        {
            get
            {

                // The collection is created once per object and afterwards only re-filtered.
                // AllowNone keeps the picker from adding or removing items, and the Refresh call
                // applies the schedule filter that could not be applied before the collection
                // existed.
                if (availableSubjectName == null)
                {
                    ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
                    availableSubjectName = ObjectSpace.GetObjects<TestScheduleDetail>() as XPCollection<TestScheduleDetail>;
                    availableSubjectName.BindingBehavior = CollectionBindingBehavior.AllowNone;
                    RefreshAvailableSubjectName();

                }
                return availableSubjectName;
            }
        }

        [Browsable(false)]
        public string ClassNameList { get; set; }
        [Browsable(false)]
        public string SubjectNameList { get; set; }
    }
}
