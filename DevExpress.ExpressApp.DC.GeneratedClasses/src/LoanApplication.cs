/*
 * Represents a stored loan application on an XPO session, holding loan terms, status, schedule
 * rows, and school and academic-year links, and passes computed values and change reactions to
 * static logic classes. A new object is built in a fixed order: it gets a fresh Guid Oid, then the
 * aggregated friendly-ID data object, then the after-construction logic for school, academic year,
 * user restriction and loan. Each property setter first goes through OnChanging, then
 * SetPropertyValue, which raises OnChanged when the value differs. Both change paths do nothing
 * while the object is loading, and the only after-change reaction is for IsClose.
 */
using System;

namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    public class LoanApplication : ZalroTor.Module.Utils.BasePersistentObject, ZalroTor.Module.BusinessObjects.Payroll.ILoanApplication, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ILoanApplication>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILoanApplication>, ZalroTor.Module.Utils.ISchoolDependent, ZalroTor.Module.Utils.IAcademicYearDependent, ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent>, ZalroTor.Module.Utils.ISupportSequentialNumber, ZalroTor.Module.BusinessObjects.Payroll.IRestrictForUserDependent, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        /// <summary>
        /// Holds the data behind the IUserFriendlyIdDomainComponent interface. It is stored with
        /// the record and aggregated, so it is saved and deleted with it. It is created only in
        /// CreateAggregatedData, so a loaded record keeps its stored object instead of getting a
        /// new one.
        /// </summary>
        [DevExpress.Xpo.AggregatedAttribute()]
        [DevExpress.Xpo.PersistentAttribute(null)]
        private IUserFriendlyIdDomainComponent_Data_LoanApplication IUserFriendlyIdDomainComponent_Data;
        private System.DateTime _LoanDate;
        private ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster _EmployeeName;
        private ZalroTor.Module.BusinessObjects.Payroll.ILoanMaster _LoanName;
        private System.DateTime _LoanStartDate;
        private ZalroTor.Module.BusinessObjects.Payroll.eInterestType _InterestType;
        private decimal _Amount;
        private double _Rate;
        private int _NoOfMonths;
        private decimal _FixedEMIAmount;
        private string _Comments;
        private ZalroTor.Module.BusinessObjects.Payroll.eLoanStatus _Status;
        private bool _IsClose;
        private System.DateTime _CloseDate;
        private ZalroTor.Module.BusinessObjects.Master.School _SchoolId;
        private ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster _AcademicYearId;
        private bool _RestrictForUser;
        /// <summary>
        /// XPO uses this constructor for new and loaded objects alike. CreateLogics is empty here
        /// and runs again from AfterConstruction for new objects, so any override must tolerate
        /// being called twice.
        /// </summary>
        public LoanApplication(DevExpress.Xpo.Session session) : 
                base(session) {
            this.CreateLogics();
        }
        /// <summary>
        /// Sends outside change notifications through the same OnChanging path that the property
        /// setters use.
        /// </summary>
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }
        protected virtual void OnChanging(string propertyName, object newValue) {
            // While XPO fills fields from the database, the before-change hook is skipped, so
            // stored values don't set off logic meant for user edits.
            if (this.IsLoading) {
                return;
            }
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }
        /// <summary>
        /// Empty hook that an override can use to inspect newValue while the field still holds the
        /// old value.
        /// </summary>
        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
        }
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {
            this.OnChanged(propertyName, oldValue, newValue);
        }
        /// <summary>
        /// The base call comes before the IsLoading check, so the base class still sees the change
        /// during a load, and only the logic below is suppressed.
        /// </summary>
        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            base.OnChanged(propertyName, oldValue, newValue);
            if (this.IsLoading) {
                return;
            }
            this.InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }
        protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
            // Only IsClose has after-change logic. For example, setting IsClose from false to true
            // while editing calls AfterChange_IsClose with this object's object space, and a
            // change to Amount passes through without effect.
            if ((propertyName == "IsClose")) {
                ZalroTor.Module.BusinessObjects.Payroll.LoanApplicationLogic.AfterChange_IsClose(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            }
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
            // Oid is assigned before the aggregated data and the logic run, so those steps see the
            // record's final key.
            this.Oid = System.Guid.NewGuid();
            this.CreateAggregatedData();
            this.CreateLogics();
            this.InitializeDefaultValues();
            this.InvokeAfterConstructionLogic();
        }
        protected virtual void CreateAggregatedData() {
            this.IUserFriendlyIdDomainComponent_Data = new IUserFriendlyIdDomainComponent_Data_LoanApplication(this);
        }
        protected virtual void InitializeDefaultValues() {
        }
        protected virtual void InvokeAfterConstructionLogic() {
            // Runs after the defaults: school, then academic year, then user restriction, each
            // with the object space found for this object, and last the loan-specific step, which
            // takes no object space.
            ZalroTor.Module.Utils.SchoolDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.Utils.AcademicYearDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.RestrictForUserDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.LoanApplicationLogic.AfterConstruction(this);
        }
        /// <summary>
        /// Code, Month, Year and EMIAmount read through these virtual methods, so an override can
        /// change a computed value without touching the properties.
        /// </summary>
        public virtual string _Get_Code() {
            return ZalroTor.Module.BusinessObjects.Payroll.LoanApplicationLogic.Get_Code(this);
        }
        public virtual int _Get_Month() {
            return ZalroTor.Module.BusinessObjects.Payroll.LoanApplicationLogic.Get_Month(this);
        }
        public virtual int _Get_Year() {
            return ZalroTor.Module.BusinessObjects.Payroll.LoanApplicationLogic.Get_Year(this);
        }
        public virtual decimal _Get_EMIAmount() {
            return ZalroTor.Module.BusinessObjects.Payroll.LoanApplicationLogic.Get_EMIAmount(this);
        }
        protected virtual void CreateLogics() {
        }
        /// <summary>
        /// The ILoanApplication members are stored on this object itself, so its
        /// persistent-interface data is this object.
        /// </summary>
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILoanApplication> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ILoanApplication>.PersistentInterfaceData {
            get {
                return this;
            }
        }
        ZalroTor.Module.BusinessObjects.Payroll.ILoanApplication DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILoanApplication>.Instance {
            get {
                return this;
            }
        }
        /// <summary>
        /// The IUserFriendlyIdDomainComponent members are backed by the separate aggregated object,
        /// not by this object's fields.
        /// </summary>
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent>.PersistentInterfaceData {
            get {
                return this.IUserFriendlyIdDomainComponent_Data;
            }
        }
        /// <summary>
        /// SNo has no field; XPO evaluates the alias expression that converts SequentialNumber to
        /// an int. When the evaluation yields null, for example before a sequential number exists,
        /// the getter returns 0.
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
        /// <summary>
        /// Each setter calls OnChanging before SetPropertyValue, so before-change logic runs while
        /// the field still holds the old value.
        /// </summary>
        public System.DateTime LoanDate {
            get {
                return this._LoanDate;
            }
            set {
                this.OnChanging("LoanDate", value);
                this.SetPropertyValue("LoanDate", ref this._LoanDate, value);
            }
        }
        /// <summary>
        /// Stores a reference to an employee object, not text, despite the property name.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster EmployeeName {
            get {
                return this._EmployeeName;
            }
            set {
                this.OnChanging("EmployeeName", value);
                this.SetPropertyValue("EmployeeName", ref this._EmployeeName, value);
            }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.ILoanMaster LoanName {
            get {
                return this._LoanName;
            }
            set {
                this.OnChanging("LoanName", value);
                this.SetPropertyValue("LoanName", ref this._LoanName, value);
            }
        }
        public System.DateTime LoanStartDate {
            get {
                return this._LoanStartDate;
            }
            set {
                this.OnChanging("LoanStartDate", value);
                this.SetPropertyValue("LoanStartDate", ref this._LoanStartDate, value);
            }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.eInterestType InterestType {
            get {
                return this._InterestType;
            }
            set {
                this.OnChanging("InterestType", value);
                this.SetPropertyValue("InterestType", ref this._InterestType, value);
            }
        }
        /// <summary>
        /// Amount is decimal for currency precision, while Rate below is a double; any arithmetic
        /// mixing them needs an explicit conversion.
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
        public double Rate {
            get {
                return this._Rate;
            }
            set {
                this.OnChanging("Rate", value);
                this.SetPropertyValue("Rate", ref this._Rate, value);
            }
        }
        public int NoOfMonths {
            get {
                return this._NoOfMonths;
            }
            set {
                this.OnChanging("NoOfMonths", value);
                this.SetPropertyValue("NoOfMonths", ref this._NoOfMonths, value);
            }
        }
        /// <summary>
        /// The stored, user-entered instalment. It is separate from the computed EMIAmount at the
        /// end of the class.
        /// </summary>
        public decimal FixedEMIAmount {
            get {
                return this._FixedEMIAmount;
            }
            set {
                this.OnChanging("FixedEMIAmount", value);
                this.SetPropertyValue("FixedEMIAmount", ref this._FixedEMIAmount, value);
            }
        }
        /// <summary>
        /// Size -1 tells XPO to use an unlimited-length column, so Comments is not truncated.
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
        /// The schedule rows are linked through the named association and are aggregated, so they
        /// are saved and deleted with the application. The property has no setter, so rows are
        /// added or removed through the returned list.
        /// </summary>
        [DevExpress.Xpo.AssociationAttribute("ILoanApplication_LoanSchedule", "", "")]
        [DevExpress.Xpo.AggregatedAttribute()]
        public System.Collections.Generic.IList<ZalroTor.Module.BusinessObjects.Payroll.ILoanSchedule> LoanSchedule {
            get {
                return base.GetList<ZalroTor.Module.BusinessObjects.Payroll.ILoanSchedule>("LoanSchedule");
            }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.eLoanStatus Status {
            get {
                return this._Status;
            }
            set {
                this.OnChanging("Status", value);
                this.SetPropertyValue("Status", ref this._Status, value);
            }
        }
        /// <summary>
        /// The only property whose change triggers after-change logic, through
        /// InvokeAfterChangeLogic.
        /// </summary>
        public bool IsClose {
            get {
                return this._IsClose;
            }
            set {
                this.OnChanging("IsClose", value);
                this.SetPropertyValue("IsClose", ref this._IsClose, value);
            }
        }
        /// <summary>
        /// Stored independently of IsClose. The after-change logic for IsClose is the only place
        /// shown that could keep the two in step.
        /// </summary>
        public System.DateTime CloseDate {
            get {
                return this._CloseDate;
            }
            set {
                this.OnChanging("CloseDate", value);
                this.SetPropertyValue("CloseDate", ref this._CloseDate, value);
            }
        }
        /// <summary>
        /// Set on new objects by the school after-construction logic; the setter can still change
        /// it later.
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
        /// <summary>
        /// Filled on new objects by RestrictForUserDependentLogic during AfterConstruction.
        /// </summary>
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
        /// Not stored in the database; each read recomputes Code through _Get_Code, so it always
        /// reflects the current field values.
        /// </summary>
        [DevExpress.Xpo.NonPersistentAttribute()]
        public string Code {
            get {
                return this._Get_Code();
            }
        }
        /// <summary>
        /// Computed on every read through _Get_Month, with no column behind it.
        /// </summary>
        [DevExpress.Xpo.NonPersistentAttribute()]
        public int Month {
            get {
                return this._Get_Month();
            }
        }
        [DevExpress.Xpo.NonPersistentAttribute()]
        public int Year {
            get {
                return this._Get_Year();
            }
        }
        /// <summary>
        /// Recomputed through _Get_EMIAmount on every read. It has no setter, so a user-entered
        /// instalment goes in FixedEMIAmount instead.
        /// </summary>
        [DevExpress.Xpo.NonPersistentAttribute()]
        public decimal EMIAmount {
            get {
                return this._Get_EMIAmount();
            }
        }
    }
}
