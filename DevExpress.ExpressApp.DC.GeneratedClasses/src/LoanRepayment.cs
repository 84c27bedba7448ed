/*
 * Records one repayment against a loan application. It holds principal, interest, penalty and
 * prepayment charge, payable limits, the amount being paid, a status and comments. Read-only
 * values such as the employee, department, loan amount, rate, EMI and outstanding balance are
 * computed from LoanApplication through persistent aliases rather than stored here. Construction,
 * saving, cancellation and the computed Code and CurrentUser values are all passed to static logic
 * classes. The user-friendly id interface is served by a separate aggregated data object created
 * for new records.
 */
using System;

namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    public class LoanRepayment : ZalroTor.Module.Utils.BasePersistentObject, ZalroTor.Module.BusinessObjects.Payroll.ILoanRepayment, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ILoanRepayment>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILoanRepayment>, ZalroTor.Module.Utils.ISchoolDependent, ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent>, ZalroTor.Module.Utils.ISupportSequentialNumber, ZalroTor.Module.BusinessObjects.Payroll.IRestrictForUserDependent, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        /// <summary>
        /// Holds the data for the user-friendly id interface in its own object. Persistent stores
        /// the reference, and Aggregated ties that object's lifetime to this repayment. It is
        /// created only in CreateAggregatedData, so it is null on a new record until
        /// AfterConstruction runs.
        /// </summary>
        [DevExpress.Xpo.AggregatedAttribute()]
        [DevExpress.Xpo.PersistentAttribute(null)]
        private IUserFriendlyIdDomainComponent_Data_LoanRepayment IUserFriendlyIdDomainComponent_Data;
        private System.DateTime _EntryDate;
        private System.DateTime _RepayDate;
        private ZalroTor.Module.BusinessObjects.Payroll.ILoanApplication _LoanApplication;
        private ZalroTor.Module.BusinessObjects.Payroll.eLoanPayType _PayType;
        private decimal _Principal;
        private decimal _Interest;
        private decimal _Penalty;
        private decimal _PrepayCharge;
        private decimal _MinPayable;
        private decimal _MaxPayable;
        private decimal _AmountPaying;
        private string _Comments;
        private ZalroTor.Module.BusinessObjects.Payroll.eLoanRepayStatus _Status;
        private ZalroTor.Module.BusinessObjects.Master.School _SchoolId;
        private Boolean _RestrictForUser;
        /// <summary>
        /// Runs for both new and loaded records. The aggregated id data is not created here.
        /// </summary>
        public LoanRepayment(DevExpress.Xpo.Session session) : 
                base(session) {
            this.CreateLogics();
        }
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }
        /// <summary>
        /// Reached from every setter before the value is stored, and skipped while loading.
        /// InvokeBeforeChangeLogic is empty here.
        /// </summary>
        protected virtual void OnChanging(string propertyName, object newValue) {
            if (this.IsLoading) {
                return;
            }
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }
        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
        }
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {
            this.OnChanged(propertyName, oldValue, newValue);
        }
        /// <summary>
        /// The base notification always fires; the after-change hook, which is empty in this type,
        /// is skipped during loading.
        /// </summary>
        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            base.OnChanged(propertyName, oldValue, newValue);
            if (this.IsLoading) {
                return;
            }
            this.InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }
        protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
        }
        /// <summary>
        /// All cancellation work happens in LoanRepaymentCancelLogic, which receives this repayment
        /// and the caller's parameters. Because the method is virtual, a subclass can replace the
        /// whole step.
        /// </summary>
        public virtual void Cancel(ZalroTor.Module.BusinessObjects.Payroll.CancelLoanRepayment convertParams) {
            ZalroTor.Module.BusinessObjects.Payroll.LoanRepaymentCancelLogic.Cancel(this, convertParams);
        }
        /// <summary>
        /// The order matters: CreateAggregatedData sets up the id data object before
        /// InvokeAfterConstructionLogic runs, so the construction logic already finds the
        /// user-friendly id interface backed.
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
            this.IUserFriendlyIdDomainComponent_Data = new IUserFriendlyIdDomainComponent_Data_LoanRepayment(this);
        }
        protected virtual void InitializeDefaultValues() {
        }
        /// <summary>
        /// The school and restriction logic receive the object space found for this object, while
        /// LoanRepaymentLogic.AfterConstruction receives only the repayment. All three run in this
        /// order, and only for new records.
        /// </summary>
        protected virtual void InvokeAfterConstructionLogic() {
            ZalroTor.Module.Utils.SchoolDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.RestrictForUserDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.LoanRepaymentLogic.AfterConstruction(this);
        }
        /// <summary>
        /// The base save step runs first, then LoanRepaymentLogic.OnSaving with the object space.
        /// This happens on each save of the record.
        /// </summary>
        protected override void OnSaving() {
            base.OnSaving();
            ZalroTor.Module.BusinessObjects.Payroll.LoanRepaymentLogic.OnSaving(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        /// <summary>
        /// Code and CurrentUser are recomputed on every read through these virtual methods, which
        /// delegate to LoanRepaymentLogic. Nothing is cached or stored.
        /// </summary>
        public virtual string _Get_Code() {
            return ZalroTor.Module.BusinessObjects.Payroll.LoanRepaymentLogic.Get_Code(this);
        }
        public virtual bool _Get_CurrentUser() {
            return ZalroTor.Module.BusinessObjects.Payroll.LoanRepaymentLogic.Get_CurrentUser(this);
        }
        protected virtual void CreateLogics() {
        }
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILoanRepayment> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ILoanRepayment>.PersistentInterfaceData {
            get {
                return this;
            }
        }
        ZalroTor.Module.BusinessObjects.Payroll.ILoanRepayment DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILoanRepayment>.Instance {
            get {
                return this;
            }
        }
        /// <summary>
        /// The ILoanRepayment accessors return this, but the user-friendly id interface is answered
        /// by the aggregated data object. This accessor therefore returns whatever that field
        /// holds, which is null before CreateAggregatedData has run.
        /// </summary>
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent>.PersistentInterfaceData {
            get {
                return this.IUserFriendlyIdDomainComponent_Data;
            }
        }
        /// <summary>
        /// SNo converts SequentialNumber to an int, so a SequentialNumber of 42 gives 42. The
        /// getter returns 0 when the alias yields null.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute("ToInt(SequentialNumber)")]
        public int SNo {
            get {
                object tmpValue = this.EvaluateAlias("SNo");
                if ((tmpValue != null)) {
                    return ((int)(tmpValue));
                }
                return 0;
            }
        }
        public System.DateTime EntryDate {
            get {
                return this._EntryDate;
            }
            set {
                this.OnChanging("EntryDate", value);
                this.SetPropertyValue("EntryDate", ref this._EntryDate, value);
            }
        }
        public System.DateTime RepayDate {
            get {
                return this._RepayDate;
            }
            set {
                this.OnChanging("RepayDate", value);
                this.SetPropertyValue("RepayDate", ref this._RepayDate, value);
            }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.ILoanApplication LoanApplication {
            get {
                return this._LoanApplication;
            }
            set {
                this.OnChanging("LoanApplication", value);
                this.SetPropertyValue("LoanApplication", ref this._LoanApplication, value);
            }
        }
        /// <summary>
        /// Follows LoanApplication to its employee. With no LoanApplication the alias yields null
        /// and the getter returns null.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute("LoanApplication.EmployeeName")]
        public ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster EmployeeName {
            get {
                object tmpValue = this.EvaluateAlias("EmployeeName");
                if ((tmpValue != null)) {
                    return ((ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster)(tmpValue));
                }
                return null;
            }
        }
        /// <summary>
        /// Department, Designation and Grade chain through the EmployeeName alias, so they read
        /// null whenever LoanApplication or its employee is null.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute("EmployeeName.Department")]
        public ZalroTor.Module.BusinessObjects.Payroll.IDepartment Department {
            get {
                object tmpValue = this.EvaluateAlias("Department");
                if ((tmpValue != null)) {
                    return ((ZalroTor.Module.BusinessObjects.Payroll.IDepartment)(tmpValue));
                }
                return null;
            }
        }
        [DevExpress.Xpo.PersistentAliasAttribute("EmployeeName.Designation")]
        public ZalroTor.Module.BusinessObjects.Payroll.IDesignation Designation {
            get {
                object tmpValue = this.EvaluateAlias("Designation");
                if ((tmpValue != null)) {
                    return ((ZalroTor.Module.BusinessObjects.Payroll.IDesignation)(tmpValue));
                }
                return null;
            }
        }
        [DevExpress.Xpo.PersistentAliasAttribute("EmployeeName.Grade")]
        public ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade Grade {
            get {
                object tmpValue = this.EvaluateAlias("Grade");
                if ((tmpValue != null)) {
                    return ((ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade)(tmpValue));
                }
                return null;
            }
        }
        /// <summary>
        /// LoanAmount, Rate, NoOfMonths and EMIAmount mirror the linked application and read 0 when
        /// LoanApplication is null. They have no setters, so they change only when the application
        /// does.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute("LoanApplication.Amount")]
        public decimal LoanAmount {
            get {
                object tmpValue = this.EvaluateAlias("LoanAmount");
                if ((tmpValue != null)) {
                    return ((decimal)(tmpValue));
                }
                return new decimal(0);
            }
        }
        [DevExpress.Xpo.PersistentAliasAttribute("LoanApplication.Rate")]
        public double Rate {
            get {
                object tmpValue = this.EvaluateAlias("Rate");
                if ((tmpValue != null)) {
                    return ((double)(tmpValue));
                }
                return 0;
            }
        }
        [DevExpress.Xpo.PersistentAliasAttribute("LoanApplication.NoOfMonths")]
        public int NoOfMonths {
            get {
                object tmpValue = this.EvaluateAlias("NoOfMonths");
                if ((tmpValue != null)) {
                    return ((int)(tmpValue));
                }
                return 0;
            }
        }
        [DevExpress.Xpo.PersistentAliasAttribute("LoanApplication.EMIAmount")]
        public decimal EMIAmount {
            get {
                object tmpValue = this.EvaluateAlias("EMIAmount");
                if ((tmpValue != null)) {
                    return ((decimal)(tmpValue));
                }
                return new decimal(0);
            }
        }
        /// <summary>
        /// Unlike the alias properties above, PayType through AmountPaying are stored on the
        /// repayment itself and pass through the change hooks on every set.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.Payroll.eLoanPayType PayType {
            get {
                return this._PayType;
            }
            set {
                this.OnChanging("PayType", value);
                this.SetPropertyValue("PayType", ref this._PayType, value);
            }
        }
        public decimal Principal {
            get {
                return this._Principal;
            }
            set {
                this.OnChanging("Principal", value);
                this.SetPropertyValue("Principal", ref this._Principal, value);
            }
        }
        public decimal Interest {
            get {
                return this._Interest;
            }
            set {
                this.OnChanging("Interest", value);
                this.SetPropertyValue("Interest", ref this._Interest, value);
            }
        }
        public decimal Penalty {
            get {
                return this._Penalty;
            }
            set {
                this.OnChanging("Penalty", value);
                this.SetPropertyValue("Penalty", ref this._Penalty, value);
            }
        }
        public decimal PrepayCharge {
            get {
                return this._PrepayCharge;
            }
            set {
                this.OnChanging("PrepayCharge", value);
                this.SetPropertyValue("PrepayCharge", ref this._PrepayCharge, value);
            }
        }
        public decimal MinPayable {
            get {
                return this._MinPayable;
            }
            set {
                this.OnChanging("MinPayable", value);
                this.SetPropertyValue("MinPayable", ref this._MinPayable, value);
            }
        }
        public decimal MaxPayable {
            get {
                return this._MaxPayable;
            }
            set {
                this.OnChanging("MaxPayable", value);
                this.SetPropertyValue("MaxPayable", ref this._MaxPayable, value);
            }
        }
        public decimal AmountPaying {
            get {
                return this._AmountPaying;
            }
            set {
                this.OnChanging("AmountPaying", value);
                this.SetPropertyValue("AmountPaying", ref this._AmountPaying, value);
            }
        }
        /// <summary>
        /// Sums Remaining over the loan's schedule rows whose IsRecovered equals 0. For rows with
        /// Remaining 500 unrecovered, 500 recovered and 300 unrecovered, Outstanding is 800. With
        /// no LoanApplication the alias yields null and it reads 0. The sum is evaluated on each
        /// read, so it follows later changes to the schedule.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute("LoanApplication.LoanSchedule[IsRecovered = 0].Sum(Remaining)")]
        public decimal Outstanding {
            get {
                object tmpValue = this.EvaluateAlias("Outstanding");
                if ((tmpValue != null)) {
                    return ((decimal)(tmpValue));
                }
                return new decimal(0);
            }
        }
        /// <summary>
        /// A size of -1 asks for an unlimited-length column, so long comments are not cut to the
        /// default string length.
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
        public ZalroTor.Module.BusinessObjects.Payroll.eLoanRepayStatus Status {
            get {
                return this._Status;
            }
            set {
                this.OnChanging("Status", value);
                this.SetPropertyValue("Status", ref this._Status, value);
            }
        }
        /// <summary>
        /// SchoolId and RestrictForUser are the stored values behind the school-dependent and
        /// restrict-for-user interfaces, which are set up in InvokeAfterConstructionLogic.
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
        public Boolean RestrictForUser {
            get {
                return this._RestrictForUser;
            }
            set {
                this.OnChanging("RestrictForUser", value);
                this.SetPropertyValue("RestrictForUser", ref this._RestrictForUser, value);
            }
        }
        /// <summary>
        /// NonPersistent keeps Code and CurrentUser out of the database. Each read calls the
        /// matching _Get_ method.
        /// </summary>
        [DevExpress.Xpo.NonPersistentAttribute()]
        public string Code {
            get {
                return this._Get_Code();
            }
        }
        [DevExpress.Xpo.NonPersistentAttribute()]
        public bool CurrentUser {
            get {
                return this._Get_CurrentUser();
            }
        }
    }
}
