/*
 * Defines two linked persistent records. LeaveMaster describes one kind of leave: its names, an
 * index, category enums, and flags for carry-forward, comp-off and encashment. It owns an
 * aggregated list of GradeLeaveDays rows, and each row gives the day count and the monthly
 * eligibility days for one employee grade. The association ILeaveMaster_GradeLeaveDays ties the
 * two, with GradeLeaveDays.LeaveName as the reference side, so setting that reference puts the row
 * in the master's list. Both classes use the same change path: setters call OnChanging and then
 * SetPropertyValue, and hooks are skipped while IsLoading is true. Only GradeLeaveDays adds
 * save-time work, through LeaveMasterLogic.OnSaving.
 */
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    
    
    public class LeaveMaster : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.ILeaveMaster, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ILeaveMaster>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILeaveMaster>, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        
        // fields...
        private string _LeaveName;
        
        private string _ShortName;
        
        private int _index;
        
        private ZalroTor.Module.BusinessObjects.Payroll.eConsiderAs _ConsiderAs;
        
        private ZalroTor.Module.BusinessObjects.Payroll.eLeavetype _LeaveType;
        
        private bool _IsLeaveCF;
        
        private ZalroTor.Module.BusinessObjects.Payroll.eLeaveCF _LeaveCF;
        
        private bool _IsCompOffLeave;
        
        private bool _IsLeaveEncashment;

        /// <summary>
        /// CreateLogics runs for every instance, loaded or new. A new instance runs it a second
        /// time from AfterConstruction, so code placed there must allow a repeat call.
        /// </summary>
        public LeaveMaster(DevExpress.Xpo.Session session) : 
                base(session) {
            this.CreateLogics();
        }

        /// <summary>
        /// Notifications from outside the setters join the same OnChanging path, so before-change
        /// logic sees every change route.
        /// </summary>
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }

        /// <summary>
        /// This is called before the stored value changes and whatever the new value is. Loading
        /// from storage returns early, so database reads never reach InvokeBeforeChangeLogic.
        /// </summary>
        protected virtual void OnChanging(string propertyName, object newValue) {
            if (this.IsLoading) {
                return;
            }
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }

        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
        }

        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {
            this.OnChanged(propertyName, oldValue, newValue);
        }

        /// <summary>
        /// The base call comes first and always runs, which keeps XPO's modified-state tracking
        /// working during loads. Only the after-change hook is suppressed while IsLoading is true.
        /// </summary>
        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            base.OnChanged(propertyName, oldValue, newValue);
            if (this.IsLoading) {
                return;
            }
            this.InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }

        protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
        }

        /// <summary>
        /// XPO calls this only for newly created objects. Assigning Oid before the other hooks
        /// means defaults and construction logic already see the final key.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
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

        /// <summary>
        /// Returning this makes the object act as its own interface data holder, so reads and
        /// writes go straight to the fields below.
        /// </summary>
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILeaveMaster> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ILeaveMaster>.PersistentInterfaceData {
            get {
                return this;
            }
        }

        ZalroTor.Module.BusinessObjects.Payroll.ILeaveMaster DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILeaveMaster>.Instance {
            get {
                return this;
            }
        }
        
        public string LeaveName {
            get {
                return this._LeaveName;
            }
            set {
                // nameof keeps the name passed to the hooks and to SetPropertyValue in step with
                // the property, so renaming the property changes the name that change logic and
                // XPO receive.
                this.OnChanging(nameof(LeaveName), value);
                base.SetPropertyValue<string>(nameof(LeaveName), ref this._LeaveName, value);
            }
        }
        
        public string ShortName {
            get {
                return this._ShortName;
            }
            set {
                this.OnChanging(nameof(ShortName), value);
                base.SetPropertyValue<string>(nameof(ShortName), ref this._ShortName, value);
            }
        }
        
        public int index {
            get {
                return this._index;
            }
            set {
                this.OnChanging(nameof(index), value);
                base.SetPropertyValue<int>(nameof(index), ref this._index, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.Payroll.eConsiderAs ConsiderAs {
            get {
                return this._ConsiderAs;
            }
            set {
                this.OnChanging(nameof(ConsiderAs), value);
                base.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eConsiderAs>(nameof(ConsiderAs), ref this._ConsiderAs, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.Payroll.eLeavetype LeaveType {
            get {
                return this._LeaveType;
            }
            set {
                this.OnChanging(nameof(LeaveType), value);
                base.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eLeavetype>(nameof(LeaveType), ref this._LeaveType, value);
            }
        }
        
        /// <summary>
        /// IsLeaveCF and LeaveCF are stored on their own, and nothing in this class ties them
        /// together; clearing IsLeaveCF leaves LeaveCF unchanged.
        /// </summary>
        public bool IsLeaveCF {
            get {
                return this._IsLeaveCF;
            }
            set {
                this.OnChanging(nameof(IsLeaveCF), value);
                base.SetPropertyValue<bool>(nameof(IsLeaveCF), ref this._IsLeaveCF, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.Payroll.eLeaveCF LeaveCF {
            get {
                return this._LeaveCF;
            }
            set {
                this.OnChanging(nameof(LeaveCF), value);
                base.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eLeaveCF>(nameof(LeaveCF), ref this._LeaveCF, value);
            }
        }
        
        public bool IsCompOffLeave {
            get {
                return this._IsCompOffLeave;
            }
            set {
                this.OnChanging(nameof(IsCompOffLeave), value);
                base.SetPropertyValue<bool>(nameof(IsCompOffLeave), ref this._IsCompOffLeave, value);
            }
        }
        
        public bool IsLeaveEncashment {
            get {
                return this._IsLeaveEncashment;
            }
            set {
                this.OnChanging(nameof(IsLeaveEncashment), value);
                base.SetPropertyValue<bool>(nameof(IsLeaveEncashment), ref this._IsLeaveEncashment, value);
            }
        }
        
        /// <summary>
        /// Aggregated makes these rows part of the master: XPO deletes them along with it. GetList
        /// returns the association's collection, and adding a row to it sets that row's LeaveName
        /// to this master. No setter exists, so the list is changed through the collection itself.
        /// </summary>
        [DevExpress.Xpo.AssociationAttribute("ILeaveMaster_GradeLeaveDays")]
        [DevExpress.Xpo.AggregatedAttribute()]
        public System.Collections.Generic.IList<ZalroTor.Module.BusinessObjects.Payroll.IGradeLeaveDays> GradeLeaveDays {
            get {
                return base.GetList<ZalroTor.Module.BusinessObjects.Payroll.IGradeLeaveDays>(nameof(GradeLeaveDays));
            }
        }
    }
}
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    
    
    /// <summary>
    /// Holds one grade's allowance for the leave kind it points to. On every save it passes itself
    /// to LeaveMasterLogic.
    /// </summary>
    public class GradeLeaveDays : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IGradeLeaveDays, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IGradeLeaveDays>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IGradeLeaveDays>, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        
        // fields...
        private ZalroTor.Module.BusinessObjects.Payroll.ILeaveMaster _LeaveName;
        
        private ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade _Grade;
        
        private int _Days;
        
        private int _EligiblityDaysforMonth;

        /// <summary>
        /// As in LeaveMaster, CreateLogics runs here and again in AfterConstruction for new rows.
        /// </summary>
        public GradeLeaveDays(DevExpress.Xpo.Session session) : 
                base(session) {
            this.CreateLogics();
        }

        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }

        /// <summary>
        /// The before-change hook is reached only outside loading, and it runs even when the
        /// assigned value equals the stored one.
        /// </summary>
        protected virtual void OnChanging(string propertyName, object newValue) {
            if (this.IsLoading) {
                return;
            }
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }

        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
        }

        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {
            this.OnChanged(propertyName, oldValue, newValue);
        }

        /// <summary>
        /// Tracking in the base class always runs first; after-change logic is skipped for values
        /// set while loading.
        /// </summary>
        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            base.OnChanged(propertyName, oldValue, newValue);
            if (this.IsLoading) {
                return;
            }
            this.InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }

        protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
        }

        /// <summary>
        /// This runs only for rows created in code. Each new row gets its own Guid before any other
        /// hook runs.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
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

        /// <summary>
        /// Runs every time this row is saved, new or changed, after the base class's own saving
        /// step. The row and the object space that owns it are handed to LeaveMasterLogic.OnSaving.
        /// </summary>
        protected override void OnSaving() {
            base.OnSaving();
            ZalroTor.Module.BusinessObjects.Payroll.LeaveMasterLogic.OnSaving(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }

        protected virtual void CreateLogics() {
        }

        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IGradeLeaveDays> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IGradeLeaveDays>.PersistentInterfaceData {
            get {
                return this;
            }
        }

        ZalroTor.Module.BusinessObjects.Payroll.IGradeLeaveDays DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IGradeLeaveDays>.Instance {
            get {
                return this;
            }
        }
        
        /// <summary>
        /// This name matches the collection on LeaveMaster, so setting this reference adds the row
        /// to that master's GradeLeaveDays list. Setting it to null removes the row from that list.
        /// </summary>
        [DevExpress.Xpo.AssociationAttribute("ILeaveMaster_GradeLeaveDays")]
        public ZalroTor.Module.BusinessObjects.Payroll.ILeaveMaster LeaveName {
            get {
                return this._LeaveName;
            }
            set {
                this.OnChanging(nameof(LeaveName), value);
                base.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.ILeaveMaster>(nameof(LeaveName), ref this._LeaveName, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade Grade {
            get {
                return this._Grade;
            }
            set {
                this.OnChanging(nameof(Grade), value);
                base.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade>(nameof(Grade), ref this._Grade, value);
            }
        }
        
        /// <summary>
        /// Days and EligiblityDaysforMonth default to zero and are checked by nothing in these
        /// setters, so any int, negative included, is stored as given.
        /// </summary>
        public int Days {
            get {
                return this._Days;
            }
            set {
                this.OnChanging(nameof(Days), value);
                base.SetPropertyValue<int>(nameof(Days), ref this._Days, value);
            }
        }
        
        /// <summary>
        /// Stored separately from Days; this class does not require it to be smaller or larger than
        /// Days.
        /// </summary>
        public int EligiblityDaysforMonth {
            get {
                return this._EligiblityDaysforMonth;
            }
            set {
                this.OnChanging(nameof(EligiblityDaysforMonth), value);
                base.SetPropertyValue<int>(nameof(EligiblityDaysforMonth), ref this._EligiblityDaysforMonth, value);
            }
        }
    }
}
