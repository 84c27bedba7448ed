/*
 * Links one subject to a section for an academic year and records its weekly periods, optional
 * status and closing state. It also filters section-subject list views to what the signed-in user
 * may see. Each section, subject and academic year combination can be saved only once, and closed
 * subjects show in red strikethrough. ListViewSectionSubject chooses one of three filters.
 * Category in-charge staff see subjects in classes of their staff categories, and other users see
 * the subjects in their department rights. Users with no such rights see the subjects their staff
 * record handles.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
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
    [Appearance("Active Subject Focus", TargetItems = "*",
        Criteria = "SubjectClosing = 'True'",
        FontColor = "Red", FontStyle = System.Drawing.FontStyle.Strikeout)]
    [DefaultClassOptions]
    [NavigationItem(false)]
    [DefaultProperty("SubjectName")]
    [RuleCombinationOfPropertiesIsUnique("SectionName+SubjectName+AcademicYearId.RuleCombinationOfPropertiesIsUnique", DefaultContexts.Save, "SectionName, SubjectName,AcademicYearId", SkipNullOrEmptyValues = false)]
    public class SectionSubject : BaseObject
    {
        SectionMaster objSectionName;
        SubjectMaster objSubjectName;
        int intWeeklyNoOfPeriod;
        bool boolOptional;
        SubjectMaster objOptionalFor;
        bool boolSubjectClosing;

        public SectionSubject(Session session): base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        public int SlNo { get; set; }

        /// <summary>
        /// Required; it is the back reference of the section's aggregated Subjects collection.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for SectionSubject.SectionName", DefaultContexts.Save)]
        [VisibleInListView(false), Association("SubjectReferencesSection")]
        public SectionMaster SectionName
        {
            get { return objSectionName; }
            set { SetPropertyValue("SectionName", ref objSectionName, value); }
        }

        [RuleRequiredField("RuleRequiredField for SectionSubject.SubjectName", DefaultContexts.Save)]
        public SubjectMaster SubjectName
        {
            get { return objSubjectName; }
            set { SetPropertyValue("SubjectName", ref objSubjectName, value); }
        }

        /// <summary>
        /// Posting at once lets the detail view show or hide DefaultOptionalSubject and the
        /// optional-for list as soon as the flag changes.
        /// </summary>
        [ImmediatePostData]
        public bool Optional
        {
            get { return boolOptional; }
            set { SetPropertyValue("Optional", ref boolOptional, value); }
        }

        [Appearance("SectionSubject.DefaultOptionalSubject", AppearanceItemType = "ViewItem", Visibility = ViewItemVisibility.Hide, Criteria = "Optional == 'False'", Context = "DetailView")]
        public bool DefaultOptionalSubject { get; set; }

        [RuleRequiredField("RuleRequiredField for SectionSubject.SubjectCategory", DefaultContexts.Save)]
        public SubjectCategory SubjectCategory { get; set; }

        /// <summary>
        /// Shown as "Starting Year"; fnLoadSubjects sets it to the current academic year, and it
        /// takes part in the uniqueness rule.
        /// </summary>
        [DevExpress.Xpo.DisplayName("Starting Year")]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue("AcademicYearId", value); }
        }

        [DevExpress.Xpo.DisplayName("Closing")]
        public bool SubjectClosing
        {
            get { return boolSubjectClosing; }
            set { SetPropertyValue("SubjectClosing", ref boolSubjectClosing, value);
            // Setting the flag to true outside loading stamps ClosingYear with the current
            // academic year. Clearing the flag leaves ClosingYear as it was, and values read from
            // the database trigger no lookup.
            if (!IsLoading)
            {
                if (boolSubjectClosing)
                    ClosingYear = Session.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            }
            }
        }

        /// <summary>
        /// Summed by SectionMaster.WeelyTotalPeriod.
        /// </summary>
        [ImmediatePostData]
        public int WeeklyNoOfPeriod
        {
            get { return intWeeklyNoOfPeriod; }
            set { SetPropertyValue("WeeklyNoOfPeriod", ref intWeeklyNoOfPeriod, value); }
        }

        /// <summary>
        /// Hidden and read-only in views; within this code only the SubjectClosing setter fills it.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [ModelDefault("AllowEdit", "false")]
        public AcademicYearMaster ClosingYear { get; set; }

        /// <summary>
        /// Aggregated, so these rows are deleted with the subject; the list is hidden in the detail
        /// view unless the subject is optional.
        /// </summary>
        [Appearance("SectionSubject.SectionSubjectOptionalFor", AppearanceItemType = "ViewItem", Visibility = ViewItemVisibility.Hide, Criteria = "Optional == 'False'", Context = "DetailView")]
        [Association("OptionalForReferenceSectionSubject"), Aggregated]
        public XPCollection<SectionSubjectOptionalFor> SectionSubjectOptionalFor
        {
            get { return GetCollection<SectionSubjectOptionalFor>("SectionSubjectOptionalFor"); }
        }
    }

    public class ListViewSectionSubject : ViewController<ListView>
    {
        protected override void OnActivated()
        {
            base.OnActivated();
            this.TargetObjectType = typeof(SectionSubject);
            string UserName = Captions.Customer_PID;
            // Only views whose id contains "SectionSubject" are filtered. The user is found by
            // Captions.GlobalUserName, and the method stops without a filter when there is no
            // user, no linked staff or no UserRightDept record.
            if (View.Id.Contains("SectionSubject"))
            {
                IObjectSpace os = View.ObjectSpace;
                Session session = ((XPObjectSpace)os).Session;

                UserAccess User = os.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
                if (User == null || User.StaffName == null)
                    return;

                UserRightDept objrights = os.FindObject<UserRightDept>(CriteriaOperator.Parse("UserAccess = ?", User));
                if(objrights == null)
                    return;

                // Category in-charge staff get the subjects whose section's class has the same
                // staff categories as theirs, ordered by subject.
                if (User.StaffName.CategoriesIncharge)
                {
                    XPQuery<SectionSubject> str = new XPQuery<SectionSubject>(session);
                    if (str == null)
                        return;

                    IQueryable<SectionSubject> rows = str
                        .Where(e => e.SectionName.ClassID.StaffCategories == User.StaffName.StaffCategories)
                        .OrderBy(e => e.SubjectName);

                    CriteriaOperator cc = new InOperator("Oid", rows);
                    // The filter is stored under the key "FilterBySubject", so activating again
                    // replaces it instead of adding a second one.
                    if (string.Compare(View.GetType().Name, "DetailView", false) != 0)
                        View.CollectionSource.Criteria["FilterBySubject"] = cc;
                }
                else
                {
                    // Otherwise the subject names from the user's department academic rights form
                    // the filter when there is at least one.
                    var subjectRights = (from DBRights in objrights.UserDeptAcademic
                                        select DBRights.SubjectName).ToArray();

                    if (subjectRights.Count() > 0)
                    {
                        CriteriaOperator cc = new InOperator("Oid", subjectRights);
                    if (string.Compare(View.GetType().Name, "DetailView", false) != 0)
                        View.CollectionSource.Criteria["FilterBySubject"] = cc;
                    }
                    else
                    {
                        // With no rights listed, the subjects come from the staff member's
                        // class-subject handling rows.
                        if (User.StaffName == null)
                            return;

                        XPQuery<StaffInfo.StaffClassSubjectHandling> str = new XPQuery<StaffInfo.StaffClassSubjectHandling>(session);
                        if (str == null)
                            return;

                        IQueryable<SectionSubject> rows  = str
                            .Where(e => e.StaffName == User.StaffName)
                            .OrderBy(e => e.SubjectName)
                            .Select(e => e.SubjectName);

                        CriteriaOperator cc = new InOperator("Oid", rows);
                        if (string.Compare(View.GetType().Name, "DetailView", false) != 0)
                            View.CollectionSource.Criteria["FilterBySubject"] = cc;
                    }
                }
            }
        }
    }
}
