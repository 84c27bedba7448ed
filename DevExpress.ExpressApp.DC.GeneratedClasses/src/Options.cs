/*
 * Persists one school-level settings record: report font and image alignment, a leave-approval
 * user account, comp-off rules, and loan charge options. Each setter calls OnChanging and then
 * SetPropertyValue; after XPO's OnChanged, only a change to FontName reaches custom logic, through
 * OptionsLogic.AfterChange_FontName, and never while the object is loading. A new instance gets a
 * fresh Guid key and then runs the school-dependent initializer followed by the restrict-for-user
 * initializer. There is no aggregated data, no default-value code and no save hook.
 */
using System;
using System.Drawing;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo.DB.Helpers;
using System.ComponentModel.DataAnnotations;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Payroll;

namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    /// <summary>
    /// Acts as its own persistent data for IOptions; the school and restrict-for-user interfaces
    /// are satisfied by plain properties.
    /// </summary>
    public class Options : DCBaseObject,
ZalroTor.Module.BusinessObjects.Payroll.IOptions,
DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IOptions>,
DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IOptions>,
ZalroTor.Module.Utils.ISchoolDependent,
ZalroTor.Module.BusinessObjects.Payroll.IRestrictForUserDependent,
DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        /// <summary>
        /// Backing fields, written in this class only through their property setters.
        /// </summary>
        private string _FontName;
        /// <summary>
        /// Typed as System.Drawing.FontStyle, a flags enum, so despite its name it can hold
        /// combinations such as Bold | Italic or Regular.
        /// </summary>
        private FontStyle _Bold;
        private float _FontSize;
        private ZalroTor.Module.BusinessObjects.Payroll.eAlign _ImageAlign;
        private ZalroTor.Module.BusinessObjects.Payroll.UserAccounts _LeaveApproval;
        private bool _IsCompOffLeaveApplicable;
        private int _CompOffLeaveAvailWithDays;
        private double _MaxPer;
        private bool _RestrictPer;
        private bool _LateRepaymentCharge;
        private ZalroTor.Module.BusinessObjects.Payroll.eChargeBy _LateChargeBy;
        private double _LatePerAmount;
        private bool _InterestApplicable;
        private bool _PartialPrePayment;
        private ZalroTor.Module.BusinessObjects.Payroll.eChargeBy _PartialPreChargeBy;
        private double _PartialPreAmount;
        private bool _LoanForeCloseCharge;
        private ZalroTor.Module.BusinessObjects.Payroll.eChargeBy _LoanForeCloseChargeBy;
        private double _LoanForeCloseAmount;
        private ZalroTor.Module.BusinessObjects.Master.School _SchoolId;
        private bool _RestrictForUser;
        /// <summary>
        /// Used for both loading and creating, so it only calls the empty CreateLogics hook;
        /// new-object setup happens in AfterConstruction.
        /// </summary>
        public Options(DevExpress.Xpo.Session session) : base(session) {
            CreateLogics();
        }
        /// <summary>
        /// Sends external before-change notifications into OnChanging, the same path the setters
        /// use.
        /// </summary>
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            OnChanging(propertyName, newValue);
        }
        /// <summary>
        /// Skips the before-change hook while stored values are being loaded.
        /// </summary>
        protected virtual void OnChanging(string propertyName, object newValue) {
            if(IsLoading) return;
            InvokeBeforeChangeLogic(propertyName, newValue);
        }
        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
        }
        /// <summary>
        /// Sends external after-change notifications into the XPO OnChanged override.
        /// </summary>
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {
            OnChanged(propertyName, oldValue, newValue);
        }
        /// <summary>
        /// XPO's own change handling runs before the loading check, so only the custom handler is
        /// suppressed during a load.
        /// </summary>
        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            base.OnChanged(propertyName, oldValue, newValue);
            if(IsLoading) return;
            InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }
        /// <summary>
        /// Compares against the literal "FontName", so renaming that property would silently stop
        /// the handler from running; all other properties fall through with no action.
        /// </summary>
        protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
            if(propertyName == "FontName") {
ZalroTor.Module.BusinessObjects.Payroll.OptionsLogic.AfterChange_FontName(this);
                return;
            }
        }
        /// <summary>
        /// Assigns the key before the initializers run, so they see a non-empty Oid; defaults come
        /// before the logic hooks.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
            Oid = System.Guid.NewGuid();
            CreateAggregatedData();
            CreateLogics();
            InitializeDefaultValues();
            InvokeAfterConstructionLogic();
        }
        /// <summary>
        /// Empty because this type holds no aggregated component data.
        /// </summary>
        protected virtual void CreateAggregatedData() {
        }
        protected virtual void InitializeDefaultValues() {
        }
        /// <summary>
        /// The object space is found afresh for each call; the school link is set up before the
        /// restrict-for-user flag.
        /// </summary>
        protected virtual void InvokeAfterConstructionLogic() {
ZalroTor.Module.Utils.SchoolDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
ZalroTor.Module.BusinessObjects.Payroll.RestrictForUserDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        protected virtual void CreateLogics() {
        }
        /// <summary>
        /// Both IOptions plumbing members return this object itself.
        /// </summary>
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IOptions> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IOptions>.PersistentInterfaceData {
            get { return this; }
        }
        ZalroTor.Module.BusinessObjects.Payroll.IOptions DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IOptions>.Instance {
            get { return this; }
        }
        /// <summary>
        /// The only property whose change calls into OptionsLogic.
        /// </summary>
        public string FontName {
            get { return _FontName; }
            set { OnChanging("FontName", value); SetPropertyValue<string>("FontName", ref _FontName, value); }
        }
        public FontStyle Bold {
            get { return _Bold; }
            set { OnChanging("Bold", value); SetPropertyValue<FontStyle>("Bold", ref _Bold, value); }
        }
        /// <summary>
        /// A single-precision size that sits alongside FontName and Bold as font settings.
        /// </summary>
        public float FontSize {
            get { return _FontSize; }
            set { OnChanging("FontSize", value); SetPropertyValue<float>("FontSize", ref _FontSize, value); }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.eAlign ImageAlign {
            get { return _ImageAlign; }
            set { OnChanging("ImageAlign", value); SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eAlign>("ImageAlign", ref _ImageAlign, value); }
        }
        /// <summary>
        /// A reference to a UserAccounts record, so deleting that record affects this setting.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.Payroll.UserAccounts LeaveApproval {
            get { return _LeaveApproval; }
            set { OnChanging("LeaveApproval", value); SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.UserAccounts>("LeaveApproval", ref _LeaveApproval, value); }
        }
        /// <summary>
        /// The comp-off flag and day count are stored separately; nothing here enforces any link
        /// between them.
        /// </summary>
        public bool IsCompOffLeaveApplicable {
            get { return _IsCompOffLeaveApplicable; }
            set { OnChanging("IsCompOffLeaveApplicable", value); SetPropertyValue<bool>("IsCompOffLeaveApplicable", ref _IsCompOffLeaveApplicable, value); }
        }
        public int CompOffLeaveAvailWithDays {
            get { return _CompOffLeaveAvailWithDays; }
            set { OnChanging("CompOffLeaveAvailWithDays", value); SetPropertyValue<int>("CompOffLeaveAvailWithDays", ref _CompOffLeaveAvailWithDays, value); }
        }
        /// <summary>
        /// MaxPer and RestrictPer are independent stored values, with no validation or change
        /// handler in this class.
        /// </summary>
        public double MaxPer {
            get { return _MaxPer; }
            set { OnChanging("MaxPer", value); SetPropertyValue<double>("MaxPer", ref _MaxPer, value); }
        }
        public bool RestrictPer {
            get { return _RestrictPer; }
            set { OnChanging("RestrictPer", value); SetPropertyValue<bool>("RestrictPer", ref _RestrictPer, value); }
        }
        /// <summary>
        /// The late-repayment flag, its charge mode and its amount are three separate stored fields
        /// with no cross-checking here.
        /// </summary>
        public bool LateRepaymentCharge {
            get { return _LateRepaymentCharge; }
            set { OnChanging("LateRepaymentCharge", value); SetPropertyValue<bool>("LateRepaymentCharge", ref _LateRepaymentCharge, value); }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.eChargeBy LateChargeBy {
            get { return _LateChargeBy; }
            set { OnChanging("LateChargeBy", value); SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eChargeBy>("LateChargeBy", ref _LateChargeBy, value); }
        }
        public double LatePerAmount {
            get { return _LatePerAmount; }
            set { OnChanging("LatePerAmount", value); SetPropertyValue<double>("LatePerAmount", ref _LatePerAmount, value); }
        }
        /// <summary>
        /// Stored flag with no change handler.
        /// </summary>
        public bool InterestApplicable {
            get { return _InterestApplicable; }
            set { OnChanging("InterestApplicable", value); SetPropertyValue<bool>("InterestApplicable", ref _InterestApplicable, value); }
        }
        /// <summary>
        /// The partial-prepayment settings use the same flag, mode and amount pattern as the
        /// late-repayment settings.
        /// </summary>
        public bool PartialPrePayment {
            get { return _PartialPrePayment; }
            set { OnChanging("PartialPrePayment", value); SetPropertyValue<bool>("PartialPrePayment", ref _PartialPrePayment, value); }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.eChargeBy PartialPreChargeBy {
            get { return _PartialPreChargeBy; }
            set { OnChanging("PartialPreChargeBy", value); SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eChargeBy>("PartialPreChargeBy", ref _PartialPreChargeBy, value); }
        }
        public double PartialPreAmount {
            get { return _PartialPreAmount; }
            set { OnChanging("PartialPreAmount", value); SetPropertyValue<double>("PartialPreAmount", ref _PartialPreAmount, value); }
        }
        /// <summary>
        /// The foreclosure settings repeat the same flag, mode and amount pattern, again using
        /// eChargeBy for the mode.
        /// </summary>
        public bool LoanForeCloseCharge {
            get { return _LoanForeCloseCharge; }
            set { OnChanging("LoanForeCloseCharge", value); SetPropertyValue<bool>("LoanForeCloseCharge", ref _LoanForeCloseCharge, value); }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.eChargeBy LoanForeCloseChargeBy {
            get { return _LoanForeCloseChargeBy; }
            set { OnChanging("LoanForeCloseChargeBy", value); SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eChargeBy>("LoanForeCloseChargeBy", ref _LoanForeCloseChargeBy, value); }
        }
        public double LoanForeCloseAmount {
            get { return _LoanForeCloseAmount; }
            set { OnChanging("LoanForeCloseAmount", value); SetPropertyValue<double>("LoanForeCloseAmount", ref _LoanForeCloseAmount, value); }
        }
        /// <summary>
        /// A school reference that the school-dependent initializer works with when the object is
        /// first created.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.Master.School SchoolId {
            get { return _SchoolId; }
            set { OnChanging("SchoolId", value); SetPropertyValue<ZalroTor.Module.BusinessObjects.Master.School>("SchoolId", ref _SchoolId, value); }
        }
        /// <summary>
        /// Stored flag whose initial handling is done by the restrict-for-user initializer in
        /// AfterConstruction.
        /// </summary>
        public bool RestrictForUser {
            get { return _RestrictForUser; }
            set { OnChanging("RestrictForUser", value); SetPropertyValue<bool>("RestrictForUser", ref _RestrictForUser, value); }
        }
    }

}
