/*
 * Holds one employee's salary run for a month and year as an XPO persistent object exposed through
 * the ISalaryProcess interface. It stores attendance counts, bank details, confirmation state, and
 * the school and academic year links in private fields. Each property setter calls OnChanging and
 * then SetPropertyValue, so before-change and after-change hooks run around every stored change,
 * except while the object is loading. Pay totals are not stored: GrossPay, Earnings, Deductions
 * and the two net values are evaluated from the aggregated SalaryProcessDetails rows through alias
 * expressions on each read. AfterConstruction runs for newly created objects. It assigns a fresh
 * Guid, then calls the construction hooks in order; the last hook hands the object to the school,
 * academic year and user-restriction logic classes.
 */
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    using DevExpress.Xpo;
    using System;
    
    
    /// <summary>
    /// Both persistent interface members below return this instance, so the interface view and its
    /// data are one object. The three dependent interfaces are the types under which
    /// InvokeAfterConstructionLogic passes this object to the school, academic year and
    /// user-restriction logic classes.
    /// </summary>
    public class SalaryProcess : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.ISalaryProcess, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ISalaryProcess>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ISalaryProcess>, ZalroTor.Module.Utils.ISchoolDependent, ZalroTor.Module.Utils.IAcademicYearDependent, ZalroTor.Module.BusinessObjects.Payroll.IRestrictForUserDependent, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        
        /// <summary>
        /// Backing fields for the stored properties. Each is written only through its property's
        /// SetPropertyValue call, so XPO tracks every change.
        /// </summary>
        private ZalroTor.Module.BusinessObjects.Master.ConstantInfo _MonthName;
        
        private ZalroTor.Module.BusinessObjects.eMonthName _Month;
        
        private int _Year;
        
        private ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster _EmployeeName;
        
        private ZalroTor.Module.BusinessObjects.Payroll.ePaymenyType _PaymentType;
        
        private ZalroTor.Module.BusinessObjects.Master.ERPMaster _Bank;
        
        private string _AccountNo;
        
        private int _TotalDays;
        
        private double _PresentDays;
        
        private double _HolidayDays;
        
        private double _LOP;
        
        private double _LeaveDays;
        
        private double _WeekOff;
        
        private decimal _ActualGross;
        
        private double _LOPDeduction;
        
        private bool _Confirm;
        
        private System.DateTime _ConfirmDate;
        
        private bool _StaffGroupWiseGen;
        
        private System.DateTime _ProcessOn;
        
        private ZalroTor.Module.BusinessObjects.Master.School _SchoolId;
        
        private ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster _AcademicYearId;
        
        private bool _RestrictForUser;
        
        /// <summary>
        /// The constructor runs for both new and loaded objects, so it only calls CreateLogics.
        /// Assigning the Oid and setting defaults are left to AfterConstruction, which XPO calls
        /// only for newly created objects.
        /// </summary>
        public SalaryProcess(Session session) : 
                base(session) {
            this.CreateLogics();
        }
        
        /// <summary>
        /// Routes before-change notifications that arrive through the interface into the same
        /// OnChanging path the property setters use.
        /// </summary>
        void  DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }
        
        /// <summary>
        /// Returns early while IsLoading is true, so values read from the database never reach the
        /// before-change hook. Otherwise it forwards to InvokeBeforeChangeLogic, which is empty
        /// here and exists to be overridden.
        /// </summary>
        protected virtual void  OnChanging(string propertyName, object newValue) {
            if (this.IsLoading) {
                return;
            }
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }
        
        protected virtual void  InvokeBeforeChangeLogic(string propertyName, object newValue) {
        }
        
        /// <summary>
        /// Routes after-change notifications that arrive through the interface into OnChanged, the
        /// same path SetPropertyValue uses.
        /// </summary>
        void  DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {
            this.OnChanged(propertyName, oldValue, newValue);
        }
        
        /// <summary>
        /// base.OnChanged runs before the loading check, so the base change handling still happens
        /// during loading; only InvokeAfterChangeLogic is skipped then.
        /// </summary>
        protected override void  OnChanged(string propertyName, object oldValue, object newValue) {
            base.OnChanged(propertyName, oldValue, newValue);
            if (this.IsLoading) {
                return;
            }
            this.InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }
        
        protected virtual void  InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
        }
        
        /// <summary>
        /// The order matters. The Oid is set first, so the new object has its key before any hook
        /// runs. InvokeAfterConstructionLogic runs last, so the logic classes see whatever
        /// InitializeDefaultValues set.
        /// </summary>
        public override void  AfterConstruction() {
            base.AfterConstruction();
            this.Oid = System.Guid.NewGuid();
            this.CreateAggregatedData();
            this.CreateLogics();
            this.InitializeDefaultValues();
            this.InvokeAfterConstructionLogic();
        }
        
        protected virtual void  CreateAggregatedData() {
        }
        
        protected virtual void  InitializeDefaultValues() {
        }
        
        /// <summary>
        /// Each call looks up the object space that owns this object and passes it, together with
        /// the object, to one logic class. The calls run in a fixed order: school, then academic
        /// year, then user restriction.
        /// </summary>
        protected virtual void  InvokeAfterConstructionLogic() {
            ZalroTor.Module.Utils.SchoolDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.Utils.AcademicYearDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.RestrictForUserDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        
        /// <summary>
        /// Delegates to SalaryProcessLogic.Get_RupeesInWords with this object's object space.
        /// RupeesInWords calls it on every read, so the text is never cached.
        /// </summary>
        public virtual string _Get_RupeesInWords() {
            return ZalroTor.Module.BusinessObjects.Payroll.SalaryProcessLogic.Get_RupeesInWords(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        
        protected virtual void  CreateLogics() {
        }
        
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ISalaryProcess> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ISalaryProcess>.PersistentInterfaceData {
            get {
                return this;
            }
        }
        
        ZalroTor.Module.BusinessObjects.Payroll.ISalaryProcess DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ISalaryProcess>.Instance {
            get {
                return this;
            }
        }
        
        public ZalroTor.Module.BusinessObjects.Master.ConstantInfo MonthName {
            get {
                return this._MonthName;
            }
            // OnChanging runs unconditionally, even when value equals the current one. It also
            // runs before the field is written, so the before-change hook still sees the old
            // value. Every setter below follows the same pattern.
            set {
                this.OnChanging("MonthName", value);
                base.SetPropertyValue("MonthName", ref this._MonthName, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.eMonthName Month {
            get {
                return this._Month;
            }
            set {
                this.OnChanging("Month", value);
                base.SetPropertyValue("Month", ref this._Month, value);
            }
        }
        
        public int Year {
            get {
                return this._Year;
            }
            set {
                this.OnChanging("Year", value);
                base.SetPropertyValue("Year", ref this._Year, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster EmployeeName {
            get {
                return this._EmployeeName;
            }
            set {
                this.OnChanging("EmployeeName", value);
                base.SetPropertyValue("EmployeeName", ref this._EmployeeName, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.Payroll.ePaymenyType PaymentType {
            get {
                return this._PaymentType;
            }
            set {
                this.OnChanging("PaymentType", value);
                base.SetPropertyValue("PaymentType", ref this._PaymentType, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.Master.ERPMaster Bank {
            get {
                return this._Bank;
            }
            set {
                this.OnChanging("Bank", value);
                base.SetPropertyValue("Bank", ref this._Bank, value);
            }
        }
        
        public string AccountNo {
            get {
                return this._AccountNo;
            }
            set {
                this.OnChanging("AccountNo", value);
                base.SetPropertyValue("AccountNo", ref this._AccountNo, value);
            }
        }
        
        public int TotalDays {
            get {
                return this._TotalDays;
            }
            set {
                this.OnChanging("TotalDays", value);
                base.SetPropertyValue("TotalDays", ref this._TotalDays, value);
            }
        }
        
        public double PresentDays {
            get {
                return this._PresentDays;
            }
            set {
                this.OnChanging("PresentDays", value);
                base.SetPropertyValue("PresentDays", ref this._PresentDays, value);
            }
        }
        
        public double HolidayDays {
            get {
                return this._HolidayDays;
            }
            set {
                this.OnChanging("HolidayDays", value);
                base.SetPropertyValue("HolidayDays", ref this._HolidayDays, value);
            }
        }
        
        public double LOP {
            get {
                return this._LOP;
            }
            set {
                this.OnChanging("LOP", value);
                base.SetPropertyValue("LOP", ref this._LOP, value);
            }
        }
        
        public double LeaveDays {
            get {
                return this._LeaveDays;
            }
            set {
                this.OnChanging("LeaveDays", value);
                base.SetPropertyValue("LeaveDays", ref this._LeaveDays, value);
            }
        }
        
        public double WeekOff {
            get {
                return this._WeekOff;
            }
            set {
                this.OnChanging("WeekOff", value);
                base.SetPropertyValue("WeekOff", ref this._WeekOff, value);
            }
        }
        
        public decimal ActualGross {
            get {
                return this._ActualGross;
            }
            set {
                this.OnChanging("ActualGross", value);
                base.SetPropertyValue("ActualGross", ref this._ActualGross, value);
            }
        }
        
        /// <summary>
        /// Sums Amount over detail rows whose allowance is of type Earning, has Index 0 and has
        /// IsGrossSalary equal to 'True'. Example: earning rows of 20000 and 5000 that pass all
        /// three filters, plus an earning of 3000 with Index 1, give 25000.
        /// </summary>
        [PersistentAliasAttribute("SalaryProcessDetails[AllowanceName.Type = \'Earning\' And AllowanceName.Inde" +
            "x == 0 and AllowanceName.IsGrossSalary == \'True\'].Sum(Amount)")]
        public decimal GrossPay {
            get {
                // EvaluateAlias returns null when the expression yields no value. The getter maps
                // that to 0 instead of casting null, and every alias getter below does the same.
                object tempValue = this.EvaluateAlias("GrossPay");
                if ((tempValue != null)) {
                    return ((decimal)(tempValue));
                }
                return 0m;
            }
        }
        
        public double LOPDeduction {
            get {
                return this._LOPDeduction;
            }
            set {
                this.OnChanging("LOPDeduction", value);
                base.SetPropertyValue("LOPDeduction", ref this._LOPDeduction, value);
            }
        }
        
        /// <summary>
        /// Unlike GrossPay, this ignores Index and IsGrossSalary and drops only rows whose
        /// allowance has IsTotalVariable equal to 1. In the GrossPay example above it gives 28000
        /// rather than 25000.
        /// </summary>
        [PersistentAliasAttribute("SalaryProcessDetails[AllowanceName.Type = \'Earning\' And AllowanceName.IsTot" +
            "alVariable <> 1].Sum(Amount)")]
        public decimal Earnings {
            get {
                object tempValue = this.EvaluateAlias("Earnings");
                if ((tempValue != null)) {
                    return ((decimal)(tempValue));
                }
                return 0m;
            }
        }
        
        /// <summary>
        /// Uses the same filter as Earnings, applied to Deduction rows. Example: deduction rows of
        /// 3000 and 1500, with neither marked IsTotalVariable 1, give 4500.
        /// </summary>
        [PersistentAliasAttribute("SalaryProcessDetails[AllowanceName.Type = \'Deduction\' And AllowanceName.I" +
            "sTotalVariable <> 1].Sum(Amount)")]
        public decimal Deductions {
            get {
                object tempValue = this.EvaluateAlias("Deductions");
                if ((tempValue != null)) {
                    return ((decimal)(tempValue));
                }
                return 0m;
            }
        }
        
        /// <summary>
        /// Builds on the Earnings and Deductions aliases and converts their difference with the
        /// expression's ToInt, so the getter casts the result to int. Example: Earnings 28000 and
        /// Deductions 4500 give 23500.
        /// </summary>
        [PersistentAliasAttribute("ToInt(Earnings - Deductions)")]
        public int NetSalary {
            get {
                object tempValue = this.EvaluateAlias("NetSalary");
                if ((tempValue != null)) {
                    return ((int)(tempValue));
                }
                return 0;
            }
        }
        
        /// <summary>
        /// Keeps the same difference as a decimal. Example: Earnings 28000.50 and Deductions 4500
        /// give 23500.50 here.
        /// </summary>
        [PersistentAliasAttribute("Earnings - Deductions")]
        public decimal NetSalaryDecimal {
            get {
                object tempValue = this.EvaluateAlias("NetSalaryDecimal");
                if ((tempValue != null)) {
                    return ((decimal)(tempValue));
                }
                return 0m;
            }
        }
        
        public bool Confirm {
            get {
                return this._Confirm;
            }
            set {
                this.OnChanging("Confirm", value);
                base.SetPropertyValue("Confirm", ref this._Confirm, value);
            }
        }
        
        public System.DateTime ConfirmDate {
            get {
                return this._ConfirmDate;
            }
            set {
                this.OnChanging("ConfirmDate", value);
                base.SetPropertyValue("ConfirmDate", ref this._ConfirmDate, value);
            }
        }
        
        public bool StaffGroupWiseGen {
            get {
                return this._StaffGroupWiseGen;
            }
            set {
                this.OnChanging("StaffGroupWiseGen", value);
                base.SetPropertyValue("StaffGroupWiseGen", ref this._StaffGroupWiseGen, value);
            }
        }
        
        public System.DateTime ProcessOn {
            get {
                return this._ProcessOn;
            }
            set {
                this.OnChanging("ProcessOn", value);
                base.SetPropertyValue("ProcessOn", ref this._ProcessOn, value);
            }
        }
        
        /// <summary>
        /// Aggregated association: XPO treats each detail row as part of this run, so the rows are
        /// deleted together with it. The other end is SalaryProcessDetails.SalaryProcess, which
        /// carries the same association name. Every pay total above sums over this collection.
        /// </summary>
        [AssociationAttribute("ISalaryProcess_SalaryProcessDetails", "", ""), AggregatedAttribute()]
        public System.Collections.Generic.IList<ZalroTor.Module.BusinessObjects.Payroll.ISalaryProcessDetails> SalaryProcessDetails {
            get {
                return base.GetList<ZalroTor.Module.BusinessObjects.Payroll.ISalaryProcessDetails>("SalaryProcessDetails");
            }
        }
        
        public ZalroTor.Module.BusinessObjects.Master.School SchoolId {
            get {
                return this._SchoolId;
            }
            set {
                this.OnChanging("SchoolId", value);
                base.SetPropertyValue("SchoolId", ref this._SchoolId, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster AcademicYearId {
            get {
                return this._AcademicYearId;
            }
            set {
                this.OnChanging("AcademicYearId", value);
                base.SetPropertyValue("AcademicYearId", ref this._AcademicYearId, value);
            }
        }
        
        public bool RestrictForUser {
            get {
                return this._RestrictForUser;
            }
            set {
                this.OnChanging("RestrictForUser", value);
                base.SetPropertyValue("RestrictForUser", ref this._RestrictForUser, value);
            }
        }
        
        /// <summary>
        /// Not stored. Each read recomputes the value through _Get_RupeesInWords.
        /// </summary>
        [SizeAttribute(255), NonPersistentAttribute()]
        public string RupeesInWords {
            get {
                return this._Get_RupeesInWords();
            }
        }
    }
}
