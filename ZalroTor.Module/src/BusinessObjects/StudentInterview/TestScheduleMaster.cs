/*
 * Heads a test schedule for an entrance test or an interview: a named exam with its classes in
 * ClassDetails and its subjects in TestDetails. Both collections are aggregated, so the children
 * are saved and deleted with the master. A save is rejected unless at least one class and one
 * subject are attached. The display number TestNo is built from the stored sequential number and a
 * prefix.
 */
using System;
using System.ComponentModel;
using System.Drawing;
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
    [NavigationItem("Student Interview / Test")]
    [System.ComponentModel.DisplayName("Test Schedule Master")]
    [DefaultProperty("ExamName")]
    [RuleCriteria("Rule Criteria For Interview Class Detail", DefaultContexts.Save, "ClassDetails.Count > 0", CustomMessageTemplate = "No Class has been associated with the Exam Name: '{TargetObject}'")]
    [RuleCriteria("Rule Criteria For Interview Subject Detail", DefaultContexts.Save, "TestDetails.Count > 0", CustomMessageTemplate = "No Subject Details has been associated with the Exam Name: '{TargetObject}'")]
    public class TestScheduleMaster : BasePersistentObject, ISchoolDependent, IAcademicYearDependent
    {
        /// <summary>
        /// Entrance is the enum's default value, so a new schedule starts with CallFor set to
        /// Entrance.
        /// </summary>
        public enum eCallFor { Entrance, Interview }
        eCallFor objCallFor;
        /// <summary>
        /// TestNo joins the prefix from PrefixCode with the SequentialNumber alias padded to five
        /// digits with leading zeros. For example, 42 becomes the prefix followed by 00042, and a
        /// longer number such as 123456 is not cut. A null alias becomes an empty string through
        /// Convert.ToString and pads to 00000.
        /// </summary>
        [RuleRequiredField("RuleRequired for TestScheduleMaster:TestNo", DefaultContexts.Save)]
        [PersistentAlias("SequentialNumber")]
        public string TestNo
        {
            get
            {
                string Prefix = PrefixCode(ClassInfo, "");
                string strNumber = Convert.ToString(EvaluateAlias("TestNo"));
                strNumber = Prefix + strNumber.PadLeft(5, '0');
                return strNumber;
            }
        }
        string strExamName;
        public TestScheduleMaster(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        [RuleRequiredField("RuleRequired for TestScheduleMaster:CallFor", DefaultContexts.Save)]
        public eCallFor CallFor
        {
            get { return objCallFor; }
            set { SetPropertyValue("CallFor", ref objCallFor, value); }
        }
        [RuleRequiredField("RuleRequired for TestScheduleMaster:ExamName", DefaultContexts.Save)]
        [Size(255)]
        public string ExamName
        {
            get { return strExamName;}
            set { SetPropertyValue("ExamName", ref strExamName, value); }
        }
          
        /// <summary>
        /// AcademicYearId and SchoolId are hidden from both views and, unlike in ExamMarksEntry,
        /// carry no required rule here.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue("AcademicYearId", value); }
        }

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue("SchoolId", value); }
        }
        [Aggregated]
        [Association("TestScheduleReferencesDetail", typeof(TestScheduleDetail))]
        public XPCollection<TestScheduleDetail> TestDetails
        {
            get { return GetCollection<TestScheduleDetail>("TestDetails"); }
        }
        [Aggregated]
        [Association("TestClassDetail", typeof(TestClassMaster))]
        public XPCollection<TestClassMaster> ClassDetails
        {
            get { return GetCollection<TestClassMaster>("ClassDetails"); }
        }


    }
}
