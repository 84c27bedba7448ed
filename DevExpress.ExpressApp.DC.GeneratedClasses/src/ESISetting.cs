/*
 * Holds one persisted ESI settings record: an effective date, a decimal limit, two double values
 * for employees and employers, free-text comments, a school reference and a user-restriction flag.
 * Every setter calls OnChanging before SetPropertyValue stores the field, and the resulting change
 * notification reaches the OnChanged override, so the before-change and after-change hooks see the
 * same edits. A newly created record runs AfterConstruction, which assigns a Guid key and then
 * passes the object to the school, user-restriction and ESI construction logic in that order. A
 * record loaded from storage skips AfterConstruction, and because both change hooks check
 * IsLoading, filling its fields triggers no before-change or after-change logic.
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
    using DevExpress.ExpressApp.DC.ClassGeneration;
    
    
    /// <summary>
    /// Persistent ESI settings record per school. It follows the same construction and
    /// change-notification pattern as the PF settings.
    /// </summary>
    public class ESISetting : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IESISetting, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IESISetting>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IESISetting>, ZalroTor.Module.Utils.ISchoolDependent, ZalroTor.Module.BusinessObjects.Payroll.IRestrictForUserDependent, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        
        /// <summary>
        /// The backing fields are written only through SetPropertyValue in the matching setters, so
        /// assigning one directly would bypass XPO change tracking and both change hooks.
        /// </summary>
        private System.DateTime _EffectiveDate;
        
        private decimal _ESILimit;
        
        private double _Employees;
        
        private double _Employers;
        
        private string _Comments;
        
        private ZalroTor.Module.BusinessObjects.Master.School _SchoolId;
        
        private bool _RestrictForUser;
        
        public ESISetting(DevExpress.Xpo.Session session) : 
                base(session) {
            // This runs for loaded objects too, since AfterConstruction is skipped when an object
            // is fetched rather than created.
            this.CreateLogics();
        }
        
        /// <summary>
        /// Notifications from the class-generation layer enter the same OnChanging as the setters,
        /// so the same IsLoading filter applies to them.
        /// </summary>
        void global::DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }
        
        protected virtual void OnChanging(string propertyName, object newValue) {
            // Property assignments made during a load are not treated as edits, so no
            // before-change logic runs.
            if (this.IsLoading) {
                // Returning here only skips the hook, and the calling setter still goes on to
                // SetPropertyValue and stores the value.
                return;
            }
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }
        
        /// <summary>
        /// This is empty here. An override is called with the proposed value before the field is
        /// written, and never during a load.
        /// </summary>
        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
        }
        
        /// <summary>
        /// This goes through the override, so its IsLoading check and InvokeAfterChangeLogic run.
        /// </summary>
        void global::DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {            
            this.OnChanged(propertyName, oldValue, newValue);
        }
        
        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            // Base notification always runs first so XPO tracks the change. Only the custom hook
            // below is skipped during a load.
            base.OnChanged(propertyName, oldValue, newValue);
            if (this.IsLoading) {
                return;
            }
            this.InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }
        
        /// <summary>
        /// This is empty here. An override runs after base change tracking and receives both the
        /// old and new values, but only outside a load.
        /// </summary>
        protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
        }
        
        /// <summary>
        /// Only new objects pass through here. Identity is set first, then defaults, then the
        /// after-construction logic, which may replace the defaults.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
            // The key is assigned after base.AfterConstruction, so the base initialisation does
            // not see this object's Oid.
            this.Oid = System.Guid.NewGuid();
            this.CreateAggregatedData();
            // CreateLogics also runs in the constructor, so it is called twice for a new record,
            // and any override must tolerate being repeated.
            this.CreateLogics();
            this.InitializeDefaultValues();
            this.InvokeAfterConstructionLogic();
        }
        
        protected virtual void CreateAggregatedData() {
        }
        
        protected virtual void InitializeDefaultValues() {
        }
        
        protected virtual void InvokeAfterConstructionLogic() {
            // The school and user-restriction values are set before ESISettingLogic, which unlike
            // the PF version also receives the object space.
            ZalroTor.Module.Utils.SchoolDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.RestrictForUserDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.ESISettingLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        
        protected virtual void CreateLogics() {
        }
        
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IESISetting> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IESISetting>.PersistentInterfaceData {
            get {
                // Returning this means the interface view and the stored data are one instance,
                // with no separate data object behind them.
                return this;
            }
        }
        
        ZalroTor.Module.BusinessObjects.Payroll.IESISetting DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IESISetting>.Instance {
            get {
                return this;
            }
        }
        
        public System.DateTime EffectiveDate {
            get {
                return this._EffectiveDate;
            }
            set {
                // OnChanging is called unconditionally before SetPropertyValue, so before-change
                // logic runs even when the assigned value equals the current one. The same holds
                // for every setter below.
                this.OnChanging("EffectiveDate", value);
                this.SetPropertyValue<System.DateTime>("EffectiveDate", ref this._EffectiveDate, value);
            }
        }
        
        public decimal ESILimit {
            get {
                return this._ESILimit;
            }
            set {
                this.OnChanging("ESILimit", value);
                // ESILimit is a decimal while Employees and Employers are doubles, so any
                // arithmetic combining them needs an explicit conversion.
                this.SetPropertyValue<decimal>("ESILimit", ref this._ESILimit, value);
            }
        }
        
        public double Employees {
            get {
                return this._Employees;
            }
            set {
                this.OnChanging("Employees", value);
                this.SetPropertyValue<double>("Employees", ref this._Employees, value);
            }
        }
        
        public double Employers {
            get {
                return this._Employers;
            }
            set {
                this.OnChanging("Employers", value);
                this.SetPropertyValue<double>("Employers", ref this._Employers, value);
            }
        }
        
        /// <summary>
        /// A size of -1 gives an unlimited-length text column.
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
        
        public ZalroTor.Module.BusinessObjects.Master.School SchoolId {
            get {
                return this._SchoolId;
            }
            set {
                this.OnChanging("SchoolId", value);
                // An assignment here can overwrite whatever SchoolDependentLogic set at
                // construction, and the new value is stored like any other property.
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Master.School>("SchoolId", ref this._SchoolId, value);
            }
        }
        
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
