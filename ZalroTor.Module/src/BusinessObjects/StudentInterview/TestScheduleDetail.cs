/*
 * One subject line of an entrance or interview test schedule: it belongs to a TestScheduleMaster
 * through TestName and records the subject with its full marks and pass marks. Save rules require
 * both marks to be above zero and allow each subject only once per test, with an empty test or
 * subject still counted in that check.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.StudentInterview
{
    [DefaultClassOptions]
    [NavigationItem(false)]
    [DefaultProperty("SubjectName")]
    [RuleCriteria("Rule Criteria For Student Interview Exam Marks", DefaultContexts.Save, "ExamMarks > 0", CustomMessageTemplate = "Exam Marks for '{TargetObject}' must be greater than zero")]
    [RuleCriteria("Rule Criteria For Student Interview Pass Marks", DefaultContexts.Save, "PassMarks > 0", CustomMessageTemplate = "Pass Marks for '{TargetObject}' must be greater than zero")]
    [RuleCombinationOfPropertiesIsUnique("Rule Combination Of Properties Is Unique For TestName,SubjectName", DefaultContexts.Save, "TestName,SubjectName", SkipNullOrEmptyValues = false)]
    public class TestScheduleDetail : BaseObject
    {
        TestScheduleMaster objTestScheduleMaster;
        SubjectMaster objSubjectName;
        int intExamMarks;
        int intPassMarks;        
        public TestScheduleDetail(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        /// <summary>
        /// Child end of the TestScheduleReferencesDetail association; the master aggregates these
        /// rows in TestDetails, so they are deleted along with it.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for TestScheduleMaster.TestNo", DefaultContexts.Save)]
        [Association("TestScheduleReferencesDetail")]
        public TestScheduleMaster TestName
        {
            get { return objTestScheduleMaster; }
            set
            {
                SetPropertyValue("TestName", ref objTestScheduleMaster, value);
            }
        }

        [RuleRequiredField("RuleRequired for TestScheduleDetail.SubjectName", DefaultContexts.Save)]
        [ImmediatePostData()]
        public SubjectMaster SubjectName
        {
            get { return objSubjectName; }
            set { SetPropertyValue("SubjectName", ref objSubjectName, value); }
        }
        /// <summary>
        /// Read-only code taken from the subject; with no subject chosen the alias is null and an
        /// empty string is returned.
        /// </summary>
        [PersistentAlias("SubjectName.SubjectCode")]
        public string SubjectCode
        {
            get
            {
                object tempObject = EvaluateAlias("SubjectCode");
                if (tempObject != null) { return (string)tempObject; }
                else { return String.Empty; }
            }
        }
        /// <summary>
        /// Because the class-level criteria also require values above zero, an ExamMarks or
        /// PassMarks of 0 fails on save.
        /// </summary>
        [RuleRequiredField("RuleRequired for TestScheduleDetail.ExamMarks", DefaultContexts.Save)]
        public int ExamMarks
        {
            get { return intExamMarks; }
            set { SetPropertyValue("ExamMarks", ref intExamMarks, value); }
        }
        [RuleRequiredField("RuleRequired for TestScheduleDetail.PassMarks", DefaultContexts.Save)]
        public int PassMarks
        {
            get { return intPassMarks; }
            set { SetPropertyValue("PassMarks", ref intPassMarks, value); }
        }
    }
}
