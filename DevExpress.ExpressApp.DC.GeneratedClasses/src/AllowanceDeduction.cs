/*
 * Holds a payroll allowance or deduction as a persistent XPO object: about thirty flags and
 * values, a computed total-variable flag, and an aggregated list of grade detail rows. Each
 * property setter first calls OnChanging and then SetPropertyValue, which in XPO writes the field
 * and reports the change through OnChanged. Both hooks skip their before-change and after-change
 * logic while IsLoading is true. A new object goes through AfterConstruction: it gets a fresh Guid
 * key, then the empty setup hooks run, then three external construction logics run in a fixed
 * order. Explicit interface members return the object itself, so it serves as its own persistent
 * interface data.
 */
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    
    
    /// <summary>
    /// Persistent class for a salary allowance or deduction. Besides its own interface it
    /// implements the user-restriction and school-dependent contracts, and the logic for each of
    /// them runs when the object is created.
    /// </summary>
    public class AllowanceDeduction : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IAllowanceDeduction, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IAllowanceDeduction>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IAllowanceDeduction>, ZalroTor.Module.BusinessObjects.Payroll.IRestrictForUserDependent, ZalroTor.Module.Utils.ISchoolDependent, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        
        // fields...
        private int _Index;
        
        /// <summary>
        /// Backing fields are written only through SetPropertyValue in the matching setters, so
        /// direct writes would bypass change tracking and both change hooks.
        /// </summary>
        private string _Name;
        
        private string _ShortName;
        
        private ZalroTor.Module.BusinessObjects.Payroll.eAllowDeductType _Type;
        
        private ZalroTor.Module.BusinessObjects.Payroll.eCalculateOn _CalculateOn;
        
        private bool _EffectInSalary;
        
        private bool _EffectInPT;
        
        private bool _EffectInPF;
        
        private bool _EffectInESI;
        
        private bool _EffectInOverTime;
        
        private bool _EffectInExtraDays;
        
        private bool _EffectInGratuity;
        
        private bool _EffectInBonus;
        
        private bool _EffectInFNF;
        
        private bool _IsIncentive;
        
        private bool _IsAttendanceAllowance;
        
        private bool _IsLoan;
        
        /// <summary>
        /// Typed by the loan master interface rather than a concrete class, so any persistent class
        /// implementing that interface can be stored here.
        /// </summary>
        private ZalroTor.Module.BusinessObjects.Payroll.ILoanMaster _LoanName;
        
        private bool _IsBasicSalary;
        
        private bool _IsGrossSalary;
        
        private bool _IsCTC;
        
        private bool _IsOT;
        
        private bool _IsExtraWages;
        
        private bool _DayCalcEligible;
        
        private bool _IsPF;
        
        private bool _IsPT;
        
        private bool _IsESI;
        
        private bool _IsAdjustment;
        
        private bool _RestrictForUser;
        
        /// <summary>
        /// Holds the school reference required by the school-dependent contract.
        /// </summary>
        private ZalroTor.Module.BusinessObjects.Master.School _SchoolId;

        /// <summary>
        /// Runs for loaded as well as new objects, unlike AfterConstruction.
        /// </summary>
        public AllowanceDeduction(DevExpress.Xpo.Session session) : 
                base(session) {
            // CreateLogics is an empty virtual here; an override would run before a derived
            // constructor body. A new object runs it twice, once here and again in
            // AfterConstruction.
            this.CreateLogics();
        }

        /// <summary>
        /// Routes the framework's before-change notification to the same OnChanging path that the
        /// property setters call directly.
        /// </summary>
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }

        /// <summary>
        /// Before-change logic is skipped while XPO is loading persisted values.
        /// </summary>
        protected virtual void OnChanging(string propertyName, object newValue) {
            // IsLoading is true while XPO fills fields from stored data, so reading an object back
            // never triggers business rules.
            if (this.IsLoading) {
                return;
            }
            // InvokeBeforeChangeLogic is empty here, so nothing happens unless a subclass
            // overrides it.
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }

        /// <summary>
        /// At this point the field still holds the old value and newValue is the value about to be
        /// stored, so an override can compare the two before the change is made.
        /// </summary>
        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
        }

        /// <summary>
        /// Forwards the framework's after-change notification to OnChanged, the override below.
        /// </summary>
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {
            this.OnChanged(propertyName, oldValue, newValue);
        }

        /// <summary>
        /// The base notification always fires; the after-change hook only fires outside loading.
        /// </summary>
        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            base.OnChanged(propertyName, oldValue, newValue);
            if (this.IsLoading) {
                return;
            }
            // The hook receives both the old and the new value; it is empty here, so only an
            // override adds behaviour.
            this.InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }

        /// <summary>
        /// Empty extension point that runs after each non-loading change.
        /// </summary>
        protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
        }

        /// <summary>
        /// Only new objects get a client-generated Guid key and the construction logic; loaded
        /// objects keep their stored Oid.
        /// </summary>
        public override void AfterConstruction() {
            // The base call comes first so XPO finishes its own setup before this object assigns
            // its key and runs its logic.
            base.AfterConstruction();
            // The key is set in memory before the first save, so other new objects can refer to
            // this one at once.
            this.Oid = System.Guid.NewGuid();
            this.CreateAggregatedData();
            this.CreateLogics();
            // Defaults are applied before InvokeAfterConstructionLogic, so any value the external
            // logic assigns replaces a default set here.
            this.InitializeDefaultValues();
            this.InvokeAfterConstructionLogic();
        }

        /// <summary>
        /// Empty hook for creating aggregated child data on new objects.
        /// </summary>
        protected virtual void CreateAggregatedData() {
        }

        /// <summary>
        /// Empty hook for setting default property values on new objects.
        /// </summary>
        protected virtual void InitializeDefaultValues() {
        }

        /// <summary>
        /// The order is fixed: the user restriction and school defaults are applied first, then
        /// AllowanceDeductionLogic, which therefore sees values the earlier two may have set. All
        /// three receive the object space found for this object.
        /// </summary>
        protected virtual void InvokeAfterConstructionLogic() {
            // Each of the three calls repeats the object-space lookup and passes this object as
            // the contract type that its logic class expects.
            ZalroTor.Module.BusinessObjects.Payroll.RestrictForUserDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.Utils.SchoolDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.AllowanceDeductionLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }

        /// <summary>
        /// Empty hook, called from both the constructor and AfterConstruction.
        /// </summary>
        protected virtual void CreateLogics() {
        }

        /// <summary>
        /// Returns this, so XPO's persistent-interface machinery reads the data straight from this
        /// object with no separate wrapper.
        /// </summary>
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IAllowanceDeduction> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IAllowanceDeduction>.PersistentInterfaceData {
            get {
                return this;
            }
        }

        /// <summary>
        /// Returns this as the payroll interface, completing the self-referencing
        /// persistent-interface pattern.
        /// </summary>
        ZalroTor.Module.BusinessObjects.Payroll.IAllowanceDeduction DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IAllowanceDeduction>.Instance {
            get {
                return this;
            }
        }
        
        /// <summary>
        /// Persisted integer; nothing here keeps it unique or orders by it.
        /// </summary>
        public int Index {
            get {
                return this._Index;
            }
            set {
                // OnChanging runs on every assignment, even one that repeats the current value,
                // before SetPropertyValue decides whether the value actually changed.
                this.OnChanging(nameof(Index), value);
                base.SetPropertyValue<int>(nameof(Index), ref this._Index, value);
            }
        }
        
        /// <summary>
        /// Null until assigned; nothing here requires a value or trims it.
        /// </summary>
        public string Name {
            get {
                return this._Name;
            }
            set {
                this.OnChanging(nameof(Name), value);
                base.SetPropertyValue<string>(nameof(Name), ref this._Name, value);
            }
        }
        
        /// <summary>
        /// Stored independently of Name; nothing here derives one from the other.
        /// </summary>
        public string ShortName {
            get {
                return this._ShortName;
            }
            set {
                this.OnChanging(nameof(ShortName), value);
                base.SetPropertyValue<string>(nameof(ShortName), ref this._ShortName, value);
            }
        }
        
        /// <summary>
        /// A new object starts with the enum's zero value unless construction logic assigns
        /// another.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.Payroll.eAllowDeductType Type {
            get {
                return this._Type;
            }
            set {
                this.OnChanging(nameof(Type), value);
                base.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eAllowDeductType>(nameof(Type), ref this._Type, value);
            }
        }
        
        /// <summary>
        /// Grade detail rows do not store this value; they read it back through their CalculatedOn
        /// alias, so changing it affects every detail row.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.Payroll.eCalculateOn CalculateOn {
            get {
                return this._CalculateOn;
            }
            set {
                // Like every setter, the before-change hook sees the old CalculateOn still in the
                // field.
                this.OnChanging(nameof(CalculateOn), value);
                base.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eCalculateOn>(nameof(CalculateOn), ref this._CalculateOn, value);
            }
        }
        
        /// <summary>
        /// EffectInSalary through EffectInFNF are independent stored flags that start false;
        /// nothing here makes any of them exclude another.
        /// </summary>
        public bool EffectInSalary {
            get {
                return this._EffectInSalary;
            }
            set {
                this.OnChanging(nameof(EffectInSalary), value);
                base.SetPropertyValue<bool>(nameof(EffectInSalary), ref this._EffectInSalary, value);
            }
        }
        
        public bool EffectInPT {
            get {
                return this._EffectInPT;
            }
            set {
                this.OnChanging(nameof(EffectInPT), value);
                base.SetPropertyValue<bool>(nameof(EffectInPT), ref this._EffectInPT, value);
            }
        }
        
        public bool EffectInPF {
            get {
                return this._EffectInPF;
            }
            set {
                this.OnChanging(nameof(EffectInPF), value);
                base.SetPropertyValue<bool>(nameof(EffectInPF), ref this._EffectInPF, value);
            }
        }
        
        public bool EffectInESI {
            get {
                return this._EffectInESI;
            }
            set {
                this.OnChanging(nameof(EffectInESI), value);
                base.SetPropertyValue<bool>(nameof(EffectInESI), ref this._EffectInESI, value);
            }
        }
        
        public bool EffectInOverTime {
            get {
                return this._EffectInOverTime;
            }
            set {
                this.OnChanging(nameof(EffectInOverTime), value);
                base.SetPropertyValue<bool>(nameof(EffectInOverTime), ref this._EffectInOverTime, value);
            }
        }
        
        public bool EffectInExtraDays {
            get {
                return this._EffectInExtraDays;
            }
            set {
                this.OnChanging(nameof(EffectInExtraDays), value);
                base.SetPropertyValue<bool>(nameof(EffectInExtraDays), ref this._EffectInExtraDays, value);
            }
        }
        
        public bool EffectInGratuity {
            get {
                return this._EffectInGratuity;
            }
            set {
                this.OnChanging(nameof(EffectInGratuity), value);
                base.SetPropertyValue<bool>(nameof(EffectInGratuity), ref this._EffectInGratuity, value);
            }
        }
        
        public bool EffectInBonus {
            get {
                return this._EffectInBonus;
            }
            set {
                this.OnChanging(nameof(EffectInBonus), value);
                base.SetPropertyValue<bool>(nameof(EffectInBonus), ref this._EffectInBonus, value);
            }
        }
        
        public bool EffectInFNF {
            get {
                return this._EffectInFNF;
            }
            set {
                this.OnChanging(nameof(EffectInFNF), value);
                base.SetPropertyValue<bool>(nameof(EffectInFNF), ref this._EffectInFNF, value);
            }
        }
        
        /// <summary>
        /// The Is- classification flags from here on are also independent, so one item can carry
        /// several of them at once.
        /// </summary>
        public bool IsIncentive {
            get {
                return this._IsIncentive;
            }
            set {
                this.OnChanging(nameof(IsIncentive), value);
                base.SetPropertyValue<bool>(nameof(IsIncentive), ref this._IsIncentive, value);
            }
        }
        
        public bool IsAttendanceAllowance {
            get {
                return this._IsAttendanceAllowance;
            }
            set {
                this.OnChanging(nameof(IsAttendanceAllowance), value);
                base.SetPropertyValue<bool>(nameof(IsAttendanceAllowance), ref this._IsAttendanceAllowance, value);
            }
        }
        
        /// <summary>
        /// Nothing here ties IsLoan to LoanName, so a loan master can be set while IsLoan is false,
        /// or left null while it is true.
        /// </summary>
        public bool IsLoan {
            get {
                return this._IsLoan;
            }
            set {
                this.OnChanging(nameof(IsLoan), value);
                base.SetPropertyValue<bool>(nameof(IsLoan), ref this._IsLoan, value);
            }
        }
        
        /// <summary>
        /// A plain reference with no association, so deleting a loan master does not cascade to
        /// this item.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.Payroll.ILoanMaster LoanName {
            get {
                return this._LoanName;
            }
            set {
                // The before-change hook receives the new loan master reference, which may be
                // null.
                this.OnChanging(nameof(LoanName), value);
                base.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.ILoanMaster>(nameof(LoanName), ref this._LoanName, value);
            }
        }
        
        public bool IsBasicSalary {
            get {
                return this._IsBasicSalary;
            }
            set {
                this.OnChanging(nameof(IsBasicSalary), value);
                base.SetPropertyValue<bool>(nameof(IsBasicSalary), ref this._IsBasicSalary, value);
            }
        }
        
        /// <summary>
        /// Feeds the IsTotalVariable alias, so changing it changes the value that alias reports.
        /// </summary>
        public bool IsGrossSalary {
            get {
                return this._IsGrossSalary;
            }
            set {
                this.OnChanging(nameof(IsGrossSalary), value);
                base.SetPropertyValue<bool>(nameof(IsGrossSalary), ref this._IsGrossSalary, value);
            }
        }
        
        /// <summary>
        /// Also feeds IsTotalVariable: with IsGrossSalary false, setting this to true flips the
        /// alias from false to true.
        /// </summary>
        public bool IsCTC {
            get {
                return this._IsCTC;
            }
            set {
                this.OnChanging(nameof(IsCTC), value);
                base.SetPropertyValue<bool>(nameof(IsCTC), ref this._IsCTC, value);
            }
        }
        
        public bool IsOT {
            get {
                return this._IsOT;
            }
            set {
                this.OnChanging(nameof(IsOT), value);
                base.SetPropertyValue<bool>(nameof(IsOT), ref this._IsOT, value);
            }
        }
        
        public bool IsExtraWages {
            get {
                return this._IsExtraWages;
            }
            set {
                this.OnChanging(nameof(IsExtraWages), value);
                base.SetPropertyValue<bool>(nameof(IsExtraWages), ref this._IsExtraWages, value);
            }
        }
        
        /// <summary>
        /// Calculated in the criteria language rather than stored, so it can also be used in
        /// filters and sorting. It is true when either the gross-salary flag or the CTC flag is
        /// set; for example, IsGrossSalary false and IsCTC true gives true.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute("IsGrossSalary = 1 Or IsCTC = 1")]
        public bool IsTotalVariable {
            get {
                // EvaluateAlias can return null, and then the property falls back to false.
                object tempValue = this.EvaluateAlias("IsTotalVariable");
                if ((tempValue != null)) {
                    // The alias expression is boolean, so a non-null result is cast directly.
                    return ((bool)(tempValue));
                }
                return default(bool);
            }
        }
        
        /// <summary>
        /// Plain stored flag; nothing here uses it in any calculation.
        /// </summary>
        public bool DayCalcEligible {
            get {
                return this._DayCalcEligible;
            }
            set {
                this.OnChanging(nameof(DayCalcEligible), value);
                base.SetPropertyValue<bool>(nameof(DayCalcEligible), ref this._DayCalcEligible, value);
            }
        }
        
        /// <summary>
        /// Separate from EffectInPF; setting either flag does not change the other, and the same
        /// holds for IsPT and IsESI.
        /// </summary>
        public bool IsPF {
            get {
                return this._IsPF;
            }
            set {
                this.OnChanging(nameof(IsPF), value);
                base.SetPropertyValue<bool>(nameof(IsPF), ref this._IsPF, value);
            }
        }
        
        public bool IsPT {
            get {
                return this._IsPT;
            }
            set {
                this.OnChanging(nameof(IsPT), value);
                base.SetPropertyValue<bool>(nameof(IsPT), ref this._IsPT, value);
            }
        }
        
        public bool IsESI {
            get {
                return this._IsESI;
            }
            set {
                this.OnChanging(nameof(IsESI), value);
                base.SetPropertyValue<bool>(nameof(IsESI), ref this._IsESI, value);
            }
        }
        
        /// <summary>
        /// Plain stored flag that starts false on new objects.
        /// </summary>
        public bool IsAdjustment {
            get {
                return this._IsAdjustment;
            }
            set {
                this.OnChanging(nameof(IsAdjustment), value);
                base.SetPropertyValue<bool>(nameof(IsAdjustment), ref this._IsAdjustment, value);
            }
        }
        
        /// <summary>
        /// Aggregated: each grade detail row with its amount, percentage or formula belongs to this
        /// item. The association name must match the one on
        /// AllowanceDeductionGradeDetails.AllowDeduct.
        /// </summary>
        [DevExpress.Xpo.AssociationAttribute("IAllowanceDeduction_AllowanceDeductionGradeDetails")]
        [DevExpress.Xpo.AggregatedAttribute()]
        public System.Collections.Generic.IList<ZalroTor.Module.BusinessObjects.Payroll.IAllowanceDeductionGradeDetails> AllowanceDeductionGradeDetails {
            get {
                // There is no setter: callers add or remove rows in the returned collection, and
                // XPO keeps each row's back reference in line with the association.
                return base.GetList<ZalroTor.Module.BusinessObjects.Payroll.IAllowanceDeductionGradeDetails>(nameof(AllowanceDeductionGradeDetails));
            }
        }
        
        /// <summary>
        /// Part of the user-restriction contract; on new objects its starting value may be set by
        /// the restriction logic called in AfterConstruction.
        /// </summary>
        public bool RestrictForUser {
            get {
                return this._RestrictForUser;
            }
            set {
                this.OnChanging(nameof(RestrictForUser), value);
                base.SetPropertyValue<bool>(nameof(RestrictForUser), ref this._RestrictForUser, value);
            }
        }
        
        /// <summary>
        /// Holds a School object reference despite the Id suffix.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.Master.School SchoolId {
            get {
                return this._SchoolId;
            }
            set {
                // The before-change hook receives the School object itself, not a key value.
                this.OnChanging(nameof(SchoolId), value);
                base.SetPropertyValue<ZalroTor.Module.BusinessObjects.Master.School>(nameof(SchoolId), ref this._SchoolId, value);
            }
        }
    }
}
