/*
 * Defines three persistent XPO payroll classes: overtime entries, salary masters and the salary
 * detail lines that belong to a master. Each class implements a payroll interface by keeping its
 * values in private fields and handing its behaviour to static logic classes. Every setter calls
 * OnChanging and then SetPropertyValue. XPO's change notification then reaches OnChanged, which
 * dispatches by property name to an AfterChange handler unless the object is being loaded from the
 * database. New objects get a fresh Guid key and run a fixed sequence of construction hooks,
 * ending in the logic classes' AfterConstruction. Read-only properties are either alias
 * expressions over related objects or values computed by the logic classes on each read.
 */
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    /// <summary>
    /// Overtime record for one employee. Besides its own interface it implements ISchoolDependent
    /// and IRestrictForUserDependent, whose shared logic classes run at construction before
    /// OverTimeEntryLogic does. Day and Hours are the only properties with after-change handlers.
    /// </summary>
    public class OverTimeEntry : DevExpress.ExpressApp.DC.DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IOverTimeEntry, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IOverTimeEntry>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IOverTimeEntry>, ZalroTor.Module.Utils.ISchoolDependent, ZalroTor.Module.BusinessObjects.Payroll.IRestrictForUserDependent, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        /// <summary>
        /// Backing fields are written only through SetPropertyValue in the setters, which lets XPO
        /// track the change and raise OnChanged. Assigning a field directly skips both change
        /// tracking and the logic handlers.
        /// </summary>
        private System.DateTime _OTDate;
        private ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster _EmployeeName;
        private ZalroTor.Module.BusinessObjects.Payroll.eOtType _OTType;
        private int _Day;
        private int _Hours;
        private decimal _OTAmount;
        private string _Comments;
        private ZalroTor.Module.BusinessObjects.Master.School _SchoolId;
        private bool _RestrictForUser;
        /// <summary>
        /// Runs for both new and loaded objects, while XPO calls AfterConstruction only for new
        /// ones. This makes the constructor the only place CreateLogics runs on load. CreateLogics
        /// is empty in this class.
        /// </summary>
        public OverTimeEntry(DevExpress.Xpo.Session session) : 
                base(session) {
            this.CreateLogics();
        }
        /// <summary>
        /// Forwards before-change notices to OnChanging, so they pass through the same IsLoading
        /// guard as the property setters.
        /// </summary>
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }
        /// <summary>
        /// Every setter calls this before the value is stored, even when the new value equals the
        /// old one. While IsLoading is true, during materialisation from the database, the
        /// before-change hook is skipped.
        /// </summary>
        protected virtual void OnChanging(string propertyName, object newValue) {
            if (this.IsLoading) {
                return;
            }
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }
        /// <summary>
        /// Empty here; it receives the proposed value before the field is updated, so any override
        /// would see the old field value still in place.
        /// </summary>
        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
        }
        /// <summary>
        /// Routes external change notices into OnChanged, the same path XPO takes after
        /// SetPropertyValue stores a changed value.
        /// </summary>
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {
            this.OnChanged(propertyName, oldValue, newValue);
        }
        /// <summary>
        /// base.OnChanged runs first, so XPO records the modification and raises its change events
        /// before any handler reads or writes other properties. The IsLoading check keeps handlers
        /// silent while fields are filled from the database.
        /// </summary>
        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            base.OnChanged(propertyName, oldValue, newValue);
            if (this.IsLoading) {
                return;
            }
            this.InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }
        /// <summary>
        /// Dispatches on the exact name string passed to SetPropertyValue, so a property whose
        /// literal differs here gets no handler. Only Day and Hours reach OverTimeEntryLogic, and
        /// the return after Day means at most one handler runs per change. If a handler assigns
        /// another property of this object, that setter re-enters OnChanged and this dispatch runs
        /// again for the new name.
        /// </summary>
        protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
            if ((propertyName == "Day")) {
                ZalroTor.Module.BusinessObjects.Payroll.OverTimeEntryLogic.AfterChange_Day(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
                return;
            }
            if ((propertyName == "Hours")) {
                ZalroTor.Module.BusinessObjects.Payroll.OverTimeEntryLogic.AfterChange_Hours(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            }
        }
        /// <summary>
        /// XPO calls this only for objects created in code. The key is set first, then aggregated
        /// data, logics and defaults, and the logic classes' construction code runs last, so its
        /// assignments come after any defaults. For new objects CreateLogics runs twice, once from
        /// the constructor and once here.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
            // Each new object gets a random Guid as its key; loaded objects keep their stored Oid
            // because this method does not run for them.
            this.Oid = System.Guid.NewGuid();
            this.CreateAggregatedData();
            this.CreateLogics();
            this.InitializeDefaultValues();
            this.InvokeAfterConstructionLogic();
        }
        /// <summary>
        /// These hooks are virtual and empty here, like InitializeDefaultValues and CreateLogics
        /// below, so they do nothing unless a subclass overrides them.
        /// </summary>
        protected virtual void CreateAggregatedData() {
        }
        protected virtual void InitializeDefaultValues() {
        }
        /// <summary>
        /// Calls three construction handlers in sequence, each given this object and the object
        /// space found for it: school-dependent logic, restrict-for-user logic, then
        /// OverTimeEntryLogic. The entity-specific handler therefore runs after the two shared
        /// ones.
        /// </summary>
        protected virtual void InvokeAfterConstructionLogic() {
            ZalroTor.Module.Utils.SchoolDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.RestrictForUserDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.OverTimeEntryLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        protected virtual void CreateLogics() {
        }
        /// <summary>
        /// XPO's persistent-interface support asks for the data object behind the interface. This
        /// class is both the interface instance and its data, so both explicit accessors return
        /// this.
        /// </summary>
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IOverTimeEntry> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IOverTimeEntry>.PersistentInterfaceData {
            get {
                return this;
            }
        }
        ZalroTor.Module.BusinessObjects.Payroll.IOverTimeEntry DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IOverTimeEntry>.Instance {
            get {
                return this;
            }
        }
        public System.DateTime OTDate {
            get {
                return this._OTDate;
            }
            set {
                this.OnChanging("OTDate", value);
                this.SetPropertyValue("OTDate", ref this._OTDate, value);
            }
        }
        /// <summary>
        /// Unlike in SalaryMaster, changing the employee here runs no after-change handler. The
        /// Grade, Department and Designation aliases read through this reference.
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
        /// <summary>
        /// EvaluateAlias computes EmployeeName.Grade from the alias expression. When no employee is
        /// set the expression yields null, and the getter returns null instead of casting it.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute("EmployeeName.Grade")]
        public ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade Grade {
            get {
                object tempValue = this.EvaluateAlias("Grade");
                if ((tempValue != null)) {
                    return ((ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade)(tempValue));
                }
                else {
                    return null;
                }
            }
        }
        [DevExpress.Xpo.PersistentAliasAttribute("EmployeeName.Department")]
        public ZalroTor.Module.BusinessObjects.Payroll.IDepartment Department {
            get {
                object tempValue = this.EvaluateAlias("Department");
                if ((tempValue != null)) {
                    return ((ZalroTor.Module.BusinessObjects.Payroll.IDepartment)(tempValue));
                }
                else {
                    return null;
                }
            }
        }
        [DevExpress.Xpo.PersistentAliasAttribute("EmployeeName.Designation")]
        public ZalroTor.Module.BusinessObjects.Payroll.IDesignation Designation {
            get {
                object tempValue = this.EvaluateAlias("Designation");
                if ((tempValue != null)) {
                    return ((ZalroTor.Module.BusinessObjects.Payroll.IDesignation)(tempValue));
                }
                else {
                    return null;
                }
            }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.eOtType OTType {
            get {
                return this._OTType;
            }
            set {
                this.OnChanging("OTType", value);
                this.SetPropertyValue("OTType", ref this._OTType, value);
            }
        }
        /// <summary>
        /// Setting Day triggers OverTimeEntryLogic.AfterChange_Day through OnChanged, but only when
        /// SetPropertyValue sees a different value. Assigning the current value again runs no
        /// handler.
        /// </summary>
        public int Day {
            get {
                return this._Day;
            }
            set {
                this.OnChanging("Day", value);
                this.SetPropertyValue("Day", ref this._Day, value);
            }
        }
        /// <summary>
        /// Handled by AfterChange_Hours, the last branch of the dispatch, under the same rule as
        /// Day.
        /// </summary>
        public int Hours {
            get {
                return this._Hours;
            }
            set {
                this.OnChanging("Hours", value);
                this.SetPropertyValue("Hours", ref this._Hours, value);
            }
        }
        public decimal OTAmount {
            get {
                return this._OTAmount;
            }
            set {
                this.OnChanging("OTAmount", value);
                this.SetPropertyValue("OTAmount", ref this._OTAmount, value);
            }
        }
        /// <summary>
        /// Unlimited size makes XPO map Comments to an unbounded text column instead of its default
        /// limited-length string column.
        /// </summary>
        [DevExpress.Xpo.SizeAttribute(DevExpress.Xpo.SizeAttribute.Unlimited)]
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
        /// Required by ISchoolDependent and stored like any other reference, with no after-change
        /// handler; RestrictForUser below is the same for IRestrictForUserDependent.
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
        public bool RestrictForUser {
            get {
                return this._RestrictForUser;
            }
            set {
                this.OnChanging("RestrictForUser", value);
                this.SetPropertyValue("RestrictForUser", ref this._RestrictForUser, value);
            }
        }
    }
    /// <summary>
    /// Salary record for one employee with an owned collection of SalaryDetails lines. Four
    /// properties have after-change handlers, saving runs SalaryMasterLogic.OnSaving, and Month and
    /// Year are computed rather than stored.
    /// </summary>
    public class SalaryMaster : DevExpress.ExpressApp.DC.DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.ISalaryMaster, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ISalaryMaster>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ISalaryMaster>, ZalroTor.Module.Utils.ISchoolDependent, ZalroTor.Module.BusinessObjects.Payroll.IRestrictForUserDependent, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        private System.DateTime _EffectiveOn;
        private ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster _EmployeeName;
        private ZalroTor.Module.BusinessObjects.Payroll.eCalculateOn _CalculateOn;
        private ZalroTor.Module.BusinessObjects.Payroll.eFixationType _FixationType;
        private decimal _PreviousAmount;
        private decimal _InputAmount;
        private decimal _Amount;
        private decimal _Diff;
        private bool _InActive;
        private string _Note;
        private ZalroTor.Module.BusinessObjects.Master.School _SchoolId;
        private bool _RestrictForUser;
        /// <summary>
        /// As in OverTimeEntry, CreateLogics here also runs for objects loaded from the database.
        /// </summary>
        public SalaryMaster(DevExpress.Xpo.Session session) : 
                base(session) {
            this.CreateLogics();
        }
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }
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
        /// base.OnChanged runs first, and handlers are skipped while the object loads, so reading a
        /// saved salary record never runs SalaryMasterLogic code.
        /// </summary>
        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            base.OnChanged(propertyName, oldValue, newValue);
            if (this.IsLoading) {
                return;
            }
            this.InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }
        /// <summary>
        /// EmployeeName, CalculateOn, InputAmount and Amount each have one handler, and a match
        /// returns at once. Changes to PreviousAmount, Diff, FixationType or the remaining fields
        /// run nothing. Because handlers receive this object, any property they set comes back
        /// through this method. A handler for InputAmount that assigns Amount would therefore also
        /// trigger AfterChange_Amount.
        /// </summary>
        protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
            if ((propertyName == "EmployeeName")) {
                ZalroTor.Module.BusinessObjects.Payroll.SalaryMasterLogic.AfterChange_EmployeeName(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
                return;
            }
            if ((propertyName == "CalculateOn")) {
                ZalroTor.Module.BusinessObjects.Payroll.SalaryMasterLogic.AfterChange_CalculateOn(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
                return;
            }
            if ((propertyName == "InputAmount")) {
                ZalroTor.Module.BusinessObjects.Payroll.SalaryMasterLogic.AfterChange_InputAmount(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
                return;
            }
            if ((propertyName == "Amount")) {
                ZalroTor.Module.BusinessObjects.Payroll.SalaryMasterLogic.AfterChange_Amount(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            }
        }
        /// <summary>
        /// Public entry point that only delegates to SalaryMasterLogic.fnGenerateValues with this
        /// object and its object space.
        /// </summary>
        public virtual void fnGenerateValues() {
            ZalroTor.Module.BusinessObjects.Payroll.SalaryMasterLogic.fnGenerateValues(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        /// <summary>
        /// Same construction order as OverTimeEntry: Guid key, empty hooks, then the school,
        /// restrict-for-user and SalaryMasterLogic construction handlers, in that order.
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
        protected virtual void InitializeDefaultValues() {
        }
        protected virtual void InvokeAfterConstructionLogic() {
            ZalroTor.Module.Utils.SchoolDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.RestrictForUserDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.SalaryMasterLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        /// <summary>
        /// base.OnSaving runs first, then SalaryMasterLogic.OnSaving. The logic sees the object
        /// after XPO's own pre-save step, and values it assigns are written in the same save.
        /// </summary>
        protected override void OnSaving() {
            base.OnSaving();
            ZalroTor.Module.BusinessObjects.Payroll.SalaryMasterLogic.OnSaving(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        /// <summary>
        /// _Get_Month and _Get_Year back the non-persistent Month and Year properties. Unlike the
        /// other logic calls in this class, they pass no object space.
        /// </summary>
        public virtual int _Get_Month() {
            return ZalroTor.Module.BusinessObjects.Payroll.SalaryMasterLogic.Get_Month(this);
        }
        public virtual int _Get_Year() {
            return ZalroTor.Module.BusinessObjects.Payroll.SalaryMasterLogic.Get_Year(this);
        }
        protected virtual void CreateLogics() {
        }
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ISalaryMaster> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ISalaryMaster>.PersistentInterfaceData {
            get {
                return this;
            }
        }
        ZalroTor.Module.BusinessObjects.Payroll.ISalaryMaster DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ISalaryMaster>.Instance {
            get {
                return this;
            }
        }
        public System.DateTime EffectiveOn {
            get {
                return this._EffectiveOn;
            }
            set {
                this.OnChanging("EffectiveOn", value);
                this.SetPropertyValue("EffectiveOn", ref this._EffectiveOn, value);
            }
        }
        /// <summary>
        /// Changing the employee runs SalaryMasterLogic.AfterChange_EmployeeName. The Grade,
        /// Department and Designation aliases follow the new employee on their next read.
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
        [DevExpress.Xpo.PersistentAliasAttribute("EmployeeName.Grade")]
        public ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade Grade {
            get {
                object tempValue = this.EvaluateAlias("Grade");
                if ((tempValue != null)) {
                    return ((ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade)(tempValue));
                }
                else {
                    return null;
                }
            }
        }
        [DevExpress.Xpo.PersistentAliasAttribute("EmployeeName.Department")]
        public ZalroTor.Module.BusinessObjects.Payroll.IDepartment Department {
            get {
                object tempValue = this.EvaluateAlias("Department");
                if ((tempValue != null)) {
                    return ((ZalroTor.Module.BusinessObjects.Payroll.IDepartment)(tempValue));
                }
                else {
                    return null;
                }
            }
        }
        [DevExpress.Xpo.PersistentAliasAttribute("EmployeeName.Designation")]
        public ZalroTor.Module.BusinessObjects.Payroll.IDesignation Designation {
            get {
                object tempValue = this.EvaluateAlias("Designation");
                if ((tempValue != null)) {
                    return ((ZalroTor.Module.BusinessObjects.Payroll.IDesignation)(tempValue));
                }
                else {
                    return null;
                }
            }
        }
        /// <summary>
        /// Handled by AfterChange_CalculateOn; FixationType, just after it, has no handler.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.Payroll.eCalculateOn CalculateOn {
            get {
                return this._CalculateOn;
            }
            set {
                this.OnChanging("CalculateOn", value);
                this.SetPropertyValue("CalculateOn", ref this._CalculateOn, value);
            }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.eFixationType FixationType {
            get {
                return this._FixationType;
            }
            set {
                this.OnChanging("FixationType", value);
                this.SetPropertyValue("FixationType", ref this._FixationType, value);
            }
        }
        public decimal PreviousAmount {
            get {
                return this._PreviousAmount;
            }
            set {
                this.OnChanging("PreviousAmount", value);
                this.SetPropertyValue("PreviousAmount", ref this._PreviousAmount, value);
            }
        }
        /// <summary>
        /// Handled by AfterChange_InputAmount, only on a real change and never while the object
        /// loads.
        /// </summary>
        public decimal InputAmount {
            get {
                return this._InputAmount;
            }
            set {
                this.OnChanging("InputAmount", value);
                this.SetPropertyValue("InputAmount", ref this._InputAmount, value);
            }
        }
        /// <summary>
        /// Amount has its own handler and also feeds GrossValue through the Amount - Diff alias.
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
        /// Both ends name the association ISalaryMaster_SalaryDetails, which pairs this list with
        /// SalaryDetails.SalaryMaster. Adding a line here sets that line's SalaryMaster reference.
        /// Aggregated makes the lines part of the master, so XPO deletes them along with it.
        /// </summary>
        [DevExpress.Xpo.AssociationAttribute("ISalaryMaster_SalaryDetails", "", "")]
        [DevExpress.Xpo.AggregatedAttribute()]
        public System.Collections.Generic.IList<ZalroTor.Module.BusinessObjects.Payroll.ISalaryDetails> SalaryDetails {
            get {
                return this.GetList<ZalroTor.Module.BusinessObjects.Payroll.ISalaryDetails>("SalaryDetails");
            }
        }
        /// <summary>
        /// XPO computes this from the alias on each read: with Amount 5000 and Diff 200 it returns
        /// 4800. If evaluation yields null the getter returns 0, because decimal cannot hold null.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute("Amount - Diff")]
        public decimal GrossValue {
            get {
                object tempValue = this.EvaluateAlias("GrossValue");
                if ((tempValue != null)) {
                    return ((decimal)(tempValue));
                }
                else {
                    return ((decimal)(0));
                }
            }
        }
        /// <summary>
        /// Has no after-change handler. Setting Diff changes GrossValue on its next read without
        /// running any SalaryMasterLogic code.
        /// </summary>
        public decimal Diff {
            get {
                return this._Diff;
            }
            set {
                this.OnChanging("Diff", value);
                this.SetPropertyValue("Diff", ref this._Diff, value);
            }
        }
        public bool InActive {
            get {
                return this._InActive;
            }
            set {
                this.OnChanging("InActive", value);
                this.SetPropertyValue("InActive", ref this._InActive, value);
            }
        }
        /// <summary>
        /// Unlike Comments in OverTimeEntry, Note has no Size attribute, so XPO uses its default
        /// string column length.
        /// </summary>
        public string Note {
            get {
                return this._Note;
            }
            set {
                this.OnChanging("Note", value);
                this.SetPropertyValue("Note", ref this._Note, value);
            }
        }
        public ZalroTor.Module.BusinessObjects.Master.School SchoolId {
            get {
                return this._SchoolId;
            }
            set {
                this.OnChanging("SchoolId", value);
                this.SetPropertyValue("SchoolId", ref this._SchoolId, value);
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
        /// Not stored; each read calls SalaryMasterLogic.Get_Month through the virtual _Get_Month.
        /// The value is recomputed every time and cannot be used in database-side criteria; Year
        /// below works the same way.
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
    }
    /// <summary>
    /// One line of a salary master, pairing an allowance or deduction with an amount. It implements
    /// neither the school nor the restrict-for-user dependency, so its construction logic is empty.
    /// </summary>
    public class SalaryDetails : DevExpress.ExpressApp.DC.DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.ISalaryDetails, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ISalaryDetails>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ISalaryDetails>, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        private ZalroTor.Module.BusinessObjects.Payroll.ISalaryMaster _SalaryMaster;
        private ZalroTor.Module.BusinessObjects.Payroll.IAllowanceDeduction _AllowanceName;
        private decimal _Amount;
        public SalaryDetails(DevExpress.Xpo.Session session) : 
                base(session) {
            this.CreateLogics();
        }
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }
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
        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            base.OnChanged(propertyName, oldValue, newValue);
            if (this.IsLoading) {
                return;
            }
            this.InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }
        /// <summary>
        /// Only Amount has a handler, SalaryDetailsLogic.AfterChange_Amount; changing AllowanceName
        /// or SalaryMaster runs no logic.
        /// </summary>
        protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
            if ((propertyName == "Amount")) {
                ZalroTor.Module.BusinessObjects.Payroll.SalaryDetailsLogic.AfterChange_Amount(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            }
        }
        /// <summary>
        /// Same construction order as the other two classes, but InvokeAfterConstructionLogic is
        /// empty, so a new detail line gets only its Guid key.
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
        protected virtual void InitializeDefaultValues() {
        }
        protected virtual void InvokeAfterConstructionLogic() {
        }
        /// <summary>
        /// _Get_Percentage and _Get_Formula back the Percentage and Formula properties. Unlike
        /// SalaryMaster's month and year helpers, they pass the object space to the logic class.
        /// </summary>
        public virtual double _Get_Percentage() {
            return ZalroTor.Module.BusinessObjects.Payroll.SalaryDetailsLogic.Get_Percentage(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        public virtual string _Get_Formula() {
            return ZalroTor.Module.BusinessObjects.Payroll.SalaryDetailsLogic.Get_Formula(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        protected virtual void CreateLogics() {
        }
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ISalaryDetails> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ISalaryDetails>.PersistentInterfaceData {
            get {
                return this;
            }
        }
        ZalroTor.Module.BusinessObjects.Payroll.ISalaryDetails DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ISalaryDetails>.Instance {
            get {
                return this;
            }
        }
        /// <summary>
        /// Other end of the ISalaryMaster_SalaryDetails association. Setting it to a master puts
        /// this line in that master's SalaryDetails list, and setting it to null detaches the line.
        /// </summary>
        [DevExpress.Xpo.AssociationAttribute("ISalaryMaster_SalaryDetails", "", "")]
        public ZalroTor.Module.BusinessObjects.Payroll.ISalaryMaster SalaryMaster {
            get {
                return this._SalaryMaster;
            }
            set {
                this.OnChanging("SalaryMaster", value);
                this.SetPropertyValue("SalaryMaster", ref this._SalaryMaster, value);
            }
        }
        /// <summary>
        /// Reads Index from the linked allowance. With no AllowanceName the alias yields null and
        /// the getter returns 0, so lines without an allowance report index 0.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute("AllowanceName.Index")]
        public int Index {
            get {
                object tempValue = this.EvaluateAlias("Index");
                if ((tempValue != null)) {
                    return ((int)(tempValue));
                }
                else {
                    return ((int)(0));
                }
            }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.IAllowanceDeduction AllowanceName {
            get {
                return this._AllowanceName;
            }
            set {
                this.OnChanging("AllowanceName", value);
                this.SetPropertyValue("AllowanceName", ref this._AllowanceName, value);
            }
        }
        /// <summary>
        /// Mirrors the allowance's CalculateOn. With no AllowanceName it returns
        /// default(eCalculateOn), the enum value 0.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute("AllowanceName.CalculateOn")]
        public ZalroTor.Module.BusinessObjects.Payroll.eCalculateOn CalculatedOn {
            get {
                object tempValue = this.EvaluateAlias("CalculatedOn");
                if ((tempValue != null)) {
                    return ((ZalroTor.Module.BusinessObjects.Payroll.eCalculateOn)(tempValue));
                }
                else {
                    return default(ZalroTor.Module.BusinessObjects.Payroll.eCalculateOn);
                }
            }
        }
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
        /// Non-persistent and recomputed on every read via SalaryDetailsLogic.Get_Percentage, so
        /// each read calls into the logic class again.
        /// </summary>
        [DevExpress.Xpo.NonPersistentAttribute()]
        public double Percentage {
            get {
                return this._Get_Percentage();
            }
        }
        [DevExpress.Xpo.NonPersistentAttribute()]
        public string Formula {
            get {
                return this._Get_Formula();
            }
        }
    }
}
