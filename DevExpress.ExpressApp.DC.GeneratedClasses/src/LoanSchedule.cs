/*
 * Holds one stored repayment row for a loan and routes each property assignment through a fixed
 * hook chain: a setter calls OnChanging, then XPO's SetPropertyValue, which raises OnChanged. Both
 * hooks skip their virtual change logic while IsLoading is true. New rows get a fresh Guid key and
 * then pass through the creation hooks in a fixed order inside AfterConstruction, while rows read
 * from the database only run the constructor. LoanBalance and Remaining are not stored but
 * evaluated from their alias expressions on each read, and the row answers its
 * persistent-interface contracts with itself.
 */
using System;

namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    /// <summary>
    /// One row of a loan's repayment schedule. It belongs to a LoanApplication through the shared
    /// association name.
    /// </summary>
    public class LoanSchedule : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.ILoanSchedule, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ILoanSchedule>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILoanSchedule>, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        private ZalroTor.Module.BusinessObjects.Payroll.ILoanApplication _LoanApplication;
        private int _SNo;
        private System.DateTime _LoanDate;
        private decimal _OpeningBalance;
        private decimal _MonthlyPayment;
        private decimal _InterestComponent;
        private decimal _PrincipalComponent;
        private decimal _PenaltyAmount;
        private decimal _EMIRepaid;
        private bool _IsRecovered;
        /// <summary>
        /// The constructor runs for both new and loaded rows, so CreateLogics here is the only
        /// creation hook that loaded rows receive. For new rows AfterConstruction calls it a second
        /// time, so an override must tolerate running twice.
        /// </summary>
        public LoanSchedule(DevExpress.Xpo.Session session) : 
                base(session) {
            this.CreateLogics();
        }
        /// <summary>
        /// Handles change notifications that arrive through the interface rather than through this
        /// class's own setters, and sends them into the same OnChanging hook the setters use.
        /// </summary>
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }
        protected virtual void OnChanging(string propertyName, object newValue) {
            // Skipped during loading, so fetching saved rows never triggers change logic.
            if (this.IsLoading) {
                return;
            }
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }
        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
        }
        /// <summary>
        /// Interface-side counterpart of PropertyChanging: it forwards to OnChanged, so changes
        /// made through the interface reach the same after-change path.
        /// </summary>
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {
            this.OnChanged(propertyName, oldValue, newValue);
        }
        /// <summary>
        /// The base call comes before the loading check, so XPO still records the change while a
        /// row is loading; only the after-change logic is suppressed.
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
        public override void AfterConstruction() {
            base.AfterConstruction();
            // The key is set only for new rows. Rows loaded from the database keep their stored
            // Oid.
            this.Oid = System.Guid.NewGuid();
            // The order matters: aggregated parts exist before logics are created, and defaults
            // are set before the construction logic runs, so that logic can read them. All four
            // hooks are empty in this class.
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
        public virtual decimal _Get_EMIRepaid() {
            // Both computed values need an object space, so they depend on the row being attached
            // to one. They are recalculated on every read.
            return ZalroTor.Module.BusinessObjects.Payroll.ILoanScheduleLogic.Get_EMIRepaid(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        public virtual bool _Get_IsRecovered() {
            return ZalroTor.Module.BusinessObjects.Payroll.ILoanScheduleLogic.Get_IsRecovered(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        protected virtual void CreateLogics() {
        }
        /// <summary>
        /// XPO reaches the interface data through this property. Returning this means the row
        /// itself stores every ILoanSchedule field, with no separate data object.
        /// </summary>
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILoanSchedule> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ILoanSchedule>.PersistentInterfaceData {
            get {
                return this;
            }
        }
        ZalroTor.Module.BusinessObjects.Payroll.ILoanSchedule DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILoanSchedule>.Instance {
            get {
                return this;
            }
        }
        /// <summary>
        /// This association name must match LoanApplication.LoanSchedule for XPO to pair the two
        /// ends.
        /// </summary>
        [DevExpress.Xpo.AssociationAttribute("ILoanApplication_LoanSchedule", "", "")]
        public ZalroTor.Module.BusinessObjects.Payroll.ILoanApplication LoanApplication {
            get {
                return this._LoanApplication;
            }
            set {
                // OnChanging runs before SetPropertyValue compares values, so before-change logic
                // sees every assignment, even one that repeats the current value; OnChanged
                // follows only when the value actually differs.
                this.OnChanging("LoanApplication", value);
                this.SetPropertyValue("LoanApplication", ref this._LoanApplication, value);
            }
        }
        /// <summary>
        /// SNo is stored as a plain number that this class never assigns itself; nothing here keeps
        /// it unique or in sequence.
        /// </summary>
        public int SNo {
            get {
                return this._SNo;
            }
            set {
                this.OnChanging("SNo", value);
                this.SetPropertyValue("SNo", ref this._SNo, value);
            }
        }
        public System.DateTime LoanDate {
            get {
                return this._LoanDate;
            }
            set {
                this.OnChanging("LoanDate", value);
                this.SetPropertyValue("LoanDate", ref this._LoanDate, value);
            }
        }
        public decimal OpeningBalance {
            get {
                return this._OpeningBalance;
            }
            set {
                this.OnChanging("OpeningBalance", value);
                this.SetPropertyValue("OpeningBalance", ref this._OpeningBalance, value);
            }
        }
        public decimal MonthlyPayment {
            get {
                return this._MonthlyPayment;
            }
            set {
                this.OnChanging("MonthlyPayment", value);
                this.SetPropertyValue("MonthlyPayment", ref this._MonthlyPayment, value);
            }
        }
        public decimal InterestComponent {
            get {
                return this._InterestComponent;
            }
            set {
                this.OnChanging("InterestComponent", value);
                this.SetPropertyValue("InterestComponent", ref this._InterestComponent, value);
            }
        }
        public decimal PrincipalComponent {
            get {
                return this._PrincipalComponent;
            }
            set {
                this.OnChanging("PrincipalComponent", value);
                this.SetPropertyValue("PrincipalComponent", ref this._PrincipalComponent, value);
            }
        }
        /// <summary>
        /// The balance after this month. For example, an opening balance of 10000 with a principal
        /// component of 800 gives 9200. A null evaluation returns 0.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute("OpeningBalance - PrincipalComponent")]
        public decimal LoanBalance {
            get {
                // EvaluateAlias returns null when the expression has no value. The null branch
                // turns that into 0 instead of letting the cast throw on unboxing.
                object tempResult = EvaluateAlias("LoanBalance");
                if ((tempResult != null)) {
                    return ((decimal)(tempResult));
                }
                return ((decimal)(0));
            }
        }
        /// <summary>
        /// This alias uses EMIRepaid, which is a non-persistent computed property, so it is
        /// evaluated in memory. For example, a monthly payment of 1000 with 600 repaid gives 400.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute("MonthlyPayment - EMIRepaid")]
        public decimal Remaining {
            get {
                // On a new row both operands start at 0, so Remaining reads 0 even before the null
                // fallback applies.
                object tempResult = EvaluateAlias("Remaining");
                if ((tempResult != null)) {
                    return ((decimal)(tempResult));
                }
                return ((decimal)(0));
            }
        }
        public decimal PenaltyAmount {
            get {
                return this._PenaltyAmount;
            }
            set {
                this.OnChanging("PenaltyAmount", value);
                this.SetPropertyValue("PenaltyAmount", ref this._PenaltyAmount, value);
            }
        }
        /// <summary>
        /// Stored as an ordinary field. Remaining picks up a new value on its next read, because
        /// that alias is evaluated each time rather than saved.
        /// </summary>
        public decimal EMIRepaid {
            get {
                return this._EMIRepaid;
            }
            set {
                this.OnChanging("EMIRepaid", value);
                this.SetPropertyValue("EMIRepaid", ref this._EMIRepaid, value);
            }
        }
        public bool IsRecovered {
            get {
                return this._IsRecovered;
            }
            set {
                this.OnChanging("IsRecovered", value);
                this.SetPropertyValue("IsRecovered", ref this._IsRecovered, value);
            }
        }
    }
}
