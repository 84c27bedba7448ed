/*
 * Records a student, picked from StudentSection, as a reference, and shows that student's class
 * and section names through persistent aliases. Each StudentSection can appear in at most one
 * saved record. The record also holds a collection of StudentSection rows through a separate
 * association.
 */
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.StudentInfo
{
    [DefaultClassOptions]
    [NavigationItem("Student Admission")]
    [System.ComponentModel.DisplayName("Student Reference")]
    public class StudentReference : BaseObject, ISchoolDependent, IAcademicYearDependent
    {
        private StudentSection objSiblingName;
        public StudentReference(Session session) : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        /// <summary>
        /// The picker only offers sections whose Status.ShortDesc is 'A'. ImmediatePostData sends a
        /// change at once, so ClassName and SectionName refresh in the view.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StudentReference.StudentName", DefaultContexts.Save)]
        [RuleUniqueValue("RuleUniqueField for StudentReference.StudentName", DefaultContexts.Save)]
        [ImmediatePostData]
        [DataSourceCriteria("Status.ShortDesc = 'A'")]
        public StudentSection StudentName
        {
            get { return objSiblingName; }
            set { SetPropertyValue<StudentSection>("StudentName", ref objSiblingName, value); }
        }

        [PersistentAlias("StudentName.ClassName.ClassName")]
        public string ClassName
        {
            // EvaluateAlias walks StudentName.ClassName.ClassName. When no student is set, the
            // result is null and an empty string is returned instead.
            get { object tempObject = EvaluateAlias("ClassName"); if (tempObject != null) { return (string)tempObject; } else { return string.Empty; } }
        }


        [PersistentAlias("StudentName.SectionName.SectionName")]
        public string SectionName
        {
            get { object tempObject = EvaluateAlias("SectionName"); if (tempObject != null) { return (string)tempObject; } else { return string.Empty; } }
        }

        /// <summary>
        /// These plain auto-properties are hidden from views and satisfy the school and academic
        /// year interfaces without raising change notifications.
        /// </summary>
        [VisibleInDetailView(false), VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId { get; set; }

        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId { get; set; }


        [DevExpress.Xpo.Association("StudentReferenceStudentSection")]
        public XPCollection<StudentSection> StudentSections
        {
            get { return GetCollection<StudentSection>("StudentSections"); }
        }


    }
}
