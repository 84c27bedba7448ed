/*
 * Records that one student takes part in one cultural programme, linking a CulturalEntryMaster and
 * a StudentSection and exposing the student's class and section through aliases. A
 * combination-unique rule on save stops the same student from being added twice to the same
 * programme.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.StudentInfo
{
    /// <summary>
    /// SkipNullOrEmptyValues = false makes records with an empty programme or student still take
    /// part in the uniqueness check instead of being skipped.
    /// </summary>
    [DefaultClassOptions()]
    [NavigationItem(false)]
    [RuleCombinationOfPropertiesIsUnique("Rule Combination Of Properties Is Unique For CulturalName,StudentName", DefaultContexts.Save, "CulturalName, StudentName", SkipNullOrEmptyValues = false)]
    public class CulturalParticipants : BaseObject
    {
        private CulturalEntryMaster objCulturalName;
        private StudentSection objStudentName;

        public CulturalParticipants(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Back-reference for the aggregated CulturalParticipants collection of
        /// CulturalEntryMaster; rows added through that collection get this set to the owner.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for CulturalParticipants.CulturalName", DefaultContexts.Save)]
        [Association("CulturalParticipantsReferencesCulturalEntryMaster")]
        public CulturalEntryMaster CulturalName
        {
            get
            {
                return objCulturalName;
            }
            set
            {
                SetPropertyValue(nameof(CulturalName), ref objCulturalName, value);
            }
        }

        /// <summary>
        /// A plain reference without an association. ImmediatePostData refreshes the class and
        /// section aliases as soon as a student is picked, and the lookup lists only students whose
        /// Status.ShortDesc is 'A'.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for CulturalParticipants.StudentName", DefaultContexts.Save)]
        [ImmediatePostData(true)]
        [DataSourceCriteria("Status.ShortDesc = 'A'")]
        public StudentSection StudentName
        {
            get
            {
                return objStudentName;
            }
            set
            {
                if (SetPropertyValue<StudentSection>(nameof(StudentName), ref objStudentName, value))
                {
                    OnChanged(nameof(StudentName));
                }
            }
        }
        [PersistentAlias("StudentName.ClassName")]
        public ClassMaster ClassName
        {
            get
            {
                object tempObject = EvaluateAlias(nameof(ClassName));
                if (tempObject != null)
                {
                    return (ClassMaster)tempObject;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Evaluates StudentName.SectionName and returns null when no student is set.
        /// </summary>
        [PersistentAlias("StudentName.SectionName")]
        public SectionMaster SectionName
        {
            get
            {
                object tempObject = EvaluateAlias("SectionName");
                if (tempObject != null)
                {
                    return (SectionMaster)tempObject;
                }
                else
                    return null;
            }
        }

    }

}
