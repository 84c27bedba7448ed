/*
 * Stores one section of a class with its student limit, teaching medium, optional section group
 * and subject group, and keeps the section's subjects for the current academic year. Toggling
 * ResetOrLoadSubjectName calls fnLoadSubjects, which deletes the section's subjects. When asked to
 * load, it then copies each subject group detail into a new SectionSubject stamped with the
 * current academic year, together with its optional-for links. The subject group comes from the
 * section when its class has section groups and from the class otherwise. TotalPeriod and
 * WeelyTotalPeriod are read-only totals computed from the class and from the subjects.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Web;
using DevExpress.ExpressApp.Web.Controls;
using DevExpress.ExpressApp.Web.Editors.ASPx;
using DevExpress.ExpressApp.Web.Editors.ASPx.TreeList;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.PivotChart;
using ZalroTor.Module.BusinessObjects.StaffInfo;

namespace ZalroTor.Module.BusinessObjects.Master
{
    /// <summary>
    /// Saving fails when another section of the same class already has this SectionName; empty
    /// values are not skipped when the pair is compared.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem(false)]
    [DefaultProperty("SectionName")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For Section Name", DefaultContexts.Save, "ClassID, SectionName", SkipNullOrEmptyValues = false)]
    public class SectionMaster : BaseObject
    {
        private bool objSubject;
        private ClassMaster objClassId;
        private string strSectionName;
        private int intMaxStudent;
        private ERPMaster constSectionGroup;
        private SubjectGroup objGroupName;
        private ConstantInfo constMediumStudied, constSecondMedium;
        /// <summary>
        /// Filled by fnLoadSubjects from the object space holding this section, and used there to
        /// find the current academic year and existing rows.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }
        public SectionMaster(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        protected override void OnSaving()
        {
            base.OnSaving();
        }

        /// <summary>
        /// Required on save; SectionGroup, SubjectGroupName, TotalPeriod, ClassSectionName and the
        /// subject loading all read through this class reference.
        /// </summary>
        [Association("SectionReferencesClass")]
        [RuleRequiredField("RuleRequiredField for SectionMaster.ClassID", DefaultContexts.Save)]
        public ClassMaster ClassID
        {
            get { return objClassId; }
            set { SetPropertyValue("ClassID", ref objClassId, value); }
        }

        [Size(25)]
        [RuleRequiredField("RuleRequiredField for SectionMaster.SectionName", DefaultContexts.Save)]
        public string SectionName
        {
            get { return strSectionName; }
            set { SetPropertyValue("SectionName", ref strSectionName, value); }
        }

        [Size(2)]
        [RuleRequiredField("RuleRequiredField for SectionMaster.MaxStudent", DefaultContexts.Save)]
        public int MaxStudent
        {
            get { return intMaxStudent; }
            set { SetPropertyValue("MaxStudent", ref intMaxStudent, value); }
        }

        [RuleRequiredField("RuleRequiredField for SectionMaster.Medium", DefaultContexts.Save)]
        [DataSourceCriteria("constantName = 139")]
        public ConstantInfo Medium
        {
            get { return constMediumStudied; }
            set { SetPropertyValue("Medium", ref constMediumStudied, value); }
        }

        /// <summary>
        /// The alias reads the class's periods per day, and the getter multiplies it by
        /// Captions.WorkingDays, so 8 periods a day over 6 working days would give 48; with no
        /// class the alias yields null and the result is 0.
        /// </summary>
        [PersistentAlias("ClassID.PerDayNoOfPeriod")]
        public int TotalPeriod
        {
            get { object tempObject = EvaluateAlias("TotalPeriod"); if (tempObject != null) return (int)tempObject * Captions.WorkingDays; else return 0;  }
        }

        /// <summary>
        /// Sums WeeklyNoOfPeriod over the section's subjects, so subjects of 5, 6 and 4 periods
        /// give 15; a null result gives 0.
        /// </summary>
        [PersistentAlias("Subjects.Sum(WeeklyNoOfPeriod)")]
        public int WeelyTotalPeriod
        {
            get { object tempObject = EvaluateAlias("WeelyTotalPeriod"); if (tempObject != null) return (int)tempObject; else return 0; }
        }

        /// <summary>
        /// Required on save only when the class has section groups, and hidden in the detail view
        /// when there is no class or the class has none, so it is asked for only where it applies.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for SectionMaster.SectionGroup", DefaultContexts.Save, SkipNullOrEmptyValues = false, TargetCriteria = "ClassID.IsSectionGroupAvailable = 'True'")]
        [DataSourceCriteria("MasterName = 8")]
        [Appearance("SectionGroup For Detail View", AppearanceItemType = "ViewItem", Visibility = ViewItemVisibility.Hide, Criteria = "ClassID Is Null Or ClassID.IsSectionGroupAvailable = 'False'", Context = "DetailView")]
        public ERPMaster SectionGroup
        {
            get { return constSectionGroup; }
            set { SetPropertyValue("SectionGroup", ref constSectionGroup, value); }
        }

        /// <summary>
        /// Follows the same condition as SectionGroup, and fnLoadSubjects uses it as the subject
        /// group whenever the class has section groups.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for SectionMaster.SubjectGroupName", DefaultContexts.Save, TargetCriteria = "ClassID.IsSectionGroupAvailable='True'")]
        [Appearance("Appearance for SectionMaster.SubjectGroupName", AppearanceItemType = "ViewItem", Visibility = ViewItemVisibility.Hide, Criteria = "ClassID Is Null Or ClassID.IsSectionGroupAvailable = 'False'", Context = "DetailView")]
        [ImmediatePostData]
        public SubjectGroup SubjectGroupName
        {
            get { return objGroupName; }
            set { SetPropertyValue("SubjectGroupName", ref objGroupName, value);
            }
        }

        [ImmediatePostData]
        public bool ResetOrLoadSubjectName
        {
            get 
            { 
                return objSubject; 
            }
            set { SetPropertyValue("ResetOrLoadSubjectName", ref objSubject, value);
            // Every change made while not loading and with a class set deletes the current subjects.
            // A true value then refills them from the subject group, and a false value leaves the section empty.
            if (!IsLoading && ClassID != null) fnLoadSubjects(ResetOrLoadSubjectName);
            }
        }

        /// <summary>
        /// Joins the class name and section name with a hyphen, so class "X" and section "A" give
        /// "X-A"; without a class the result starts with the hyphen, as in "-A".
        /// </summary>
        public string ClassSectionName
        {
            get { return (ClassID != null ? ClassID.ClassName : null) + "-" + SectionName; }
        }

        public int OrderNo { get; set; }

        public bool DeActive { get; set; }  

        //Collection subjects referencing the current section. 
        [Association("SubjectReferencesSection"), Aggregated]
        public XPCollection<SectionSubject> Subjects
        {
            get
            {
                XPCollection<SectionSubject> objSub = GetCollection<SectionSubject>("Subjects");

                // The filter to the current academic year is applied only when this getter runs
                // during loading.
                if (IsLoading)
                    objSub.Filter = CriteriaOperator.Parse("AcademicYearId = CurrentAcademicYearId()");

                return objSub; 
            }
        }

        /// <summary>
        /// Rebuilds the section's subjects. ClassID is read without a null check, so the caller
        /// must make sure it is set. When Clear is false the old subjects are only deleted; when it
        /// is true they are then refilled from the subject group.
        /// </summary>
        public void fnLoadSubjects(bool Clear)
        {
            SubjectGroup objsubjectgroup;
            // Classes with section groups take the group chosen on the section, and others use the
            // class's own group; with no group the method returns before anything is deleted.
            if (ClassID.IsSectionGroupAvailable)
            {
                if (SubjectGroupName == null) return;
                objsubjectgroup = SubjectGroupName;
            }
            else
            {
                if (ClassID.SubjectGroupName == null) return;
                objsubjectgroup = ClassID.SubjectGroupName;
            }

            // Without an object space or a current academic year the method also returns early,
            // leaving the existing subjects untouched.
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            AcademicYearMaster objacademicmaster = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            if (objacademicmaster == null)
            { return; }

            // Existing subjects are deleted from the front of the collection before any reload.
            if (Subjects.Count > 0)
            {
                for (int s = 0; s <= Subjects.Count; s++)
                {
                    Subjects[0].Delete();
                    if (Subjects.Count == 1 || s >= Subjects.Count)
                    {
                        s = 0;
                    } 
                }
            }
            if(!Clear)
                return;

            // Reads every detail row of the chosen subject group through this object's session.
            XPCollection<SubjectGroupDetail> _xpcInternalStaff = new XPCollection<SubjectGroupDetail>(Session, CriteriaOperator.Parse("SubjectGroupName = ?", objsubjectgroup));

            if (_xpcInternalStaff == null)
                return;
            foreach (SubjectGroupDetail subjectgroupdetail in _xpcInternalStaff)
            {
                // A SectionSubject is created only when this lookup finds nothing. It copies
                // subject, category and optional flag from the detail row and takes the current
                // academic year.
                SectionSubject obj = ObjectSpace.FindObject<SectionSubject>(CriteriaOperator.Parse("Oid = ? and SubjectName = ?", this, subjectgroupdetail.SubjectName));
                if (obj == null)
                {
                    SectionSubject objSection = new SectionSubject(Session);
                    objSection.SectionName = this;
                    objSection.SubjectName = subjectgroupdetail.SubjectName;
                    objSection.SubjectCategory = subjectgroupdetail.SubjectCategory;
                    objSection.AcademicYearId = objacademicmaster;

                    objSection.Optional = subjectgroupdetail.Optional;

                    Subjects.Add(objSection);

                    // For each optional-for row of the detail, a SectionSubjectOptionalFor is
                    // created under the new subject unless one with the same optional group is
                    // already found.
                    XPCollection<SubjectGroupOptionalFor> _xpcOptionalFor = new XPCollection<SubjectGroupOptionalFor>(Session, CriteriaOperator.Parse("MasterId = ?", subjectgroupdetail));
                    foreach (SubjectGroupOptionalFor subjectoptional in _xpcOptionalFor)
                    {
                        SectionSubjectOptionalFor objoptional = ObjectSpace.FindObject<SectionSubjectOptionalFor>(CriteriaOperator.Parse("MasterId=? and OptionalGroup = ?", objSection, subjectoptional.OptionalGroup));
                        if (objoptional == null)
                        {
                            SectionSubjectOptionalFor objOptionalSub = new SectionSubjectOptionalFor(Session);
                            objOptionalSub.MasterId = objSection;
                            objOptionalSub.OptionalGroup = subjectoptional.OptionalGroup;
                        }
                    }
                }
            }
        }
    }
}
