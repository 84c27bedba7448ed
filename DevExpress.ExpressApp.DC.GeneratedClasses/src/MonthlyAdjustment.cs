/*
 * Defines a persistent XPO record for an adjustment entry. It holds a serial number, a date, an
 * employee reference, an IAllowanceDeduction reference, an amount, an eAdjust type and free-text
 * comments, plus school, academic-year and RestrictForUser values. Setters call OnChanging and
 * then SetPropertyValue, and the change hooks are skipped while IsLoading. Department,
 * Designation, Grade and Type are read-only aliases evaluated through the employee and breakup
 * references. Code, Month and Year have no storage and are computed by MonthlyAdjustmentLogic on
 * each read. A new record gets a Guid key and then runs the school, academic-year, RestrictForUser
 * and MonthlyAdjustmentLogic setup in that order.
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
using ZalroTor.Module.BusinessObjects.Payroll;
using DevExpress.ExpressApp.DC.ClassGeneration;
using ZalroTor.Module.Editors;

namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    /// <summary>
    /// Besides the persistent-interface pair that returns itself, the class implements
    /// IRestrictForUserDependent, and it is passed as this to RestrictForUserDependentLogic after
    /// construction.
    /// </summary>
    public class MonthlyAdjustment : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IMonthlyAdjustment, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IMonthlyAdjustment>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IMonthlyAdjustment>, ZalroTor.Module.Utils.ISchoolDependent, ZalroTor.Module.Utils.IAcademicYearDependent, ZalroTor.Module.BusinessObjects.Payroll.IRestrictForUserDependent, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        /// <summary>
        /// Only these fields are stored. Department, Designation, Grade, Type, Code, Month and Year
        /// have no backing field and are recomputed on each read.
        /// </summary>
        private int _SNo;
        private System.DateTime _Date;
        private ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster _EmployeeName;
        private ZalroTor.Module.BusinessObjects.Payroll.IAllowanceDeduction _BreakupName;
        private decimal _Amount;
        private ZalroTor.Module.BusinessObjects.Payroll.eAdjust _AdjustmentType;
        private string _Comments;
        private ZalroTor.Module.BusinessObjects.Master.School _SchoolId;
        private ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster _AcademicYearId;
        private bool _RestrictForUser;

        /// <summary>
        /// XPO calls this constructor for both loaded and new objects. CreateLogics is empty here
        /// and runs again in AfterConstruction for new objects.
        /// </summary>
        public MonthlyAdjustment(DevExpress.Xpo.Session session)
            : base(session) {
            CreateLogics();
        }

        void global::DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            OnChanging(propertyName, newValue);
        }

        /// <summary>
        /// While XPO is loading fields from storage, this returns before the before-change hook,
        /// which is empty in this class.
        /// </summary>
        protected virtual void OnChanging(string propertyName, object newValue) {
            if(IsLoading) {
                return;
            }
            InvokeBeforeChangeLogic(propertyName, newValue);
        }

        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
        }

        void global::DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {
            OnChanged(propertyName, oldValue, newValue);
        }

        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            // The base change handling runs even during a load, and only InvokeAfterChangeLogic is
            // skipped while IsLoading.
            base.OnChanged(propertyName, oldValue, newValue);
            if(IsLoading) {
                return;
            }
            InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }

        protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
        }

        /// <summary>
        /// This runs only for newly created objects. The Guid key is assigned before the defaults
        /// and before the after-construction logic, so each logic call sees an object that already
        /// has its Oid.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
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
            SchoolDependentLogic.AfterConstruction(this, XPObjectSpace.FindObjectSpaceByObject(this));
            AcademicYearDependentLogic.AfterConstruction(this, XPObjectSpace.FindObjectSpaceByObject(this));
            RestrictForUserDependentLogic.AfterConstruction(this, XPObjectSpace.FindObjectSpaceByObject(this));
            // MonthlyAdjustmentLogic runs last, so it sees whatever the school, academic-year and
            // RestrictForUser logic assigned before it.
            MonthlyAdjustmentLogic.AfterConstruction(this, XPObjectSpace.FindObjectSpaceByObject(this));
        }

        /// <summary>
        /// These virtual wrappers are the only path from the Code, Month and Year getters into
        /// MonthlyAdjustmentLogic. A derived class can override them to change those values, and
        /// nothing is cached between calls.
        /// </summary>
        public virtual string _Get_Code() {
            return MonthlyAdjustmentLogic.Get_Code(this);
        }

        public virtual int _Get_Month() {
            return MonthlyAdjustmentLogic.Get_Month(this);
        }

        public virtual int _Get_Year() {
            return MonthlyAdjustmentLogic.Get_Year(this);
        }

        protected virtual void CreateLogics() {
        }

        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IMonthlyAdjustment> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IMonthlyAdjustment>.PersistentInterfaceData {
            get {
                return this;
            }
        }

        ZalroTor.Module.BusinessObjects.Payroll.IMonthlyAdjustment DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IMonthlyAdjustment>.Instance {
            get {
                return this;
            }
        }

        public int SNo {
            get {
                return _SNo;
            }
            set {
                OnChanging("SNo", value);
                SetPropertyValue<int>("SNo", ref _SNo, value);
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

        public ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster EmployeeName {
            get {
                return _EmployeeName;
            }
            set {
                OnChanging("EmployeeName", value);
                SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster>("EmployeeName", ref _EmployeeName, value);
            }
        }

        /// <summary>
        /// The PersistentAlias lets XPO evaluate "EmployeeName.Department" against this object, and
        /// the same expression can be used in criteria and sorting. When EmployeeName is null or
        /// the evaluation yields null, the getter returns null rather than throwing.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute("EmployeeName.Department")]
        public ZalroTor.Module.BusinessObjects.Payroll.IDepartment Department {
            get {
                object tempObject = EvaluateAlias("Department");
                if(tempObject != null) {
                    return ((ZalroTor.Module.BusinessObjects.Payroll.IDepartment)(tempObject));
                }else {
                    return null;
                }
            }
        }

        /// <summary>
        /// Follows the same alias rule as Department: the value is read through EmployeeName and is
        /// null when that reference or its Designation is null.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute("EmployeeName.Designation")]
        public ZalroTor.Module.BusinessObjects.Payroll.IDesignation Designation {
            get {
                object tempObject = EvaluateAlias("Designation");
                if(tempObject != null) {
                    return ((ZalroTor.Module.BusinessObjects.Payroll.IDesignation)(tempObject));
                }else {
                    return null;
                }
            }
        }

        /// <summary>
        /// Follows the same alias rule as Department: the value is read through EmployeeName and is
        /// null when that reference or its Grade is null.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute("EmployeeName.Grade")]
        public ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade Grade {
            get {
                object tempObject = EvaluateAlias("Grade");
                if(tempObject != null) {
                    return ((ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade)(tempObject));
                }else {
                    return null;
                }
            }
        }

        public ZalroTor.Module.BusinessObjects.Payroll.eAdjust AdjustmentType {
            get {
                return _AdjustmentType;
            }
            set {
                OnChanging("AdjustmentType", value);
                SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eAdjust>("AdjustmentType", ref _AdjustmentType, value);
            }
        }

        public ZalroTor.Module.BusinessObjects.Payroll.IAllowanceDeduction BreakupName {
            get {
                return _BreakupName;
            }
            set {
                OnChanging("BreakupName", value);
                SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IAllowanceDeduction>("BreakupName", ref _BreakupName, value);
            }
        }

        /// <summary>
        /// Because eAllowDeductType is a value type, a null alias result maps to
        /// (eAllowDeductType)0. For example, a record with no BreakupName reads Type as the enum's
        /// zero value, which looks the same as a breakup whose Type is 0.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute("BreakupName.Type")]
        public ZalroTor.Module.BusinessObjects.Payroll.eAllowDeductType Type {
            get {
                object tempObject = EvaluateAlias("Type");
                if(tempObject != null) {
                    return ((ZalroTor.Module.BusinessObjects.Payroll.eAllowDeductType)(tempObject));
                }else {
                    return ((ZalroTor.Module.BusinessObjects.Payroll.eAllowDeductType)(0));
                }
            }
        }

        public decimal Amount {
            get {
                return _Amount;
            }
            set {
                OnChanging("Amount", value);
                SetPropertyValue<decimal>("Amount", ref _Amount, value);
            }
        }

        /// <summary>
        /// SizeAttribute(-1) maps Comments to an unlimited-length column instead of XPO's default
        /// string size.
        /// </summary>
        [DevExpress.Xpo.SizeAttribute(-1)]
        public string Comments {
            get {
                return _Comments;
            }
            set {
                OnChanging("Comments", value);
                SetPropertyValue<string>("Comments", ref _Comments, value);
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

        public bool RestrictForUser {
            get {
                return _RestrictForUser;
            }
            set {
                OnChanging("RestrictForUser", value);
                SetPropertyValue<bool>("RestrictForUser", ref _RestrictForUser, value);
            }
        }

        /// <summary>
        /// NonPersistent with no setter, so Code has no column and is computed by
        /// MonthlyAdjustmentLogic.Get_Code on each read.
        /// </summary>
        [DevExpress.Xpo.NonPersistentAttribute()]
        public string Code {
            get {
                return _Get_Code();
            }
        }

        /// <summary>
        /// Month and Year are int values derived by MonthlyAdjustmentLogic and cannot be assigned.
        /// This differs from the stored Date, which is set directly.
        /// </summary>
        [DevExpress.Xpo.NonPersistentAttribute()]
        public int Month {
            get {
                return _Get_Month();
            }
        }

        [DevExpress.Xpo.NonPersistentAttribute()]
        public int Year {
            get {
                return _Get_Year();
            }
        }
    }
}
