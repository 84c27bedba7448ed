/*
 * Persists one LCPermission record for an employee on an attendance date, with its time range,
 * session, entry type and cancellation state, and hands framework events to static logic classes.
 * Every property setter calls OnChanging and then SetPropertyValue, and XPO answers a real change
 * by calling OnChanged, which sends FromTime, ToTime and Cancel changes to LCPermissionLogic. Both
 * the before and after hooks return early while IsLoading is true, so values read from the
 * database never trigger logic. A new object gets a fresh Guid Oid and then runs the school,
 * academic-year, user-restriction and LCPermission construction logic in that order. Saving runs
 * LCPermissionLogic.OnSaving after the base save steps, and DepartmentName, Manager and Code are
 * computed on each read rather than stored.
 */
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    
    
    public class LCPermission : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.ILCPermission, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ILCPermission>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILCPermission>, ZalroTor.Module.Utils.ISchoolDependent, ZalroTor.Module.Utils.IAcademicYearDependent, ZalroTor.Module.BusinessObjects.Payroll.IRestrictForUserDependent, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        private int _SNo;
        private ZalroTor.Module.BusinessObjects.eMonthName _Month;
        private int _Year;
        private System.DateTime _AttendanceDate;
        private ZalroTor.Module.BusinessObjects.Payroll.eLCPermission _EntryType;
        private bool _Adjust;
        private ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster _EmployeeName;
        private ZalroTor.Module.BusinessObjects.Payroll.eLeaveSession _LCSession;
        private System.TimeSpan _FromTime;
        private System.TimeSpan _ToTime;
        private System.TimeSpan _Duration;
        private string _Reason;
        private string _Comments;
        private bool _Cancel;
        private System.DateTime _CancelDate;
        private ZalroTor.Module.BusinessObjects.Master.School _SchoolId;
        private ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster _AcademicYearId;
        private bool _RestrictForUser;
        /// <summary>
        /// XPO uses this constructor both when creating and when loading an object. It only calls
        /// the empty CreateLogics, so the Oid and the construction logic wait for
        /// AfterConstruction.
        /// </summary>
        public LCPermission(DevExpress.Xpo.Session session) : 
                base(session) {
            this.CreateLogics();
        }
        /// <summary>
        /// The DC property-change mechanism calls this before a value changes. It forwards to the
        /// same OnChanging path that every setter in this class calls directly.
        /// </summary>
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }
        /// <summary>
        /// Runs on every assignment, even one that repeats the current value, because setters call
        /// it before SetPropertyValue compares old and new.
        /// </summary>
        protected virtual void OnChanging(string propertyName, object newValue) {
            // While XPO fills the object from the database the hook is skipped, so loaded values
            // are not treated as edits.
            if ((this.IsLoading == true)) {
                return;
            }
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }
        /// <summary>
        /// Empty in this class, so no property has before-change logic and OnChanging does nothing
        /// beyond the loading check.
        /// </summary>
        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
        }
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {
            this.OnChanged(propertyName, oldValue, newValue);
        }
        /// <summary>
        /// base.OnChanged runs first and is never skipped. Only the custom logic below is
        /// suppressed while the object is loading.
        /// </summary>
        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            base.OnChanged(propertyName, oldValue, newValue);
            if ((this.IsLoading == true)) {
                return;
            }
            this.InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }
        /// <summary>
        /// Matches by exact, case-sensitive property name, and each branch returns, so a change
        /// runs at most one logic method and changes to other properties run none. Renaming
        /// FromTime, ToTime or Cancel without changing these strings would silently stop that
        /// logic.
        /// </summary>
        protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
            if ((propertyName == "FromTime")) {
                ZalroTor.Module.BusinessObjects.Payroll.LCPermissionLogic.AfterChange_FromTime(this);
                return;
            }
            if ((propertyName == "ToTime")) {
                ZalroTor.Module.BusinessObjects.Payroll.LCPermissionLogic.AfterChange_ToTime(this);
                return;
            }
            if ((propertyName == "Cancel")) {
                // Only the Cancel handler is given an object space, which is looked up from this
                // object at the time of the call.
                ZalroTor.Module.BusinessObjects.Payroll.LCPermissionLogic.AfterChange_Cancel(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
                return;
            }
        }
        /// <summary>
        /// XPO calls this only for newly created objects, not on load. The Oid is assigned before
        /// any logic runs, so the construction logic already sees the record's key. CreateLogics
        /// runs here a second time after the constructor's call, and both calls are empty in this
        /// class.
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
        /// <summary>
        /// Empty, so Month, Year, the dates and the times still hold their type defaults (for
        /// example DateTime.MinValue and TimeSpan.Zero) when the construction logic starts.
        /// </summary>
        protected virtual void InitializeDefaultValues() {
        }
        /// <summary>
        /// The four calls run in this order, so the school and academic-year logic have already
        /// finished before the user-restriction and LCPermission logic start. Each call looks up
        /// the object space again from this object.
        /// </summary>
        protected virtual void InvokeAfterConstructionLogic() {
            ZalroTor.Module.Utils.SchoolDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.Utils.AcademicYearDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.RestrictForUserDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.LCPermissionLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        /// <summary>
        /// The base save steps run first, then LCPermissionLogic.OnSaving receives this object and
        /// its object space.
        /// </summary>
        protected override void OnSaving() {
            base.OnSaving();
            ZalroTor.Module.BusinessObjects.Payroll.LCPermissionLogic.OnSaving(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        /// <summary>
        /// Public and virtual so a subclass can replace how Code is built. By default the text
        /// comes from LCPermissionLogic.Get_Code.
        /// </summary>
        public virtual string _Get_Code() {
            return ZalroTor.Module.BusinessObjects.Payroll.LCPermissionLogic.Get_Code(this);
        }
        protected virtual void CreateLogics() {
        }
        /// <summary>
        /// Both explicit members return this object, so it serves as its own persistent-interface
        /// data and its own ILCPermission instance.
        /// </summary>
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILCPermission> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ILCPermission>.PersistentInterfaceData {
            get {
                return this;
            }
        }
        ZalroTor.Module.BusinessObjects.Payroll.ILCPermission DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILCPermission>.Instance {
            get {
                return this;
            }
        }
        /// <summary>
        /// Like every stored property below, the setter calls OnChanging before SetPropertyValue.
        /// SetPropertyValue stores the field and, only when the value really differs, raises
        /// OnChanged and with it the after-change dispatch.
        /// </summary>
        public int SNo {
            get {
                return this._SNo;
            }
            set {
                this.OnChanging("SNo", value);
                this.SetPropertyValue("SNo", ref _SNo, value);
            }
        }
        public ZalroTor.Module.BusinessObjects.eMonthName Month {
            get {
                return this._Month;
            }
            set {
                this.OnChanging("Month", value);
                this.SetPropertyValue("Month", ref _Month, value);
            }
        }
        public int Year {
            get {
                return this._Year;
            }
            set {
                this.OnChanging("Year", value);
                this.SetPropertyValue("Year", ref _Year, value);
            }
        }
        public System.DateTime AttendanceDate {
            get {
                return this._AttendanceDate;
            }
            set {
                this.OnChanging("AttendanceDate", value);
                this.SetPropertyValue("AttendanceDate", ref _AttendanceDate, value);
            }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.eLCPermission EntryType {
            get {
                return this._EntryType;
            }
            set {
                this.OnChanging("EntryType", value);
                this.SetPropertyValue("EntryType", ref _EntryType, value);
            }
        }
        public bool Adjust {
            get {
                return this._Adjust;
            }
            set {
                this.OnChanging("Adjust", value);
                this.SetPropertyValue("Adjust", ref _Adjust, value);
            }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster EmployeeName {
            get {
                return this._EmployeeName;
            }
            set {
                this.OnChanging("EmployeeName", value);
                this.SetPropertyValue("EmployeeName", ref _EmployeeName, value);
            }
        }
        /// <summary>
        /// Read-only and not stored. EvaluateAlias evaluates the EmployeeName.Department path on
        /// each read, so the result follows the current employee. When no value comes back, for
        /// example when EmployeeName is unset, null is returned and the cast is skipped.
        /// </summary>
        [DevExpress.Xpo.PersistentAlias("EmployeeName.Department")]
        public ZalroTor.Module.BusinessObjects.Payroll.IDepartment DepartmentName {
            get {
                object tempCalc = this.EvaluateAlias("DepartmentName");
                if ((tempCalc != null)) {
                    return ((ZalroTor.Module.BusinessObjects.Payroll.IDepartment)(tempCalc));
                }
                else {
                    return null;
                }
            }
        }
        /// <summary>
        /// Follows EmployeeName.Manager in the same way as DepartmentName and returns null when the
        /// path yields nothing.
        /// </summary>
        [DevExpress.Xpo.PersistentAlias("EmployeeName.Manager")]
        public ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster Manager {
            get {
                object tempCalc = this.EvaluateAlias("Manager");
                if ((tempCalc != null)) {
                    return ((ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster)(tempCalc));
                }
                else {
                    return null;
                }
            }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.eLeaveSession LCSession {
            get {
                return this._LCSession;
            }
            set {
                this.OnChanging("LCSession", value);
                this.SetPropertyValue("LCSession", ref _LCSession, value);
            }
        }
        /// <summary>
        /// Setting FromTime, and likewise ToTime, runs the matching LCPermissionLogic after-change
        /// method only when the value actually changes and the object is not loading.
        /// </summary>
        public System.TimeSpan FromTime {
            get {
                return this._FromTime;
            }
            set {
                this.OnChanging("FromTime", value);
                this.SetPropertyValue("FromTime", ref _FromTime, value);
            }
        }
        public System.TimeSpan ToTime {
            get {
                return this._ToTime;
            }
            set {
                this.OnChanging("ToTime", value);
                this.SetPropertyValue("ToTime", ref _ToTime, value);
            }
        }
        /// <summary>
        /// Duration is a plain stored value with its own setter, and nothing in this class computes
        /// it from FromTime and ToTime.
        /// </summary>
        public System.TimeSpan Duration {
            get {
                return this._Duration;
            }
            set {
                this.OnChanging("Duration", value);
                this.SetPropertyValue("Duration", ref _Duration, value);
            }
        }
        /// <summary>
        /// Size(-1) maps Reason, and Comments below, to an unlimited-length text column instead of
        /// the default string size.
        /// </summary>
        [DevExpress.Xpo.Size(-1)]
        public string Reason {
            get {
                return this._Reason;
            }
            set {
                this.OnChanging("Reason", value);
                this.SetPropertyValue("Reason", ref _Reason, value);
            }
        }
        [DevExpress.Xpo.Size(-1)]
        public string Comments {
            get {
                return this._Comments;
            }
            set {
                this.OnChanging("Comments", value);
                this.SetPropertyValue("Comments", ref _Comments, value);
            }
        }
        /// <summary>
        /// A change to Cancel runs LCPermissionLogic.AfterChange_Cancel. CancelDate is a separate
        /// stored value that this class never sets itself.
        /// </summary>
        public bool Cancel {
            get {
                return this._Cancel;
            }
            set {
                this.OnChanging("Cancel", value);
                this.SetPropertyValue("Cancel", ref _Cancel, value);
            }
        }
        public System.DateTime CancelDate {
            get {
                return this._CancelDate;
            }
            set {
                this.OnChanging("CancelDate", value);
                this.SetPropertyValue("CancelDate", ref _CancelDate, value);
            }
        }
        /// <summary>
        /// SchoolId, AcademicYearId and RestrictForUser are ordinary stored values. They sit
        /// alongside the dependent interfaces whose construction logic receives this object in
        /// AfterConstruction.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.Master.School SchoolId {
            get {
                return this._SchoolId;
            }
            set {
                this.OnChanging("SchoolId", value);
                this.SetPropertyValue("SchoolId", ref _SchoolId, value);
            }
        }
        public ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster AcademicYearId {
            get {
                return this._AcademicYearId;
            }
            set {
                this.OnChanging("AcademicYearId", value);
                this.SetPropertyValue("AcademicYearId", ref _AcademicYearId, value);
            }
        }
        public bool RestrictForUser {
            get {
                return this._RestrictForUser;
            }
            set {
                this.OnChanging("RestrictForUser", value);
                this.SetPropertyValue("RestrictForUser", ref _RestrictForUser, value);
            }
        }
        /// <summary>
        /// NonPersistent means no column is stored for Code. The getter calls _Get_Code on every
        /// read, so the value reflects the object's state at the time it is read.
        /// </summary>
        [DevExpress.Xpo.NonPersistent()]
        public string Code {
            get {
                return this._Get_Code();
            }
        }
    }
}
