/*
 * Stores one school's fee and account configuration for an academic year, in effect from a given
 * date. It records which FeeMaster records serve as the transport, book, uniform, hostel,
 * registration, application and arrear fees, which ledgers take refunds, and the receipt, challan
 * and suspense-account printing options. Saving requires EffectiveOn, SchoolId and AcademicYearId,
 * and that combination must be unique. DataSourceCriteria filters narrow the lookups.
 * ImmediatePostData on the receipt options lets the Appearance rules enable or disable the
 * printing-type editors as soon as a choice changes.
 */
using System;
using DevExpress.Xpo;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.BusinessObjects.Accounts;
namespace ZalroTor.Module.BusinessObjects.Settings
{
    /// <summary>
    /// The record appears under the Settings navigation group, and its display text comes from
    /// TransportFee. The uniqueness rule runs in the Save context on EffectiveOn, SchoolId and
    /// AcademicYearId together.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Settings")]
    [System.ComponentModel.DisplayName("Yearly Settings")]
    [DefaultProperty("TransportFee")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique for YearlySettings.EffectiveOn", DefaultContexts.Save, "EffectiveOn;SchoolId;AcademicYearId")]
    public class YearlySettings : BaseObject, ISchoolDependent, IAcademicYearDependent
    {
        /// <summary>
        /// AfterConstruction writes this field directly instead of going through the setter, so the
        /// default date is assigned without raising a property-change notification.
        /// </summary>
        private DateTime dtpEffectiveOn;
        /// <summary>
        /// These backing fields are written only through SetPropertyValue, so XPO records each
        /// change and raises change notifications for the matching property.
        /// </summary>
        private FeeMaster ObjTransportFee;
        private FeeMaster ObjTransportDeposit;
        private FeeMaster ObjNoteBookFee;
        private FeeMaster ObjTextBookFee;
        private FeeMaster ObjUniformFee;
        private FeeMaster ObjStationary;
        private FeeMaster objHostelFee;
        private FeeMaster objMessBillFee;
        private FeeMaster objGeneralFeearrear;
        private FeeMaster objTransportFeeArrear;
        private FeeMaster objBookFeeArrear;

        /// <summary>
        /// XPO builds every instance through this Session constructor, both when creating new
        /// records and when loading stored ones.
        /// </summary>
        public YearlySettings(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// XPO calls AfterConstruction only for newly created objects, not for records loaded from
        /// the database, so stored EffectiveOn values are never reset.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // New records default to today; EffectiveOn must be unique per school and academic year,
            // so a second record for the same school and year created on the same day fails
            // validation until the date is changed.
            this.dtpEffectiveOn = DateTime.Today;
        }

        #region YearlySettings Menu

        #region General Fee

        /// <summary>
        /// Uniqueness is checked per school and academic year, together with SchoolId and AcademicYearId.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for YearlySettings.EffectiveOn", DefaultContexts.Save)]
        [ModelDefault("DisplayFormat", "{0: dd/MM/yyyy}")]
        [ModelDefault("EditMask", "dd/MM/yyyy")]
        public DateTime EffectiveOn
        {
            get
            {
                return this.dtpEffectiveOn;
            }
            set
            {
                SetPropertyValue<DateTime>("EffectiveOn", ref this.dtpEffectiveOn, value);
            }
        }

        /// <summary>
        /// The lookup offers only FeeMaster records whose StudentWiseFee has constantName 29 and
        /// ShortDesc 'Y'. The book, uniform, stationery, mess and arrear fees below use the same
        /// filter.
        /// </summary>
        [DataSourceCriteria("StudentWiseFee.constantName = 29 And StudentWiseFee.ShortDesc = 'Y'")]
        public FeeMaster TransportFee
        {
            get
            {
                return this.ObjTransportFee;
            }
            set
            {
                SetPropertyValue<FeeMaster>("TransportFee", ref this.ObjTransportFee, value);
            }
        }

        /// <summary>
        /// TransportDeposit has no DataSourceCriteria, so its lookup lists every FeeMaster.
        /// </summary>
        public FeeMaster TransportDeposit
        {
            get
            {
                return this.ObjTransportDeposit;
            }
            set
            {
                SetPropertyValue<FeeMaster>("TransportDeposit", ref this.ObjTransportDeposit, value);
            }
        }

        [DataSourceCriteria("StudentWiseFee.constantName = 29 And StudentWiseFee.ShortDesc = 'Y'")]
        public FeeMaster NoteBookFee
        {
            get
            {
                return this.ObjNoteBookFee;
            }
            set
            {
                SetPropertyValue<FeeMaster>("NoteBookFee", ref this.ObjNoteBookFee, value);
            }
        }

        [DataSourceCriteria("StudentWiseFee.constantName = 29 And StudentWiseFee.ShortDesc = 'Y'")]
        public FeeMaster TextBookFee
        {
            get
            {
                return this.ObjTextBookFee;
            }
            set
            {
                SetPropertyValue<FeeMaster>("TextBookFee", ref this.ObjTextBookFee, value);
            }
        }

        [DataSourceCriteria("StudentWiseFee.constantName = 29 And StudentWiseFee.ShortDesc = 'Y'")]
        public FeeMaster UniformFee
        {
            get
            {
                return this.ObjUniformFee;
            }
            set
            {
                SetPropertyValue<FeeMaster>("UniformFee", ref this.ObjUniformFee, value);
            }
        }
        [DataSourceCriteria("StudentWiseFee.constantName = 29 And StudentWiseFee.ShortDesc = 'Y'")]
        public FeeMaster StationaryFee
        {
            get
            {
                return this.ObjStationary;
            }
            set
            {
                SetPropertyValue<FeeMaster>("StationaryFee", ref this.ObjStationary, value);
            }
        }
        #endregion

        #region Hostel Fee

        /// <summary>
        /// The hostel filter keeps constantName 29 but tests FeeUnder.ShortDesc for 'H' instead of
        /// StudentWiseFee.ShortDesc.
        /// </summary>
        [DataSourceCriteria("StudentWiseFee.constantName = 29 And  FeeUnder.ShortDesc='H'")]
        public FeeMaster HostelFee
        {
            get
            {
                return this.objHostelFee;
            }
            set
            {
                SetPropertyValue<FeeMaster>("HostelFee", ref this.objHostelFee, value);
            }
        }

        /// <summary>
        /// HostelCautionFee is an auto-property with no SetPropertyValue call, so assigning it
        /// raises no change notification. It shares HostelFee's lookup filter.
        /// </summary>
        [DataSourceCriteria("StudentWiseFee.constantName = 29 And  FeeUnder.ShortDesc='H'")]
        public FeeMaster HostelCautionFee { get; set; }

        /// <summary>
        /// MessBillFee sits in the hostel group but uses the general 'Y' filter, not the hostel 'H'
        /// filter.
        /// </summary>
        [DataSourceCriteria("StudentWiseFee.constantName = 29 And StudentWiseFee.ShortDesc = 'Y'")]
        public FeeMaster MessBillFee
        {
            get
            {
                return this.objMessBillFee;
            }
            set
            {
                SetPropertyValue<FeeMaster>("MessBillFee", ref this.objMessBillFee, value);
            }
        }

        #endregion

        #region Registration/Apllication Fee

        /// <summary>
        /// The registration and application fee lookups are each limited to FeeMaster records with
        /// one specific CollectOn value: 4 for registration and 256 for application.
        /// </summary>
        [DataSourceCriteria("CollectOn=4")]
        public FeeMaster RegistrationFee { get; set; }

        [DataSourceCriteria("CollectOn=256")]
        public FeeMaster ApplicationFee { get; set; }

        #endregion

        #region Refund Ledger A/c

        /// <summary>
        /// Neither refund ledger has a lookup filter, so either one can point to any AccountLedger.
        /// </summary>
        public AccountLedger RefundLedger { get; set; }

        public AccountLedger RefundAccountLedger { get; set; }

        #endregion

        #region Student Promotion Settings
        public bool StudentPromotion { get; set; }
        #endregion

        #region CCE Settings

        public CCEPattern CCEPattern { get; set; }

        #endregion

        #region Other Settings

        #region Group Receipt,Challan,Hidden fee
        /// <summary>
        /// ImmediatePostData posts the value as soon as it changes, so the Appearance rules on
        /// GroupReceiptPrintingType and HiddenFeePrintingType are re-evaluated without leaving the
        /// editor.
        /// </summary>
        [ImmediatePostData(true)]
        public eGroupReceipt GroupReceiptType { get; set; }

        [ImmediatePostData(true)]
        public eChallanType ChallanType { get; set; }

        /// <summary>
        /// Shown to users as "Suspense Account". HiddenFee has no lookup filter, and its null state
        /// feeds the HiddenFeePrintingType appearance rule.
        /// </summary>
        [ImmediatePostData(true)]
        [DevExpress.Xpo.DisplayName("Suspense Account")]
        public FeeMaster HiddenFee { get; set; }

        /// <summary>
        /// The editor is disabled while GroupReceiptType holds its underlying value 0. Picking a
        /// non-zero type posts immediately and enables this field.
        /// </summary>
        [Appearance("Disable YearlySettings.GroupReceiptPrintingType", Enabled = false, Criteria = "GroupReceiptType = 0")]
        [ImmediatePostData(true)]
        [DevExpress.Xpo.DisplayName("Group Receipt Printing Type")]
        public ePrintingType GroupReceiptPrintingType { get; set; }

        /// <summary>
        /// The editor is disabled only when all three conditions hold. For example, with HiddenFee
        /// null, ChallanType 2 and GroupReceiptType non-zero, the ChallanType test fails and the
        /// editor stays enabled. With HiddenFee null, ChallanType 1 and GroupReceiptType 3, it is
        /// disabled.
        /// </summary>
        [Appearance("Disable YearlySettings.HiddenFeePrintingType", Enabled = false, Criteria = "HiddenFee is null and ChallanType <> 2 and GroupReceiptType <> 0")]
        [ImmediatePostData(true)]
        [DevExpress.Xpo.DisplayName("Suspense Account Printing Type")]
        public ePrintingType HiddenFeePrintingType { get; set; }

        #endregion
        #endregion
        #endregion

        #region Application/School

        /// <summary>
        /// The value is stored by property name with no backing field. It is hidden from both list
        /// and detail views, so code must assign it before saving: it is required and forms part of
        /// the uniqueness key.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for YearlySettings.AcademicYearId", DefaultContexts.Save)]
        [VisibleInListView(false),VisibleInDetailView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }


        /// <summary>
        /// SchoolId works like AcademicYearId: it is stored by name, hidden from both views,
        /// required on save, and part of the uniqueness key.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for YearlySettings.SchoolId", DefaultContexts.Save)]
        [VisibleInListView(false), VisibleInDetailView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }

        #endregion

        #region Arrear Fee

        /// <summary>
        /// The arrear fee lookups reuse the general StudentWiseFee filter with constantName 29 and
        /// ShortDesc 'Y'.
        /// </summary>
        [DataSourceCriteria("StudentWiseFee.constantName = 29 And StudentWiseFee.ShortDesc = 'Y'")]
        public FeeMaster GeneralFeearrear
        {
            get
            {
                return this.objGeneralFeearrear;
            }
            set
            {
                SetPropertyValue<FeeMaster>("GeneralFeearrear", ref this.objGeneralFeearrear, value);
            }
        }
        [DataSourceCriteria("StudentWiseFee.constantName = 29 And StudentWiseFee.ShortDesc = 'Y'")]
        public FeeMaster TransportFeeArrear
        {
            get
            {
                return this.objTransportFeeArrear;
            }
            set
            {
                SetPropertyValue<FeeMaster>("TransportFeeArrear", ref this.objTransportFeeArrear, value);
            }
        }
        [DataSourceCriteria("StudentWiseFee.constantName = 29 And StudentWiseFee.ShortDesc = 'Y'")]
        public FeeMaster BookFeeArrear
        {
            get
            {
                return this.objBookFeeArrear;
            }
            set
            {
                SetPropertyValue<FeeMaster>("BookFeeArrear", ref this.objBookFeeArrear, value);
            }
        }
        #endregion

    }
}
