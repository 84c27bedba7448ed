/*
 * Defines a fee structure row: the amount charged for one fee of one class within a school and
 * academic year, optionally narrowed to a section group and an optional subject. Lookups are
 * chained through immediate posting. Choosing ClassName re-evaluates whether SectionGroup is
 * shown, and choosing FeeType refreshes the FeeIndex list. Whether OptionalSubject appears at all
 * comes from a Captions setting read when the object is created.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Transport;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp.DC;
using System.Web.UI.WebControls;
using DevExpress.ExpressApp.SystemModule;

namespace ZalroTor.Module.BusinessObjects.Settings
{
    /// <summary>
    /// The uniqueness key covers class, section group, fee index, fee name, optional subject, year
    /// and school, with empty values counted. For example, two rows for the same class and fee that
    /// both leave SectionGroup and OptionalSubject empty conflict, while giving them different
    /// section groups lets both save.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Settings")]  
    [System.ComponentModel.DisplayName("Fee structure")]
    [DefaultProperty("FeeName")]
    [RuleCombinationOfPropertiesIsUnique("ClassName+SectionGroup+FeeIndex+FeeName+OptionalSubject.RuleCombinationOfPropertiesIsUnique", DefaultContexts.Save, "ClassName, SectionGroup, FeeIndex, FeeName,OptionalSubject, AcademicYearId, SchoolId", SkipNullOrEmptyValues = false)]
    public class FeeStructure : BaseObject, ISchoolDependent, IAcademicYearDependent
    {
        /// <summary>
        /// Read once when the object is built; the OptionalSubject appearance rule reads this
        /// field through OptionalSubFeesEnabled, so the editor shows only when it is true.
        /// </summary>
        bool OptionalSubFees = Captions.OptionalSubjectFeeStrcture;

        /// <summary>
        /// NonPersistent and Browsable(false) expose the flag to the appearance criteria without
        /// storing it or showing it as a field.
        /// </summary>
        [Browsable(false), NonPersistent]
        public bool OptionalSubFeesEnabled { get { return OptionalSubFees; } }
        public FeeStructure(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// The lookup lists only classes whose SchoolId equals CurrentUserSchoolId() and whose room
        /// category short name is 'CR'. ImmediatePostData makes the SectionGroup appearance rule
        /// re-run as soon as a class is picked.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for FeeStructure.ClassName", DefaultContexts.Save)]
        [ImmediatePostData]
        [DataSourceCriteria("SchoolId = CurrentUserSchoolId()  and RoomCategory.ShortName = 'CR'")]
        public ClassMaster ClassName { get; set; }

        /// <summary>
        /// SectionGroup is hidden until a class is chosen and stays hidden if that class has
        /// IsSectionGroupAvailable false. It is not required, so it may stay null, and null still
        /// takes part in the uniqueness key.
        /// </summary>
        [Appearance("Section Group In Fee Structure", Visibility = ViewItemVisibility.Hide, Criteria = "ClassName Is null Or ClassName.IsSectionGroupAvailable = False")]
        [DataSourceCriteria("MasterName = 8")]
        public ERPMaster SectionGroup { get; set; }


        [Appearance("Apperance for FeeStructure.OptionalSubject", Visibility = ViewItemVisibility.Hide, Criteria = "OptionalSubFeesEnabled = False")]   
        public SubjectMaster OptionalSubject { get; set; }

        [RuleRequiredField("RuleRequiredField for FeeStructure.FeeType", DefaultContexts.Save)]
        [ImmediatePostData(true)]
        public eFeeType FeeType { get; set; }

        [RuleRequiredField("RuleRequiredField for FeeStructure.FeeIndex", DefaultContexts.Save)]
        [DataSourceCriteria("constantName = '@This.FeeType'")]
        public ConstantInfo FeeIndex { get; set; }

        /// <summary>
        /// Only fee masters whose StudentWiseFee is in constant group 29 with ShortDesc 'N' are
        /// offered.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for FeeStructure.FeeName", DefaultContexts.Save)]
        [DataSourceCriteria("StudentWiseFee.constantName = 29 And StudentWiseFee.ShortDesc = 'N'")]
        public FeeMaster FeeName { get; set; }

        [RuleRequiredField("RuleRequiredField for FeeStructure.Amount", DefaultContexts.Save)]
        public double Amount { get; set; }

        #region Read Only
        /// <summary>
        /// These are hidden and not required, so code must fill them for the uniqueness key to
        /// separate schools and years.
        /// </summary>
        [VisibleInDetailView(false), VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId { get; set; }

        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId { get; set; }

        #endregion
    }
}
