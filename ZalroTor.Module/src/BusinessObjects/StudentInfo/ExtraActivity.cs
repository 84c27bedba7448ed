/*
 * Records one extra activity per student: the student, an activity and an optional category from
 * ERPMaster lookups, with class, section and activity type read through aliases. The activity type
 * is taken from the chosen activity rather than stored here, and a unique rule on the student
 * allows only one such record per student.
 */
using System.ComponentModel;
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
    [DefaultClassOptions()]
    [NavigationItem("Student Admission")]
    [System.ComponentModel.DisplayName("Extra Activity")]
    public class ExtraActivity : BaseObject
    {
        private StudentSection objStudentName;
        private ERPMaster objActivity;
        private ERPMaster objCategory;

        public ExtraActivity(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Unique on save, so a second ExtraActivity for a student already recorded is rejected;
        /// ImmediatePostData refreshes the aliases when the student changes.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ExtraActivity.StudentName", DefaultContexts.Save)]
        [RuleUniqueValue("RuleUniqueField for ExtraActivity.StudentName", DefaultContexts.Save)]
        [ImmediatePostData(true)]
        [DataSourceCriteria("Status.ShortDesc = 'A'")]
        [Association("ExtraActivityReferenceStudentSection")]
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
        /// Null when no student is chosen, because the alias path then evaluates to null.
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

        /// <summary>
        /// Required; the lookup is limited to MasterName 44, and ActivityType is derived from this
        /// choice.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ExtraActivity.Activity", DefaultContexts.Save)]
        [DataSourceCriteria("MasterName=44")]
        public ERPMaster Activity
        {
            get
            {
                return objActivity;
            }
            set
            {
                SetPropertyValue(nameof(Activity), ref objActivity, value);
            }
        }

        /// <summary>
        /// Evaluates Activity.ActivityType and casts it to eExtraActivityType. When no activity is
        /// chosen, the alias yields null and the getter returns 0, the enum's zero value, rather
        /// than null.
        /// </summary>
        [PersistentAlias("Activity.ActivityType")]
        public eExtraActivityType ActivityType
        {
            get
            {
                object tempObject = EvaluateAlias(nameof(ActivityType));
                if (tempObject != null)
                {
                    return (eExtraActivityType)tempObject;
                }
                else
                    return 0;
            }
        }

        /// <summary>
        /// Optional, with no required rule; the lookup lists ERPMaster rows whose MasterName is 81.
        /// </summary>
        [DataSourceCriteria("MasterName=81")]
        public ERPMaster Category
        {
            get
            {
                return objCategory;
            }
            set
            {
                SetPropertyValue(nameof(Category), ref objCategory, value);
            }
        }

        /// <summary>
        /// A read-only constant with no backing field: every instance returns the same check-mark
        /// string, and it is hidden from both views.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public string Check
        {
            get { return "√"; }
        }

    }

}
