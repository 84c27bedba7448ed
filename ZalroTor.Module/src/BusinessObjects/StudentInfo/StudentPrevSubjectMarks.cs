/*
 * Stores one previous-school mark for a subject against a student application, persisted through
 * XPO in the given Session. Save-time validation requires all four properties. It rejects a second
 * record with the same application and subject pair, and it rejects any OutOff of zero or less.
 */
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.StudentInfo
{
    /// <summary>
    /// Uniqueness is checked on the ApplicationNo and Subject pair with null values included rather
    /// than skipped. The OutOff rule fails on 0, so a record with Mark 40 and OutOff 0 cannot be
    /// saved. NavigationItem(false) keeps this class out of the navigation.
    /// </summary>
    [DefaultClassOptions]
    [RuleCombinationOfPropertiesIsUnique("Rule Combination Of Properties Is Unique For ApplicationNo,Subject", DefaultContexts.Save, "ApplicationNo,Subject", SkipNullOrEmptyValues = false)]
    [RuleCriteria("Rule Criteria For Student Interview OutOff", DefaultContexts.Save, "OutOff > 0", CustomMessageTemplate = "OutOff Marks for '{TargetObject}' must be greater than zero")]
    [DefaultProperty("ApplicationNo")]
    [NavigationItem(false)]
    public class StudentPrevSubjectMarks : BaseObject
    {
        private StudentApplication objApplicationNo;
        private SubjectMaster objSubject;
        private int intMarks;
        private int intOutoff;
        public StudentPrevSubjectMarks(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// The association name must match the one on the StudentApplication side, so that XPO
        /// links this record into that application's collection.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StudentPreSubjectMarks.ApplicationNo", DefaultContexts.Save)]
        [Association("PrevSubjectReferenceStudentApplication")]
        public StudentApplication ApplicationNo
        {
            get { return objApplicationNo; }
            set { SetPropertyValue<StudentApplication>("ApplicationNo", ref objApplicationNo, value); }
        }
      
        [RuleRequiredField("RuleRequiredField for StudentPreSubjectMarks.Subject", DefaultContexts.Save)]
        public SubjectMaster Subject
        {
            get { return objSubject; }
            set { SetPropertyValue("Subject", ref objSubject, value); }
        }

        [RuleRequiredField("RuleRequiredField for StudentPreSubjectMarks.Mark", DefaultContexts.Save)]
        public int Mark
        {
            get { return intMarks; }
            set { SetPropertyValue("Mark", ref intMarks, value); }
        }

        [RuleRequiredField("RuleRequiredField for StudentPreSubjectMarks.OutOff", DefaultContexts.Save)]
        public int OutOff
        {            
            get { return intOutoff; }
            set { SetPropertyValue("OutOff", ref intOutoff, value); }
        }
    }
}
