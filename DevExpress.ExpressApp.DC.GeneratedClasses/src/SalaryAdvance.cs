/*
 * Persists one salary advance for an employee and ties it to the shared school, academic-year,
 * user-restriction and sequential-number behaviour through static logic classes called during
 * construction. A readable-id part lives in a separate aggregated object that the record creates
 * on first construction and returns when XPO asks for that interface's data. Setters route through
 * OnChanging and XPO's SetPropertyValue, and change logic is skipped while IsLoading is true. SNo,
 * Department, Designation and Grade are alias expressions evaluated on read, and Code is produced
 * by SalaryAdvanceLogic each time it is read.
 */
using System;

namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    /// <summary>
    /// Persistent class for a salary advance. It has the same school, year, sequence and
    /// restriction plumbing as LoanApplication, but no schedule or close logic.
    /// </summary>
    public class SalaryAdvance : ZalroTor.Module.Utils.BasePersistentObject, ZalroTor.Module.BusinessObjects.Payroll.ISalaryAdvance, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ISalaryAdvance>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ISalaryAdvance>, ZalroTor.Module.Utils.ISchoolDependent, ZalroTor.Module.Utils.IAcademicYearDependent, ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent>, ZalroTor.Module.Utils.ISupportSequentialNumber, ZalroTor.Module.BusinessObjects.Payroll.IRestrictForUserDependent, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        /// <summary>
        /// The aggregated readable-id data is owned by this record and created only for new
        /// objects.
        /// </summary>
        [DevExpress.Xpo.AggregatedAttribute()]
        [DevExpress.Xpo.PersistentAttribute(null)]
        private IUserFriendlyIdDomainComponent_Data_SalaryAdvance IUserFriendlyIdDomainComponent_Data;
        private System.DateTime _AdvanceDate;
        private ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster _EmployeeName;
        private decimal _Amount;
        private string _Comments;
        private ZalroTor.Module.BusinessObjects.Master.School _SchoolId;
        private ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster _AcademicYearId;
        private bool _RestrictForUser;
        /// <summary>
        /// CreateLogics runs here for every instance and again from AfterConstruction for new
        /// records, so an override must allow two calls.
        /// </summary>
        public SalaryAdvance(DevExpress.Xpo.Session session) : 
                base(session) {
            this.CreateLogics();
        }
        /// <summary>
        /// Forwards interface-side notifications into the same OnChanging hook that the setters
        /// call directly.
        /// </summary>
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }
        protected virtual void OnChanging(string propertyName, object newValue) {
            // No change logic runs while XPO loads stored values.
            if (this.IsLoading) {
                return;
            }
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }
        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
        }
        /// <summary>
        /// Sends interface-side change notifications through OnChanged, so they follow the same
        /// loading check as setter changes.
        /// </summary>
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {
            this.OnChanged(propertyName, oldValue, newValue);
        }
        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            // The base call records the change first. This class has no after-change handlers.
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
            // A new Guid is assigned only on creation. Loaded records keep their stored key.
            this.Oid = System.Guid.NewGuid();
            // The aggregated id data must exist before the construction logic below runs.
            this.CreateAggregatedData();
            // Defaults are set after logics are created and before the construction logic, so that
            // logic sees them.
            this.CreateLogics();
            this.InitializeDefaultValues();
            this.InvokeAfterConstructionLogic();
        }
        protected virtual void CreateAggregatedData() {
            // The new part receives this record as its owner. Until this line runs the field is
            // null, so the readable-id interface data does not exist during the constructor.
            this.IUserFriendlyIdDomainComponent_Data = new IUserFriendlyIdDomainComponent_Data_SalaryAdvance(this);
        }
        protected virtual void InitializeDefaultValues() {
        }
        protected virtual void InvokeAfterConstructionLogic() {
            // School, year, restriction, then advance-specific defaults. Unlike the loan, the last
            // call here is given an object space.
            ZalroTor.Module.Utils.SchoolDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.Utils.AcademicYearDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.RestrictForUserDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            // Advance-specific construction runs last, after the school, year and restriction
            // steps have already been applied to this record.
            ZalroTor.Module.BusinessObjects.Payroll.SalaryAdvanceLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        /// <summary>
        /// Unlike the construction calls, Get_Code receives only the record and no object space.
        /// </summary>
        public virtual string _Get_Code() {
            return ZalroTor.Module.BusinessObjects.Payroll.SalaryAdvanceLogic.Get_Code(this);
        }
        protected virtual void CreateLogics() {
        }
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ISalaryAdvance> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ISalaryAdvance>.PersistentInterfaceData {
            get {
                return this;
            }
        }
        ZalroTor.Module.BusinessObjects.Payroll.ISalaryAdvance DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ISalaryAdvance>.Instance {
            get {
                return this;
            }
        }
        /// <summary>
        /// No IPersistentInterfaceData of the readable-id interface is implemented on this class,
        /// because the aggregated object holds that data. Asking before AfterConstruction on a new
        /// record returns null.
        /// </summary>
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent>.PersistentInterfaceData {
            get {
                // The readable-id interface is answered by the aggregated object, not by this
                // record.
                return this.IUserFriendlyIdDomainComponent_Data;
            }
        }
        /// <summary>
        /// 0 when the sequential number cannot be evaluated, for example before it is assigned.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute("ToInt(SequentialNumber)")]
        public int SNo {
            get {
                object tempResult = EvaluateAlias("SNo");
                if ((tempResult != null)) {
                    return ((int)(tempResult));
                }
                return 0;
            }
        }
        public System.DateTime AdvanceDate {
            get {
                return this._AdvanceDate;
            }
            set {
                this.OnChanging("AdvanceDate", value);
                this.SetPropertyValue("AdvanceDate", ref this._AdvanceDate, value);
            }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster EmployeeName {
            get {
                return this._EmployeeName;
            }
            set {
                this.OnChanging("EmployeeName", value);
                this.SetPropertyValue("EmployeeName", ref this._EmployeeName, value);
            }
        }
        /// <summary>
        /// Department, Designation and Grade follow EmployeeName. Each returns null when no
        /// employee is set, and each changes when the employee record changes, because nothing is
        /// copied onto the advance.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute("EmployeeName.Department")]
        public ZalroTor.Module.BusinessObjects.Payroll.IDepartment Department {
            get {
                // The cast expects the alias result to be an IDepartment; a null result skips the
                // cast entirely.
                object tempResult = EvaluateAlias("Department");
                if ((tempResult != null)) {
                    return ((ZalroTor.Module.BusinessObjects.Payroll.IDepartment)(tempResult));
                }
                return null;
            }
        }
        [DevExpress.Xpo.PersistentAliasAttribute("EmployeeName.Designation")]
        public ZalroTor.Module.BusinessObjects.Payroll.IDesignation Designation {
            get {
                object tempResult = EvaluateAlias("Designation");
                if ((tempResult != null)) {
                    return ((ZalroTor.Module.BusinessObjects.Payroll.IDesignation)(tempResult));
                }
                return null;
            }
        }
        [DevExpress.Xpo.PersistentAliasAttribute("EmployeeName.Grade")]
        public ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade Grade {
            get {
                object tempResult = EvaluateAlias("Grade");
                if ((tempResult != null)) {
                    return ((ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade)(tempResult));
                }
                return null;
            }
        }
        /// <summary>
        /// The setter performs no range check, so zero or negative amounts are accepted as given.
        /// </summary>
        public decimal Amount {
            get {
                return this._Amount;
            }
            set {
                this.OnChanging("Amount", value);
                this.SetPropertyValue("Amount", ref this._Amount, value);
            }
        }
        /// <summary>
        /// A size of -1 maps to an unlimited-length text column, so Comments is not cut to XPO's
        /// default string length of 100.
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
        /// <summary>
        /// SchoolId, AcademicYearId and RestrictForUser stay editable after construction; later
        /// assignments pass through OnChanging and SetPropertyValue like any other field.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.Master.School SchoolId {
            get {
                return this._SchoolId;
            }
            set {
                this.OnChanging("SchoolId", value);
                this.SetPropertyValue("SchoolId", ref this._SchoolId, value);
            }
        }
        public ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster AcademicYearId {
            get {
                return this._AcademicYearId;
            }
            set {
                this.OnChanging("AcademicYearId", value);
                this.SetPropertyValue("AcademicYearId", ref this._AcademicYearId, value);
            }
        }
        public bool RestrictForUser {
            get {
                return this._RestrictForUser;
            }
            set {
                this.OnChanging("RestrictForUser", value);
                this.SetPropertyValue("RestrictForUser", ref this._RestrictForUser, value);
            }
        }
        /// <summary>
        /// Computed on every read and never stored.
        /// </summary>
        [DevExpress.Xpo.NonPersistentAttribute()]
        public string Code {
            // Because the getter calls the virtual _Get_Code, a subclass that overrides that
            // method also changes what Code returns.
            get {
                return this._Get_Code();
            }
        }
    }
}
