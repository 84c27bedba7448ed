/*
 * Records which staff member is in charge of one class section in a given academic year and
 * school, with an optional substitute and a reason. Choosing a class clears the section, and the
 * section lookup lists only sections of that class, so the two stay matched through the UI. On
 * save, two uniqueness rules allow one record per staff member and one per class and section
 * within the same academic year and school. SkipNullOrEmptyValues is false, so null values also
 * take part in those comparisons. StaffCode and Designation are read through StaffName rather than
 * stored on this record.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.StaffInfo
{
    /// <summary>
    /// Assigns a staff member as in-charge of one class section, with an optional substitute.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Staff Info")]
    [System.ComponentModel.DisplayName("Staff In-Charge")]
    [DefaultProperty("StaffName")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique for StaffInCharge.StaffName", DefaultContexts.Save, "StaffName,AcademicYearId,SchoolId", SkipNullOrEmptyValues = false)]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique for StaffInCharge.ClassSection", DefaultContexts.Save, "InChargeClass,InChargeSection,AcademicYearId,SchoolId", SkipNullOrEmptyValues = false)]
    public class StaffClassInCharge : BaseObject
    {
        private StaffMaster objStaff;
        private ZalroTor.Module.BusinessObjects.Master.ClassMaster objClass;
        private ZalroTor.Module.BusinessObjects.Master.SectionMaster objSection;
        private bool boolSubtitute;
        private StaffMaster objSubstituteStaff;
        private string strReason;

        public StaffClassInCharge(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();     
            // Defaults to the creation time. InChargeDate is a plain auto-property, so later edits
            // raise no change notification.
            InChargeDate = DateTime.Now;
        }

        /// <summary>
        /// Appears in neither uniqueness rule and has no validation, so any date is accepted.
        /// </summary>
        public DateTime InChargeDate { get; set; }

        /// <summary>
        /// The lookup lists only staff who pass the Status filter and whose CategoriesIncharge is
        /// null or false. ImmediatePostData refreshes StaffCode and Designation at once, and also
        /// the SubstituteStaff lookup, which is filtered against StaffName.
        /// </summary>
        [RuleRequiredField(DefaultContexts.Save)]
        [ImmediatePostData(true)]
        [DataSourceCriteria("Status.constantName = 35 And Status.ShortDesc = 'A' and (CategoriesIncharge = null or CategoriesIncharge = 'false')")]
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
        /// Gives an empty string when StaffName is null or has no StaffCode. The cast assumes the
        /// alias evaluates to a string.
        /// </summary>
        [PersistentAlias("StaffName.StaffCode")]
        public string StaffCode
        {
            get
            {
                object item = EvaluateAlias("StaffCode");
                if (item != null)
                {
                    return (string)item;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Follows StaffName and then its Designation. If either is null, the alias yields null and
        /// the getter returns an empty string.
        /// </summary>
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

        /// <summary>
        /// ImmediatePostData posts the new class at once, so the cleared section and its refiltered
        /// lookup show up right away.
        /// </summary>
        [RuleRequiredField(DefaultContexts.Save)]
        [ImmediatePostData]
        public ZalroTor.Module.BusinessObjects.Master.ClassMaster InChargeClass
        {
            get
            {
                return objClass;
            }
            set
            {
                // The section is cleared before the class is stored, so a section from the
                // previous class is never kept. This happens even when the same class is chosen
                // again.
                InChargeSection = null;
                SetPropertyValue("InChargeClass", ref objClass, value);
            }
        }

        /// <summary>
        /// Only the lookup ties the section to InChargeClass. Code that sets this property directly
        /// is not checked against the class.
        /// </summary>
        [RuleRequiredField(DefaultContexts.Save)]
        [DataSourceCriteria("ClassID = '@This.InChargeClass'")]
        public ZalroTor.Module.BusinessObjects.Master.SectionMaster InChargeSection
        {
            get
            {
                return objSection;
            }
            set
            {
                SetPropertyValue("InChargeSection", ref objSection, value);
            }
        }

        /// <summary>
        /// ImmediatePostData re-evaluates the Substitute-dependent rules and appearance on
        /// SubstituteStaff and Reason as soon as the box is toggled.
        /// </summary>
        [ImmediatePostData]
        public bool Substitute
        {
            get
            {
                return boolSubtitute;
            }
            set
            {
                // Turning Substitute off does not clear SubstituteStaff or Reason. Values entered
                // earlier stay on the record even though they are no longer required.
                SetPropertyValue("Substitute", ref boolSubtitute, value);
            }
        }

        /// <summary>
        /// Required only when Substitute is true. The lookup criteria compare against this record's
        /// StaffName.
        /// </summary>
        [RuleRequiredField(DefaultContexts.Save, TargetCriteria = "Substitute='True'")]
        [DataSourceCriteria("StaffName <> '@This.StaffName'")]
        [Appearance("SubstituteStaff", Criteria = "Substitute='False'", Visibility = ViewItemVisibility.Show)]
        public StaffMaster SubstituteStaff
        {
            get
            {
                return objSubstituteStaff;
            }
            set
            {
                SetPropertyValue("SubstituteStaff", ref objSubstituteStaff, value);
            }
        }

        /// <summary>
        /// Size(-1) lets Reason hold text of any length. It is required only while Substitute is
        /// true.
        /// </summary>
        [Size(-1)]
        [RuleRequiredField(DefaultContexts.Save,TargetCriteria= "Substitute='True'")]
        [Appearance("Reason", Criteria = "Substitute='False'", Visibility = ViewItemVisibility.Show)]
        public string Reason
        {
            get { return strReason; }
            set { SetPropertyValue<string>("Reason", ref strReason, value); }
        }

        /// <summary>
        /// Hidden but required. Code must fill AcademicYearId and SchoolId before saving.
        /// </summary>
        [RuleRequiredField(DefaultContexts.Save), VisibleInDetailView(false), VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId { get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); } set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); } }
        /// <summary>
        /// Both uniqueness rules include SchoolId and AcademicYearId, so the same staff member or
        /// the same class section can appear again under another year or school.
        /// </summary>
        [RuleRequiredField(DefaultContexts.Save), VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId { get { return GetPropertyValue<School>("SchoolId"); } set { SetPropertyValue<School>("SchoolId", value); } }


    }

}
