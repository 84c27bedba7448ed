/*
 * Stores the concession and fine settings. A ConcessionMaster per school owns ConcessionSetting
 * rows, and each row ties a fee to either an amount or a percentage. A FineSetting per school and
 * academic year owns FineSettingDetail rows that carry due dates and fine amounts. Each child row
 * points back to its parent through an association property. The children's validation and
 * appearance criteria read the parent's type fields through that reference, so which child fields
 * are shown and required depends on values chosen on the parent.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.Utils;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;




namespace ZalroTor.Module.BusinessObjects.Settings
{
    /// <summary>
    /// ConcessionName must be unique within a school. Because SkipNullOrEmptyValues is false, empty
    /// values still count, so two masters with the same name and no SchoolId also conflict. The
    /// academic year is not part of the key, so a name already used in one year cannot be reused in
    /// another year of the same school.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Settings"), System.ComponentModel.DisplayName("Concession Master"), DefaultProperty("ConcessionName")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For Concession Name", DefaultContexts.Save, "ConcessionName, SchoolId", SkipNullOrEmptyValues = false)]
    public class ConcessionMaster : BaseObject, ISchoolDependent, IAcademicYearDependent
    {
        string strConcessionName;
        ConstantInfo constType;
        ConstantInfo constCategory;
        public ConcessionMaster(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        [RuleRequiredField("RuleRequiredField for ConcessionMaster.ConcessionName", DefaultContexts.Save)]
        [Size(150)]
        public string ConcessionName
        {
            get { return strConcessionName; }
            set { SetPropertyValue<string>("ConcessionName", ref strConcessionName, value); }
        }

        /// <summary>
        /// The lookup offers only ConstantInfo rows of one constant group. Each ConcessionSetting
        /// reads this type's ShortDesc through its ConcessionName reference to decide whether
        /// ConcessionAmount or ConcessionPercentage is shown and required.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ConcessionMaster.ConcessionType", DefaultContexts.Save)]
        [DataSourceCriteria("constantName = 28")]
        public ConstantInfo ConcessionType
        {
            get { return constType; }
            set { SetPropertyValue<ConstantInfo>("ConcessionType", ref constType, value); }   
        }

        [RuleRequiredField("RuleRequiredField for ConcessionMaster.ConcessionCategory", DefaultContexts.Save)]
        [DataSourceCriteria("constantName = 26")] 
        public ConstantInfo ConcessionCategory
        {
            get { return constCategory; }
            set { SetPropertyValue<ConstantInfo>("ConcessionCategory", ref constCategory, value); }
        }

        /// <summary>
        /// This property is required but hidden in both views, so code must assign it before
        /// saving, or validation stops the save.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ConcessionSetting.AcademicYearId", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }

        [RuleRequiredField("RuleRequiredField for ConcessionMaster.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }

        #region Aggregated

        /// <summary>
        /// Aggregated makes the settings part of the master: they are edited inside the master's
        /// view and deleted with it. The association name must match the one on
        /// ConcessionSetting.ConcessionName.
        /// </summary>
        [Association("ConcessionMasterReferenceConcessionSetting"), Aggregated]
        public XPCollection<ConcessionSetting> ConcessionSettings { get { return GetCollection<ConcessionSetting>("ConcessionSettings"); } }


        #endregion

    }

    /// <summary>
    /// The class has no navigation entry, so rows are reached only through a master's
    /// ConcessionSettings. StudentConcession serves as the display text in lookups and captions.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem(false), DefaultProperty("StudentConcession")]
    public class ConcessionSetting : BaseObject
    {
        ConcessionMaster objConcessionName;
        eFeeType objFeeType;
        ConstantInfo objFeeIndex;
        FeeMaster objFeeName;
        double dblConcessionAmount;
        double dblConcessionPercent;
        public ConcessionSetting(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// This is the back-reference to the owning master. Adding a row to the master's
        /// ConcessionSettings collection fills it, which is why it can stay hidden while still
        /// being required.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ConcessionSetting.ConcessionName", DefaultContexts.Save)]
        [Association("ConcessionMasterReferenceConcessionSetting")]
        [VisibleInListView(false), VisibleInDetailView(false)]
        public ConcessionMaster ConcessionName
        {
            get { return objConcessionName; }
            set { SetPropertyValue<ConcessionMaster>("ConcessionName", ref objConcessionName, value); }   
        }

        /// <summary>
        /// Joins the master's name, the fee index description and the fee name with " / ", using an
        /// empty string for any part that is missing. For example, master "Sibling" with no fee
        /// index and fee "Tuition" gives "Sibling /  / Tuition". Marking the property Persistent
        /// without a setter makes XPO store the composed text in its own column on save.
        /// </summary>
        [Persistent]
        public string StudentConcession
        {
            get
            {
                return (ConcessionName == null ? "" : ConcessionName.ConcessionName) + " / " + (FeeIndex == null ? "" : FeeIndex.Description) + " / " + (FeeName == null ? "" : FeeName.FeeName);
            }
        }

        [RuleRequiredField("RuleRequiredField for ConcessionSetting.FeeType", DefaultContexts.Save)]
        [ImmediatePostData(true)]
        public eFeeType FeeType
        {
            get { return objFeeType; }
            set { SetPropertyValue<eFeeType>("FeeType", ref objFeeType, value); }
        }
        /// <summary>
        /// The lookup lists only ConstantInfo rows whose constantName equals the current FeeType of
        /// this row.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ConcessionSetting.FeeIndex", DefaultContexts.Save)]
        [DataSourceCriteria("constantName = '@This.FeeType'")]
        public ConstantInfo FeeIndex
        {
            get { return objFeeIndex; }
            set { SetPropertyValue<ConstantInfo>("FeeIndex", ref objFeeIndex, value); }
        }

        [RuleRequiredField("RuleRequiredField for ConcessionSetting.FeeName", DefaultContexts.Save)]
        public FeeMaster FeeName
        {
            get { return objFeeName; }
            set { SetPropertyValue<FeeMaster>("FeeName", ref objFeeName, value); }
        }

        /// <summary>
        /// Hidden when the master's concession type has ShortDesc 'P'. The required rule runs only
        /// when the field is shown.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ConcessionSetting.ConcessionAmount", DefaultContexts.Save, TargetCriteria = "Not (ConcessionName.ConcessionType.ShortDesc = 'P')")]
        [Appearance("ConcessionAmount", Visibility = ViewItemVisibility.Hide, Criteria = "ConcessionName.ConcessionType.ShortDesc = 'P'")]
        public double ConcessionAmount
        {
            // For example, with a master type of ShortDesc 'F', this field is shown and required
            // while ConcessionPercentage is hidden and skipped by validation. With 'P', the two
            // swap roles.
            get { return dblConcessionAmount; }
            set { SetPropertyValue<double>("ConcessionAmount", ref dblConcessionAmount, value); }

        }

        /// <summary>
        /// Hidden when the master's concession type has ShortDesc 'F'. The required rule runs only
        /// when the field is shown.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ConcessionSetting.ConcessionPercentage", DefaultContexts.Save, TargetCriteria = "Not (ConcessionName.ConcessionType.ShortDesc = 'F')")]
        [Appearance("ConcessionPercentage", Visibility = ViewItemVisibility.Hide, Criteria = "ConcessionName.ConcessionType.ShortDesc = 'F'")]
        public double ConcessionPercentage
        {
            get { return dblConcessionPercent; }
            set { SetPropertyValue<double>("ConcessionPercentage", ref dblConcessionPercent, value); }

        }
    }

    /// <summary>
    /// The key is AcademicYearId plus SchoolId with empty values counted, so a school has at most
    /// one fine setting per academic year. Its details then hold the individual fines.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Settings"), System.ComponentModel.DisplayName("Fine Setting")]
    [RuleCombinationOfPropertiesIsUnique("AcademicYearId+SchoolId.RuleCombinationOfPropertiesIsUnique", DefaultContexts.Save, "AcademicYearId, SchoolId", SkipNullOrEmptyValues = false)]
    public class FineSetting : BasePersistentObject, ISchoolDependent, IAcademicYearDependent
    {

        eFineType objFineType;
        eAmountType objAmountType;
        public FineSetting(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Each detail reads this value as AmountType.FineType. ClassWise (1) makes the detail's
        /// Class required, and SchoolWise (2) hides Class.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for FineSetting.FineType", DefaultContexts.Save)]
        public eFineType FineType
        {
            get { return objFineType; }
            set { SetPropertyValue<eFineType>("FineType", ref objFineType, value); }
        }

        /// <summary>
        /// Each detail reads this value as AmountType.AmountType. Daywise (2) makes PerDays
        /// required, and Fixed (1) hides it.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for FineSetting.AmountType", DefaultContexts.Save)]
        public eAmountType AmountType
        {
            get { return objAmountType; }
            set { SetPropertyValue<eAmountType>("AmountType", ref objAmountType, value); }
        }

        /// <summary>
        /// This property is hidden from both views but required, so code must set it before saving.
        /// Together with SchoolId it forms the uniqueness key.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for FineSetting.AcademicYearId", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }

        [RuleRequiredField("RuleRequiredField for FineSetting.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }

        #region Aggregate

        /// <summary>
        /// The details are owned by this setting and are deleted with it. The association name must
        /// match FineSettingDetail.AmountType.
        /// </summary>
        [Association("FineSettingDetailReferenceMaster"), Aggregated]
        public XPCollection<FineSettingDetail> Detail { get { return GetCollection<FineSettingDetail>("Detail"); } }
        #endregion

        /// <summary>
        /// The detail criteria strings refer to these numeric values literally, so renumbering the
        /// enum means updating those strings too.
        /// </summary>
        public enum eFineType
        {
            ClassWise = 1,
            SchoolWise = 2
        }

        public enum eAmountType
        {
            Fixed = 1,
            Daywise = 2
        }
    }
    /// <summary>
    /// A detail is unique per parent, class and fee index, with empty values counted. Under a
    /// SchoolWise parent, Class stays null, so two details with the same fee index collide.
    /// FineAmount must also be greater than 0 to save, so 0 or a negative value is rejected.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem(false)]
    [RuleCombinationOfPropertiesIsUnique("AmountType+Class+FeeIndex.RuleCombinationOfPropertiesIsUnique", DefaultContexts.Save, "AmountType,Class, FeeIndex", SkipNullOrEmptyValues = false)]
    [RuleCriteria("RuleCriteria for FineSettingDetail.FineAmount", DefaultContexts.Save, "FineAmount> 0")]
    public class FineSettingDetail : BaseObject
    {

        /// <summary>
        /// This field holds the parent FineSetting, not an enum. Every "AmountType.X" criterion in
        /// this class navigates to the parent through it.
        /// </summary>
        FineSetting objAmountType;
        ClassMaster objClass;
        ConstantInfo ObjFeeIndex;
        DateTime dtpDueDate;
        double dbFineAmount;
        int intDays;
        public FineSettingDetail(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        [RuleRequiredField("RuleRequiredField for FineSettingDetail.AmountType", DefaultContexts.Save)]
        [Association("FineSettingDetailReferenceMaster")]
        public FineSetting AmountType
        {
            get { return objAmountType; }
            set { SetPropertyValue<FineSetting>("AmountType", ref objAmountType, value); }

        }

        /// <summary>
        /// For example, when the parent's FineType is ClassWise (1), Class is shown and required.
        /// When it is SchoolWise (2), Class is hidden and not checked.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for FineSettingDetail.Class", DefaultContexts.Save, TargetCriteria = "AmountType.FineType=1")]
        [Appearance("Class", Visibility = ViewItemVisibility.Hide, Criteria = "AmountType.FineType=2")]
        public ClassMaster Class
        {
            get { return objClass; }
            set { SetPropertyValue<ClassMaster>("Class", ref objClass, value); }
        }

        /// <summary>
        /// The lookup offers ConstantInfo rows from two constant groups only.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for FineSettingDetail.FeeIndex", DefaultContexts.Save)]
        [DataSourceCriteria("constantName in (121,50)")]
        public ConstantInfo FeeIndex
        {
            get { return ObjFeeIndex; }
            set { SetPropertyValue<ConstantInfo>("FeeIndex", ref ObjFeeIndex, value); }
        }

        [RuleRequiredField("RuleRequiredField for FineSettingDetail.DueDate", DefaultContexts.Save)]
        public DateTime DueDate
        {
            get { return dtpDueDate; }
            set { SetPropertyValue("DueDate", ref dtpDueDate, value); }
        }

        /// <summary>
        /// Beyond this presence check, the class-level rule requires the amount to be strictly
        /// positive.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for FineSettingDetail.FineAmount", DefaultContexts.Save)]
        public double FineAmount
        {
            get { return dbFineAmount; }
            set { SetPropertyValue<double>("FineAmount", ref dbFineAmount, value); }
        }

        /// <summary>
        /// Required only when the parent's AmountType is Daywise (2), and hidden when it is Fixed
        /// (1).
        /// </summary>
        [RuleRequiredField("RuleRequiredField for FineSettingDetail.PerDays", DefaultContexts.Save, TargetCriteria = "AmountType.AmountType=2")]
        [Appearance("PerDays", Visibility = ViewItemVisibility.Hide, Criteria = "AmountType.AmountType=1")]
        public int PerDays
        {
            get { return intDays; }
            set { SetPropertyValue("PerDays", ref intDays, value); }
        }
    }
}
