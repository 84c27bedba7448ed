/*
 * Defines a persistent XPO record holding values for one Date and one employee reference. These
 * values are year and month, device names, punch dates, TimeSpan shift and punch times, status and
 * permission strings, flags, and links to a school and an academic year. Every property setter
 * calls OnChanging first and then SetPropertyValue, which stores the field and raises OnChanged
 * only when the value differs. Both hooks return early while IsLoading is true, so loading a row
 * from the database runs no change logic. A new record gets a Guid key and then school and
 * academic-year setup in AfterConstruction, and DailyManualLogic.OnSaving runs on every save after
 * the base save handling.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Security.Strategy;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects.Master;
using System.Data.SqlTypes;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.DC.ClassGeneration;
using ZalroTor.Module.Editors;

namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    /// <summary>
    /// Implements IPersistentInterface and IPersistentInterfaceData for IDailyManual by returning
    /// itself, so one object is both the interface instance and its own data. It also implements
    /// ISchoolDependent and IAcademicYearDependent, and it is passed as this to
    /// SchoolDependentLogic and AcademicYearDependentLogic after construction.
    /// IPropertyChangeNotificationReceiver lets outside code feed change notifications into the
    /// same hooks the setters use.
    /// </summary>
    public class DailyManual : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IDailyManual, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IDailyManual>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IDailyManual>, ZalroTor.Module.Utils.ISchoolDependent, ZalroTor.Module.Utils.IAcademicYearDependent, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        /// <summary>
        /// Backing fields are read and written only through the matching properties below.
        /// Value-type fields start at their defaults (0, false, DateTime.MinValue, TimeSpan.Zero,
        /// enum value 0) until a setter or a database load assigns them, and reference fields start
        /// as null.
        /// </summary>
        private int _Year;
        private ZalroTor.Module.BusinessObjects.eMonthName _Month;
        private string _EmployeeCode;
        private System.DateTime _Date;
        private string _FDeviceName;
        private string _EDeviceName;
        private System.DateTime _FPunchDate;
        private System.DateTime _EPunchDate;
        private bool _ManualPunch;
        private System.TimeSpan _StartShift;
        private System.TimeSpan _EndShift;
        private System.TimeSpan _FirstPunch;
        private System.TimeSpan _SecondPunch;
        private string _AttendanceStatus;
        private bool _LPermit;
        private bool _EPermit;
        private ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster _EmployeeName;
        private string _DailyStatus;
        private System.TimeSpan _Lateduration;
        private System.TimeSpan _Earlyduration;
        private int _Perduration;
        private string _FPunch;
        private string _LPunch;
        private string _SShift;
        private string _EShift;
        private string _Permission;
        private bool _LCPerManual;
        private string _LCPermission;
        private ZalroTor.Module.BusinessObjects.Master.School _SchoolId;
        private ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster _AcademicYearId;

        /// <summary>
        /// XPO calls this constructor both for rows loaded from storage and for new objects.
        /// CreateLogics is empty in this class, and for a new object it runs a second time inside
        /// AfterConstruction.
        /// </summary>
        public DailyManual(DevExpress.Xpo.Session session)
            : base(session) {
            CreateLogics();
        }

        /// <summary>
        /// Routes an external notification into the same OnChanging path the setters use, so the
        /// IsLoading guard applies to both.
        /// </summary>
        void global::DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            OnChanging(propertyName, newValue);
        }

        protected virtual void OnChanging(string propertyName, object newValue) {
            // IsLoading is true while XPO fills fields from storage, so returning here keeps
            // database loads from triggering before-change logic.
            if(IsLoading) {
                return;
            }
            InvokeBeforeChangeLogic(propertyName, newValue);
        }

        /// <summary>
        /// This hook is empty here and is reached only for changes made outside loading; a derived
        /// class may override it.
        /// </summary>
        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
        }

        /// <summary>
        /// Sends the external notification through the OnChanged override, so the base handling and
        /// the loading check both apply.
        /// </summary>
        void global::DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {
            OnChanged(propertyName, oldValue, newValue);
        }

        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            // The base handling, such as raising the Changed event, runs before the loading check,
            // so only the extra after-change logic is skipped during a load.
            base.OnChanged(propertyName, oldValue, newValue);
            if(IsLoading) {
                return;
            }
            InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }

        protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
        }

        /// <summary>
        /// XPO runs AfterConstruction only for newly created objects, not for loaded ones. The
        /// order matters: the key is set first, then aggregated data, logics and defaults, so that
        /// the after-construction logic sees an object that already has its Oid and default values.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
            // Each new record gets a fresh Guid before any logic or save runs. Loaded records keep
            // their stored Oid because this method is not run for them.
            Oid = Guid.NewGuid();
            CreateAggregatedData();
            CreateLogics();
            InitializeDefaultValues();
            InvokeAfterConstructionLogic();
        }

        protected virtual void CreateAggregatedData() {
        }

        protected virtual void InitializeDefaultValues() {
        }

        protected virtual void InvokeAfterConstructionLogic() {
            // The school logic runs before the academic-year logic. Each call looks up the object
            // space that owns this object separately and passes it along with the object.
            SchoolDependentLogic.AfterConstruction(this, XPObjectSpace.FindObjectSpaceByObject(this));
            AcademicYearDependentLogic.AfterConstruction(this, XPObjectSpace.FindObjectSpaceByObject(this));
        }

        /// <summary>
        /// The base save handling runs first, and then DailyManualLogic.OnSaving runs each time the
        /// session saves this object, whether it is new or changed.
        /// </summary>
        protected override void OnSaving() {
            base.OnSaving();
            ZalroTor.Module.BusinessObjects.Payroll.DailyManualLogic.OnSaving(this, XPObjectSpace.FindObjectSpaceByObject(this));
        }

        protected virtual void CreateLogics() {
        }

        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IDailyManual> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IDailyManual>.PersistentInterfaceData {
            get {
                return this;
            }
        }

        ZalroTor.Module.BusinessObjects.Payroll.IDailyManual DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IDailyManual>.Instance {
            get {
                return this;
            }
        }

        /// <summary>
        /// The setter pattern shared by every property: OnChanging fires even if the new value
        /// equals the stored one. For example, setting Year to 5 when it is already 5 still calls
        /// OnChanging, but SetPropertyValue finds the values equal and raises no OnChanged.
        /// </summary>
        public int Year {
            get {
                return _Year;
            }
            set {
                OnChanging("Year", value);
                SetPropertyValue<int>("Year", ref _Year, value);
            }
        }

        /// <summary>
        /// Month is an eMonthName enum, and both it and Year are stored separately from Date.
        /// Nothing in this class keeps them consistent with Date.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.eMonthName Month {
            get {
                return _Month;
            }
            set {
                OnChanging("Month", value);
                SetPropertyValue<ZalroTor.Module.BusinessObjects.eMonthName>("Month", ref _Month, value);
            }
        }

        public string EmployeeCode {
            get {
                return _EmployeeCode;
            }
            set {
                OnChanging("EmployeeCode", value);
                SetPropertyValue<string>("EmployeeCode", ref _EmployeeCode, value);
            }
        }

        public System.DateTime Date {
            get {
                return _Date;
            }
            set {
                OnChanging("Date", value);
                SetPropertyValue<System.DateTime>("Date", ref _Date, value);
            }
        }

        public string FDeviceName {
            get {
                return _FDeviceName;
            }
            set {
                OnChanging("FDeviceName", value);
                SetPropertyValue<string>("FDeviceName", ref _FDeviceName, value);
            }
        }

        public string EDeviceName {
            get {
                return _EDeviceName;
            }
            set {
                OnChanging("EDeviceName", value);
                SetPropertyValue<string>("EDeviceName", ref _EDeviceName, value);
            }
        }

        public System.DateTime FPunchDate {
            get {
                return _FPunchDate;
            }
            set {
                OnChanging("FPunchDate", value);
                SetPropertyValue<System.DateTime>("FPunchDate", ref _FPunchDate, value);
            }
        }

        public System.DateTime EPunchDate {
            get {
                return _EPunchDate;
            }
            set {
                OnChanging("EPunchDate", value);
                SetPropertyValue<System.DateTime>("EPunchDate", ref _EPunchDate, value);
            }
        }

        public bool ManualPunch {
            get {
                return _ManualPunch;
            }
            set {
                OnChanging("ManualPunch", value);
                SetPropertyValue<bool>("ManualPunch", ref _ManualPunch, value);
            }
        }

        /// <summary>
        /// The shift and punch times are TimeSpan values that sit beside the string fields SShift,
        /// EShift, FPunch and LPunch. No code in this class converts between the two forms.
        /// </summary>
        public System.TimeSpan StartShift {
            get {
                return _StartShift;
            }
            set {
                OnChanging("StartShift", value);
                SetPropertyValue<System.TimeSpan>("StartShift", ref _StartShift, value);
            }
        }

        public System.TimeSpan EndShift {
            get {
                return _EndShift;
            }
            set {
                OnChanging("EndShift", value);
                SetPropertyValue<System.TimeSpan>("EndShift", ref _EndShift, value);
            }
        }

        public System.TimeSpan FirstPunch {
            get {
                return _FirstPunch;
            }
            set {
                OnChanging("FirstPunch", value);
                SetPropertyValue<System.TimeSpan>("FirstPunch", ref _FirstPunch, value);
            }
        }

        public System.TimeSpan SecondPunch {
            get {
                return _SecondPunch;
            }
            set {
                OnChanging("SecondPunch", value);
                SetPropertyValue<System.TimeSpan>("SecondPunch", ref _SecondPunch, value);
            }
        }

        public string AttendanceStatus {
            get {
                return _AttendanceStatus;
            }
            set {
                OnChanging("AttendanceStatus", value);
                SetPropertyValue<string>("AttendanceStatus", ref _AttendanceStatus, value);
            }
        }

        public bool LPermit {
            get {
                return _LPermit;
            }
            set {
                OnChanging("LPermit", value);
                SetPropertyValue<bool>("LPermit", ref _LPermit, value);
            }
        }

        public bool EPermit {
            get {
                return _EPermit;
            }
            set {
                OnChanging("EPermit", value);
                SetPropertyValue<bool>("EPermit", ref _EPermit, value);
            }
        }

        /// <summary>
        /// EmployeeName holds a reference to an IEmployeeMaster object, not a string. EmployeeCode
        /// is a separate stored string and is not derived from this reference here.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster EmployeeName {
            get {
                return _EmployeeName;
            }
            set {
                OnChanging("EmployeeName", value);
                SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster>("EmployeeName", ref _EmployeeName, value);
            }
        }

        public string DailyStatus {
            get {
                return _DailyStatus;
            }
            set {
                OnChanging("DailyStatus", value);
                SetPropertyValue<string>("DailyStatus", ref _DailyStatus, value);
            }
        }

        public System.TimeSpan Lateduration {
            get {
                return _Lateduration;
            }
            set {
                OnChanging("Lateduration", value);
                SetPropertyValue<System.TimeSpan>("Lateduration", ref _Lateduration, value);
            }
        }

        public System.TimeSpan Earlyduration {
            get {
                return _Earlyduration;
            }
            set {
                OnChanging("Earlyduration", value);
                SetPropertyValue<System.TimeSpan>("Earlyduration", ref _Earlyduration, value);
            }
        }

        /// <summary>
        /// Perduration is an int, while Lateduration and Earlyduration are TimeSpan values, and no
        /// conversion between them happens in this class.
        /// </summary>
        public int Perduration {
            get {
                return _Perduration;
            }
            set {
                OnChanging("Perduration", value);
                SetPropertyValue<int>("Perduration", ref _Perduration, value);
            }
        }

        public string FPunch {
            get {
                return _FPunch;
            }
            set {
                OnChanging("FPunch", value);
                SetPropertyValue<string>("FPunch", ref _FPunch, value);
            }
        }

        public string LPunch {
            get {
                return _LPunch;
            }
            set {
                OnChanging("LPunch", value);
                SetPropertyValue<string>("LPunch", ref _LPunch, value);
            }
        }

        public string SShift {
            get {
                return _SShift;
            }
            set {
                OnChanging("SShift", value);
                SetPropertyValue<string>("SShift", ref _SShift, value);
            }
        }

        public string EShift {
            get {
                return _EShift;
            }
            set {
                OnChanging("EShift", value);
                SetPropertyValue<string>("EShift", ref _EShift, value);
            }
        }

        public string Permission {
            get {
                return _Permission;
            }
            set {
                OnChanging("Permission", value);
                SetPropertyValue<string>("Permission", ref _Permission, value);
            }
        }

        public bool LCPerManual {
            get {
                return _LCPerManual;
            }
            set {
                OnChanging("LCPerManual", value);
                SetPropertyValue<bool>("LCPerManual", ref _LCPerManual, value);
            }
        }

        public string LCPermission {
            get {
                return _LCPermission;
            }
            set {
                OnChanging("LCPermission", value);
                SetPropertyValue<string>("LCPermission", ref _LCPermission, value);
            }
        }

        public ZalroTor.Module.BusinessObjects.Master.School SchoolId {
            get {
                return _SchoolId;
            }
            set {
                OnChanging("SchoolId", value);
                SetPropertyValue<ZalroTor.Module.BusinessObjects.Master.School>("SchoolId", ref _SchoolId, value);
            }
        }

        public ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster AcademicYearId {
            get {
                return _AcademicYearId;
            }
            set {
                OnChanging("AcademicYearId", value);
                SetPropertyValue<ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster>("AcademicYearId", ref _AcademicYearId, value);
            }
        }
    }
}
