/*
 * Stores one persisted employee-category record. It holds names, an OTFormula with MinOT and an
 * optional MaxOT, punch-handling flags and grace times, a WeekOff day, half-day and absent work
 * durations for full and partial cases, absent-marking flags, late and early-going rules, an
 * owning School and a user-restriction flag. Each setter passes the new value to OnChanging and
 * then to XPO's SetPropertyValue, so a before-change hook runs ahead of change tracking. A new
 * record gets a Guid key in AfterConstruction, runs empty extension hooks, then runs the school
 * and user-restriction initialisation. Loading from the database skips both change hooks.
 */
using System;
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    using ZalroTor.Module.BusinessObjects.Master;
    using ZalroTor.Module.BusinessObjects.Payroll;
    using ZalroTor.Module.Utils;
    using DevExpress.ExpressApp.DC.ClassGeneration;
    using DevExpress.ExpressApp.Xpo;
    using DevExpress.Xpo;
    public class EmployeeCategory : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IEmployeeCategory, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeCategory>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeCategory>, ZalroTor.Module.Utils.ISchoolDependent, ZalroTor.Module.BusinessObjects.Payroll.IRestrictForUserDependent, IPropertyChangeNotificationReceiver {
        public EmployeeCategory(DevExpress.Xpo.Session session)
            : base(session) {
            // CreateLogics runs here for every instance and again in AfterConstruction for new
            // ones. It is empty in this class, but an override would see both calls.
            this.CreateLogics();
        }
        void IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }
        protected virtual void OnChanging(string propertyName, object newValue) {
            // IsLoading is true while XPO materialises the record, so stored values reach the
            // fields without firing the before-change hook.
            if (this.IsLoading) {
                return;
            }
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }
        /// <summary>
        /// This is an empty extension point that receives the proposed value before it is stored,
        /// so the field still holds the old value when it runs.
        /// </summary>
        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
        }
        void IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {
            // This path goes straight to the base OnChanged and skips the override below, so
            // InvokeAfterChangeLogic is never reached from receiver notifications.
            base.OnChanged(propertyName, oldValue, newValue);
        }
        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            // The base call comes first, so XPO's own change notification happens for loaded and
            // edited values alike; only the after-change hook depends on IsLoading.
            base.OnChanged(propertyName, oldValue, newValue);
            if (this.IsLoading) {
                return;
            }
            // This is empty here; when it runs, the field already holds newValue and oldValue is
            // the replaced one.
            this.InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }
        protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
            // Only new objects pass through AfterConstruction, so a record read back from the
            // database keeps its stored Oid instead of getting a new Guid.
            base.Oid = System.Guid.NewGuid();
            // Order matters for overrides: aggregated data and logic objects exist before defaults
            // are set, and defaults are in place before the after-construction logic runs.
            this.CreateAggregatedData();
            this.CreateLogics();
            this.InitializeDefaultValues();
            this.InvokeAfterConstructionLogic();
        }
        protected virtual void CreateAggregatedData() {
        }
        /// <summary>
        /// This is empty, so a new category starts with null strings, zero integers, false flags
        /// and each enum at its zero member, unless the after-construction logic below changes
        /// them.
        /// </summary>
        protected virtual void InitializeDefaultValues() {
        }
        protected virtual void InvokeAfterConstructionLogic() {
            // Each helper looks up the owning object space separately. The school logic runs
            // first, then the user-restriction logic.
            ZalroTor.Module.Utils.SchoolDependentLogic.AfterConstruction(this, XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.RestrictForUserDependentLogic.AfterConstruction(this, XPObjectSpace.FindObjectSpaceByObject(this));
        }
        protected virtual void CreateLogics() {
        }
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeCategory> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeCategory>.PersistentInterfaceData {
            get {
                // Both persistent-interface members return this instance, so the object is at once
                // the interface implementation and its data store.
                return this;
            }
        }
        ZalroTor.Module.BusinessObjects.Payroll.IEmployeeCategory DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeCategory>.Instance {
            get {
                return this;
            }
        }
        /// <summary>
        /// Neither name has a Size attribute, so both use XPO's default string column size, unlike
        /// an unlimited Size(-1) column.
        /// </summary>
        string _CategoryName;
        public string CategoryName {
            get {
                return this._CategoryName;
            }
            set {
                // Every setter follows this shape. OnChanging is called before SetPropertyValue
                // compares old and new values, so the before-change hook fires even when the same
                // value is assigned.
                this.OnChanging("CategoryName", value);
                base.SetPropertyValue("CategoryName", ref this._CategoryName, value);
            }
        }
        string _ShortName;
        public string ShortName {
            get {
                return this._ShortName;
            }
            set {
                this.OnChanging("ShortName", value);
                base.SetPropertyValue("ShortName", ref this._ShortName, value);
            }
        }
        /// <summary>
        /// OTFormula is an enum stored as its underlying value. A new record holds its zero member.
        /// </summary>
        ZalroTor.Module.BusinessObjects.Payroll.eOTFormula _OTFormula;
        public ZalroTor.Module.BusinessObjects.Payroll.eOTFormula OTFormula {
            get {
                return this._OTFormula;
            }
            set {
                this.OnChanging("OTFormula", value);
                base.SetPropertyValue("OTFormula", ref this._OTFormula, value);
            }
        }
        /// <summary>
        /// No range is enforced: MinOT accepts any int, including zero or negative values, and
        /// nothing here compares it with MaxOT.
        /// </summary>
        int _MinOT;
        public int MinOT {
            get {
                return this._MinOT;
            }
            set {
                this.OnChanging("MinOT", value);
                base.SetPropertyValue("MinOT", ref this._MinOT, value);
            }
        }
        /// <summary>
        /// IsMaxOT and MaxOT are stored independently. Setting one never changes the other, and
        /// MaxOT keeps its value when IsMaxOT is false.
        /// </summary>
        bool _IsMaxOT;
        public bool IsMaxOT {
            get {
                return this._IsMaxOT;
            }
            set {
                this.OnChanging("IsMaxOT", value);
                base.SetPropertyValue("IsMaxOT", ref this._IsMaxOT, value);
            }
        }
        int _MaxOT;
        public int MaxOT {
            get {
                return this._MaxOT;
            }
            set {
                this.OnChanging("MaxOT", value);
                base.SetPropertyValue("MaxOT", ref this._MaxOT, value);
            }
        }
        /// <summary>
        /// This is a plain stored flag; nothing in this class checks it against NeglectLastInPunch
        /// or the early and late punch flags.
        /// </summary>
        bool _ConsiderOnlyFirstAndLastPunchInAttCalculations;
        public bool ConsiderOnlyFirstAndLastPunchInAttCalculations {
            get {
                return this._ConsiderOnlyFirstAndLastPunchInAttCalculations;
            }
            set {
                this.OnChanging("ConsiderOnlyFirstAndLastPunchInAttCalculations", value);
                base.SetPropertyValue("ConsiderOnlyFirstAndLastPunchInAttCalculations", ref this._ConsiderOnlyFirstAndLastPunchInAttCalculations, value);
            }
        }
        bool _NeglectLastInPunch;
        public bool NeglectLastInPunch {
            get {
                return this._NeglectLastInPunch;
            }
            set {
                this.OnChanging("NeglectLastInPunch", value);
                base.SetPropertyValue("NeglectLastInPunch", ref this._NeglectLastInPunch, value);
            }
        }
        /// <summary>
        /// Both grace times are raw ints with no unit or bounds set here, and a new category starts
        /// both at 0.
        /// </summary>
        int _GraceTimeForLateComing;
        public int GraceTimeForLateComing {
            get {
                return this._GraceTimeForLateComing;
            }
            set {
                this.OnChanging("GraceTimeForLateComing", value);
                base.SetPropertyValue("GraceTimeForLateComing", ref this._GraceTimeForLateComing, value);
            }
        }
        int _GraceTimeForEarlyComing;
        public int GraceTimeForEarlyComing {
            get {
                return this._GraceTimeForEarlyComing;
            }
            set {
                this.OnChanging("GraceTimeForEarlyComing", value);
                base.SetPropertyValue("GraceTimeForEarlyComing", ref this._GraceTimeForEarlyComing, value);
            }
        }
        ZalroTor.Module.BusinessObjects.Payroll.eDay _WeekOff;
        public ZalroTor.Module.BusinessObjects.Payroll.eDay WeekOff {
            get {
                return this._WeekOff;
            }
            set {
                this.OnChanging("WeekOff", value);
                base.SetPropertyValue("WeekOff", ref this._WeekOff, value);
            }
        }
        bool _ConsiderEarlyComingPunch;
        public bool ConsiderEarlyComingPunch {
            get {
                return this._ConsiderEarlyComingPunch;
            }
            set {
                this.OnChanging("ConsiderEarlyComingPunch", value);
                base.SetPropertyValue("ConsiderEarlyComingPunch", ref this._ConsiderEarlyComingPunch, value);
            }
        }
        bool _ConsiderLateGoingPunch;
        public bool ConsiderLateGoingPunch {
            get {
                return this._ConsiderLateGoingPunch;
            }
            set {
                this.OnChanging("ConsiderLateGoingPunch", value);
                base.SetPropertyValue("ConsiderLateGoingPunch", ref this._ConsiderLateGoingPunch, value);
            }
        }
        /// <summary>
        /// This is another independent flag. The class only stores it; nothing here applies it to
        /// any work duration.
        /// </summary>
        bool _DeductBreakHoursfromWorkDuration;
        public bool DeductBreakHoursfromWorkDuration {
            get {
                return this._DeductBreakHoursfromWorkDuration;
            }
            set {
                this.OnChanging("DeductBreakHoursfromWorkDuration", value);
                base.SetPropertyValue("DeductBreakHoursfromWorkDuration", ref this._DeductBreakHoursfromWorkDuration, value);
            }
        }
        /// <summary>
        /// Each Calculate flag and its work duration are separate columns. With CalculateHalfDay
        /// false, HalfDayWorkDuration still holds whatever was last set.
        /// </summary>
        bool _CalculateHalfDay;
        public bool CalculateHalfDay {
            get {
                return this._CalculateHalfDay;
            }
            set {
                this.OnChanging("CalculateHalfDay", value);
                base.SetPropertyValue("CalculateHalfDay", ref this._CalculateHalfDay, value);
            }
        }
        int _HalfDayWorkDuration;
        public int HalfDayWorkDuration {
            get {
                return this._HalfDayWorkDuration;
            }
            set {
                this.OnChanging("HalfDayWorkDuration", value);
                base.SetPropertyValue("HalfDayWorkDuration", ref this._HalfDayWorkDuration, value);
            }
        }
        bool _CalculateAbsent;
        public bool CalculateAbsent {
            get {
                return this._CalculateAbsent;
            }
            set {
                this.OnChanging("CalculateAbsent", value);
                base.SetPropertyValue("CalculateAbsent", ref this._CalculateAbsent, value);
            }
        }
        int _AbsentWorkDuration;
        public int AbsentWorkDuration {
            get {
                return this._AbsentWorkDuration;
            }
            set {
                this.OnChanging("AbsentWorkDuration", value);
                base.SetPropertyValue("AbsentWorkDuration", ref this._AbsentWorkDuration, value);
            }
        }
        /// <summary>
        /// The Partial flags and durations are separate fields beside the full-day ones, and no
        /// code here derives one set from the other.
        /// </summary>
        bool _PartialCalculateHalfDay;
        public bool PartialCalculateHalfDay {
            get {
                return this._PartialCalculateHalfDay;
            }
            set {
                this.OnChanging("PartialCalculateHalfDay", value);
                base.SetPropertyValue("PartialCalculateHalfDay", ref this._PartialCalculateHalfDay, value);
            }
        }
        int _PartialHalfDayWorkDuration;
        public int PartialHalfDayWorkDuration {
            get {
                return this._PartialHalfDayWorkDuration;
            }
            set {
                this.OnChanging("PartialHalfDayWorkDuration", value);
                base.SetPropertyValue("PartialHalfDayWorkDuration", ref this._PartialHalfDayWorkDuration, value);
            }
        }
        bool _PartialCalculateAbsent;
        public bool PartialCalculateAbsent {
            get {
                return this._PartialCalculateAbsent;
            }
            set {
                this.OnChanging("PartialCalculateAbsent", value);
                base.SetPropertyValue("PartialCalculateAbsent", ref this._PartialCalculateAbsent, value);
            }
        }
        int _PartialAbsentWorkDuration;
        public int PartialAbsentWorkDuration {
            get {
                return this._PartialAbsentWorkDuration;
            }
            set {
                this.OnChanging("PartialAbsentWorkDuration", value);
                base.SetPropertyValue("PartialAbsentWorkDuration", ref this._PartialAbsentWorkDuration, value);
            }
        }
        /// <summary>
        /// MarkAbsentPrefix, MarkAbsentSufix and MarkAbsentBoth are independent bools, so all three
        /// can be true at once; nothing here keeps them exclusive.
        /// </summary>
        bool _MarkAbsentPrefix;
        public bool MarkAbsentPrefix {
            get {
                return this._MarkAbsentPrefix;
            }
            set {
                this.OnChanging("MarkAbsentPrefix", value);
                base.SetPropertyValue("MarkAbsentPrefix", ref this._MarkAbsentPrefix, value);
            }
        }
        bool _MarkAbsentSufix;
        public bool MarkAbsentSufix {
            get {
                return this._MarkAbsentSufix;
            }
            set {
                this.OnChanging("MarkAbsentSufix", value);
                base.SetPropertyValue("MarkAbsentSufix", ref this._MarkAbsentSufix, value);
            }
        }
        bool _MarkAbsentBoth;
        public bool MarkAbsentBoth {
            get {
                return this._MarkAbsentBoth;
            }
            set {
                this.OnChanging("MarkAbsentBoth", value);
                base.SetPropertyValue("MarkAbsentBoth", ref this._MarkAbsentBoth, value);
            }
        }
        /// <summary>
        /// Mark is a separate flag from the three above, and this class attaches no behaviour to
        /// it.
        /// </summary>
        bool _Mark;
        public bool Mark {
            get {
                return this._Mark;
            }
            set {
                this.OnChanging("Mark", value);
                base.SetPropertyValue("Mark", ref this._Mark, value);
            }
        }
        ZalroTor.Module.BusinessObjects.Payroll.eAbsentType _AbsentType;
        public ZalroTor.Module.BusinessObjects.Payroll.eAbsentType AbsentType {
            get {
                return this._AbsentType;
            }
            set {
                this.OnChanging("AbsentType", value);
                base.SetPropertyValue("AbsentType", ref this._AbsentType, value);
            }
        }
        /// <summary>
        /// AbsentWhenLate uses the eDays enum, which is a different type from the eDay used by
        /// WeekOff.
        /// </summary>
        ZalroTor.Module.BusinessObjects.Payroll.eDays _AbsentWhenLate;
        public ZalroTor.Module.BusinessObjects.Payroll.eDays AbsentWhenLate {
            get {
                return this._AbsentWhenLate;
            }
            set {
                this.OnChanging("AbsentWhenLate", value);
                base.SetPropertyValue("AbsentWhenLate", ref this._AbsentWhenLate, value);
            }
        }
        /// <summary>
        /// MarkHalfDayIfLateBy does not gate LateBy; both are stored as set, and LateBy starts at 0
        /// on a new record.
        /// </summary>
        bool _MarkHalfDayIfLateBy;
        public bool MarkHalfDayIfLateBy {
            get {
                return this._MarkHalfDayIfLateBy;
            }
            set {
                this.OnChanging("MarkHalfDayIfLateBy", value);
                base.SetPropertyValue("MarkHalfDayIfLateBy", ref this._MarkHalfDayIfLateBy, value);
            }
        }
        int _LateBy;
        public int LateBy {
            get {
                return this._LateBy;
            }
            set {
                this.OnChanging("LateBy", value);
                base.SetPropertyValue("LateBy", ref this._LateBy, value);
            }
        }
        /// <summary>
        /// MarkHalfDayIfEarlyGoingBy and EarlyGoingBy are likewise stored independently of each
        /// other.
        /// </summary>
        bool _MarkHalfDayIfEarlyGoingBy;
        public bool MarkHalfDayIfEarlyGoingBy {
            get {
                return this._MarkHalfDayIfEarlyGoingBy;
            }
            set {
                this.OnChanging("MarkHalfDayIfEarlyGoingBy", value);
                base.SetPropertyValue("MarkHalfDayIfEarlyGoingBy", ref this._MarkHalfDayIfEarlyGoingBy, value);
            }
        }
        int _EarlyGoingBy;
        public int EarlyGoingBy {
            get {
                return this._EarlyGoingBy;
            }
            set {
                this.OnChanging("EarlyGoingBy", value);
                base.SetPropertyValue("EarlyGoingBy", ref this._EarlyGoingBy, value);
            }
        }
        /// <summary>
        /// XPO persists this as a reference to a School record. This class's own methods never
        /// assign it, so any value comes from callers or the after-construction logic.
        /// </summary>
        ZalroTor.Module.BusinessObjects.Master.School _SchoolId;
        public ZalroTor.Module.BusinessObjects.Master.School SchoolId {
            get {
                return this._SchoolId;
            }
            set {
                this.OnChanging("SchoolId", value);
                base.SetPropertyValue("SchoolId", ref this._SchoolId, value);
            }
        }
        /// <summary>
        /// This flag belongs to the IRestrictForUserDependent contract this class implements. Like
        /// SchoolId, it is never written by this class's own methods.
        /// </summary>
        bool _RestrictForUser;
        public bool RestrictForUser {
            get {
                return this._RestrictForUser;
            }
            set {
                this.OnChanging("RestrictForUser", value);
                base.SetPropertyValue("RestrictForUser", ref this._RestrictForUser, value);
            }
        }
    }
}
