/*
 * Defines four XPO persistent classes for payroll data: holidays, assets, income-tax forms and
 * income-tax settings. Each class backs a business interface and hands itself out through
 * IPersistentInterface, so the data object and the interface instance are one reference. Every
 * property setter first reports the pending value through OnChanging and then stores it with
 * SetPropertyValue, whose change notice reaches OnChanged. Both paths skip their logic hooks while
 * IsLoading is true, so reading rows from the database fires no business rules. New objects get a
 * random Guid Oid in AfterConstruction, followed by a fixed sequence of hooks. Only HolidayMaster
 * wires real logic: after-change handlers for Range, HolidayOn and Cancel, construction logic for
 * its school and academic-year links, and a save hook.
 */
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    using System;
    using System.ComponentModel;
    using System.Reflection;

    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.DC.ClassGeneration;
    using DevExpress.ExpressApp.Xpo;
    using DevExpress.Xpo;
    using DevExpress.Xpo.Helpers;

    /// <summary>
    /// Holiday record holding a name, month, year, type, category or employee, a date range, leave
    /// settings, cancellation state and school and academic-year links. It is the only class here
    /// whose hooks call out to logic classes.
    /// </summary>
    public class HolidayMaster : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IHolidayMaster, IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IHolidayMaster>, IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IHolidayMaster>, ZalroTor.Module.Utils.ISchoolDependent, ZalroTor.Module.Utils.IAcademicYearDependent, IPropertyChangeNotificationReceiver {
        private String _Name;
        /// <summary>
        /// Month and Year are stored independently of HolidayOn and HolidayTo; no setter in this
        /// class derives one from the other or keeps them consistent.
        /// </summary>
        private ZalroTor.Module.BusinessObjects.eMonthName _Month;
        private Int32 _Year;
        private ZalroTor.Module.BusinessObjects.Payroll.eHoliday _HolidayType;
        private ZalroTor.Module.BusinessObjects.Payroll.IEmployeeCategory _Category;
        private ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster _EmployeeName;
        private ZalroTor.Module.BusinessObjects.Payroll.eHolidayRange _Range;
        /// <summary>
        /// HolidayOn and HolidayTo are value-type DateTime fields, so on a fresh object they read
        /// as DateTime.MinValue rather than null until assigned.
        /// </summary>
        private DateTime _HolidayOn;
        private DateTime _HolidayTo;
        private Boolean _IsCompanyLeave;
        /// <summary>
        /// IsCompanyLeave and ConsiderAs are stored exactly as set; an unset ConsiderAs holds the
        /// enum's default value 0.
        /// </summary>
        private ZalroTor.Module.BusinessObjects.Payroll.eConsiderAs _ConsiderAs;
        private Boolean _Cancel;
        private DateTime _CancelDate;
        /// <summary>
        /// SchoolId and AcademicYearId are plain references; the object reaches the dependent-logic
        /// classes as ISchoolDependent and IAcademicYearDependent after construction.
        /// </summary>
        private ZalroTor.Module.BusinessObjects.Master.School _SchoolId;
        private ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster _AcademicYearId;
        /// <summary>
        /// Runs for both new and loaded objects. CreateLogics is empty here, and for new objects it
        /// runs again from AfterConstruction, so anything placed in it must tolerate being called
        /// twice.
        /// </summary>
        public HolidayMaster(Session session) : base(session) {
            this.CreateLogics();
        }
        /// <summary>
        /// Change notices arriving through IPropertyChangeNotificationReceiver join the same
        /// OnChanging path that the setters call directly, so before-change logic sees both
        /// sources.
        /// </summary>
        void IPropertyChangeNotificationReceiver.PropertyChanging(String propertyName, Object newValue) {
            this.OnChanging(propertyName, newValue);
        }
        /// <summary>
        /// While IsLoading is true this returns at once, so values read from storage trigger
        /// nothing. Otherwise it forwards the property name and the incoming value, which has not
        /// been stored yet.
        /// </summary>
        protected virtual void OnChanging(String propertyName, Object newValue) {
            if (this.IsLoading) return;
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }
        /// <summary>
        /// Empty hook: no HolidayMaster property has before-change logic, so OnChanging has no
        /// effect beyond its IsLoading check.
        /// </summary>
        protected virtual void InvokeBeforeChangeLogic(String propertyName, Object newValue) {
        }
        void IPropertyChangeNotificationReceiver.PropertyChanged(String propertyName, Object oldValue, Object newValue) {
            this.OnChanged(propertyName, oldValue, newValue);
        }
        /// <summary>
        /// Calls the base first so XPO records the change and raises its notifications before any
        /// business logic runs. The IsLoading check then keeps loads from firing after-change
        /// handlers.
        /// </summary>
        protected override void OnChanged(String propertyName, Object oldValue, Object newValue) {
            base.OnChanged(propertyName, oldValue, newValue);
            if (this.IsLoading) return;
            this.InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }
        /// <summary>
        /// Dispatches by exact, case-sensitive property name to one static handler in
        /// HolidayMasterLogic, passing this object and the object space that owns it. Each branch
        /// returns, so at most one handler runs per change. Example: setting Range calls
        /// AfterChange_Range, while setting HolidayTo matches no branch and does nothing.
        /// </summary>
        protected virtual void InvokeAfterChangeLogic(String propertyName, Object oldValue, Object newValue) {
            if (propertyName == "Range") {
                // The object space is looked up on every call, not cached, so the handler gets
                // whichever space owns the object when the change happens.
                ZalroTor.Module.BusinessObjects.Payroll.HolidayMasterLogic.AfterChange_Range(this, XPObjectSpace.FindObjectSpaceByObject(this));
                return;
            }
            if (propertyName == "HolidayOn") {
                ZalroTor.Module.BusinessObjects.Payroll.HolidayMasterLogic.AfterChange_HolidayOn(this, XPObjectSpace.FindObjectSpaceByObject(this));
                return;
            }
            if (propertyName == "Cancel") {
                ZalroTor.Module.BusinessObjects.Payroll.HolidayMasterLogic.AfterChange_Cancel(this, XPObjectSpace.FindObjectSpaceByObject(this));
                return;
            }
        }
        /// <summary>
        /// XPO calls this for newly created objects, not loaded ones, so the Oid assignment and
        /// hook sequence run once per new record. The order runs base setup, then identity, then
        /// aggregated data, logics and defaults, and construction logic last, so that logic can
        /// rely on all earlier steps.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
            // Assigns the key on the client, so the hooks that follow and any object linking to
            // this one see a stable Oid before the first save.
            this.Oid = Guid.NewGuid();
            this.CreateAggregatedData();
            this.CreateLogics();
            this.InitializeDefaultValues();
            this.InvokeAfterConstructionLogic();
        }
        /// <summary>
        /// CreateAggregatedData, InitializeDefaultValues and CreateLogics are empty here. A new
        /// HolidayMaster therefore keeps type defaults (null references, false, zero,
        /// DateTime.MinValue) until the construction logic below changes something.
        /// </summary>
        protected virtual void CreateAggregatedData() {
        }
        protected virtual void InitializeDefaultValues() {
        }
        /// <summary>
        /// Runs the school-dependent step first and the academic-year-dependent step second, each
        /// with its own object-space lookup. Swapping them changes which step sees the other's
        /// effects.
        /// </summary>
        protected virtual void InvokeAfterConstructionLogic() {
            ZalroTor.Module.Utils.SchoolDependentLogic.AfterConstruction(this, XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.Utils.AcademicYearDependentLogic.AfterConstruction(this, XPObjectSpace.FindObjectSpaceByObject(this));
        }
        /// <summary>
        /// Base saving runs first, then HolidayMasterLogic.OnSaving with the owning object space.
        /// Any exception thrown there propagates out of OnSaving.
        /// </summary>
        protected override void OnSaving() {
            base.OnSaving();
            ZalroTor.Module.BusinessObjects.Payroll.HolidayMasterLogic.OnSaving(this, XPObjectSpace.FindObjectSpaceByObject(this));
        }
        protected virtual void CreateLogics() {
        }
        /// <summary>
        /// Both persistent-interface members return this object, so the interface data, the
        /// interface instance and the XPO object are the same reference with no wrapper between
        /// them.
        /// </summary>
        IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IHolidayMaster> IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IHolidayMaster>.PersistentInterfaceData {
            get {
                return this;
            }
        }
        ZalroTor.Module.BusinessObjects.Payroll.IHolidayMaster IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IHolidayMaster>.Instance {
            get {
                return this;
            }
        }
        /// <summary>
        /// Every setter follows one pattern: OnChanging with the incoming value, then
        /// SetPropertyValue, which stores the field and reports to OnChanged only when the value
        /// differs. The name string must match the name tested in InvokeAfterChangeLogic, or that
        /// handler is silently skipped.
        /// </summary>
        public String Name {
            get {
                return this._Name;
            }
            set {
                this.OnChanging("Name", value);
                base.SetPropertyValue<String>("Name", ref this._Name, value);
            }
        }
        public ZalroTor.Module.BusinessObjects.eMonthName Month {
            get {
                return this._Month;
            }
            set {
                this.OnChanging("Month", value);
                base.SetPropertyValue<ZalroTor.Module.BusinessObjects.eMonthName>("Month", ref this._Month, value);
            }
        }
        public Int32 Year {
            get {
                return this._Year;
            }
            set {
                this.OnChanging("Year", value);
                base.SetPropertyValue<Int32>("Year", ref this._Year, value);
            }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.eHoliday HolidayType {
            get {
                return this._HolidayType;
            }
            set {
                this.OnChanging("HolidayType", value);
                base.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eHoliday>("HolidayType", ref this._HolidayType, value);
            }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.IEmployeeCategory Category {
            get {
                return this._Category;
            }
            set {
                this.OnChanging("Category", value);
                base.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeCategory>("Category", ref this._Category, value);
            }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster EmployeeName {
            get {
                return this._EmployeeName;
            }
            set {
                this.OnChanging("EmployeeName", value);
                base.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster>("EmployeeName", ref this._EmployeeName, value);
            }
        }
        /// <summary>
        /// Range, HolidayOn and Cancel are the only properties whose changes reach
        /// HolidayMasterLogic. Each handler runs after the new value is already in its field.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.Payroll.eHolidayRange Range {
            get {
                return this._Range;
            }
            set {
                this.OnChanging("Range", value);
                base.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eHolidayRange>("Range", ref this._Range, value);
            }
        }
        public DateTime HolidayOn {
            get {
                return this._HolidayOn;
            }
            set {
                this.OnChanging("HolidayOn", value);
                base.SetPropertyValue<DateTime>("HolidayOn", ref this._HolidayOn, value);
            }
        }
        /// <summary>
        /// HolidayTo has no after-change handler, so changing only the end date runs no holiday
        /// logic until the object is saved.
        /// </summary>
        public DateTime HolidayTo {
            get {
                return this._HolidayTo;
            }
            set {
                this.OnChanging("HolidayTo", value);
                base.SetPropertyValue<DateTime>("HolidayTo", ref this._HolidayTo, value);
            }
        }
        public Boolean IsCompanyLeave {
            get {
                return this._IsCompanyLeave;
            }
            set {
                this.OnChanging("IsCompanyLeave", value);
                base.SetPropertyValue<Boolean>("IsCompanyLeave", ref this._IsCompanyLeave, value);
            }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.eConsiderAs ConsiderAs {
            get {
                return this._ConsiderAs;
            }
            set {
                this.OnChanging("ConsiderAs", value);
                base.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eConsiderAs>("ConsiderAs", ref this._ConsiderAs, value);
            }
        }
        public Boolean Cancel {
            get {
                return this._Cancel;
            }
            set {
                this.OnChanging("Cancel", value);
                base.SetPropertyValue<Boolean>("Cancel", ref this._Cancel, value);
            }
        }
        /// <summary>
        /// CancelDate is stored as given; its setter triggers no handler, unlike Cancel.
        /// </summary>
        public DateTime CancelDate {
            get {
                return this._CancelDate;
            }
            set {
                this.OnChanging("CancelDate", value);
                base.SetPropertyValue<DateTime>("CancelDate", ref this._CancelDate, value);
            }
        }
        /// <summary>
        /// Stores the school reference without checking it against AcademicYearId.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.Master.School SchoolId {
            get {
                return this._SchoolId;
            }
            set {
                this.OnChanging("SchoolId", value);
                base.SetPropertyValue<ZalroTor.Module.BusinessObjects.Master.School>("SchoolId", ref this._SchoolId, value);
            }
        }
        public ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster AcademicYearId {
            get {
                return this._AcademicYearId;
            }
            set {
                this.OnChanging("AcademicYearId", value);
                base.SetPropertyValue<ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster>("AcademicYearId", ref this._AcademicYearId, value);
            }
        }
    }

    /// <summary>
    /// Asset record with a name and an unlimited-length description. All its hooks are empty, so
    /// only the shared setter pattern and the Oid assignment on construction apply.
    /// </summary>
    public class Asset : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IAsset, IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IAsset>, IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IAsset>, IPropertyChangeNotificationReceiver {
        private String _Name;
        private String _Description;
        /// <summary>
        /// As in HolidayMaster, CreateLogics runs here and again in AfterConstruction for new
        /// objects; both calls are currently empty.
        /// </summary>
        public Asset(Session session) : base(session) {
            this.CreateLogics();
        }
        void IPropertyChangeNotificationReceiver.PropertyChanging(String propertyName, Object newValue) {
            this.OnChanging(propertyName, newValue);
        }
        /// <summary>
        /// Uses the same IsLoading guard as HolidayMaster. With InvokeBeforeChangeLogic empty the
        /// call has no visible effect, but any logic put in the hook inherits the guard.
        /// </summary>
        protected virtual void OnChanging(String propertyName, Object newValue) {
            if (this.IsLoading) return;
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }
        protected virtual void InvokeBeforeChangeLogic(String propertyName, Object newValue) {
        }
        void IPropertyChangeNotificationReceiver.PropertyChanged(String propertyName, Object oldValue, Object newValue) {
            this.OnChanged(propertyName, oldValue, newValue);
        }
        protected override void OnChanged(String propertyName, Object oldValue, Object newValue) {
            base.OnChanged(propertyName, oldValue, newValue);
            if (this.IsLoading) return;
            this.InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }
        /// <summary>
        /// Empty: no Asset property triggers logic after a change.
        /// </summary>
        protected virtual void InvokeAfterChangeLogic(String propertyName, Object oldValue, Object newValue) {
        }
        /// <summary>
        /// Same construction order as HolidayMaster, but every hook after the Oid assignment is
        /// empty.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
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
        IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IAsset> IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IAsset>.PersistentInterfaceData {
            get {
                return this;
            }
        }
        ZalroTor.Module.BusinessObjects.Payroll.IAsset IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IAsset>.Instance {
            get {
                return this;
            }
        }
        public String Name {
            get {
                return this._Name;
            }
            set {
                this.OnChanging("Name", value);
                base.SetPropertyValue<String>("Name", ref this._Name, value);
            }
        }
        /// <summary>
        /// Size(-1) maps Description to an unlimited-length column in XPO, while Name keeps the
        /// default string size.
        /// </summary>
        [Size(-1)]
        public String Description {
            get {
                return this._Description;
            }
            set {
                this.OnChanging("Description", value);
                base.SetPropertyValue<String>("Description", ref this._Description, value);
            }
        }
    }

    /// <summary>
    /// Income-tax form record with a name and unlimited-length comments; its lifecycle and hooks
    /// match Asset.
    /// </summary>
    public class ITFormMaster : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IITFormMaster, IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IITFormMaster>, IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IITFormMaster>, IPropertyChangeNotificationReceiver {
        private String _Name;
        private String _Comments;
        public ITFormMaster(Session session) : base(session) {
            this.CreateLogics();
        }
        void IPropertyChangeNotificationReceiver.PropertyChanging(String propertyName, Object newValue) {
            this.OnChanging(propertyName, newValue);
        }
        /// <summary>
        /// Skips the empty before-change hook while loading, matching the other classes.
        /// </summary>
        protected virtual void OnChanging(String propertyName, Object newValue) {
            if (this.IsLoading) return;
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }
        protected virtual void InvokeBeforeChangeLogic(String propertyName, Object newValue) {
        }
        void IPropertyChangeNotificationReceiver.PropertyChanged(String propertyName, Object oldValue, Object newValue) {
            this.OnChanged(propertyName, oldValue, newValue);
        }
        protected override void OnChanged(String propertyName, Object oldValue, Object newValue) {
            base.OnChanged(propertyName, oldValue, newValue);
            if (this.IsLoading) return;
            this.InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }
        protected virtual void InvokeAfterChangeLogic(String propertyName, Object oldValue, Object newValue) {
        }
        /// <summary>
        /// Runs only for new forms: assigns a fresh Guid, then calls the empty hooks in the shared
        /// order.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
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
        IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IITFormMaster> IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IITFormMaster>.PersistentInterfaceData {
            get {
                return this;
            }
        }
        ZalroTor.Module.BusinessObjects.Payroll.IITFormMaster IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IITFormMaster>.Instance {
            get {
                return this;
            }
        }
        public String Name {
            get {
                return this._Name;
            }
            set {
                this.OnChanging("Name", value);
                base.SetPropertyValue<String>("Name", ref this._Name, value);
            }
        }
        /// <summary>
        /// Comments uses unlimited size, like Asset.Description, so long text is not cut to the
        /// default column length.
        /// </summary>
        [Size(-1)]
        public String Comments {
            get {
                return this._Comments;
            }
            set {
                this.OnChanging("Comments", value);
                base.SetPropertyValue<String>("Comments", ref this._Comments, value);
            }
        }
    }

    /// <summary>
    /// Income-tax setting with a name, alias, maximum limit, allowance or deduction type, level,
    /// parent setting and three flags. All hooks are empty, so values are stored without checks or
    /// derived updates.
    /// </summary>
    public class ITMasterSetting : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IITMasterSetting, IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IITMasterSetting>, IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IITMasterSetting>, IPropertyChangeNotificationReceiver {
        private String _Name;
        private String _Alias;
        /// <summary>
        /// MaxLimit is Decimal, so limits keep exact decimal places. It defaults to zero, and
        /// nothing here compares it with any amount.
        /// </summary>
        private Decimal _MaxLimit;
        private ZalroTor.Module.BusinessObjects.Payroll.eAllowDeductType _Type;
        private ZalroTor.Module.BusinessObjects.Payroll.eLevel _Level;
        /// <summary>
        /// ITParent refers to another IITMasterSetting, letting settings form a parent chain; left
        /// null, the setting has no parent.
        /// </summary>
        private ZalroTor.Module.BusinessObjects.Payroll.IITMasterSetting _ITParent;
        private Boolean _IsHouseRent;
        private Boolean _Declaration;
        /// <summary>
        /// Active, Declaration and IsHouseRent all start false on new settings, since
        /// InitializeDefaultValues sets nothing.
        /// </summary>
        private Boolean _Active;
        public ITMasterSetting(Session session) : base(session) {
            this.CreateLogics();
        }
        void IPropertyChangeNotificationReceiver.PropertyChanging(String propertyName, Object newValue) {
            this.OnChanging(propertyName, newValue);
        }
        protected virtual void OnChanging(String propertyName, Object newValue) {
            if (this.IsLoading) return;
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }
        protected virtual void InvokeBeforeChangeLogic(String propertyName, Object newValue) {
        }
        void IPropertyChangeNotificationReceiver.PropertyChanged(String propertyName, Object oldValue, Object newValue) {
            this.OnChanged(propertyName, oldValue, newValue);
        }
        /// <summary>
        /// Base change handling runs before the IsLoading check, so XPO change tracking still
        /// happens during edits even though InvokeAfterChangeLogic is empty.
        /// </summary>
        protected override void OnChanged(String propertyName, Object oldValue, Object newValue) {
            base.OnChanged(propertyName, oldValue, newValue);
            if (this.IsLoading) return;
            this.InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }
        protected virtual void InvokeAfterChangeLogic(String propertyName, Object oldValue, Object newValue) {
        }
        /// <summary>
        /// Runs only for new settings: assigns a fresh Guid, then calls the empty hooks in the same
        /// order as the other classes.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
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
        IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IITMasterSetting> IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IITMasterSetting>.PersistentInterfaceData {
            get {
                return this;
            }
        }
        ZalroTor.Module.BusinessObjects.Payroll.IITMasterSetting IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IITMasterSetting>.Instance {
            get {
                return this;
            }
        }
        public String Name {
            get {
                return this._Name;
            }
            set {
                this.OnChanging("Name", value);
                base.SetPropertyValue<String>("Name", ref this._Name, value);
            }
        }
        public String Alias {
            get {
                return this._Alias;
            }
            set {
                this.OnChanging("Alias", value);
                base.SetPropertyValue<String>("Alias", ref this._Alias, value);
            }
        }
        public Decimal MaxLimit {
            get {
                return this._MaxLimit;
            }
            set {
                this.OnChanging("MaxLimit", value);
                base.SetPropertyValue<Decimal>("MaxLimit", ref this._MaxLimit, value);
            }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.eAllowDeductType Type {
            get {
                return this._Type;
            }
            set {
                this.OnChanging("Type", value);
                base.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eAllowDeductType>("Type", ref this._Type, value);
            }
        }
        /// <summary>
        /// Level is stored independently of ITParent; nothing here derives it from the parent's
        /// level.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.Payroll.eLevel Level {
            get {
                return this._Level;
            }
            set {
                this.OnChanging("Level", value);
                base.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eLevel>("Level", ref this._Level, value);
            }
        }
        /// <summary>
        /// Assigning ITParent only stores the reference through the shared setter pattern; no
        /// after-change logic updates Level, Type or other fields from the parent.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.Payroll.IITMasterSetting ITParent {
            get {
                return this._ITParent;
            }
            set {
                this.OnChanging("ITParent", value);
                base.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IITMasterSetting>("ITParent", ref this._ITParent, value);
            }
        }
        public Boolean IsHouseRent {
            get {
                return this._IsHouseRent;
            }
            set {
                this.OnChanging("IsHouseRent", value);
                base.SetPropertyValue<Boolean>("IsHouseRent", ref this._IsHouseRent, value);
            }
        }
        public Boolean Declaration {
            get {
                return this._Declaration;
            }
            set {
                this.OnChanging("Declaration", value);
                base.SetPropertyValue<Boolean>("Declaration", ref this._Declaration, value);
            }
        }
        public Boolean Active {
            get {
                return this._Active;
            }
            set {
                this.OnChanging("Active", value);
                base.SetPropertyValue<Boolean>("Active", ref this._Active, value);
            }
        }
    }
}
