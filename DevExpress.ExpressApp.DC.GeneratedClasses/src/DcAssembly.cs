/*
 * Three persistent record types for payroll data: a submitted document, an asset issued to an
 * employee, and an employee's opening leave balance per year. Each keeps its values in private
 * fields that are written through SetPropertyValue. Every setter and every external change
 * notification goes through OnChanging/OnChanged into overridable hooks, and those hooks are
 * skipped while IsLoading is true. AfterConstruction gives a new object a fresh Guid key and then
 * runs its setup hooks in a fixed order. LeaveOpening passes its computed values and its
 * post-construction setup to static logic classes, handing over the object space found for the
 * object.
 */
using System;
using DevExpress.Xpo;

using DevExpress.Xpo.DB;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;

using ZalroTor.Module.BusinessObjects.Payroll;
using DevExpress.Persistent.BaseImpl;

namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    /// <summary>
    /// Stores one document for an employee: an owned file plus free-text comments. Both
    /// persistent-interface members return this, so the object serves as its own interface data and
    /// as its own instance.
    /// </summary>
    public class DocumentSubmitted : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IDocumentSubmitted, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IDocumentSubmitted>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IDocumentSubmitted>, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        private ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster _EmployeeMaster;
        private DevExpress.Persistent.BaseImpl.FileData _DocumentPath;
        private string _Comments;
        /// <summary>
        /// CreateLogics runs here and again inside AfterConstruction, so a newly created object
        /// runs it twice. An override must tolerate being called twice.
        /// </summary>
        public DocumentSubmitted(DevExpress.Xpo.Session session) : base(session) {
            this.CreateLogics();
        }
        /// <summary>
        /// Change notifications that arrive through the receiver interface take the same OnChanging
        /// path that the property setters use.
        /// </summary>
        void global::DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }
        protected virtual void OnChanging(string propertyName, object newValue) {
            // IsLoading is true while XPO fills the object from storage. Returning early stops the
            // before-change hook from firing for values that are only being loaded.
            if (this.IsLoading) return;
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }
        /// <summary>
        /// Empty hook. Each setter calls OnChanging before SetPropertyValue, and it does so
        /// unconditionally, so an override sees the incoming value while the field still holds the
        /// old one, and it may see a value equal to the current one.
        /// </summary>
        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
        }
        void global::DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {
            this.OnChanged(propertyName, oldValue, newValue);
        }
        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            // The base call comes before the IsLoading check, so XPO's own change handling still
            // runs during loading. Only the after-change hook is suppressed.
            base.OnChanged(propertyName, oldValue, newValue);
            if (this.IsLoading) return;
            this.InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }
        protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
        }
        /// <summary>
        /// XPO calls this for newly created objects only. Its order is: base setup, new key,
        /// aggregated data, logics, default values, and then after-construction logic. Each later
        /// step can rely on the earlier ones, for example on Oid already being set.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
            // The key is assigned here rather than in the constructor, which also runs for loaded
            // objects. This way a loaded record keeps its stored Oid.
            base.Oid = Guid.NewGuid();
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
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IDocumentSubmitted> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IDocumentSubmitted>.PersistentInterfaceData {
            get {
                return this;
            }
        }
        ZalroTor.Module.BusinessObjects.Payroll.IDocumentSubmitted DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IDocumentSubmitted>.Instance {
            get {
                return this;
            }
        }
        /// <summary>
        /// The association name pairs this reference with the collection end declared on the
        /// employee side. Renaming it on only one side breaks that pairing.
        /// </summary>
        [DevExpress.Xpo.AssociationAttribute("IEmployeeMaster_DocumentDetails", "", "")]
        public ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster EmployeeMaster {
            get {
                return this._EmployeeMaster;
            }
            set {
                this.OnChanging("EmployeeMaster", value);
                this.SetPropertyValue("EmployeeMaster", ref this._EmployeeMaster, value);
            }
        }
        /// <summary>
        /// Aggregated marks the FileData as owned by this record, so XPO treats it as part of the
        /// record, for example deleting it together with the record.
        /// </summary>
        [DevExpress.Xpo.AggregatedAttribute]
        public DevExpress.Persistent.BaseImpl.FileData DocumentPath {
            get {
                return this._DocumentPath;
            }
            set {
                this.OnChanging("DocumentPath", value);
                this.SetPropertyValue("DocumentPath", ref this._DocumentPath, value);
            }
        }
        /// <summary>
        /// Size -1 maps the column to unlimited-length text instead of the default string length.
        /// </summary>
        [DevExpress.Xpo.SizeAttribute(-1)]
        public string Comments {
            get {
                return this._Comments;
            }
            set {
                this.OnChanging("Comments", value);
                this.SetPropertyValue("Comments", ref this._Comments, value);
            }
        }
    }
    /// <summary>
    /// Records a single asset issued to an employee, with its model, value, issue and return dates,
    /// and comments. It is linked to the employee through the IEmployeeMaster_Assets association.
    /// </summary>
    public class AssetsList : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IAssetsList, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IAssetsList>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IAssetsList>, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        private ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster _EmployeeMaster;
        private ZalroTor.Module.BusinessObjects.Payroll.IAsset _AssetName;
        private string _ModelNo;
        /// <summary>
        /// A decimal keeps the monetary value exact, with no binary rounding.
        /// </summary>
        private decimal _Value;
        /// <summary>
        /// InitializeDefaultValues is empty and neither date can be null, so a date that is never
        /// set reads as DateTime.MinValue rather than as "no date".
        /// </summary>
        private System.DateTime _IssueDate;
        private System.DateTime _ReturnDate;
        private string _Comments;
        public AssetsList(DevExpress.Xpo.Session session) : base(session) {
            this.CreateLogics();
        }
        void global::DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }
        protected virtual void OnChanging(string propertyName, object newValue) {
            if (this.IsLoading) return;
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }
        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
        }
        void global::DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {
            this.OnChanged(propertyName, oldValue, newValue);
        }
        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            base.OnChanged(propertyName, oldValue, newValue);
            if (this.IsLoading) return;
            this.InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }
        protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
            // The key is set only for new objects, and before the setup hooks run, just as in the
            // other classes here.
            base.Oid = Guid.NewGuid();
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
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IAssetsList> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IAssetsList>.PersistentInterfaceData {
            get {
                return this;
            }
        }
        ZalroTor.Module.BusinessObjects.Payroll.IAssetsList DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IAssetsList>.Instance {
            get {
                return this;
            }
        }
        /// <summary>
        /// The association name must match the collection end on the employee side. Setting this
        /// property attaches the row to that employee.
        /// </summary>
        [DevExpress.Xpo.AssociationAttribute("IEmployeeMaster_Assets", "", "")]
        public ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster EmployeeMaster {
            get {
                return this._EmployeeMaster;
            }
            set {
                this.OnChanging("EmployeeMaster", value);
                this.SetPropertyValue("EmployeeMaster", ref this._EmployeeMaster, value);
            }
        }
        /// <summary>
        /// This holds a reference to an IAsset object and has no association attribute, so unlike
        /// EmployeeMaster it has no paired collection on the other side.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.Payroll.IAsset AssetName {
            get {
                return this._AssetName;
            }
            set {
                this.OnChanging("AssetName", value);
                this.SetPropertyValue("AssetName", ref this._AssetName, value);
            }
        }
        public string ModelNo {
            get {
                return this._ModelNo;
            }
            set {
                this.OnChanging("ModelNo", value);
                this.SetPropertyValue("ModelNo", ref this._ModelNo, value);
            }
        }
        public decimal Value {
            get {
                return this._Value;
            }
            set {
                this.OnChanging("Value", value);
                this.SetPropertyValue("Value", ref this._Value, value);
            }
        }
        public System.DateTime IssueDate {
            get {
                return this._IssueDate;
            }
            set {
                this.OnChanging("IssueDate", value);
                this.SetPropertyValue("IssueDate", ref this._IssueDate, value);
            }
        }
        public System.DateTime ReturnDate {
            get {
                return this._ReturnDate;
            }
            set {
                this.OnChanging("ReturnDate", value);
                this.SetPropertyValue("ReturnDate", ref this._ReturnDate, value);
            }
        }
        /// <summary>
        /// Unlimited-length text column, as with Comments on DocumentSubmitted.
        /// </summary>
        [DevExpress.Xpo.SizeAttribute(-1)]
        public string Comments {
            get {
                return this._Comments;
            }
            set {
                this.OnChanging("Comments", value);
                this.SetPropertyValue("Comments", ref this._Comments, value);
            }
        }
    }
    /// <summary>
    /// Holds an employee's opening leave allotment for one leave kind and year. It also implements
    /// IAcademicYearDependent. The eligibility limit, the eligible days and the utilized days are
    /// computed by LeaveOpeningLogic and are not stored.
    /// </summary>
    public class LeaveOpening : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.ILeaveOpening, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ILeaveOpening>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILeaveOpening>, ZalroTor.Module.Utils.IAcademicYearDependent, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        private ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster _EmployeeMaster;
        private ZalroTor.Module.BusinessObjects.Payroll.ILeaveMaster _LeaveName;
        private int _Days;
        /// <summary>
        /// A stored per-month figure. The computed EligibleDays property is separate from it and
        /// comes from LeaveOpeningLogic.
        /// </summary>
        private int _EligiblityDaysforMonth;
        private ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster _AcademicYearId;
        private ZalroTor.Module.BusinessObjects.Payroll.IGenericYear _YearId;
        public LeaveOpening(DevExpress.Xpo.Session session) : base(session) {
            this.CreateLogics();
        }
        void global::DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }
        protected virtual void OnChanging(string propertyName, object newValue) {
            if (this.IsLoading) return;
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }
        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
        }
        void global::DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {
            this.OnChanged(propertyName, oldValue, newValue);
        }
        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            base.OnChanged(propertyName, oldValue, newValue);
            if (this.IsLoading) return;
            this.InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }
        protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
            base.Oid = Guid.NewGuid();
            this.CreateAggregatedData();
            this.CreateLogics();
            this.InitializeDefaultValues();
            this.InvokeAfterConstructionLogic();
        }
        protected virtual void CreateAggregatedData() {
        }
        protected virtual void InitializeDefaultValues() {
        }
        /// <summary>
        /// The only class here with after-construction logic. It runs last in AfterConstruction,
        /// after defaults, and passes the object and the object space holding it to
        /// AcademicYearDependentLogic.
        /// </summary>
        protected virtual void InvokeAfterConstructionLogic() {
            ZalroTor.Module.Utils.AcademicYearDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        /// <summary>
        /// These accessors are virtual so a subclass can replace the delegated logic. The
        /// non-persistent properties call them on every read, without caching, so each read reruns
        /// the logic.
        /// </summary>
        public virtual bool _Get_LimitDays() {
            return ZalroTor.Module.BusinessObjects.Payroll.LeaveOpeningLogic.Get_LimitDays(this);
        }
        public virtual int _Get_EligibleDays() {
            return ZalroTor.Module.BusinessObjects.Payroll.LeaveOpeningLogic.Get_EligibleDays(this);
        }
        /// <summary>
        /// Unlike the other two accessors, this one also looks up the owning object space on each
        /// call and passes it along. The result is a double, so partial days can be counted.
        /// </summary>
        public virtual double _Get_UtilizedDays() {
            return ZalroTor.Module.BusinessObjects.Payroll.LeaveOpeningLogic.Get_UtilizedDays(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        protected virtual void CreateLogics() {
        }
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILeaveOpening> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ILeaveOpening>.PersistentInterfaceData {
            get {
                return this;
            }
        }
        ZalroTor.Module.BusinessObjects.Payroll.ILeaveOpening DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILeaveOpening>.Instance {
            get {
                return this;
            }
        }
        [DevExpress.Xpo.AssociationAttribute("IEmployeeMaster_LeaveOpening", "", "")]
        public ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster EmployeeMaster {
            get {
                return this._EmployeeMaster;
            }
            set {
                this.OnChanging("EmployeeMaster", value);
                this.SetPropertyValue("EmployeeMaster", ref this._EmployeeMaster, value);
            }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.ILeaveMaster LeaveName {
            get {
                return this._LeaveName;
            }
            set {
                this.OnChanging("LeaveName", value);
                this.SetPropertyValue("LeaveName", ref this._LeaveName, value);
            }
        }
        /// <summary>
        /// The value is evaluated from the LeaveName reference, not stored. If LeaveName is null,
        /// the alias yields null and the getter returns the default eLeavetype value, the enum
        /// member whose value is zero.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute("LeaveName.LeaveType")]
        public ZalroTor.Module.BusinessObjects.Payroll.eLeavetype LeaveType {
            get {
                object tmp = base.EvaluateAlias(nameof(LeaveType));
                if((tmp != null)) {
                    return ((ZalroTor.Module.BusinessObjects.Payroll.eLeavetype)(tmp));
                }
                return default(ZalroTor.Module.BusinessObjects.Payroll.eLeavetype);
            }
        }
        /// <summary>
        /// The allotted days. BalanceDays subtracts UtilizedDays from this number.
        /// </summary>
        public int Days {
            get {
                return this._Days;
            }
            set {
                this.OnChanging("Days", value);
                this.SetPropertyValue("Days", ref this._Days, value);
            }
        }
        public int EligiblityDaysforMonth {
            get {
                return this._EligiblityDaysforMonth;
            }
            set {
                this.OnChanging("EligiblityDaysforMonth", value);
                this.SetPropertyValue("EligiblityDaysforMonth", ref this._EligiblityDaysforMonth, value);
            }
        }
        /// <summary>
        /// Evaluated in memory as Days minus the computed UtilizedDays. For example, Days = 20 and
        /// UtilizedDays = 7.5 give 12.5. A null evaluation falls back to 0.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute("Days - UtilizedDays")]
        public double BalanceDays {
            get {
                object tmp = base.EvaluateAlias(nameof(BalanceDays));
                if((tmp != null)) {
                    return ((double)(tmp));
                }
                return ((double)(0));
            }
        }
        /// <summary>
        /// Unlike the interface-typed references in this class, this one uses the concrete
        /// AcademicYearMaster class.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster AcademicYearId {
            get {
                return this._AcademicYearId;
            }
            set {
                this.OnChanging("AcademicYearId", value);
                this.SetPropertyValue("AcademicYearId", ref this._AcademicYearId, value);
            }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.IGenericYear YearId {
            get {
                return this._YearId;
            }
            set {
                this.OnChanging("YearId", value);
                this.SetPropertyValue("YearId", ref this._YearId, value);
            }
        }
        /// <summary>
        /// NonPersistent means no column is created. The value comes from the matching _Get_ method
        /// each time the property is read.
        /// </summary>
        [DevExpress.Xpo.NonPersistentAttribute()]
        public bool LimitDays {
            get {
                return this._Get_LimitDays();
            }
        }
        [DevExpress.Xpo.NonPersistentAttribute()]
        public int EligibleDays {
            get {
                return this._Get_EligibleDays();
            }
        }
        [DevExpress.Xpo.NonPersistentAttribute()]
        public double UtilizedDays {
            get {
                return this._Get_UtilizedDays();
            }
        }
    }
}
