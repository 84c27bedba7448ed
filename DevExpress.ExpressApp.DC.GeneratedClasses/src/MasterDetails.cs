/*
 * Holds a set of attendance and shift settings as an XPO object that is also the stored form of
 * its settings interface: four flags, a begin and end TimeSpan, four Int32 values and one string.
 * Setters call OnChanging and then SetPropertyValue, so change hooks could see the new value
 * before it is stored and again after XPO reports the change. Both hook calls are skipped while
 * IsLoading is true. No defaults are assigned and the construction hooks are empty, so a new
 * record starts with false, TimeSpan.Zero or 0 in each value field and null in the string field.
 */
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    using System;
    using DevExpress.Xpo;
    using DevExpress.ExpressApp;
    using DevExpress.Persistent.Base;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.DC.ClassGeneration;
    using DevExpress.Xpo.Helpers;
    using DevExpress.ExpressApp.Xpo;

    public class MasterDetails : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IMasterDetails, IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IMasterDetails>, IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IMasterDetails>, IPropertyChangeNotificationReceiver {

        // Fields...
        private Boolean _EmployeeCodeInDeviceIsSame;
        private Boolean _FixedShift;
        /// <summary>
        /// BeginTime and EndTime are independent TimeSpan values; nothing here checks their order,
        /// so a pair with EndTime earlier than BeginTime is stored as given.
        /// </summary>
        private TimeSpan _BeginTime;
        private TimeSpan _EndTime;
        /// <summary>
        /// The four Int32 settings accept any integer, negative or zero included; no range is
        /// enforced in this class, so 0 remains stored until one is set.
        /// </summary>
        private Int32 _AttendanceStartDate;
        private Int32 _AttendanceStartMonth;
        private Int32 _MinDiffTwoPunches;
        private Int32 _PunchBeginDuration;
        private String _NoShiftAssignConsider;
        private Boolean _IsAutoClearLogs;

        public MasterDetails(Session session) : 
                base(session) {
            // CreateLogics is empty, so calling it here and again from AfterConstruction has no
            // effect yet; logic added to it would run twice for new records.
            this.CreateLogics();
        }

        void IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }

        protected virtual void OnChanging(string propertyName, object newValue) {
            // Returning early while loading keeps values read from storage out of the
            // before-change hook.
            if (this.IsLoading) {
                return;
            }
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }

        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
        }

        void IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {
            this.OnChanged(propertyName, oldValue, newValue);
        }

        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            // base.OnChanged runs before the IsLoading test, so XPO still processes changes made
            // during loading even though the after-change hook does not run.
            base.OnChanged(propertyName, oldValue, newValue);
            if (this.IsLoading) {
                return;
            }
            this.InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }

        protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
        }

        public override void AfterConstruction() {
            base.AfterConstruction();
            // A fresh Guid is assigned only on this construction path, so records loaded from
            // storage keep their stored key.
            this.Oid = Guid.NewGuid();
            this.CreateAggregatedData();
            this.CreateLogics();
            this.InitializeDefaultValues();
            this.InvokeAfterConstructionLogic();
        }

        protected virtual void CreateAggregatedData() {
        }

        protected virtual void InitializeDefaultValues() {
        }

        protected virtual void InvokeAfterConstructionLogic() {
        }

        protected virtual void CreateLogics() {
        }

        #region IPersistentInterface<IMasterDetails>
        IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IMasterDetails> IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IMasterDetails>.PersistentInterfaceData {
            get {
                // The settings object serves as its own persistent data, so no separate storage
                // object exists behind the interface.
                return this;
            }
        }

        ZalroTor.Module.BusinessObjects.Payroll.IMasterDetails IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IMasterDetails>.Instance {
            get {
                return this;
            }
        }
        #endregion IPersistentInterface<IMasterDetails>

		#region IMasterDetails Members

        public Boolean EmployeeCodeInDeviceIsSame {
            get {
                return this._EmployeeCodeInDeviceIsSame;
            }
            set {
                OnChanging("EmployeeCodeInDeviceIsSame", value);
                this.SetPropertyValue<Boolean>("EmployeeCodeInDeviceIsSame", ref this._EmployeeCodeInDeviceIsSame, value);
            }
        }

        public Boolean FixedShift {
            get {
                return this._FixedShift;
            }
            set {
                OnChanging("FixedShift", value);
                this.SetPropertyValue<Boolean>("FixedShift", ref this._FixedShift, value);
            }
        }

        public TimeSpan BeginTime {
            get {
                return this._BeginTime;
            }
            set {
                OnChanging("BeginTime", value);
                // OnChanging receives the TimeSpan boxed as object, so a before-change hook must
                // unbox it to TimeSpan before comparing.
                this.SetPropertyValue<TimeSpan>("BeginTime", ref this._BeginTime, value);
            }
        }

        public TimeSpan EndTime {
            get {
                return this._EndTime;
            }
            set {
                OnChanging("EndTime", value);
                this.SetPropertyValue<TimeSpan>("EndTime", ref this._EndTime, value);
            }
        }

        public Int32 AttendanceStartDate {
            get {
                return this._AttendanceStartDate;
            }
            set {
                OnChanging("AttendanceStartDate", value);
                // SetPropertyValue<Int32> compares the number by value, so reassigning the same
                // integer does not reach OnChanged, though OnChanging has already run.
                this.SetPropertyValue<Int32>("AttendanceStartDate", ref this._AttendanceStartDate, value);
            }
        }

        public Int32 AttendanceStartMonth {
            get {
                return this._AttendanceStartMonth;
            }
            set {
                OnChanging("AttendanceStartMonth", value);
                this.SetPropertyValue<Int32>("AttendanceStartMonth", ref this._AttendanceStartMonth, value);
            }
        }

        public Int32 MinDiffTwoPunches {
            get {
                return this._MinDiffTwoPunches;
            }
            set {
                OnChanging("MinDiffTwoPunches", value);
                this.SetPropertyValue<Int32>("MinDiffTwoPunches", ref this._MinDiffTwoPunches, value);
            }
        }

        public Int32 PunchBeginDuration {
            get {
                return this._PunchBeginDuration;
            }
            set {
                OnChanging("PunchBeginDuration", value);
                this.SetPropertyValue<Int32>("PunchBeginDuration", ref this._PunchBeginDuration, value);
            }
        }

        public String NoShiftAssignConsider {
            get {
                return this._NoShiftAssignConsider;
            }
            set {
                OnChanging("NoShiftAssignConsider", value);
                // NoShiftAssignConsider is a free string with no default, so it is null on a new
                // record and any text is accepted.
                this.SetPropertyValue<String>("NoShiftAssignConsider", ref this._NoShiftAssignConsider, value);
            }
        }

        public Boolean IsAutoClearLogs {
            get {
                return this._IsAutoClearLogs;
            }
            set {
                OnChanging("IsAutoClearLogs", value);
                // IsAutoClearLogs is only stored here; nothing in this class acts on it when it
                // changes.
                this.SetPropertyValue<Boolean>("IsAutoClearLogs", ref this._IsAutoClearLogs, value);
            }
        }
        #endregion IMasterDetails Members
    }
}
