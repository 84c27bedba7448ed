/*
 * Holds one applicant's mark for a TestMarks entry. TestMarks.fnLoadStudentName creates each row,
 * sets StudentName and links EntryNo, so the user only types TestMarks.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using DevExpress.Xpo.DB;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.Controllers;
using DevExpress.Data.Filtering;
using System.Windows.Forms;

namespace ZalroTor.Module.BusinessObjects.StudentInterview
{
    /// <summary>
    /// Saving requires the mark to lie between 0 and this row's ExamMarks, which comes from the
    /// parent's subject. With ExamMarks 50, a mark of 50 passes and 50.5 fails. With no subject on
    /// the parent, the bound falls to 0.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem(false)]
    [RuleCriteria("RuleCriteria for TestMarks", DefaultContexts.Save
        ,"TestMarks >=0 And TestMarks <= '" + "@This.ExamMarks'"
     , CustomMessageTemplate = "{TargetObject} test marks should lies between 0 and {ExamMarks}")]
    [DefaultProperty("StudentName")]
    public class TestMarksDetail : BaseObject
    {

        TestMarks objTestMarks;
        StudentInterviewScheduleDetail objStudentName;
        double intTestMarks;
        public TestMarksDetail(Session session) : base(session) { }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }
        [RuleRequiredField("RuleRequiredField for TestMarksDetail:EntryNo", DefaultContexts.Save)]
        [Association("TestreferencesDetail")]
        [VisibleInListView(false)]
        public TestMarks EntryNo
        {
            get
            {
                return objTestMarks;
            }
            set
            {
                // The change notification uses this property's name.
                SetPropertyValue<TestMarks>
                    ("EntryNo", ref objTestMarks, value);
            }
        }
        /// <summary>
        /// Follows EntryNo to the parent's ExamMarks, which in turn follows its subject; a missing
        /// parent yields null and so 0.
        /// </summary>
        [PersistentAlias("EntryNo.ExamMarks"), Browsable(false)]
        public int ExamMarks
        {

            get
            {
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
        /// <summary>
        /// Not editable in the UI; the value is the schedule detail that TestMarks looks up for
        /// each applicant.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for TestMarksDetail:StudentName", DefaultContexts.Save)]
        [ModelDefault("AllowEdit", "false")]
        [DataSourceCriteria("InterviewScheduleNo = '" + "@This.EntryNo.ClassName" + "'")]
        public StudentInterviewScheduleDetail StudentName
        {
            get { return objStudentName; }
            set
            {
                SetPropertyValue<StudentInterviewScheduleDetail>
                      ("StudentName", ref objStudentName, value);
            }

        }
        /// <summary>
        /// Stored as a double so fractional marks are kept. TestResults sums these values into its
        /// totals and compares each one with the subject's PassMarks.
        /// </summary>
        [RuleRequiredField("RuleRequired for TestMarksDetail.TestMarks", DefaultContexts.Save)]
        public double TestMarks
        {
            get { return intTestMarks; }
            set { SetPropertyValue<double>("TestMarks", ref intTestMarks, value); }

        }

    }
}
