/*
 * Persists a dated set of provident-fund settings as an XPO object that is its own IPFSetting
 * data. It holds an EffectiveDate, an UpperLimit, several rate fields stored as double, an age
 * limit and comments. It also carries the school reference and restrict flag needed by
 * ISchoolDependent and IRestrictForUserDependent. Setters call OnChanging and then
 * SetPropertyValue, with loading-guarded before-change and after-change hooks. Creating a new
 * object assigns a Guid, runs the empty hooks, and finally calls three external logic routines in
 * order: school, then user restriction, then PF-specific setup.
 */
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    using System;
    using DevExpress.Xpo;
    using DevExpress.Xpo.Helpers;
    using Debug=System.Diagnostics.Debug;
    using Comparison = System.Int32;
    using Double=System.Double;
    using ZalroTor.Module.BusinessObjects.Payroll;
    using ZalroTor.Module.BusinessObjects.Master;
    using ZalroTor.Module.Utils;
    using ZalroTor.Module.BusinessObjects;
    using DevExpress.ExpressApp.DC.ClassGeneration;
    
    
    public class PFSetting : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IPFSetting, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IPFSetting>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IPFSetting>, ZalroTor.Module.Utils.ISchoolDependent, ZalroTor.Module.BusinessObjects.Payroll.IRestrictForUserDependent, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        
        private System.DateTime _EffectiveDate;
        
        private decimal _UpperLimit;
        
        private double _EmployeesPF;
        
        private double _EmployersEPF;
        
        private double _EmployersEPS;
        
        private double _PFAC2;
        
        private double _PFAC21;
        
        private double _PFAC22;
        
        private int _PFAgeLimit;
        
        private string _Comments;
        
        private ZalroTor.Module.BusinessObjects.Master.School _SchoolId;
        
        private bool _RestrictForUser;
        
        public PFSetting(DevExpress.Xpo.Session session) : 
                base(session) {
            // CreateLogics runs for every instance here and again from AfterConstruction for new
            // objects, so an override has to tolerate a second call.
            this.CreateLogics();
        }
        
        void global::DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }
        
        protected virtual void OnChanging(string propertyName, object newValue) {
            // During loading the before-change hook is skipped, so stored values read from the
            // database do not trigger edit logic.
            if (this.IsLoading) {
                return;
            }
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }
        
        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
        }
        
        /// <summary>
        /// This forwards to the override below, so its IsLoading guard and
        /// InvokeAfterChangeLogic run here as for setters that go through SetPropertyValue.
        /// </summary>
        void global::DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {            
            this.OnChanged(propertyName, oldValue, newValue);
        }
        
        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            // Base change handling runs before the loading check, so only the after-change hook is
            // held back while IsLoading is true.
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
            // The Guid is set first so that the aggregated-data, default-value and
            // after-construction steps all see an identified object.
            this.Oid = System.Guid.NewGuid();
            this.CreateAggregatedData();
            this.CreateLogics();
            // InitializeDefaultValues runs before InvokeAfterConstructionLogic, so any default set
            // there can still be changed by the three logic calls that follow.
            this.InitializeDefaultValues();
            this.InvokeAfterConstructionLogic();
        }
        
        protected virtual void CreateAggregatedData() {
        }
        
        protected virtual void InitializeDefaultValues() {
        }
        
        protected virtual void InvokeAfterConstructionLogic() {
            // Each of the first two calls looks up the object space holding this record and passes
            // it along with the object. The school step runs first and the user-restriction step
            // second, so the PF step sees whatever both of them have set.
            ZalroTor.Module.Utils.SchoolDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.RestrictForUserDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            // Unlike the two calls above, the PF-specific routine receives only the object and no
            // object space.
            ZalroTor.Module.BusinessObjects.Payroll.PFSettingLogic.AfterConstruction(this);
        }
        
        protected virtual void CreateLogics() {
        }
        
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IPFSetting> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IPFSetting>.PersistentInterfaceData {
            get {
                return this;
            }
        }
        
        ZalroTor.Module.BusinessObjects.Payroll.IPFSetting DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IPFSetting>.Instance {
            get {
                return this;
            }
        }
        
        /// <summary>
        /// As with every setter here, OnChanging fires even for an unchanged value. For example,
        /// re-assigning the same EffectiveDate runs the before-change hook, but SetPropertyValue
        /// raises no OnChanged.
        /// </summary>
        public System.DateTime EffectiveDate {
            get {
                return this._EffectiveDate;
            }
            set {
                this.OnChanging("EffectiveDate", value);
                this.SetPropertyValue<System.DateTime>("EffectiveDate", ref this._EffectiveDate, value);
            }
        }
        
        /// <summary>
        /// UpperLimit is a decimal, whereas the rate fields below are doubles, so mixing them in
        /// arithmetic needs an explicit conversion.
        /// </summary>
        public decimal UpperLimit {
            get {
                return this._UpperLimit;
            }
            set {
                this.OnChanging("UpperLimit", value);
                this.SetPropertyValue<decimal>("UpperLimit", ref this._UpperLimit, value);
            }
        }
        
        /// <summary>
        /// EmployeesPF and the following rate fields are double values, so they are subject to
        /// binary floating-point rounding, unlike the decimal UpperLimit.
        /// </summary>
        public double EmployeesPF {
            get {
                return this._EmployeesPF;
            }
            set {
                this.OnChanging("EmployeesPF", value);
                this.SetPropertyValue<double>("EmployeesPF", ref this._EmployeesPF, value);
            }
        }
        
        public double EmployersEPF {
            get {
                return this._EmployersEPF;
            }
            set {
                this.OnChanging("EmployersEPF", value);
                this.SetPropertyValue<double>("EmployersEPF", ref this._EmployersEPF, value);
            }
        }
        
        public double EmployersEPS {
            get {
                return this._EmployersEPS;
            }
            set {
                this.OnChanging("EmployersEPS", value);
                this.SetPropertyValue<double>("EmployersEPS", ref this._EmployersEPS, value);
            }
        }
        
        public double PFAC2 {
            get {
                return this._PFAC2;
            }
            set {
                this.OnChanging("PFAC2", value);
                this.SetPropertyValue<double>("PFAC2", ref this._PFAC2, value);
            }
        }
        
        public double PFAC21 {
            get {
                return this._PFAC21;
            }
            set {
                this.OnChanging("PFAC21", value);
                this.SetPropertyValue<double>("PFAC21", ref this._PFAC21, value);
            }
        }
        
        public double PFAC22 {
            get {
                return this._PFAC22;
            }
            set {
                this.OnChanging("PFAC22", value);
                this.SetPropertyValue<double>("PFAC22", ref this._PFAC22, value);
            }
        }
        
        /// <summary>
        /// PFAgeLimit is an int, and no range check is applied to it in this class.
        /// </summary>
        public int PFAgeLimit {
            get {
                return this._PFAgeLimit;
            }
            set {
                this.OnChanging("PFAgeLimit", value);
                this.SetPropertyValue<int>("PFAgeLimit", ref this._PFAgeLimit, value);
            }
        }
        
        /// <summary>
        /// A size of -1 gives Comments an unlimited-length text column instead of XPO's default
        /// string length.
        /// </summary>
        [DevExpress.Xpo.SizeAttribute(-1)]
        public string Comments {
            get {
                return this._Comments;
            }
            set {
                this.OnChanging("Comments", value);
                this.SetPropertyValue<string>("Comments", ref this._Comments, value);
            }
        }
        
        /// <summary>
        /// SchoolId is the property this object exposes as a school-dependent record; it stores a
        /// direct School reference rather than an association.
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
        /// RestrictForUser backs the IRestrictForUserDependent role; its setter follows the same
        /// OnChanging and SetPropertyValue path as the others.
        /// </summary>
        public bool RestrictForUser {
            get {
                return this._RestrictForUser;
            }
            set {
                this.OnChanging("RestrictForUser", value);
                this.SetPropertyValue<bool>("RestrictForUser", ref this._RestrictForUser, value);
            }
        }
    }
}
