/*
 * Models a payroll employee record persisted through XPO. It combines stored fields, read-only
 * values looked up through the linked StaffCode record, and owned child collections. Every
 * property setter calls OnChanging and then SetPropertyValue. Once the object is not loading, a
 * change to StaffCode or Grade hands the employee and its object space to EmployeeMasterLogic. A
 * new object gets a fresh Guid, then an aggregated user-friendly-id data object, then the
 * school-dependent and employee construction logic, in that order. Saving and the computed
 * FullName and Age also delegate to EmployeeMasterLogic.
 */
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    using System;
    using DevExpress.Xpo;
    using DevExpress.ExpressApp.DC;
    using DevExpress.Persistent.Base;
    using ZalroTor.Module.Utils;
    using ZalroTor.Module.BusinessObjects.Payroll;
    
    
    /// <summary>
    /// IEmployeeMaster is backed by this object itself, while IUserFriendlyIdDomainComponent is
    /// backed by a separate aggregated data object. The IPropertyChangeNotificationReceiver
    /// implementation routes changing and changed notifications into the hooks below.
    /// </summary>
    public class EmployeeMaster : ZalroTor.Module.Utils.BasePersistentObject, ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster>, ZalroTor.Module.Utils.ISchoolDependent, ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent>, ZalroTor.Module.Utils.ISupportSequentialNumber, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {

        /// <summary>
        /// Holds the persistent data behind IUserFriendlyIdDomainComponent. Persistent makes XPO
        /// store the reference with the default column name, and Aggregated makes the data object
        /// saved and deleted together with this employee. New objects fill it in
        /// CreateAggregatedData, and loaded objects get it from storage.
        /// </summary>
        [DevExpress.Xpo.PersistentAttribute(null)]
        [DevExpress.Xpo.AggregatedAttribute()]
        private IUserFriendlyIdDomainComponent_Data_EmployeeMaster IUserFriendlyIdDomainComponent_Data;
        
        /// <summary>
        /// The link that most read-only alias properties below navigate through. While it is null,
        /// those aliases evaluate to null and their getters return null, zero or a default value.
        /// </summary>
        private ZalroTor.Module.BusinessObjects.StaffInfo.StaffMaster _StaffCode;
        
        private ZalroTor.Module.BusinessObjects.Payroll.IDepartment _Department;
        
        private ZalroTor.Module.BusinessObjects.Payroll.IDesignation _Designation;
        
        private ZalroTor.Module.BusinessObjects.Payroll.IStaffGroup _StaffGroup;
        
        private ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade _Grade;
        
        private ZalroTor.Module.BusinessObjects.eEmployeeType _Type;
        
        private ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster _Shift;
        
        private ZalroTor.Module.BusinessObjects.Payroll.eDay _WeekOff;
        
        private string _EmployeeCodeInDevice;
        
        private bool _AttendanceMachineIntegrated;
        
        private ZalroTor.Module.BusinessObjects.eGender _Gender;
        
        /// <summary>
        /// Refers to another record through the same IEmployeeMaster interface, so employees can
        /// point at each other.
        /// </summary>
        private ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster _Manager;
        
        /// <summary>
        /// Plain reference with no Aggregated attribute, unlike the child lists further down, so
        /// the address is not owned by the employee in XPO's cascade sense.
        /// </summary>
        private ZalroTor.Module.BusinessObjects.Master.BaseAddress _PermanentAddress;
        
        private ZalroTor.Module.BusinessObjects.Master.BaseAddress _PresentAddress;
        
        private bool _PFApplicable;
        
        private bool _ESIApplicable;
        
        private bool _PTApplicable;
        
        private string _PFNo;
        
        private string _ESINo;
        
        private string _UANNo;
        
        private string _HeightWeight;
        
        private ZalroTor.Module.BusinessObjects.Payroll.IEmployeeCategory _Category;
        
        private ZalroTor.Module.BusinessObjects.Payroll.eAppointAs _AppointAs;
        
        private ZalroTor.Module.BusinessObjects.Payroll.eWagesType _WagesType;
        
        private ZalroTor.Module.BusinessObjects.Payroll.eDeductionType _SalaryBasisOn;
        
        private ZalroTor.Module.BusinessObjects.Payroll.ePaymenyType _PaymentType;
        
        /// <summary>
        /// Bank details are held twice: Bank with a free-text Branch, and BankName with BranchName
        /// as ledger records. Nothing in this class keeps the two sets in step.
        /// </summary>
        private ZalroTor.Module.BusinessObjects.Master.ERPMaster _Bank;
        
        private string _Branch;
        
        private string _IFSCcode;
        
        private string _AccountNo;
        /// <summary>
        /// Unset DateTime fields such as _DOJ and _DOB hold DateTime.MinValue rather than null,
        /// because DateTime is a value type.
        /// </summary>
        private System.DateTime _DOJ;
        private string _FatherName;
        private System.DateTime _DOB;
        private ZalroTor.Module.BusinessObjects.Accounts.AccountLedger _BankName;
        private ZalroTor.Module.BusinessObjects.Accounts.LedgerBranch _BranchName;
        
        private bool _OTApplicable;
        
        private decimal _OTRate;
        
        /// <summary>
        /// The overtime limits are DateTime values rather than numbers, so any comparison against
        /// them works on date-time values.
        /// </summary>
        private System.DateTime _MinOTLimit;
        
        private System.DateTime _MaxOTLimit;
        
        private ZalroTor.Module.BusinessObjects.Settings.DataLocation _DataInput;
        
        private ZalroTor.Module.BusinessObjects.Master.UserAccess _UserInput;
        
        private ZalroTor.Module.BusinessObjects.Payroll.eEmployeeStatus _Status;
        
        private bool _PFOldStaff;
        
        /// <summary>
        /// The school this employee belongs to. It is exposed through SchoolId, the property the
        /// ISchoolDependent construction step is handed along with the rest of the object.
        /// </summary>
        private ZalroTor.Module.BusinessObjects.Master.School _SchoolId;
        
        /// <summary>
        /// Runs both for brand-new objects and for objects XPO materialises from storage, so it
        /// only calls CreateLogics. Per-new-object work such as the Guid and aggregated data is
        /// left to AfterConstruction, which XPO calls only on creation.
        /// </summary>
        public EmployeeMaster(DevExpress.Xpo.Session session) : 
                base(session) {
            this.CreateLogics();
        }
        
        /// <summary>
        /// Entry point for change notifications raised outside the property setters. It forwards to
        /// the same OnChanging path the setters use, so both routes share one loading check.
        /// </summary>
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }
        
        /// <summary>
        /// Returns early while IsLoading is true, so values applied as XPO reads a record from the
        /// database never reach before-change logic.
        /// </summary>
        protected virtual void OnChanging(string propertyName, object newValue) {
            if (this.IsLoading) {
                return;
            }
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }
        
        /// <summary>
        /// Empty hook. No property currently has before-change logic, so this call does nothing.
        /// </summary>
        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
        }
        
        /// <summary>
        /// Forwards externally raised changed notifications into OnChanged, giving them the same
        /// loading check and dispatch as changes made through SetPropertyValue.
        /// </summary>
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {
            this.OnChanged(propertyName, oldValue, newValue);
        }
        
        /// <summary>
        /// Calls the base first so XPO records the change and raises its own notifications before
        /// any business logic runs. It then skips the logic during loading, for the same reason
        /// OnChanging does.
        /// </summary>
        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            base.OnChanged(propertyName, oldValue, newValue);
            if (this.IsLoading) {
                return;
            }
            this.InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }
        
        /// <summary>
        /// Dispatches on the exact property-name string passed to SetPropertyValue, so renaming a
        /// property without updating these literals silently stops its logic. Only StaffCode and
        /// Grade react here; any other name falls through and does nothing. Each branch returns
        /// after its call, so one change triggers at most one handler.
        /// </summary>
        protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
            if ((propertyName == "StaffCode")) {
                ZalroTor.Module.BusinessObjects.Payroll.EmployeeMasterLogic.AfterChange_StaffCode(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
                return;
            }
            if ((propertyName == "Grade")) {
                ZalroTor.Module.BusinessObjects.Payroll.EmployeeMasterLogic.AfterChange_Grade(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
                return;
            }
        }
        
        /// <summary>
        /// Base setup runs first. A new Guid key is assigned before anything else, and the
        /// aggregated data object is created before the construction logic. That way both exist
        /// when the school and employee logic receive the object.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
            this.Oid = System.Guid.NewGuid();
            this.CreateAggregatedData();
            this.CreateLogics();
            this.InitializeDefaultValues();
            this.InvokeAfterConstructionLogic();
        }
        
        /// <summary>
        /// Creates the owned data object for IUserFriendlyIdDomainComponent, passing this employee
        /// as its owner. It runs only on construction of a new object, so a loaded employee keeps
        /// the stored one.
        /// </summary>
        protected virtual void CreateAggregatedData() {
            this.IUserFriendlyIdDomainComponent_Data = new DevExpress.ExpressApp.DC.GeneratedClasses.IUserFriendlyIdDomainComponent_Data_EmployeeMaster(this);
        }
        
        /// <summary>
        /// Empty hook. No defaults are assigned here, so every field starts at its type default
        /// until construction logic sets it.
        /// </summary>
        protected virtual void InitializeDefaultValues() {
        }
        
        /// <summary>
        /// Runs the school-dependent construction step before the employee-specific one. Both
        /// receive the object space found for this object, and reordering them changes which step
        /// sees the other's assignments.
        /// </summary>
        protected virtual void InvokeAfterConstructionLogic() {
            ZalroTor.Module.Utils.SchoolDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.EmployeeMasterLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        
        /// <summary>
        /// XPO's own saving work runs first, then EmployeeMasterLogic.OnSaving gets the employee
        /// and its object space before the record is written.
        /// </summary>
        protected override void OnSaving() {
            base.OnSaving();
            ZalroTor.Module.BusinessObjects.Payroll.EmployeeMasterLogic.OnSaving(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        
        /// <summary>
        /// Virtual so a derived class can replace the full-name computation. By default it returns
        /// whatever EmployeeMasterLogic.Get_FullName builds from this employee.
        /// </summary>
        public virtual string _Get_FullName() {
            return ZalroTor.Module.BusinessObjects.Payroll.EmployeeMasterLogic.Get_FullName(this);
        }
        
        /// <summary>
        /// Returns the age as a string from EmployeeMasterLogic.Get_Age. It is recomputed on every
        /// call and never stored.
        /// </summary>
        public virtual string _Get_Age() {
            return ZalroTor.Module.BusinessObjects.Payroll.EmployeeMasterLogic.Get_Age(this);
        }
        
        /// <summary>
        /// Empty hook that runs twice for a new object, once from the constructor and again from
        /// AfterConstruction. Any logic added here must tolerate being called more than once.
        /// </summary>
        protected virtual void CreateLogics() {
        }
        
        /// <summary>
        /// Returns this object itself, because all IEmployeeMaster data is stored directly in the
        /// fields of this class.
        /// </summary>
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster>.PersistentInterfaceData {
            get {
                return this;
            }
        }
        
        /// <summary>
        /// The instance behind the IEmployeeMaster data is this same object, so the interface and
        /// its data object are one and the same.
        /// </summary>
        ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster>.Instance {
            get {
                return this;
            }
        }
        
        /// <summary>
        /// Unlike IEmployeeMaster, this interface's data comes from the aggregated field. It is
        /// null until CreateAggregatedData or loading has filled that field.
        /// </summary>
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent>.PersistentInterfaceData {
            get {
                return IUserFriendlyIdDomainComponent_Data;
            }
        }
        
        /// <summary>
        /// Evaluates ToInt over SequentialNumber through XPO criteria and unboxes the result. When
        /// the alias evaluates to null, for example because no sequential number is set, the getter
        /// returns 0 instead of throwing on the cast.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute("ToInt(SequentialNumber)")]
        public int SNo {
            get {
                object tempResult = this.EvaluateAlias("SNo");
                if ((tempResult != null)) {
                    return ((int)(tempResult));
                }
                return 0;
            }
        }
        
        /// <summary>
        /// OnChanging runs on every assignment before SetPropertyValue compares values.
        /// After-change logic in InvokeAfterChangeLogic follows only when SetPropertyValue treats
        /// the value as changed and the object is not loading.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.StaffInfo.StaffMaster StaffCode {
            get {
                return this._StaffCode;
            }
            set {
                this.OnChanging("StaffCode", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.StaffInfo.StaffMaster>("StaffCode", ref this._StaffCode, value);
            }
        }
        
        /// <summary>
        /// Walks StaffCode, then ApplicationNo, then Title. A null anywhere on that path yields
        /// null, so the getter returns the type's default value rather than casting null.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute("StaffCode.ApplicationNo.Title")]
        public ZalroTor.Module.BusinessObjects.PersonTitle Title {
            get {
                object tempResult = this.EvaluateAlias("Title");
                if ((tempResult != null)) {
                    return ((ZalroTor.Module.BusinessObjects.PersonTitle)(tempResult));
                }
                return default(ZalroTor.Module.BusinessObjects.PersonTitle);
            }
        }
        
        /// <summary>
        /// Read-only name parts come from the application linked to StaffCode. With no StaffCode or
        /// no ApplicationNo, FirstName, MiddleName and LastName all return null.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute("StaffCode.ApplicationNo.FirstName")]
        public string FirstName {
            get {
                object tempResult = this.EvaluateAlias("FirstName");
                if ((tempResult != null)) {
                    return ((string)(tempResult));
                }
                return null;
            }
        }
        
        [DevExpress.Xpo.PersistentAliasAttribute("StaffCode.ApplicationNo.MiddleName")]
        public string MiddleName {
            get {
                object tempResult = this.EvaluateAlias("MiddleName");
                if ((tempResult != null)) {
                    return ((string)(tempResult));
                }
                return null;
            }
        }
        
        [DevExpress.Xpo.PersistentAliasAttribute("StaffCode.ApplicationNo.LastName")]
        public string LastName {
            get {
                object tempResult = this.EvaluateAlias("LastName");
                if ((tempResult != null)) {
                    return ((string)(tempResult));
                }
                return null;
            }
        }
        
        /// <summary>
        /// The image is read through StaffCode.Photo. Size(-1) allows unlimited length, the
        /// converter maps between Image and the stored value, and Delayed defers loading until the
        /// property is read.
        /// </summary>
        [DevExpress.Xpo.SizeAttribute(-1)]
        [DevExpress.Xpo.ValueConverterAttribute(typeof(DevExpress.Xpo.Metadata.ImageValueConverter))]
        [DevExpress.Xpo.PersistentAliasAttribute("StaffCode.Photo")]
        [DevExpress.Xpo.DelayedAttribute(null, null, true)]
        public System.Drawing.Image Photo {
            get {
                object tempResult = this.EvaluateAlias("Photo");
                if ((tempResult != null)) {
                    return ((System.Drawing.Image)(tempResult));
                }
                return null;
            }
        }
        
        /// <summary>
        /// One side of the IDepartment_Employees association. Setting Department places this
        /// employee in that department's side of the association as well, so both ends change
        /// together.
        /// </summary>
        [DevExpress.Xpo.AssociationAttribute("IDepartment_Employees", "", "")]
        public ZalroTor.Module.BusinessObjects.Payroll.IDepartment Department {
            get {
                return this._Department;
            }
            set {
                this.OnChanging("Department", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IDepartment>("Department", ref this._Department, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.Payroll.IDesignation Designation {
            get {
                return this._Designation;
            }
            set {
                this.OnChanging("Designation", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IDesignation>("Designation", ref this._Designation, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.Payroll.IStaffGroup StaffGroup {
            get {
                return this._StaffGroup;
            }
            set {
                this.OnChanging("StaffGroup", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IStaffGroup>("StaffGroup", ref this._StaffGroup, value);
            }
        }
        
        /// <summary>
        /// Assigning Grade is one of the two changes that runs
        /// EmployeeMasterLogic.AfterChange_Grade, after the value is stored and only outside
        /// loading.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade Grade {
            get {
                return this._Grade;
            }
            set {
                this.OnChanging("Grade", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade>("Grade", ref this._Grade, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.eEmployeeType Type {
            get {
                return this._Type;
            }
            set {
                this.OnChanging("Type", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.eEmployeeType>("Type", ref this._Type, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster Shift {
            get {
                return this._Shift;
            }
            set {
                this.OnChanging("Shift", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IShiftMaster>("Shift", ref this._Shift, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.Payroll.eDay WeekOff {
            get {
                return this._WeekOff;
            }
            set {
                this.OnChanging("WeekOff", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eDay>("WeekOff", ref this._WeekOff, value);
            }
        }
        
        public string EmployeeCodeInDevice {
            get {
                return this._EmployeeCodeInDevice;
            }
            set {
                this.OnChanging("EmployeeCodeInDevice", value);
                this.SetPropertyValue<string>("EmployeeCodeInDevice", ref this._EmployeeCodeInDevice, value);
            }
        }
        
        public bool AttendanceMachineIntegrated {
            get {
                return this._AttendanceMachineIntegrated;
            }
            set {
                this.OnChanging("AttendanceMachineIntegrated", value);
                this.SetPropertyValue<bool>("AttendanceMachineIntegrated", ref this._AttendanceMachineIntegrated, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.eGender Gender {
            get {
                return this._Gender;
            }
            set {
                this.OnChanging("Gender", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.eGender>("Gender", ref this._Gender, value);
            }
        }
        
        /// <summary>
        /// MaritalStatus, Nationality and Religion return the Description of the related record
        /// under StaffCode.ApplicationNo as a string, not the related object. A missing link gives
        /// null.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute("StaffCode.ApplicationNo.MaritalStatus.Description")]
        public string MaritalStatus {
            get {
                object tempResult = this.EvaluateAlias("MaritalStatus");
                if ((tempResult != null)) {
                    return ((string)(tempResult));
                }
                return null;
            }
        }
        
        [DevExpress.Xpo.PersistentAliasAttribute("StaffCode.ApplicationNo.Nationality.Description")]
        public string Nationality {
            get {
                object tempResult = this.EvaluateAlias("Nationality");
                if ((tempResult != null)) {
                    return ((string)(tempResult));
                }
                return null;
            }
        }
        
        [DevExpress.Xpo.PersistentAliasAttribute("StaffCode.ApplicationNo.Religion.Description")]
        public string Religion {
            get {
                object tempResult = this.EvaluateAlias("Religion");
                if ((tempResult != null)) {
                    return ((string)(tempResult));
                }
                return null;
            }
        }
        
        /// <summary>
        /// Unlike the fields above, this alias stops at StaffCode, not ApplicationNo, so it still
        /// resolves when the application link is empty but the staff record is set.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute("StaffCode.BloodGroup.Description")]
        public string BloodGroup {
            get {
                object tempResult = this.EvaluateAlias("BloodGroup");
                if ((tempResult != null)) {
                    return ((string)(tempResult));
                }
                return null;
            }
        }
        
        /// <summary>
        /// Typed as the interface, so a manager can be any IEmployeeMaster implementation.
        /// Assignment goes through the same OnChanging and SetPropertyValue path as the other
        /// setters.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster Manager {
            get {
                return this._Manager;
            }
            set {
                this.OnChanging("Manager", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster>("Manager", ref this._Manager, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.Master.BaseAddress PermanentAddress {
            get {
                return this._PermanentAddress;
            }
            set {
                this.OnChanging("PermanentAddress", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Master.BaseAddress>("PermanentAddress", ref this._PermanentAddress, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.Master.BaseAddress PresentAddress {
            get {
                return this._PresentAddress;
            }
            set {
                this.OnChanging("PresentAddress", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Master.BaseAddress>("PresentAddress", ref this._PresentAddress, value);
            }
        }
        
        public bool PFApplicable {
            get {
                return this._PFApplicable;
            }
            set {
                this.OnChanging("PFApplicable", value);
                this.SetPropertyValue<bool>("PFApplicable", ref this._PFApplicable, value);
            }
        }
        
        public bool ESIApplicable {
            get {
                return this._ESIApplicable;
            }
            set {
                this.OnChanging("ESIApplicable", value);
                this.SetPropertyValue<bool>("ESIApplicable", ref this._ESIApplicable, value);
            }
        }
        
        public bool PTApplicable {
            get {
                return this._PTApplicable;
            }
            set {
                this.OnChanging("PTApplicable", value);
                this.SetPropertyValue<bool>("PTApplicable", ref this._PTApplicable, value);
            }
        }
        
        public string PFNo {
            get {
                return this._PFNo;
            }
            set {
                this.OnChanging("PFNo", value);
                this.SetPropertyValue<string>("PFNo", ref this._PFNo, value);
            }
        }
        
        public string ESINo {
            get {
                return this._ESINo;
            }
            set {
                this.OnChanging("ESINo", value);
                this.SetPropertyValue<string>("ESINo", ref this._ESINo, value);
            }
        }
        
        /// <summary>
        /// AadharNo and PANNo are read-only copies from StaffCode. Editing them must happen on the
        /// staff record, since these properties have no setter.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute("StaffCode.AadharNo")]
        public string AadharNo {
            get {
                object tempResult = this.EvaluateAlias("AadharNo");
                if ((tempResult != null)) {
                    return ((string)(tempResult));
                }
                return null;
            }
        }
        
        [DevExpress.Xpo.PersistentAliasAttribute("StaffCode.PANCardNo")]
        public string PANNo {
            get {
                object tempResult = this.EvaluateAlias("PANNo");
                if ((tempResult != null)) {
                    return ((string)(tempResult));
                }
                return null;
            }
        }
        
        public string UANNo {
            get {
                return this._UANNo;
            }
            set {
                this.OnChanging("UANNo", value);
                this.SetPropertyValue<string>("UANNo", ref this._UANNo, value);
            }
        }
        
        public string HeightWeight {
            get {
                return this._HeightWeight;
            }
            set {
                this.OnChanging("HeightWeight", value);
                this.SetPropertyValue<string>("HeightWeight", ref this._HeightWeight, value);
            }
        }
        
        /// <summary>
        /// Reads StaffCode's IndentificationMark1 field, so only that one mark is exposed here.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute("StaffCode.IndentificationMark1")]
        public string IdentificationMark {
            get {
                object tempResult = this.EvaluateAlias("IdentificationMark");
                if ((tempResult != null)) {
                    return ((string)(tempResult));
                }
                return null;
            }
        }
        
        public ZalroTor.Module.BusinessObjects.Payroll.IEmployeeCategory Category {
            get {
                return this._Category;
            }
            set {
                this.OnChanging("Category", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeCategory>("Category", ref this._Category, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.Payroll.eAppointAs AppointAs {
            get {
                return this._AppointAs;
            }
            set {
                this.OnChanging("AppointAs", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eAppointAs>("AppointAs", ref this._AppointAs, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.Payroll.eWagesType WagesType {
            get {
                return this._WagesType;
            }
            set {
                this.OnChanging("WagesType", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eWagesType>("WagesType", ref this._WagesType, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.Payroll.eDeductionType SalaryBasisOn {
            get {
                return this._SalaryBasisOn;
            }
            set {
                this.OnChanging("SalaryBasisOn", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eDeductionType>("SalaryBasisOn", ref this._SalaryBasisOn, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.Payroll.ePaymenyType PaymentType {
            get {
                return this._PaymentType;
            }
            set {
                this.OnChanging("PaymentType", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.ePaymenyType>("PaymentType", ref this._PaymentType, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.Master.ERPMaster Bank {
            get {
                return this._Bank;
            }
            set {
                this.OnChanging("Bank", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Master.ERPMaster>("Bank", ref this._Bank, value);
            }
        }
        
        public string Branch {
            get {
                return this._Branch;
            }
            set {
                this.OnChanging("Branch", value);
                this.SetPropertyValue<string>("Branch", ref this._Branch, value);
            }
        }
        
        public string IFSCcode {
            get {
                return this._IFSCcode;
            }
            set {
                this.OnChanging("IFSCcode", value);
                this.SetPropertyValue<string>("IFSCcode", ref this._IFSCcode, value);
            }
        }
        
        /// <summary>
        /// DOJ and DOB keep DateTime.MinValue until set. Code reading them, such as the age
        /// computation, receives that value for an employee with no date entered.
        /// </summary>
        public System.DateTime DOJ {
            get {
                return this._DOJ;
            }
            set {
                this.OnChanging("DOJ", value);
                this.SetPropertyValue<System.DateTime>("DOJ", ref this._DOJ, value);
            }
        }

        public string FatherName {
            get {
                return this._FatherName;
            }
            set {
                this.OnChanging("FatherName", value);
                this.SetPropertyValue<string>("FatherName", ref this._FatherName, value);
            }
        }

        public System.DateTime DOB {
            get {
                return this._DOB;
            }
            set {
                this.OnChanging("DOB", value);
                this.SetPropertyValue<System.DateTime>("DOB", ref this._DOB, value);
            }
        }

        /// <summary>
        /// Ledger-based bank record, independent of the Bank property. Changing one does not update
        /// the other.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.Accounts.AccountLedger BankName {
            get {
                return this._BankName;
            }
            set {
                this.OnChanging("BankName", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Accounts.AccountLedger>("BankName", ref this._BankName, value);
            }
        }

        public ZalroTor.Module.BusinessObjects.Accounts.LedgerBranch BranchName {
            get {
                return this._BranchName;
            }
            set {
                this.OnChanging("BranchName", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Accounts.LedgerBranch>("BranchName", ref this._BranchName, value);
            }
        }

        public string AccountNo {
            get {
                return this._AccountNo;
            }
            set {
                this.OnChanging("AccountNo", value);
                this.SetPropertyValue<string>("AccountNo", ref this._AccountNo, value);
            }
        }
        
        public bool OTApplicable {
            get {
                return this._OTApplicable;
            }
            set {
                this.OnChanging("OTApplicable", value);
                this.SetPropertyValue<bool>("OTApplicable", ref this._OTApplicable, value);
            }
        }
        
        /// <summary>
        /// Stored as decimal, so rate arithmetic keeps exact base-10 values instead of binary
        /// floating-point rounding.
        /// </summary>
        public decimal OTRate {
            get {
                return this._OTRate;
            }
            set {
                this.OnChanging("OTRate", value);
                this.SetPropertyValue<decimal>("OTRate", ref this._OTRate, value);
            }
        }
        
        /// <summary>
        /// MinOTLimit and MaxOTLimit are set independently, and nothing in this class compares
        /// them.
        /// </summary>
        public System.DateTime MinOTLimit {
            get {
                return this._MinOTLimit;
            }
            set {
                this.OnChanging("MinOTLimit", value);
                this.SetPropertyValue<System.DateTime>("MinOTLimit", ref this._MinOTLimit, value);
            }
        }
        
        public System.DateTime MaxOTLimit {
            get {
                return this._MaxOTLimit;
            }
            set {
                this.OnChanging("MaxOTLimit", value);
                this.SetPropertyValue<System.DateTime>("MaxOTLimit", ref this._MaxOTLimit, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.Settings.DataLocation DataInput {
            get {
                return this._DataInput;
            }
            set {
                this.OnChanging("DataInput", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Settings.DataLocation>("DataInput", ref this._DataInput, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.Master.UserAccess UserInput {
            get {
                return this._UserInput;
            }
            set {
                this.OnChanging("UserInput", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Master.UserAccess>("UserInput", ref this._UserInput, value);
            }
        }

        /// <summary>
        /// Child list for the IEmployeeMaster_LeaveOpening association, fetched through GetList by
        /// property name. Aggregated means XPO treats these children as owned, saving them with the
        /// employee and deleting them when it is deleted. LateMarkSlap, LicenseDetails,
        /// DocumentDetails and Assets below follow the same pattern.
        /// </summary>
        [DevExpress.Xpo.AggregatedAttribute()]
        [DevExpress.Xpo.AssociationAttribute("IEmployeeMaster_LeaveOpening", "", "")]
        public System.Collections.Generic.IList<ZalroTor.Module.BusinessObjects.Payroll.ILeaveOpening> LeaveOpening {
            get {
                return this.GetList<ZalroTor.Module.BusinessObjects.Payroll.ILeaveOpening>("LeaveOpening");
            }
        }
        
        [DevExpress.Xpo.AssociationAttribute("IEmployeeMaster_LateMarkSlap", "", "")]
        [DevExpress.Xpo.AggregatedAttribute()]
        public System.Collections.Generic.IList<ZalroTor.Module.BusinessObjects.Payroll.ILateMarkSlap> LateMarkSlap {
            get {
                return this.GetList<ZalroTor.Module.BusinessObjects.Payroll.ILateMarkSlap>("LateMarkSlap");
            }
        }
        
        [DevExpress.Xpo.AssociationAttribute("IEmployeeMaster_LicenseDetails", "", "")]
        [DevExpress.Xpo.AggregatedAttribute()]
        public System.Collections.Generic.IList<ZalroTor.Module.BusinessObjects.Payroll.ILicenseDetails> LicenseDetails {
            get {
                return this.GetList<ZalroTor.Module.BusinessObjects.Payroll.ILicenseDetails>("LicenseDetails");
            }
        }
        
        [DevExpress.Xpo.AssociationAttribute("IEmployeeMaster_DocumentDetails", "", "")]
        [DevExpress.Xpo.AggregatedAttribute()]
        public System.Collections.Generic.IList<ZalroTor.Module.BusinessObjects.Payroll.IDocumentSubmitted> DocumentDetails {
            get {
                return this.GetList<ZalroTor.Module.BusinessObjects.Payroll.IDocumentSubmitted>("DocumentDetails");
            }
        }
        
        [DevExpress.Xpo.AggregatedAttribute()]
        [DevExpress.Xpo.AssociationAttribute("IEmployeeMaster_Assets", "", "")]
        public System.Collections.Generic.IList<ZalroTor.Module.BusinessObjects.Payroll.IAssetsList> Assets {
            get {
                return this.GetList<ZalroTor.Module.BusinessObjects.Payroll.IAssetsList>("Assets");
            }
        }
        
        /// <summary>
        /// A plain stored value. Setting it runs no after-change logic, because
        /// InvokeAfterChangeLogic reacts only to StaffCode and Grade.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.Payroll.eEmployeeStatus Status {
            get {
                return this._Status;
            }
            set {
                this.OnChanging("Status", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eEmployeeStatus>("Status", ref this._Status, value);
            }
        }
        
        public bool PFOldStaff {
            get {
                return this._PFOldStaff;
            }
            set {
                this.OnChanging("PFOldStaff", value);
                this.SetPropertyValue<bool>("PFOldStaff", ref this._PFOldStaff, value);
            }
        }
        
        /// <summary>
        /// Setter for the school link. The name matches no branch in InvokeAfterChangeLogic, so
        /// assignments after construction trigger no extra logic.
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
        /// NonPersistent, so XPO neither stores nor queries this value. It calls the virtual
        /// _Get_FullName on every read, and an override there changes what this returns.
        /// </summary>
        [DevExpress.Xpo.NonPersistentAttribute()]
        public string FullName {
            get {
                return this._Get_FullName();
            }
        }
        
        /// <summary>
        /// Also NonPersistent and recomputed on every read through _Get_Age. It is a string, so
        /// sorting or filtering by it compares text, not numbers.
        /// </summary>
        [DevExpress.Xpo.NonPersistentAttribute()]
        public string Age {
            get {
                return this._Get_Age();
            }
        }
    }
}
