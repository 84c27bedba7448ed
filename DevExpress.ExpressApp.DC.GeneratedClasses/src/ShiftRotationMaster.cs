/*
 * Holds a persistent XPO record naming a rotation that refers to four IShiftMaster objects in
 * ShiftI, ShiftII, ShiftIII and ShiftIIV, plus an IsWeeklyChange flag and a ShiftChangeOn eDay
 * value. The fields are stored independently; no setter reads or changes another field. Every
 * setter calls OnChanging and then SetPropertyValue, and both the before-change and after-change
 * hooks are skipped while IsLoading is set. New objects get a Guid key and then run the setup
 * hooks in AfterConstruction, while loaded ones run only the constructor's CreateLogics call.
 */
#pragma warning disable 1591

namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    
    
    public class ShiftRotationMaster : DevExpress.Persistent.BaseImpl.DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IShiftRotationMaster, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IShiftRotationMaster>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IShiftRotationMaster>, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        private string _RotationName;
        /// <summary>
        /// The four shift fields hold interface references, so the rotation points at shift objects
        /// rather than copying their data; any of them may be null.
        /// </summary>
        private ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster _ShiftI;
        private ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster _ShiftII;
        private ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster _ShiftIII;
        private ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster _ShiftIIV;
        private bool _IsWeeklyChange;
        /// <summary>
        /// Starts at the default eDay value, 0, on a new object, since InitializeDefaultValues sets
        /// nothing.
        /// </summary>
        private ZalroTor.Module.BusinessObjects.Payroll.eDay _ShiftChangeOn;
        public ShiftRotationMaster(DevExpress.Xpo.Session session) : 
                base(session) {
            this.CreateLogics();
        }
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }
        protected virtual void OnChanging(string propertyName, object newValue) {
            if (this.IsLoading) {
                return;
            }
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }
        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
        }
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {
            // Notices coming through the receiver interface run the full OnChanged path, including
            // the base XPO notification, just as a setter write would.
            this.OnChanged(propertyName, oldValue, newValue);
        }
        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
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
            // Assigned only here, on objects created in code; loaded objects keep the key read
            // from storage, since XPO does not call AfterConstruction for them.
            this.Oid = System.Guid.NewGuid();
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
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IShiftRotationMaster> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IShiftRotationMaster>.PersistentInterfaceData {
            get {
                return this;
            }
        }
        ZalroTor.Module.BusinessObjects.Payroll.IShiftRotationMaster DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IShiftRotationMaster>.Instance {
            get {
                // Returns the object itself, so interface-typed callers read and write the same
                // fields.
                return this;
            }
        }
        public string RotationName {
            get {
                return this._RotationName;
            }
            set {
                this.OnChanging("RotationName", value);
                this.SetPropertyValue<string>("RotationName", ref this._RotationName, value);
            }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster ShiftI {
            get {
                return this._ShiftI;
            }
            set {
                this.OnChanging("ShiftI", value);
                // Passing null clears the slot; the before-change hook receives the new reference
                // while _ShiftI still holds the old one.
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster>("ShiftI", ref this._ShiftI, value);
            }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster ShiftII {
            get {
                return this._ShiftII;
            }
            set {
                this.OnChanging("ShiftII", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster>("ShiftII", ref this._ShiftII, value);
            }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster ShiftIII {
            get {
                return this._ShiftIII;
            }
            set {
                this.OnChanging("ShiftIII", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster>("ShiftIII", ref this._ShiftIII, value);
            }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster ShiftIIV {
            get {
                return this._ShiftIIV;
            }
            set {
                this.OnChanging("ShiftIIV", value);
                // ShiftIIV is stored like the other three slots, with its own name as the property
                // key in both notifications.
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster>("ShiftIIV", ref this._ShiftIIV, value);
            }
        }
        public bool IsWeeklyChange {
            get {
                return this._IsWeeklyChange;
            }
            set {
                this.OnChanging("IsWeeklyChange", value);
                // Defaults to false on a new object; changing it does not alter ShiftChangeOn,
                // which is set separately.
                this.SetPropertyValue<bool>("IsWeeklyChange", ref this._IsWeeklyChange, value);
            }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.eDay ShiftChangeOn {
            get {
                return this._ShiftChangeOn;
            }
            set {
                this.OnChanging("ShiftChangeOn", value);
                // Any eDay value is stored, including ones the enum does not name, since the
                // setter performs no check.
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eDay>("ShiftChangeOn", ref this._ShiftChangeOn, value);
            }
        }
    }
}

#pragma warning restore 1591
