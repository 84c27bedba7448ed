/*
 * Assigns a staff member from the department described as 'Academic' to a subject taught in one
 * class section, for a given academic year and school. Each assignment carries a subject type and
 * a weekly period count. DataSourceCriteria that refer to the current object's earlier choices
 * make picking a class narrow the selectable sections, and picking a section narrow the selectable
 * subjects. Department and designation are read-only values taken from the chosen staff member.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.StaffInfo
{
    /// <summary>
    /// Uniqueness covers staff, section, subject, subject type, year and school together, so the
    /// same teacher can hold the same subject again only under a different subject type. Empty
    /// values are compared too, because SkipNullOrEmptyValues is off.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Staff Info")]
    [System.ComponentModel.DisplayName("Class Subject Handling")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For Staff Class Subject Handling", DefaultContexts.Save, "StaffName, SectionName, SubjectName, SubjectType, AcademicYearId, SchoolId", SkipNullOrEmptyValues = false)]
    [DefaultProperty("StaffName")]
    public class StaffClassSubjectHandling : BaseObject, IAcademicYearDependent, ISchoolDependent
    {
        private StaffMaster objStaff;
        private ClassMaster objClass;
        private SectionMaster objSection;
        private SectionSubject objSubject;
        private ERPMaster objSubjectType;

        public StaffClassSubjectHandling(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Candidates must belong to the department described as 'Academic' and match the same
        /// Status constantName and ShortDesc filter. ImmediatePostData refreshes the Department and
        /// Designation aliases as soon as a teacher is picked.
        /// </summary>
        [RuleRequiredField(DefaultContexts.Save), ImmediatePostData]
        [DataSourceCriteria("Department.Description = 'Academic' And (Status.constantName = 35 And Status.ShortDesc = 'A')")]
        public StaffMaster StaffName
        {
            get
            {
                return objStaff;
            }
            set
            {
                SetPropertyValue("StaffName", ref objStaff, value);
            }
        }

        /// <summary>
        /// Returns an empty string when StaffName is null or the referenced department is missing.
        /// The Designation alias below handles a missing value the same way.
        /// </summary>
        [PersistentAlias("StaffName.Department.Description")]
        public string Department
        {
            get
            {
                object item = EvaluateAlias("Department");
                if (item != null)
                {
                    return (string)item;
                }
                return string.Empty;
            }
        }

        [PersistentAlias("StaffName.Designation.Description")]
        public string Designation
        {
            get
            {
                object item = EvaluateAlias("Designation");
                if (item != null)
                {
                    return (string)item;
                }
                return string.Empty;
            }
        }

        [RuleRequiredField("RuleRequiredField for StaffClassSubjectHandling.Class", DefaultContexts.Save), ImmediatePostData(true)]
        public ClassMaster ClassName
        {
            get
            {
                return objClass;
            }
            set
            {
                SetPropertyValue("ClassName", ref objClass, value);
            }
        }

        [RuleRequiredField("RuleRequiredField for StaffClassSubjectHandling.Section", DefaultContexts.Save), DataSourceCriteria("ClassID = '@This.ClassName'")]
        public SectionMaster SectionName
        {
            get
            {
                return objSection;
            }
            set
            {
                SetPropertyValue("SectionName", ref objSection, value);
            }
        }

        /// <summary>
        /// Offers only SectionSubject rows that belong to the chosen section and class and whose
        /// SubjectClosing flag is false, so closed subjects cannot be newly assigned.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StaffClassSubjectHandling.Subject", DefaultContexts.Save), DataSourceCriteria("SectionName.ClassID = '@This.ClassName' And SectionName = '@This.SectionName' And SubjectClosing = 'False'")]
        public SectionSubject SubjectName
        {
            get
            {
                return objSubject;
            }
            set
            {
                SetPropertyValue("SubjectName", ref objSubject, value);
            }
        }

        [RuleRequiredField(DefaultContexts.Save)]
        [DataSourceCriteria("MasterName = 20")]
        public ERPMaster SubjectType
        {
            get
            {
                return objSubjectType;
            }
            set
            {
                SetPropertyValue("SubjectType", ref objSubjectType, value);
            }
        }
        /// <summary>
        /// A plain auto-property that is not required and defaults to 0. Changes to it bypass
        /// SetPropertyValue, so they raise no property-change notification.
        /// </summary>
        public int WeeklyNoOfPeriod { get; set; }

        [RuleRequiredField(DefaultContexts.Save), VisibleInDetailView(false), VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId { get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); } set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); } }
        [RuleRequiredField(DefaultContexts.Save), VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId { get { return GetPropertyValue<School>("SchoolId"); } set { SetPropertyValue<School>("SchoolId", value); } }

    }
}
