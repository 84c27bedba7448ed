/*
 * Records that a given exam is held for a given class by pairing one ExamMaster with one
 * ClassMaster. Both references are required on save, and ExamMarksEntry picks its ClassName from
 * these rows, filtered to the exam of its chosen mark setting.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.StudentExam
{
    /// <summary>
    /// The uniqueness rule allows at most one row per exam and class pair; because
    /// SkipNullOrEmptyValues is false, rows with an empty reference still take part in the check
    /// instead of being skipped.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem(false)]
    [DefaultProperty("ClassName")]    
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For ExamName,ClassName", DefaultContexts.Save, "ExamName, ClassName", SkipNullOrEmptyValues = false)]

    public class ClassExams : BaseObject
    {
        ExamMaster objExamName;
        ClassMaster objClassName;

        public ClassExams(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        [RuleRequiredField("RuleRequiredField for ClassExam.ExamName", DefaultContexts.Save)]
        [Association("ExamMasterReferencesClass")]
        public ExamMaster ExamName
        {
            get { return objExamName; }
            set { SetPropertyValue("ExamName", ref objExamName, value); }
        }
        [RuleRequiredField("RuleRequiredField for ExamMaster.ClassName", DefaultContexts.Save)]
        public ClassMaster ClassName
        {
            get { return objClassName; }
            set { SetPropertyValue("ClassName", ref objClassName, value); }
        }         
    }
}
