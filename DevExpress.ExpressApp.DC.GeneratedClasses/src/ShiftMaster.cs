/*
 * Holds one persistent XPO shift record: a name and type, start, end, three break, half-day and
 * LC/MP/EP/S/E time values, a day, a school reference and a user-restriction flag. Every setter
 * calls OnChanging before SetPropertyValue, and XPO's change notification returns through
 * OnChanged, so edits pass through two virtual hooks that are skipped while the object is loading.
 * A new object is set up in a fixed order: a key, aggregated data, logics, defaults, then school
 * and restriction logic. The durations and minute totals are read-only, unsaved properties that
 * call ShiftMasterLogic through overridable _Get_ methods. Saving also goes through
 * ShiftMasterLogic after the base save step.
 */
#pragma warning disable 1591

namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    
    
    /// <summary>
    /// Persistent class for a shift record. Durations and minute totals are not stored; each read
    /// goes to ShiftMasterLogic, so they always reflect the current time fields.
    /// </summary>
    public class ShiftMaster : DevExpress.Persistent.BaseImpl.DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster>, ZalroTor.Module.Utils.ISchoolDependent, ZalroTor.Module.BusinessObjects.Payroll.IRestrictForUserDependent, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        /// <summary>
        /// Backing fields for the persisted properties. They are written only through
        /// SetPropertyValue in the setters, so XPO tracks each change and marks the object
        /// modified.
        /// </summary>
        private string _Name;
        private ZalroTor.Module.BusinessObjects.eShiftType _ShiftType;
        /// <summary>
        /// Value-type fields start at default(DateTime), which is DateTime.MinValue, until a setter
        /// or loading fills them. InitializeDefaultValues sets nothing here.
        /// </summary>
        private System.DateTime _StartTime;
        private System.DateTime _EndTime;
        private System.DateTime _BreakIStartTime;
        private System.DateTime _BreakIEndTime;
        private System.DateTime _BreakIIStartTime;
        private System.DateTime _BreakIIEndTime;
        private System.DateTime _BreakIIIStartTime;
        private System.DateTime _BreakIIIEndTime;
        private bool _IsHalfDay;
        private System.DateTime _HalfDayStartTime;
        private System.DateTime _HalfDayEndTime;
        /// <summary>
        /// Until the Day setter runs, this enum field holds the member whose underlying value is 0.
        /// </summary>
        private ZalroTor.Module.BusinessObjects.Payroll.eDay _Day;
        private System.DateTime _LCTime;
        private System.DateTime _MPTime;
        private System.DateTime _EPTime;
        private System.DateTime _STime;
        private System.DateTime _ETime;
        /// <summary>
        /// Object reference behind SchoolId. It stays null on a new object until a setter or the
        /// after-construction school logic assigns it.
        /// </summary>
        private ZalroTor.Module.BusinessObjects.Master.School _SchoolId;
        /// <summary>
        /// Backs RestrictForUser, the member this class exposes for the IRestrictForUserDependent
        /// contract.
        /// </summary>
        private bool _RestrictForUser;
        /// <summary>
        /// CreateLogics runs here for objects loaded from the database, because AfterConstruction
        /// only runs for newly created objects.
        /// </summary>
        public ShiftMaster(DevExpress.Xpo.Session session) : 
                base(session) {
            this.CreateLogics();
        }
        /// <summary>
        /// Explicit interface entry point. It routes outside change-notification calls into the
        /// same OnChanging path that every setter uses.
        /// </summary>
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }
        /// <summary>
        /// newValue arrives as object, so values of DateTime, bool or enum type reach the hook
        /// boxed. Overrides must cast back to the property's type.
        /// </summary>
        protected virtual void OnChanging(string propertyName, object newValue) {
            // While XPO is loading field values from the database, changes are not user edits, so
            // the before-change logic is skipped.
            if (this.IsLoading) {
                return;
            }
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }
        /// <summary>
        /// Empty here, so today a before-change notification has no effect. Validation or cascading
        /// edits that must happen before a value is stored go in an override.
        /// </summary>
        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
        }
        /// <summary>
        /// Explicit interface entry point that forwards to the OnChanged override below, keeping
        /// one after-change path.
        /// </summary>
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {
            this.OnChanged(propertyName, oldValue, newValue);
        }
        /// <summary>
        /// The base call comes first so XPO records the change even while loading; only the custom
        /// after-change logic is skipped during a load.
        /// </summary>
        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            base.OnChanged(propertyName, oldValue, newValue);
            if (this.IsLoading) {
                return;
            }
            this.InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }
        /// <summary>
        /// Empty hook for reactions after a stored value has changed. Because SetPropertyValue only
        /// raises the change when the value differs, this does not run for repeated assignments.
        /// </summary>
        protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
            // A new Guid key is assigned before any logic runs, so every later step sees an object
            // that already has its identity.
            this.Oid = System.Guid.NewGuid();
            // The base class does nothing here. An override would create owned child data before
            // the logics and defaults that may depend on it.
            this.CreateAggregatedData();
            this.CreateLogics();
            // Default values are set after the logic objects exist and before the
            // after-construction logic, which may read or override them.
            this.InitializeDefaultValues();
            this.InvokeAfterConstructionLogic();
        }
        /// <summary>
        /// Empty here. It runs once per new object and never for objects loaded from storage.
        /// </summary>
        protected virtual void CreateAggregatedData() {
        }
        /// <summary>
        /// No property gets a default here, so every time field stays DateTime.MinValue and
        /// IsHalfDay stays false after creation.
        /// </summary>
        protected virtual void InitializeDefaultValues() {
        }
        /// <summary>
        /// Runs last in AfterConstruction, after the key is set, so the helpers receive an object
        /// that already has its Oid.
        /// </summary>
        protected virtual void InvokeAfterConstructionLogic() {
            // School and user-restriction defaults are filled in only for new objects, using the
            // object space that owns this instance. Both helpers get the same object space lookup,
            // so they work against the same unit of work.
            ZalroTor.Module.Utils.SchoolDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.RestrictForUserDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        /// <summary>
        /// A failure thrown from ShiftMasterLogic.OnSaving leaves this object unsaved. Work done in
        /// the base step has already run by then.
        /// </summary>
        protected override void OnSaving() {
            base.OnSaving();
            // The base OnSaving runs first, then ShiftMasterLogic gets the last chance to adjust
            // or check the record before it is written.
            ZalroTor.Module.BusinessObjects.Payroll.ShiftMasterLogic.OnSaving(this);
        }
        /// <summary>
        /// These virtual getters are the single place where computed values are fetched, so a
        /// subclass can override one calculation without touching the property.
        /// </summary>
        public virtual string _Get_Duration() {
            return ZalroTor.Module.BusinessObjects.Payroll.ShiftMasterLogic.Get_Duration(this);
        }
        public virtual string _Get_BreakIDuration() {
            return ZalroTor.Module.BusinessObjects.Payroll.ShiftMasterLogic.Get_BreakIDuration(this);
        }
        public virtual string _Get_BreakIIDuration() {
            return ZalroTor.Module.BusinessObjects.Payroll.ShiftMasterLogic.Get_BreakIIDuration(this);
        }
        public virtual string _Get_BreakIIIDuration() {
            return ZalroTor.Module.BusinessObjects.Payroll.ShiftMasterLogic.Get_BreakIIIDuration(this);
        }
        public virtual string _Get_HalfDayDuration() {
            return ZalroTor.Module.BusinessObjects.Payroll.ShiftMasterLogic.Get_HalfDayDuration(this);
        }
        /// <summary>
        /// Minute totals come back as double rather than a formatted string, so callers can do
        /// arithmetic on them. Their exact value is whatever ShiftMasterLogic computes.
        /// </summary>
        public virtual double _Get_LCTotalMinutes() {
            return ZalroTor.Module.BusinessObjects.Payroll.ShiftMasterLogic.Get_LCTotalMinutes(this);
        }
        public virtual double _Get_MPTotalMinutes() {
            return ZalroTor.Module.BusinessObjects.Payroll.ShiftMasterLogic.Get_MPTotalMinutes(this);
        }
        public virtual double _Get_EPTotalMinutes() {
            return ZalroTor.Module.BusinessObjects.Payroll.ShiftMasterLogic.Get_EPTotalMinutes(this);
        }
        /// <summary>
        /// Called from the constructor and again from AfterConstruction for new objects, so an
        /// override runs twice on those and must tolerate that.
        /// </summary>
        protected virtual void CreateLogics() {
        }
        /// <summary>
        /// Both explicit members return this object itself, because the persistent interface data
        /// and its instance are the same object.
        /// </summary>
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster>.PersistentInterfaceData {
            get {
                return this;
            }
        }
        ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster>.Instance {
            get {
                return this;
            }
        }
        /// <summary>
        /// Name goes through the same pattern as every persisted property. OnChanging fires on
        /// every assignment, even one repeating the current value, while SetPropertyValue stores
        /// and notifies only on a real change.
        /// </summary>
        public string Name {
            get {
                return this._Name;
            }
            set {
                this.OnChanging("Name", value);
                // OnChanging is called before SetPropertyValue, so before-change logic sees the
                // old stored value and the new value together.
                this.SetPropertyValue<string>("Name", ref this._Name, value);
            }
        }
        /// <summary>
        /// Enum-typed shift kind, stored through the same change-tracking path as the other fields.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.eShiftType ShiftType {
            get {
                return this._ShiftType;
            }
            set {
                this.OnChanging("ShiftType", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.eShiftType>("ShiftType", ref this._ShiftType, value);
            }
        }
        /// <summary>
        /// StartTime and EndTime are full DateTime values, not bare times of day. Any date part
        /// they carry is stored as well.
        /// </summary>
        public System.DateTime StartTime {
            get {
                return this._StartTime;
            }
            set {
                this.OnChanging("StartTime", value);
                this.SetPropertyValue<System.DateTime>("StartTime", ref this._StartTime, value);
            }
        }
        public System.DateTime EndTime {
            get {
                return this._EndTime;
            }
            set {
                this.OnChanging("EndTime", value);
                this.SetPropertyValue<System.DateTime>("EndTime", ref this._EndTime, value);
            }
        }
        /// <summary>
        /// Each of the three breaks is an independent start/end pair. Nothing in this class
        /// requires them to fall inside StartTime and EndTime or to be ordered.
        /// </summary>
        public System.DateTime BreakIStartTime {
            get {
                return this._BreakIStartTime;
            }
            set {
                this.OnChanging("BreakIStartTime", value);
                this.SetPropertyValue<System.DateTime>("BreakIStartTime", ref this._BreakIStartTime, value);
            }
        }
        public System.DateTime BreakIEndTime {
            get {
                return this._BreakIEndTime;
            }
            set {
                this.OnChanging("BreakIEndTime", value);
                this.SetPropertyValue<System.DateTime>("BreakIEndTime", ref this._BreakIEndTime, value);
            }
        }
        public System.DateTime BreakIIStartTime {
            get {
                return this._BreakIIStartTime;
            }
            set {
                this.OnChanging("BreakIIStartTime", value);
                this.SetPropertyValue<System.DateTime>("BreakIIStartTime", ref this._BreakIIStartTime, value);
            }
        }
        public System.DateTime BreakIIEndTime {
            get {
                return this._BreakIIEndTime;
            }
            set {
                this.OnChanging("BreakIIEndTime", value);
                this.SetPropertyValue<System.DateTime>("BreakIIEndTime", ref this._BreakIIEndTime, value);
            }
        }
        public System.DateTime BreakIIIStartTime {
            get {
                return this._BreakIIIStartTime;
            }
            set {
                this.OnChanging("BreakIIIStartTime", value);
                this.SetPropertyValue<System.DateTime>("BreakIIIStartTime", ref this._BreakIIIStartTime, value);
            }
        }
        public System.DateTime BreakIIIEndTime {
            get {
                return this._BreakIIIEndTime;
            }
            set {
                this.OnChanging("BreakIIIEndTime", value);
                this.SetPropertyValue<System.DateTime>("BreakIIIEndTime", ref this._BreakIIIEndTime, value);
            }
        }
        /// <summary>
        /// A plain flag stored beside HalfDayStartTime and HalfDayEndTime. Setting it to false does
        /// not clear those two times.
        /// </summary>
        public bool IsHalfDay {
            get {
                return this._IsHalfDay;
            }
            set {
                this.OnChanging("IsHalfDay", value);
                this.SetPropertyValue<bool>("IsHalfDay", ref this._IsHalfDay, value);
            }
        }
        /// <summary>
        /// Stored even when IsHalfDay is false, because this setter does not check the flag.
        /// </summary>
        public System.DateTime HalfDayStartTime {
            get {
                return this._HalfDayStartTime;
            }
            set {
                this.OnChanging("HalfDayStartTime", value);
                this.SetPropertyValue<System.DateTime>("HalfDayStartTime", ref this._HalfDayStartTime, value);
            }
        }
        public System.DateTime HalfDayEndTime {
            get {
                return this._HalfDayEndTime;
            }
            set {
                this.OnChanging("HalfDayEndTime", value);
                this.SetPropertyValue<System.DateTime>("HalfDayEndTime", ref this._HalfDayEndTime, value);
            }
        }
        /// <summary>
        /// Assigning the same Day again still triggers OnChanging, but SetPropertyValue then raises
        /// no change.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.Payroll.eDay Day {
            get {
                return this._Day;
            }
            set {
                this.OnChanging("Day", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eDay>("Day", ref this._Day, value);
            }
        }
        /// <summary>
        /// LCTime, MPTime and EPTime are separate persisted values. Each has a matching read-only
        /// minute total further down, computed by ShiftMasterLogic.
        /// </summary>
        public System.DateTime LCTime {
            get {
                return this._LCTime;
            }
            set {
                this.OnChanging("LCTime", value);
                this.SetPropertyValue<System.DateTime>("LCTime", ref this._LCTime, value);
            }
        }
        public System.DateTime MPTime {
            get {
                return this._MPTime;
            }
            set {
                this.OnChanging("MPTime", value);
                this.SetPropertyValue<System.DateTime>("MPTime", ref this._MPTime, value);
            }
        }
        public System.DateTime EPTime {
            get {
                return this._EPTime;
            }
            set {
                this.OnChanging("EPTime", value);
                this.SetPropertyValue<System.DateTime>("EPTime", ref this._EPTime, value);
            }
        }
        /// <summary>
        /// STime and ETime are stored like the other time fields. This class reads them nowhere
        /// itself.
        /// </summary>
        public System.DateTime STime {
            get {
                return this._STime;
            }
            set {
                this.OnChanging("STime", value);
                this.SetPropertyValue<System.DateTime>("STime", ref this._STime, value);
            }
        }
        public System.DateTime ETime {
            get {
                return this._ETime;
            }
            set {
                this.OnChanging("ETime", value);
                this.SetPropertyValue<System.DateTime>("ETime", ref this._ETime, value);
            }
        }
        /// <summary>
        /// Assigning a School passes the object itself through OnChanging, so before-change logic
        /// can inspect the new reference before it is stored.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.Master.School SchoolId {
            get {
                return this._SchoolId;
            }
            set {
                this.OnChanging("SchoolId", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Master.School>("SchoolId", ref this._SchoolId, value);
            }
        }
        /// <summary>
        /// Persisted flag. Its initial value for new objects may come from
        /// RestrictForUserDependentLogic.AfterConstruction instead of a setter here.
        /// </summary>
        public bool RestrictForUser {
            get {
                return this._RestrictForUser;
            }
            set {
                this.OnChanging("RestrictForUser", value);
                this.SetPropertyValue<bool>("RestrictForUser", ref this._RestrictForUser, value);
            }
        }
        /// <summary>
        /// Durations are recalculated on every read and are never saved. Changing a start or end
        /// time therefore changes them at once, with no separate refresh.
        /// </summary>
        [DevExpress.Xpo.NonPersistentAttribute()]
        public string Duration {
            // Each read calls the virtual getter, which in turn calls ShiftMasterLogic, so a list
            // showing this column makes one call per row.
            get {
                return this._Get_Duration();
            }
        }
        /// <summary>
        /// The break durations have no backing field and no setter. They cannot be assigned or
        /// saved and only follow the break start and end times.
        /// </summary>
        [DevExpress.Xpo.NonPersistentAttribute()]
        public string BreakIDuration {
            get {
                return this._Get_BreakIDuration();
            }
        }
        [DevExpress.Xpo.NonPersistentAttribute()]
        public string BreakIIDuration {
            get {
                return this._Get_BreakIIDuration();
            }
        }
        [DevExpress.Xpo.NonPersistentAttribute()]
        public string BreakIIIDuration {
            get {
                return this._Get_BreakIIIDuration();
            }
        }
        /// <summary>
        /// Available whether or not IsHalfDay is set. Any check of that flag would happen inside
        /// ShiftMasterLogic, not here.
        /// </summary>
        [DevExpress.Xpo.NonPersistentAttribute()]
        public string HalfDayDuration {
            get {
                return this._Get_HalfDayDuration();
            }
        }
        /// <summary>
        /// Being non-persistent, the minute totals have no database column. Sorting or filtering on
        /// them cannot use stored data, and each read calls ShiftMasterLogic again.
        /// </summary>
        [DevExpress.Xpo.NonPersistentAttribute()]
        public double LCTotalMinutes {
            get {
                return this._Get_LCTotalMinutes();
            }
        }
        [DevExpress.Xpo.NonPersistentAttribute()]
        public double MPTotalMinutes {
            get {
                return this._Get_MPTotalMinutes();
            }
        }
        /// <summary>
        /// Last of the computed totals. Like the others it goes through its virtual _Get_ method,
        /// so a subclass override changes this value without changing the property.
        /// </summary>
        [DevExpress.Xpo.NonPersistentAttribute()]
        public double EPTotalMinutes {
            get {
                return this._Get_EPTotalMinutes();
            }
        }
    }
}

#pragma warning restore 1591
