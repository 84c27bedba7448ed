/*
 * Defines the library's stored business objects: a librarian assigned to a library, a membership
 * header that fills its own detail rows, and two link rows that attach classes and staff to an
 * Eligibility record. A Membership covers either one class and section or one staff category.
 * Picking those values in the UI runs fnLoadStudentName or fnLoadStaffName, which clear the
 * matching aggregated detail collection and rebuild it from the StudentSection or StaffMaster
 * records in this object's session. The loaders need the object to belong to an object space,
 * which they look up on each call and keep in the ObjectSpace property. Validation attributes
 * enforce required fields, a non-empty detail list for each member type and unique combinations on
 * save.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Helpers;
using DevExpress.ExpressApp.Demos;
using System.Data.SqlClient;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp.SystemModule;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.StudentInfo;

namespace ZalroTor.Module.BusinessObjects.Library
{
    #region LibrarianAssociation
    /// <summary>
    /// Links one staff member, as librarian, to one library entry, with an effective date and a
    /// school. Rows are captioned by LibraryName.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Library")]
    [System.ComponentModel.DisplayName("Librarian Association")]
    [DefaultProperty("LibraryName")]
    [Hint("Library Department Staff Only Listed", ViewType.Any)]
    public class LibrarianAssociation : BaseObject,ISchoolDependent
    {
        public LibrarianAssociation(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Place here your initialization code.           

        }

        private DateTime dtpEffectiveDate;
        [RuleRequiredField("RuleRequiredField for LibrarianAssociation.EffectiveDate", DefaultContexts.Save)]
        public DateTime EffectiveDate
        {
            get { return dtpEffectiveDate; }
            set { SetPropertyValue("EffectiveDate", ref dtpEffectiveDate, value); }
        }

        private StaffMaster ObjLibrarianName;
        ERPMaster ObjDept;
        [RuleRequiredField("RuleRequiredField for LibrarianAssociation.DepartmentName", DefaultContexts.Save)]
        [DataSourceCriteria("MasterName = 14")]
        [ImmediatePostData]
        public ERPMaster LibraryName
        {
            get
            {
                return ObjDept;
            }
            set
            {
                SetPropertyValue("LibraryName", ref ObjDept, value);
            }
        }

        /// <summary>
        /// Only staff whose Department equals the chosen LibraryName are offered, so the library
        /// has to be picked first.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for LibrarianAssociation.LibrarianName", DefaultContexts.Save)]
        [DataSourceCriteria("Department = '@This.LibraryName'")]
        public StaffMaster LibrarianName
        {
            get { return ObjLibrarianName; }
            set { SetPropertyValue("LibrarianName", ref ObjLibrarianName, value); }
        }

        /// <summary>
        /// Read-only value computed from LibrarianName.StaffCode through the alias, so it can also
        /// be used in criteria. When no librarian is set the alias gives null and the getter
        /// returns an empty string instead.
        /// </summary>
        [PersistentAlias("LibrarianName.StaffCode")]
        public string StaffCode
        {
            get
            {
                object tempObject = EvaluateAlias("StaffCode");
                if (tempObject != null)
                {
                    return (string)tempObject;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        private string strDescripion;
        public string Description
        {
            get
            {
                return strDescripion;
            }
            set
            {
                SetPropertyValue("Description", ref strDescripion, value);
            }
        }

        /// <summary>
        /// Hidden in both views and required on save, so code must fill it before a commit or
        /// validation fails.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for LibrarianAssociation.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public School SchoolId
        {
            get
            {
                return GetPropertyValue<School>("SchoolId");
            }
            set
            {
                SetPropertyValue("SchoolId", value);
            }
        }

    }
    #endregion LibrarianAssociation


    #region Membership
    /// <summary>
    /// Membership header for one class and section, or for one staff category, in an academic year
    /// and school. Its detail collections hold one row per member.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Library")]
    [System.ComponentModel.DisplayName("Student & Staff Membership")]
    [DefaultProperty("ClassName")]
    [RuleCriteria("RuleCriteria for Membership.StudentMembershipDetails", DefaultContexts.Save, "StudentMembershipDetails.Count > 0", TargetCriteria = "MemberType=0", CustomMessageTemplate = "Classes list not enclosed for the StudentEligibiltyClasses Eligibility")]
    [RuleCriteria("RuleCriteria for Membership.StaffMembershipDetails", DefaultContexts.Save, "StaffMembershipDetails.Count > 0", TargetCriteria = "MemberType=1", CustomMessageTemplate = "Staff list not enclosed for the Student's & Staff Eligibility")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique for Membership", DefaultContexts.Save, "ClassName, SectionName, StaffCategories,AcademicYearId, SchoolId", SkipNullOrEmptyValues = false)]
    public class Membership : BasePersistentObject,IAcademicYearDependent,ISchoolDependent
    {
        public Membership(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// Runs only for newly created objects, not for ones read from the database, so only new
        /// memberships start with MemberType set to Student.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Place here your initialization code.          
            MemberType = eStudentStaffType.Student;
        }

        /// <summary>
        /// Built from the SequentialNumber alias, left-padded to four digits, with the code from
        /// PrefixCode for this class in front. A sequence value of 7 gives prefix + "0007". A
        /// missing value gives prefix + "0000", because Convert.ToString of null is an empty
        /// string. Values longer than four digits are kept whole.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for Membership.MemberDocNo", DefaultContexts.Save)]
        [PersistentAlias("SequentialNumber")]
        public string MemberDocNo
        {
            get
            {
                string typeCode = PrefixCode(ClassInfo, "");
                string m_rResult = Convert.ToString(EvaluateAlias("MemberDocNo"));
                m_rResult = typeCode + m_rResult.PadLeft(4, '0');
                return m_rResult;
            }
        }

        /// <summary>
        /// Sends each change back at once, so the appearance rules keyed on MemberType are
        /// evaluated again and the visible fields switch.
        /// </summary>
        [ImmediatePostData(true)]
        public eStudentStaffType MemberType { get; set; }

        ERPMaster ObjStaffCategories;
        [RuleRequiredField("RuleRequiredField for Membership.StaffCategories", DefaultContexts.Save, TargetCriteria = "MemberType=1")]
        [Appearance("Appearance for Membership.StaffCategories", Visibility = ViewItemVisibility.Show, Criteria = "MemberType = 0")]
        [DataSourceCriteria("MasterName = 13")]
        public ERPMaster StaffCategories
        {
            get { return ObjStaffCategories; }
            // Assigns the field directly and then rebuilds the staff rows, but only for a real
            // edit. An unchanged value returns early. Loading or saving skips the rebuild, so
            // stored rows are not cleared when the object is read or committed. Clearing the
            // category leaves the existing rows in place.
            set
            {
                if (ObjStaffCategories == value)
                    return;

                ObjStaffCategories = value;
                if (!IsLoading && !IsSaving && ObjStaffCategories != null)
                {
                    fnLoadStaffName();
                }

            }
        }

        ClassMaster ObjClassName;
        [RuleRequiredField("RuleRequiredField for Membership.ClassName", DefaultContexts.Save, TargetCriteria = "MemberType=0")]
        [Appearance("Appearance for Membership.ClassName", Visibility = ViewItemVisibility.Show, Criteria = "MemberType = 1")]
        [ImmediatePostData]
        public ClassMaster ClassName
        {
            get { return ObjClassName; }
            // Same pattern as StaffCategories. A new non-null class set outside loading and saving
            // calls fnLoadStudentName, which does nothing until SectionName is also set.
            set
            {
                if (ObjClassName == value)
                    return;

                ObjClassName = value;
                if (!IsLoading && !IsSaving && ObjClassName != null)
                {
                    fnLoadStudentName();
                }
            }
        }

        SectionMaster ObjSectionName;
        [RuleRequiredField("RuleRequiredField for Membership.SectionName", DefaultContexts.Save, TargetCriteria = "MemberType=0")]
        [Appearance("Appearance for Membership.SectionName", Visibility = ViewItemVisibility.Show, Criteria = "MemberType = 1")]
        [DataSourceProperty("ClassName.Sections")]
        [ImmediatePostData]
        public SectionMaster SectionName
        {
            get { return ObjSectionName; }
            set
            {
                if (ObjSectionName == value)
                    return;

                ObjSectionName = value;
                if (!IsLoading && !IsSaving && ObjSectionName != null)
                {
                    fnLoadStudentName();
                }
            }
        }

        [RuleRequiredField("RuleRequiredField for Membership.AcademicYearId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get
            {
                return GetPropertyValue<AcademicYearMaster>("AcademicYearId");
            }
            set
            {
                SetPropertyValue("AcademicYearId", value);
            }
        }
        [RuleRequiredField("RuleRequiredField for Membership.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public School SchoolId
        {
            get
            {
                return GetPropertyValue<School>("SchoolId");
            }
            set
            {
                SetPropertyValue("SchoolId", value);
            }
        }
        /// <summary>
        /// Aggregated, so the detail rows are owned by this membership and are saved and deleted
        /// along with it.
        /// </summary>
        [DevExpress.Xpo.Aggregated, Association("DetailsReferenceStudentMembership", typeof(StudentMembershipD))]
        [Appearance("Appearance for Membership.StudentMembershipDetails", Visibility = ViewItemVisibility.Show, Criteria = "MemberType = 1")]
        public XPCollection<StudentMembershipD> StudentMembershipDetails
        {
            get
            {
                return GetCollection<StudentMembershipD>("StudentMembershipDetails");
            }
        }

        [DevExpress.Xpo.Aggregated, Association("DetailsReferenceStaffMembership", typeof(StaffMembershipD))]
        [Appearance("Appearance for Membership.StaffMembershipDetails", Visibility = ViewItemVisibility.Show, Criteria = "MemberType = 0")]
        public XPCollection<StaffMembershipD> StaffMembershipDetails
        {
            get
            {
                return GetCollection<StaffMembershipD>("StaffMembershipDetails");
            }
        }

        /// <summary>
        /// Set by both loaders to the object space that currently holds this object. The detail
        /// rows they create come from that object space.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }

        //Fetch Student Name
        public void fnLoadStudentName()
        {
            // Both class and section are needed to select students, so setting only one of them
            // leaves the detail rows untouched.
            if (ClassName == null || SectionName == null)
                return;

            // If this object is in no object space, the method stops here, before any rows are
            // deleted.
            ObjectSpace = DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null)
            {
                return;
            }
            #region Clear All StudentMemberShipDetail Rows
            // Deletes row 0 on every pass instead of walking the index. It resets j to -1 when one
            // row is left or when the counter has passed the count, so the loop starts over
            // against the current, shrinking collection.
            if (StudentMembershipDetails.Count > 0)
            {
                for (int j = 0; j < StudentMembershipDetails.Count; j++)
                {
                    StudentMembershipDetails[0].Delete();
                    if (StudentMembershipDetails.Count == 1 || j >= StudentMembershipDetails.Count)
                    {
                        j = -1;
                    }
                }
            }
            #endregion

            // Loads the StudentSection records of the chosen class and section by their Oid values
            // from this object's session. An empty result adds no rows.
            XPCollection<StudentSection> _ObjStudentSections = new XPCollection<StudentSection>(this.Session, CriteriaOperator.Parse(String.Format("ClassName = '{0}' and SectionName = '{1}'", ClassName.Oid, SectionName.Oid)));
            if (_ObjStudentSections == null)
                return;
            foreach (StudentSection _objStudentSection in _ObjStudentSections)
            {
                // A student who already has a StudentMembershipD found through the object space,
                // under any membership, is skipped. This loader therefore gives each student at
                // most one detail row.
                StudentMembershipD _ObjStudentMembershipDetail = ObjectSpace.FindObject<StudentMembershipD>(CriteriaOperator.Parse(string.Format("StudentName = '{0}'", _objStudentSection.Oid)));
                if (_ObjStudentMembershipDetail == null)
                {
                    _ObjStudentMembershipDetail = ObjectSpace.CreateObject<StudentMembershipD>();
                    _ObjStudentMembershipDetail.Membership = this;
                    _ObjStudentMembershipDetail.StudentName = _objStudentSection;
                    // Joins class name, section name and the student's admission number with
                    // slashes. For example, class "VI", section "B" and admission number "1023"
                    // give "VI/B/1023".
                    _ObjStudentMembershipDetail.MembershipNo = ClassName.ClassName + "/"+ SectionName.SectionName + "/" + _objStudentSection.StudentName.AdmissionNo;
                    this.StudentMembershipDetails.Add(_ObjStudentMembershipDetail);
                }
            }

        }

        //Fetch Staff Name
        public void fnLoadStaffName()
        {
            // Mirrors fnLoadStudentName for staff. It needs a category and an object space, clears
            // every staff row the same way, and then adds one row per StaffMaster in the category.
            if (StaffCategories == null)
                return;

            ObjectSpace = DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null)
            {
                return;
            }
            #region Clear All StaffMemberShipDetail Rows
            if (StaffMembershipDetails.Count > 0)
            {
                for (int j = 0; j < StaffMembershipDetails.Count; j++)
                {
                    StaffMembershipDetails[0].Delete();
                    if (StaffMembershipDetails.Count == 1 || j >= StaffMembershipDetails.Count)
                    {
                        j = -1;
                    }
                }
            }
            #endregion

            XPCollection<StaffMaster> _ObjStaffMasters = new XPCollection<StaffMaster>(this.Session, CriteriaOperator.Parse(String.Format("StaffCategories = '{0}' ", StaffCategories.Oid)));
            if (_ObjStaffMasters == null)
                return;
            foreach (StaffMaster _objStaffName in _ObjStaffMasters)
            {
                // Staff who already have a StaffMembershipD anywhere in the object space are
                // skipped, so their rows are not created a second time.
                StaffMembershipD _ObjStaffMembershipDetail = ObjectSpace.FindObject<StaffMembershipD>(CriteriaOperator.Parse(string.Format("StaffName = '{0}'", _objStaffName.Oid)));
                if (_ObjStaffMembershipDetail == null)
                {
                    _ObjStaffMembershipDetail = ObjectSpace.CreateObject<StaffMembershipD>();
                    _ObjStaffMembershipDetail.Membership = this;
                    _ObjStaffMembershipDetail.StaffName = _objStaffName;
                    this.StaffMembershipDetails.Add(_ObjStaffMembershipDetail);
                }

            }

        }

    }
    #endregion Membership

    #region StudentClass - based on StudentEligibility
    /// <summary>
    /// Link row that attaches one class to an Eligibility record through the
    /// ReferenceClassEligibilty association. It is hidden from navigation, so it is edited from the
    /// owning record. The unique rule also counts empty values and allows each class once per
    /// eligibility.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem(false)]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique for EligibilityClass.Eligiblity,ClassName", DefaultContexts.Save, "Eligiblity, ClassName", SkipNullOrEmptyValues = false)]
    public class EligibilityClass : BaseObject
    {
        public EligibilityClass(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Place here your initialization code.
        }

        Eligibility ObjStudentEligiblity;
        [Association("ReferenceClassEligibilty"), RuleRequiredField("RuleRequiredField for EligibilityClass.Eligiblity", DefaultContexts.Save)]
        public Eligibility Eligiblity
        {
            get { return ObjStudentEligiblity; }
            set { SetPropertyValue("Eligiblity", ref ObjStudentEligiblity, value); }
        }

        ClassMaster ObjClassName;
        [RuleRequiredField("RuleRequiredField for EligibilityClass.ClassName", DefaultContexts.Save)]
        public ClassMaster ClassName
        {
            get { return ObjClassName; }
            set { SetPropertyValue("ClassName", ref ObjClassName, value); }
        }
    }
    #endregion StudentClass

    #region StaffList
    /// <summary>
    /// Link row that attaches one staff member to an Eligibility record through
    /// ReferenceStaffEligibilty. It is hidden from navigation in the same way as EligibilityClass.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem(false)]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique for InEligibilityStaffList.Eligiblity,StaffName", DefaultContexts.Save, "Eligiblity, StaffName", SkipNullOrEmptyValues = false)]
    public class InEligibilityStaffList : BaseObject
    {
        public InEligibilityStaffList(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Place here your initialization code.
        }

        Eligibility ObjStaffEligiblity;
        [Association("ReferenceStaffEligibilty"), RuleRequiredField("RuleRequiredField for InEligibilityStaffList.Eligiblity", DefaultContexts.Save)]
        public Eligibility Eligiblity
        {
            get { return ObjStaffEligiblity; }
            set { SetPropertyValue("Eligiblity", ref ObjStaffEligiblity, value); }
        }

        /// <summary>
        /// Unlike LibrarianAssociation.StaffCode, this getter returns the alias result as it is, so
        /// it is null when no staff member is set.
        /// </summary>
        [PersistentAlias("StaffName.StaffCode")]
        public string StaffCode
        {
            get
            {
                object tempObject = EvaluateAlias("StaffCode");
                return (string)tempObject;
            }
        }

        StaffMaster ObjStaffName;
        /// <summary>
        /// RuleUniqueValue makes StaffName unique across all rows of this type, not only within one
        /// eligibility. A staff member can therefore be listed under at most one Eligibility
        /// record.
        /// </summary>
        [RuleUniqueValue("RuleUniqueValue for InEligibilityStaffList.StaffName", DefaultContexts.Save), RuleRequiredField("RuleRequiredField for InEligibilityStaffList.StaffName", DefaultContexts.Save)]
        public StaffMaster StaffName
        {
            get { return ObjStaffName; }
            set { SetPropertyValue("StaffName", ref ObjStaffName, value); }
        }
    }
    #endregion StaffList
}
