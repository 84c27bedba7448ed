/*
 * Persists one staff member's salary record for a month and year. It holds earning and deduction
 * amounts, LOPDays, LeaveDays and CL counts, NetSalary, text copies of name, code, grade and
 * department, and references to the employee, salary process and attendance record. Every setter
 * calls OnChanging and then SetPropertyValue, and the change hooks skip their logic while
 * IsLoading is true. Both the before- and after-change logic are empty, so no figure is ever
 * recalculated when another one changes. A new record gets a fresh Guid Oid and then runs only the
 * school and academic-year construction logic, so whatever fills the record must supply every
 * value itself, NetSalary included.
 */
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    
    
    /// <summary>
    /// Implements Payroll StaffSalary as its own persistent-interface data. Unlike a class with
    /// user-restriction or save logic, it has no OnSaving override and no computed members.
    /// </summary>
    public class StaffSalary : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.StaffSalary, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.StaffSalary>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.StaffSalary>, ZalroTor.Module.Utils.ISchoolDependent, ZalroTor.Module.Utils.IAcademicYearDependent, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        /// <summary>
        /// MonthName and Month are stored independently, and nothing in this class derives one from
        /// the other, so writers must keep them consistent.
        /// </summary>
        private string _MonthName;
        /// <summary>
        /// Month is a plain int with no range check here, and it holds 0 until something sets it.
        /// </summary>
        private int _Month;
        private int _Year;
        /// <summary>
        /// StaffName, StaffCode, SalaryGrade and Department are stored text, not read through
        /// Staff, so they keep whatever was written even if Staff later points elsewhere.
        /// </summary>
        private string _StaffName;
        private string _StaffCode;
        private string _SalaryGrade;
        private string _Department;
        /// <summary>
        /// All amount fields are double and start at 0.0, so any code that sums them counts an
        /// unset component as zero.
        /// </summary>
        private double _ActGross;
        private double _Grosspay;
        private double _LOPDays;
        private double _LOPDeduction;
        private double _Basic;
        private double _GradePay;
        private double _HRA;
        private double _TF;
        private double _OtherAdd;
        private double _PF;
        private double _ESI;
        private double _TDS;
        private double _LoanDed;
        private double _OtherDed;
        private double _NetSalary;
        private double _WA;
        private double _LeaveDays;
        private double _CLOpening;
        private double _CLTaken;
        private double _CLRemaining;
        private double _DA;
        private double _TA;
        private double _FA;
        private double _EA;
        private double _CCA;
        private double _MA;
        private double _SA;
        private double _PT;
        private double _Refreshment;
        private double _Store;
        private ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster _Staff;
        private ZalroTor.Module.BusinessObjects.Payroll.ISalaryProcess _SalaryProcess;
        private ZalroTor.Module.BusinessObjects.Payroll.IManualAttendance _Attendance;
        private double _ClassTakenPerDay;
        private ZalroTor.Module.BusinessObjects.Master.School _SchoolId;
        private ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster _AcademicYearId;
        /// <summary>
        /// This constructor runs for both new and loaded records. Only the empty CreateLogics is
        /// called here, so the Oid and construction logic wait for AfterConstruction.
        /// </summary>
        public StaffSalary(DevExpress.Xpo.Session session) : 
                base(session) {
            this.CreateLogics();
        }
        /// <summary>
        /// Forwards framework notifications to the same OnChanging path that the setters call
        /// directly.
        /// </summary>
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }
        /// <summary>
        /// Runs on every assignment, including one that repeats the current value, because setters
        /// call it before SetPropertyValue compares.
        /// </summary>
        protected virtual void OnChanging(string propertyName, object newValue) {
            // Skipped while XPO loads the record from the database, so loaded values never reach
            // the hook.
            if ((this.IsLoading == true)) {
                return;
            }
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }
        /// <summary>
        /// Empty, so this class has no before-change logic.
        /// </summary>
        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
        }
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {
            this.OnChanged(propertyName, oldValue, newValue);
        }
        /// <summary>
        /// The base handling runs first and is never skipped. Only InvokeAfterChangeLogic is
        /// suppressed during loading.
        /// </summary>
        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            base.OnChanged(propertyName, oldValue, newValue);
            if ((this.IsLoading == true)) {
                return;
            }
            this.InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }
        /// <summary>
        /// Empty, so changing Basic, LOPDays or any other field never updates NetSalary, Grosspay
        /// or the leave balances. For example, raising Basic by 500 leaves NetSalary unchanged
        /// until something else writes a new value.
        /// </summary>
        protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
        }
        /// <summary>
        /// Called only for newly created records. The Oid is set before the construction logic
        /// runs, and CreateLogics runs again after the constructor's call, though both are empty
        /// here.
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
        /// Empty, so a new record starts with every amount at 0.0, every string and reference at
        /// null, and Month and Year at 0 when the construction logic runs.
        /// </summary>
        protected virtual void InitializeDefaultValues() {
        }
        /// <summary>
        /// Only the school and academic-year logic run, in that order. Each is given the object
        /// space looked up from this object.
        /// </summary>
        protected virtual void InvokeAfterConstructionLogic() {
            ZalroTor.Module.Utils.SchoolDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.Utils.AcademicYearDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        protected virtual void CreateLogics() {
        }
        /// <summary>
        /// Both explicit members return this object, so it is its own interface data and its own
        /// instance.
        /// </summary>
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.StaffSalary> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.StaffSalary>.PersistentInterfaceData {
            get {
                return this;
            }
        }
        ZalroTor.Module.BusinessObjects.Payroll.StaffSalary DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.StaffSalary>.Instance {
            get {
                return this;
            }
        }
        /// <summary>
        /// Each setter below stores its field through SetPropertyValue. That call raises OnChanged
        /// only when the new value differs, but OnChanging has already run either way.
        /// </summary>
        public string MonthName {
            get {
                return this._MonthName;
            }
            set {
                this.OnChanging("MonthName", value);
                this.SetPropertyValue("MonthName", ref _MonthName, value);
            }
        }
        public int Month {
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
        public string StaffName {
            get {
                return this._StaffName;
            }
            set {
                this.OnChanging("StaffName", value);
                this.SetPropertyValue("StaffName", ref _StaffName, value);
            }
        }
        public string StaffCode {
            get {
                return this._StaffCode;
            }
            set {
                this.OnChanging("StaffCode", value);
                this.SetPropertyValue("StaffCode", ref _StaffCode, value);
            }
        }
        public string SalaryGrade {
            get {
                return this._SalaryGrade;
            }
            set {
                this.OnChanging("SalaryGrade", value);
                this.SetPropertyValue("SalaryGrade", ref _SalaryGrade, value);
            }
        }
        public string Department {
            get {
                return this._Department;
            }
            set {
                this.OnChanging("Department", value);
                this.SetPropertyValue("Department", ref _Department, value);
            }
        }
        public double ActGross {
            get {
                return this._ActGross;
            }
            set {
                this.OnChanging("ActGross", value);
                this.SetPropertyValue("ActGross", ref _ActGross, value);
            }
        }
        /// <summary>
        /// ActGross and Grosspay are separate stored amounts, and this class keeps no relation
        /// between them.
        /// </summary>
        public double Grosspay {
            get {
                return this._Grosspay;
            }
            set {
                this.OnChanging("Grosspay", value);
                this.SetPropertyValue("Grosspay", ref _Grosspay, value);
            }
        }
        /// <summary>
        /// LOPDays is stored as a double, so fractional values such as 0.5 fit. LOPDeduction is a
        /// separate stored amount that this class does not compute from LOPDays.
        /// </summary>
        public double LOPDays {
            get {
                return this._LOPDays;
            }
            set {
                this.OnChanging("LOPDays", value);
                this.SetPropertyValue("LOPDays", ref _LOPDays, value);
            }
        }
        public double LOPDeduction {
            get {
                return this._LOPDeduction;
            }
            set {
                this.OnChanging("LOPDeduction", value);
                this.SetPropertyValue("LOPDeduction", ref _LOPDeduction, value);
            }
        }
        public double Basic {
            get {
                return this._Basic;
            }
            set {
                this.OnChanging("Basic", value);
                this.SetPropertyValue("Basic", ref _Basic, value);
            }
        }
        public double GradePay {
            get {
                return this._GradePay;
            }
            set {
                this.OnChanging("GradePay", value);
                this.SetPropertyValue("GradePay", ref _GradePay, value);
            }
        }
        public double HRA {
            get {
                return this._HRA;
            }
            set {
                this.OnChanging("HRA", value);
                this.SetPropertyValue("HRA", ref _HRA, value);
            }
        }
        /// <summary>
        /// TF and the amount fields after it carry no logic in this class. Each holds exactly what
        /// was last written to it.
        /// </summary>
        public double TF {
            get {
                return this._TF;
            }
            set {
                this.OnChanging("TF", value);
                this.SetPropertyValue("TF", ref _TF, value);
            }
        }
        public double OtherAdd {
            get {
                return this._OtherAdd;
            }
            set {
                this.OnChanging("OtherAdd", value);
                this.SetPropertyValue("OtherAdd", ref _OtherAdd, value);
            }
        }
        public double PF {
            get {
                return this._PF;
            }
            set {
                this.OnChanging("PF", value);
                this.SetPropertyValue("PF", ref _PF, value);
            }
        }
        public double ESI {
            get {
                return this._ESI;
            }
            set {
                this.OnChanging("ESI", value);
                this.SetPropertyValue("ESI", ref _ESI, value);
            }
        }
        public double TDS {
            get {
                return this._TDS;
            }
            set {
                this.OnChanging("TDS", value);
                this.SetPropertyValue("TDS", ref _TDS, value);
            }
        }
        public double LoanDed {
            get {
                return this._LoanDed;
            }
            set {
                this.OnChanging("LoanDed", value);
                this.SetPropertyValue("LoanDed", ref _LoanDed, value);
            }
        }
        public double OtherDed {
            get {
                return this._OtherDed;
            }
            set {
                this.OnChanging("OtherDed", value);
                this.SetPropertyValue("OtherDed", ref _OtherDed, value);
            }
        }
        /// <summary>
        /// NetSalary is stored as written, and no code here checks it against the earning and
        /// deduction fields.
        /// </summary>
        public double NetSalary {
            get {
                return this._NetSalary;
            }
            set {
                this.OnChanging("NetSalary", value);
                this.SetPropertyValue("NetSalary", ref _NetSalary, value);
            }
        }
        public double WA {
            get {
                return this._WA;
            }
            set {
                this.OnChanging("WA", value);
                this.SetPropertyValue("WA", ref _WA, value);
            }
        }
        /// <summary>
        /// LeaveDays and the CL fields are doubles. CLRemaining is not recomputed from CLOpening
        /// and CLTaken, so with an opening of 12 and 3 taken it holds 9 only if the writer stores
        /// 9.
        /// </summary>
        public double LeaveDays {
            get {
                return this._LeaveDays;
            }
            set {
                this.OnChanging("LeaveDays", value);
                this.SetPropertyValue("LeaveDays", ref _LeaveDays, value);
            }
        }
        public double CLOpening {
            get {
                return this._CLOpening;
            }
            set {
                this.OnChanging("CLOpening", value);
                this.SetPropertyValue("CLOpening", ref _CLOpening, value);
            }
        }
        public double CLTaken {
            get {
                return this._CLTaken;
            }
            set {
                this.OnChanging("CLTaken", value);
                this.SetPropertyValue("CLTaken", ref _CLTaken, value);
            }
        }
        public double CLRemaining {
            get {
                return this._CLRemaining;
            }
            set {
                this.OnChanging("CLRemaining", value);
                this.SetPropertyValue("CLRemaining", ref _CLRemaining, value);
            }
        }
        public double DA {
            get {
                return this._DA;
            }
            set {
                this.OnChanging("DA", value);
                this.SetPropertyValue("DA", ref _DA, value);
            }
        }
        public double TA {
            get {
                return this._TA;
            }
            set {
                this.OnChanging("TA", value);
                this.SetPropertyValue("TA", ref _TA, value);
            }
        }
        public double FA {
            get {
                return this._FA;
            }
            set {
                this.OnChanging("FA", value);
                this.SetPropertyValue("FA", ref _FA, value);
            }
        }
        public double EA {
            get {
                return this._EA;
            }
            set {
                this.OnChanging("EA", value);
                this.SetPropertyValue("EA", ref _EA, value);
            }
        }
        public double CCA {
            get {
                return this._CCA;
            }
            set {
                this.OnChanging("CCA", value);
                this.SetPropertyValue("CCA", ref _CCA, value);
            }
        }
        public double MA {
            get {
                return this._MA;
            }
            set {
                this.OnChanging("MA", value);
                this.SetPropertyValue("MA", ref _MA, value);
            }
        }
        public double SA {
            get {
                return this._SA;
            }
            set {
                this.OnChanging("SA", value);
                this.SetPropertyValue("SA", ref _SA, value);
            }
        }
        public double PT {
            get {
                return this._PT;
            }
            set {
                this.OnChanging("PT", value);
                this.SetPropertyValue("PT", ref _PT, value);
            }
        }
        public double Refreshment {
            get {
                return this._Refreshment;
            }
            set {
                this.OnChanging("Refreshment", value);
                this.SetPropertyValue("Refreshment", ref _Refreshment, value);
            }
        }
        public double Store {
            get {
                return this._Store;
            }
            set {
                this.OnChanging("Store", value);
                this.SetPropertyValue("Store", ref _Store, value);
            }
        }
        /// <summary>
        /// Staff, SalaryProcess and Attendance are references to other persistent objects. Setting
        /// them copies no names or figures into the text and amount fields.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster Staff {
            get {
                return this._Staff;
            }
            set {
                this.OnChanging("Staff", value);
                this.SetPropertyValue("Staff", ref _Staff, value);
            }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.ISalaryProcess SalaryProcess {
            get {
                return this._SalaryProcess;
            }
            set {
                this.OnChanging("SalaryProcess", value);
                this.SetPropertyValue("SalaryProcess", ref _SalaryProcess, value);
            }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.IManualAttendance Attendance {
            get {
                return this._Attendance;
            }
            set {
                this.OnChanging("Attendance", value);
                this.SetPropertyValue("Attendance", ref _Attendance, value);
            }
        }
        /// <summary>
        /// ClassTakenPerDay is a stored double with no logic attached.
        /// </summary>
        public double ClassTakenPerDay {
            get {
                return this._ClassTakenPerDay;
            }
            set {
                this.OnChanging("ClassTakenPerDay", value);
                this.SetPropertyValue("ClassTakenPerDay", ref _ClassTakenPerDay, value);
            }
        }
        /// <summary>
        /// SchoolId and AcademicYearId sit alongside the ISchoolDependent and
        /// IAcademicYearDependent interfaces, whose construction logic receives this object in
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
    }
}
