/*
 * Defines persistent XPO business objects for a payroll module. DailyShiftChange stores one
 * shift-change record: each property setter calls OnChanging and then XPO's SetPropertyValue, and
 * the resulting OnChanged notification is routed by property name to static IDailyShiftChangeLogic
 * handlers. Construction, loading and saving likewise pass the object, and usually its
 * XPObjectSpace, to static logic classes. The IUserFriendlyIdDomainComponent_Data classes are
 * shared parts: an abstract base forwards change notifications and SequentialNumber to an entity
 * object, and eight subclasses each keep a persisted reference to one entity type and copy that
 * entity's Oid.
 */
using System;
using System.Drawing;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo.BaseObjects;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.DC;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Payroll;

namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    
    /// <summary>
    /// Acts as both the persistent data and the interface instance for IDailyShiftChange, since
    /// both explicit interface getters further down return this. Business logic runs only from the
    /// lifecycle and change hooks. CreateLogics, CreateAggregatedData, InitializeDefaultValues and
    /// InvokeBeforeChangeLogic have empty bodies here, so they do nothing unless a subclass
    /// overrides them.
    /// </summary>
    public class DailyShiftChange : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IDailyShiftChange, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IDailyShiftChange>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IDailyShiftChange>, ZalroTor.Module.Utils.ISchoolDependent, ZalroTor.Module.Utils.IAcademicYearDependent, ZalroTor.Module.BusinessObjects.Payroll.IRestrictForUserDependent, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        /// <summary>
        /// These are backing fields for the public properties below. Inside this class every write
        /// goes through SetPropertyValue, so XPO change tracking and the OnChanged dispatch see
        /// each change.
        /// </summary>
        private System.DateTime _Date;
        private ZalroTor.Module.BusinessObjects.eMonthName _Month;
        private Int32 _Year;
        private ZalroTor.Module.BusinessObjects.eShiftChange _ShiftChangeType;
        private Boolean _NoChangeShift;
        private ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster _EmployeeName;
        private ZalroTor.Module.BusinessObjects.Payroll.IEmployeeCategory _Category;
        private ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster _RegularShift;
        private System.DateTime _StartDate;
        private System.DateTime _EndDate;
        private ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster _ChangeShift;
        private ZalroTor.Module.BusinessObjects.eShiftType _ChangeShiftType;
        private String _Comments;
        private System.DateTime _ChangeStartTime;
        private System.DateTime _ChangeEndTime;
        private System.DateTime _ChangeHalfTime;
        private Boolean _Cancel;
        private System.DateTime _CancelDate;
        private ZalroTor.Module.BusinessObjects.Master.School _SchoolId;
        private ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster _AcademicYearId;
        private Boolean _RestrictForUser;
        /// <summary>
        /// Runs for both new and loaded objects, so it only calls the empty CreateLogics hook.
        /// Setup for new objects lives in AfterConstruction, which XPO calls only for objects
        /// created in code.
        /// </summary>
        public DailyShiftChange(DevExpress.Xpo.Session session) : 
                base(session) {
            this.CreateLogics();
        }

        #region IPropertyChangeNotificationReceiver

        /// <summary>
        /// Lets an outside object announce a pending change. This takes the same OnChanging path
        /// the property setters use, so the loading check and the before-change hook apply equally.
        /// </summary>
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }

        protected virtual void OnChanging(string propertyName, object newValue) {
            // While XPO is loading the object from storage, assignments restore saved values
            // rather than edits, so no before-change logic runs.
            if (this.IsLoading) {
                return;
            }
            // InvokeBeforeChangeLogic is empty in this class, so in practice this call has no
            // effect unless a subclass overrides it.
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }

        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
        }

        /// <summary>
        /// The call reaches the XPO OnChanged override below, so after-change logic
        /// runs the same way whether the change comes through this interface or through
        /// SetPropertyValue.
        /// </summary>
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {
            this.OnChanged(propertyName, oldValue, newValue);
        }

        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            // The base call comes first so XPO's own change handling is done before any business
            // logic. The loading check afterwards keeps the handlers from firing while saved
            // values are restored.
            base.OnChanged(propertyName, oldValue, newValue);
            if (this.IsLoading) {
                return;
            }
            this.InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }

        /// <summary>
        /// Dispatches on the exact, case-sensitive property name. Only EmployeeName, ChangeShift
        /// and Cancel have handlers; a change to any other property, such as Date or Comments,
        /// passes through with no effect. Each handler receives this object and the XPObjectSpace
        /// found for it at the moment of the call.
        /// </summary>
        protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
            // Example: assigning a different employee to EmployeeName calls SetPropertyValue, and
            // XPO raises OnChanged with "EmployeeName". This branch then calls
            // AfterChange_EmployeeName and returns, so the remaining names are not tested.
            if ("EmployeeName".Equals(propertyName)) {
                ZalroTor.Module.BusinessObjects.Payroll.IDailyShiftChangeLogic.AfterChange_EmployeeName(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
                return;
            }
            if ("ChangeShift".Equals(propertyName)) {
                ZalroTor.Module.BusinessObjects.Payroll.IDailyShiftChangeLogic.AfterChange_ChangeShift(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
                return;
            }
            if ("Cancel".Equals(propertyName)) {
                ZalroTor.Module.BusinessObjects.Payroll.IDailyShiftChangeLogic.AfterChange_Cancel(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
                return;
            }
        }

        #endregion

        #region IPersistentInterface

        /// <summary>
        /// Runs once for an object created in code, not when an existing row is loaded. The order
        /// matters: the Guid key is assigned before any logic call, so every logic class sees the
        /// final Oid, and CreateLogics runs here as well as in the constructor.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
            // The key is created in code rather than by the database, so it exists before the
            // first save and other objects can refer to it at once.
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

        /// <summary>
        /// Calls four logic classes in a fixed order: the school, academic-year and
        /// restrict-for-user logic first, then the IDailyShiftChange logic, which therefore runs
        /// after the other three. Each call looks up the object space separately. The object is not
        /// loading here, so any property these calls assign passes through OnChanged and can
        /// trigger the after-change handlers above.
        /// </summary>
        protected virtual void InvokeAfterConstructionLogic() {
            ZalroTor.Module.Utils.SchoolDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.Utils.AcademicYearDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.RestrictForUserDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.IDailyShiftChangeLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }

        /// <summary>
        /// Runs after XPO has filled the fields from storage. Unlike the other hooks, this logic
        /// call receives no object space.
        /// </summary>
        protected override void OnLoaded() {
            base.OnLoaded();
            ZalroTor.Module.BusinessObjects.Payroll.IDailyShiftChangeLogic.OnLoaded(this);
        }

        /// <summary>
        /// The base hook runs first. The logic then gets this object and its object space before
        /// XPO writes the row, so values it assigns here become part of the save.
        /// </summary>
        protected override void OnSaving() {
            base.OnSaving();
            ZalroTor.Module.BusinessObjects.Payroll.IDailyShiftChangeLogic.OnSaving(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }

        protected virtual void CreateLogics() {
        }

        #endregion


        /// <summary>
        /// XPO asks the persistent interface for its data object. This class holds its own data, so
        /// it returns itself, and the Instance getter below does the same.
        /// </summary>
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IDailyShiftChange> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IDailyShiftChange>.PersistentInterfaceData {
            get {
                return this;
            }
        }

        ZalroTor.Module.BusinessObjects.Payroll.IDailyShiftChange DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IDailyShiftChange>.Instance {
            get {
                return this;
            }
        }
        
        /// <summary>
        /// Every property follows this pattern. OnChanging runs the before-change path first, then
        /// SetPropertyValue stores the value and raises OnChanged when it differs from the old one.
        /// </summary>
        public System.DateTime Date {
            get {
                return _Date;
            }
            set {
                OnChanging("Date", value);
                SetPropertyValue<System.DateTime>("Date", ref _Date, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.eMonthName Month {
            get {
                return _Month;
            }
            set {
                OnChanging("Month", value);
                SetPropertyValue<ZalroTor.Module.BusinessObjects.eMonthName>("Month", ref _Month, value);
            }
        }
        
        public Int32 Year {
            get {
                return _Year;
            }
            set {
                OnChanging("Year", value);
                SetPropertyValue<Int32>("Year", ref _Year, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.eShiftChange ShiftChangeType {
            get {
                return _ShiftChangeType;
            }
            set {
                OnChanging("ShiftChangeType", value);
                SetPropertyValue<ZalroTor.Module.BusinessObjects.eShiftChange>("ShiftChangeType", ref _ShiftChangeType, value);
            }
        }
        
        public Boolean NoChangeShift {
            get {
                return _NoChangeShift;
            }
            set {
                OnChanging("NoChangeShift", value);
                SetPropertyValue<Boolean>("NoChangeShift", ref _NoChangeShift, value);
            }
        }
        
        /// <summary>
        /// This is one of the three properties with after-change logic; a new value here reaches
        /// AfterChange_EmployeeName through OnChanged.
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
        
        public ZalroTor.Module.BusinessObjects.Payroll.IEmployeeCategory Category {
            get {
                return _Category;
            }
            set {
                OnChanging("Category", value);
                SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeCategory>("Category", ref _Category, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster RegularShift {
            get {
                return _RegularShift;
            }
            set {
                OnChanging("RegularShift", value);
                SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster>("RegularShift", ref _RegularShift, value);
            }
        }
        
        public System.DateTime StartDate {
            get {
                return _StartDate;
            }
            set {
                OnChanging("StartDate", value);
                SetPropertyValue<System.DateTime>("StartDate", ref _StartDate, value);
            }
        }
        
        public System.DateTime EndDate {
            get {
                return _EndDate;
            }
            set {
                OnChanging("EndDate", value);
                SetPropertyValue<System.DateTime>("EndDate", ref _EndDate, value);
            }
        }
        
        /// <summary>
        /// A new value here reaches AfterChange_ChangeShift through OnChanged; ChangeShiftType and
        /// the change time properties have no handler of their own.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster ChangeShift {
            get {
                return _ChangeShift;
            }
            set {
                OnChanging("ChangeShift", value);
                SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster>("ChangeShift", ref _ChangeShift, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.eShiftType ChangeShiftType {
            get {
                return _ChangeShiftType;
            }
            set {
                OnChanging("ChangeShiftType", value);
                SetPropertyValue<ZalroTor.Module.BusinessObjects.eShiftType>("ChangeShiftType", ref _ChangeShiftType, value);
            }
        }
        
        /// <summary>
        /// SizeAttribute.Unlimited makes XPO map this column to an unlimited-length text type
        /// instead of the default bounded string column.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public String Comments {
            get {
                return _Comments;
            }
            set {
                OnChanging("Comments", value);
                SetPropertyValue<String>("Comments", ref _Comments, value);
            }
        }
        
        public System.DateTime ChangeStartTime {
            get {
                return _ChangeStartTime;
            }
            set {
                OnChanging("ChangeStartTime", value);
                SetPropertyValue<System.DateTime>("ChangeStartTime", ref _ChangeStartTime, value);
            }
        }
        
        public System.DateTime ChangeEndTime {
            get {
                return _ChangeEndTime;
            }
            set {
                OnChanging("ChangeEndTime", value);
                SetPropertyValue<System.DateTime>("ChangeEndTime", ref _ChangeEndTime, value);
            }
        }
        
        public System.DateTime ChangeHalfTime {
            get {
                return _ChangeHalfTime;
            }
            set {
                OnChanging("ChangeHalfTime", value);
                SetPropertyValue<System.DateTime>("ChangeHalfTime", ref _ChangeHalfTime, value);
            }
        }
        
        /// <summary>
        /// Changing this flag in either direction reaches AfterChange_Cancel, whereas CancelDate
        /// below has no handler.
        /// </summary>
        public Boolean Cancel {
            get {
                return _Cancel;
            }
            set {
                OnChanging("Cancel", value);
                SetPropertyValue<Boolean>("Cancel", ref _Cancel, value);
            }
        }
        
        public System.DateTime CancelDate {
            get {
                return _CancelDate;
            }
            set {
                OnChanging("CancelDate", value);
                SetPropertyValue<System.DateTime>("CancelDate", ref _CancelDate, value);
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
        
        public Boolean RestrictForUser {
            get {
                return _RestrictForUser;
            }
            set {
                OnChanging("RestrictForUser", value);
                SetPropertyValue<Boolean>("RestrictForUser", ref _RestrictForUser, value);
            }
        }
    }
    
    /// <summary>
    /// The abstract shared part stores no entity fields of its own and reaches everything through
    /// the abstract Instance, which each subclass returns from its persisted reference.
    /// ISharedPart.Entity and the IPersistentInterfaceData Instance both return that same object.
    /// </summary>
    public abstract class IUserFriendlyIdDomainComponent_Data : DCBaseObject, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent>, DevExpress.ExpressApp.DC.ClassGeneration.ISharedPart {
        public IUserFriendlyIdDomainComponent_Data(DevExpress.Xpo.Session session) : 
                base(session) {
        }
        /// <summary>
        /// Subclasses return their persisted reference. The value stays null for an object made
        /// with the session constructor until the field is set or loaded.
        /// </summary>
        public abstract ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent Instance {
            get;
        }

        #region IPropertyChangeNotificationReceiver

        /// <summary>
        /// Forwards a pending change to the entity when the entity implements
        /// IPropertyChangeNotificationReceiver. If it does not, or if Instance is null, the as-cast
        /// yields null and nothing happens.
        /// </summary>
        void OnChanging(string propertyName, object newValue) {
            DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver notificationReceiver = Instance as DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver;
            if (notificationReceiver != null) {
                notificationReceiver.PropertyChanging(propertyName, newValue);
            }
        }

        /// <summary>
        /// After XPO's own handling, this passes the same name and values on to the entity's
        /// PropertyChanged. No loading check is made here, so the receiving entity applies its own.
        /// </summary>
        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            base.OnChanged(propertyName, oldValue, newValue);
            DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver notificationReceiver = Instance as DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver;
            if (notificationReceiver != null) {
                notificationReceiver.PropertyChanged(propertyName, oldValue, newValue);
            }
        }

        #endregion

        #region ISharedPart

        object DevExpress.ExpressApp.DC.ClassGeneration.ISharedPart.Entity {
            get {
                return this.Instance;
            }
        }

        #endregion

        ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent>.Instance {
            get {
                return this.Instance;
            }
        }
        
        /// <summary>
        /// This value is not stored in the shared part's table; the getter and setter go straight
        /// to the entity through ISupportSequentialNumber. The casts are direct, so an entity
        /// without that interface throws InvalidCastException, and a null Instance throws
        /// NullReferenceException.
        /// </summary>
        [NonPersistent()]
        public System.Int64 SequentialNumber {
            get {
                return ((ZalroTor.Module.Utils.ISupportSequentialNumber)(this.Instance)).SequentialNumber;
            }
            set {
                ((ZalroTor.Module.Utils.ISupportSequentialNumber)(this.Instance)).SequentialNumber = value;
            }
        }
    }

    /// <summary>
    /// ParentTable mapping keeps this subclass's column in the base class's table. All eight
    /// subclasses use it, so they share one table and differ in which reference column is filled.
    /// </summary>
    [MapInheritance(MapInheritanceType.ParentTable)]
    public class IUserFriendlyIdDomainComponent_Data_EMPGrade : IUserFriendlyIdDomainComponent_Data {
        
        /// <summary>
        /// The explicit column name is unique to this subclass, so it does not collide with its
        /// siblings' columns in the shared table. Aggregated marks the referenced EMPGrade as
        /// aggregated by this record.
        /// </summary>
        [Persistent("IUserFriendlyIdDomainComponent_Data_EMPGrade_Instance"), Aggregated(), ExplicitLoading(0)]
        private EMPGrade _Instance;

        /// <summary>
        /// XPO uses this constructor when loading an existing row; _Instance is then filled from
        /// the stored column.
        /// </summary>
        public IUserFriendlyIdDomainComponent_Data_EMPGrade(DevExpress.Xpo.Session session) : 
                base(session) {
        }

        /// <summary>
        /// Links a new shared part to an existing entity by joining the entity's session and
        /// copying its Oid, so the part and its entity share one key. A null instance throws at
        /// instance.Session before the body runs.
        /// </summary>
        public IUserFriendlyIdDomainComponent_Data_EMPGrade(EMPGrade instance) : 
                base(instance.Session) {
            this._Instance = instance;
            this.Oid = instance.Oid;
        }

        public override ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent Instance {
            get {
                return _Instance;
            }
        }
    }

    /// <summary>
    /// This class has the same layout as the EMPGrade part, with the reference typed as
    /// EmployeeMaster and stored in its own named column.
    /// </summary>
    [MapInheritance(MapInheritanceType.ParentTable)]
    public class IUserFriendlyIdDomainComponent_Data_EmployeeMaster : IUserFriendlyIdDomainComponent_Data {
        
        [Persistent("IUserFriendlyIdDomainComponent_Data_EmployeeMaster_Instance"), Aggregated(), ExplicitLoading(0)]
        private EmployeeMaster _Instance;

        public IUserFriendlyIdDomainComponent_Data_EmployeeMaster(DevExpress.Xpo.Session session) : 
                base(session) {
        }

        /// <summary>
        /// Copying the Oid lets the part be matched by the same key as the EmployeeMaster it wraps;
        /// the session must be the entity's session.
        /// </summary>
        public IUserFriendlyIdDomainComponent_Data_EmployeeMaster(EmployeeMaster instance) : 
                base(instance.Session) {
            this._Instance = instance;
            this.Oid = instance.Oid;
        }

        public override ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent Instance {
            get {
                return _Instance;
            }
        }
    }

    /// <summary>
    /// Same pattern for LeaveApplication; the column name again carries the subclass name to stay
    /// distinct in the shared table.
    /// </summary>
    [MapInheritance(MapInheritanceType.ParentTable)]
    public class IUserFriendlyIdDomainComponent_Data_LeaveApplication : IUserFriendlyIdDomainComponent_Data {
        
        [Persistent("IUserFriendlyIdDomainComponent_Data_LeaveApplication_Instance"), Aggregated(), ExplicitLoading(0)]
        private LeaveApplication _Instance;

        public IUserFriendlyIdDomainComponent_Data_LeaveApplication(DevExpress.Xpo.Session session) : 
                base(session) {
        }

        /// <summary>
        /// As with the other subclasses, passing a null LeaveApplication fails at instance.Session,
        /// before the reference or Oid is set.
        /// </summary>
        public IUserFriendlyIdDomainComponent_Data_LeaveApplication(LeaveApplication instance) : 
                base(instance.Session) {
            this._Instance = instance;
            this.Oid = instance.Oid;
        }

        public override ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent Instance {
            get {
                return _Instance;
            }
        }
    }

    /// <summary>
    /// Same pattern for LoanApplication entities, with its own reference column in the shared
    /// table.
    /// </summary>
    [MapInheritance(MapInheritanceType.ParentTable)]
    public class IUserFriendlyIdDomainComponent_Data_LoanApplication : IUserFriendlyIdDomainComponent_Data {
        
        [Persistent("IUserFriendlyIdDomainComponent_Data_LoanApplication_Instance"), Aggregated(), ExplicitLoading(0)]
        private LoanApplication _Instance;

        public IUserFriendlyIdDomainComponent_Data_LoanApplication(DevExpress.Xpo.Session session) : 
                base(session) {
        }

        public IUserFriendlyIdDomainComponent_Data_LoanApplication(LoanApplication instance) : 
                base(instance.Session) {
            this._Instance = instance;
            this.Oid = instance.Oid;
        }

        public override ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent Instance {
            get {
                return _Instance;
            }
        }
    }

    /// <summary>
    /// Same pattern for SalaryAdvance entities.
    /// </summary>
    [MapInheritance(MapInheritanceType.ParentTable)]
    public class IUserFriendlyIdDomainComponent_Data_SalaryAdvance : IUserFriendlyIdDomainComponent_Data {
        
        [Persistent("IUserFriendlyIdDomainComponent_Data_SalaryAdvance_Instance"), Aggregated(), ExplicitLoading(0)]
        private SalaryAdvance _Instance;

        public IUserFriendlyIdDomainComponent_Data_SalaryAdvance(DevExpress.Xpo.Session session) : 
                base(session) {
        }

        public IUserFriendlyIdDomainComponent_Data_SalaryAdvance(SalaryAdvance instance) : 
                base(instance.Session) {
            this._Instance = instance;
            this.Oid = instance.Oid;
        }

        public override ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent Instance {
            get {
                return _Instance;
            }
        }
    }

    /// <summary>
    /// Same pattern for TravelAdvance entities.
    /// </summary>
    [MapInheritance(MapInheritanceType.ParentTable)]
    public class IUserFriendlyIdDomainComponent_Data_TravelAdvance : IUserFriendlyIdDomainComponent_Data {
        
        [Persistent("IUserFriendlyIdDomainComponent_Data_TravelAdvance_Instance"), Aggregated(), ExplicitLoading(0)]
        private TravelAdvance _Instance;

        public IUserFriendlyIdDomainComponent_Data_TravelAdvance(DevExpress.Xpo.Session session) : 
                base(session) {
        }

        public IUserFriendlyIdDomainComponent_Data_TravelAdvance(TravelAdvance instance) : 
                base(instance.Session) {
            this._Instance = instance;
            this.Oid = instance.Oid;
        }

        public override ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent Instance {
            get {
                return _Instance;
            }
        }
    }

    /// <summary>
    /// Same pattern for Incentives entities.
    /// </summary>
    [MapInheritance(MapInheritanceType.ParentTable)]
    public class IUserFriendlyIdDomainComponent_Data_Incentives : IUserFriendlyIdDomainComponent_Data {
        
        [Persistent("IUserFriendlyIdDomainComponent_Data_Incentives_Instance"), Aggregated(), ExplicitLoading(0)]
        private Incentives _Instance;

        public IUserFriendlyIdDomainComponent_Data_Incentives(DevExpress.Xpo.Session session) : 
                base(session) {
        }

        public IUserFriendlyIdDomainComponent_Data_Incentives(Incentives instance) : 
                base(instance.Session) {
            this._Instance = instance;
            this.Oid = instance.Oid;
        }

        public override ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent Instance {
            get {
                return _Instance;
            }
        }
    }
    
    /// <summary>
    /// Same pattern for LoanRepayment entities; this is the last of the eight subclasses mapped
    /// into the shared table.
    /// </summary>
    [MapInheritance(MapInheritanceType.ParentTable)]
    public class IUserFriendlyIdDomainComponent_Data_LoanRepayment : IUserFriendlyIdDomainComponent_Data {
        
        [Persistent("IUserFriendlyIdDomainComponent_Data_LoanRepayment_Instance"), Aggregated(), ExplicitLoading(0)]
        private LoanRepayment _Instance;

        public IUserFriendlyIdDomainComponent_Data_LoanRepayment(DevExpress.Xpo.Session session) : 
                base(session) {
        }

        public IUserFriendlyIdDomainComponent_Data_LoanRepayment(LoanRepayment instance) : 
                base(instance.Session) {
            this._Instance = instance;
            this.Oid = instance.Oid;
        }

        /// <summary>
        /// The typed field converts implicitly to the interface because LoanRepayment implements
        /// IUserFriendlyIdDomainComponent, and the same holds for every entity type returned by
        /// these overrides.
        /// </summary>
        public override ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent Instance {
            get {
                return _Instance;
            }
        }
    }
}
