/*
 * Header record for generating item dues for the students of one class in an academic year and
 * school. The uniqueness rule allows one record per class, academic year and school. It holds the
 * class, a section filtered to that class, a date defaulting to today, and the StudentItemMaster
 * records linked to it through an association. The class itself carries only data and validation
 * rules; the list view hint points users to a toolbar action for the generation.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.Stock
{
    [DefaultClassOptions, System.ComponentModel.DefaultProperty("ClassName")]
    [NavigationItem("Inventory"), System.ComponentModel.DisplayName("Item Due Generate (Student)")]
    [DevExpress.ExpressApp.Demos.Hint("Student Books Generate Press Top Level Toolbar Action Button Generate Item Due", DevExpress.ExpressApp.ViewType.ListView)]
    [RuleCombinationOfPropertiesIsUnique("Class+AcademicYearId+SchoolId.RuleCombinationOfPropertiesIsUnique", DefaultContexts.Save, "ClassName, AcademicYearId,SchoolId")]
    public class ItemDueGenerate : BasePersistentObject, ISchoolDependent, IAcademicYearDependent
    {
        private ClassMaster objClassName;
        private SectionMaster objSectionName;
        /// <summary>
        /// Initialised to today, so new records start with the current date.
        /// </summary>
        private DateTime dtpDate = DateTime.Today;
        public ItemDueGenerate(Session session) : base(session) { }
        
        [RuleRequiredField("RuleRequiredField for ItemDueGenerate.ClassName", DefaultContexts.Save)]
        [ImmediatePostData()]
        public ClassMaster ClassName
        {
            get { return objClassName; }
            set { SetPropertyValue("ClassName", ref objClassName, value); }
        }

        /// <summary>
        /// Only sections whose ClassID matches the chosen class are offered. The section is
        /// required only when that class has IsSectionGroupAvailable set to true.
        /// </summary>
        [DataSourceCriteria("ClassID = '@This.ClassName'"), RuleRequiredField("RuleRequiredField for ItemDueGenerate.SectionName", DefaultContexts.Save, TargetCriteria = "ClassName.IsSectionGroupAvailable='True'")]
        [Appearance("Appearance For Section", Visibility = ViewItemVisibility.Show, Criteria = "ClassName.IsSectionGroupAvailable='False'")]
        public SectionMaster SectionName
        {
            get { return objSectionName; }
            set { SetPropertyValue("SectionName", ref objSectionName, value); }
        }

        [RuleRequiredField("RuleRequiredField for ItemDueGenerate.Date", DefaultContexts.Save)]
        public DateTime Date
        {
            get { return dtpDate; }
            set { SetPropertyValue("Date", ref dtpDate, value); }
        }

        /// <summary>
        /// Linked StudentItemMaster records. Add and remove are disabled, so entries cannot be
        /// attached or detached by hand in the view.
        /// </summary>
        [Association("DueGenerateReferenceStudentItemMaster"), DevExpress.ExpressApp.CollectionOperationSet(AllowAdd=false, AllowRemove=false)]
        public XPCollection<StudentItemMaster> StudentItemMasters { get { return GetCollection<StudentItemMaster>("StudentItemMasters"); } }

        /// <summary>
        /// Hidden from both views yet required on save, so it has to be assigned in code before the
        /// record is saved.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ItemDueGenerate.AcademicYearId", DefaultContexts.Save), VisibleInDetailView(false), VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId { get; set; }

        /// <summary>
        /// Like AcademicYearId, it is hidden but required, and it forms part of the uniqueness key.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ItemDueGenerate.SchoolId", DefaultContexts.Save), VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId { get; set; }

    }
}
