/*
 * Persists a dated professional-tax setting per gender as an XPO object that is its own IPTSetting
 * data. Its PTSettingDetails rows are held in an aggregated association. It carries the school
 * reference and restrict flag for its ISchoolDependent and IRestrictForUserDependent roles.
 * Setters pass through OnChanging and SetPropertyValue, and the hooks are skipped while loading. A
 * new object gets a Guid, runs the empty hooks, and then calls the school, user-restriction and
 * PT-specific routines in that order, each given the object and its object space.
 */
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    using System;
    using System.Collections.Generic;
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
    
    
    public class PTSetting : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IPTSetting, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IPTSetting>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IPTSetting>, ZalroTor.Module.Utils.ISchoolDependent, ZalroTor.Module.BusinessObjects.Payroll.IRestrictForUserDependent, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        
        private System.DateTime _EffectiveDate;
        
        private ZalroTor.Module.BusinessObjects.eGender _Gender;
        
        private ZalroTor.Module.BusinessObjects.Master.School _SchoolId;
        
        private bool _RestrictForUser;
        
        public PTSetting(DevExpress.Xpo.Session session) : 
                base(session) {
            // CreateLogics runs here for all instances and again from AfterConstruction for new
            // ones, so overrides must cope with two calls.
            this.CreateLogics();
        }
        
        void global::DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }
        
        protected virtual void OnChanging(string propertyName, object newValue) {
            // Skipping the before-change hook during loading stops database reads from being
            // treated as user edits.
            if (this.IsLoading) {
                return;
            }
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }
        
        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
        }
        
        void global::DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {            
            this.OnChanged(propertyName, oldValue, newValue);
        }
        
        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            // The base notification happens first and regardless of IsLoading; only the
            // after-change hook is suppressed while loading.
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
            // The Guid is assigned before any hook runs, so aggregated data and the logic calls
            // below see an identified object.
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
            // The school and user-restriction routines run before the PT-specific one, so the PT
            // step sees values they may have set. Each routine receives the object space found for
            // this object.
            ZalroTor.Module.Utils.SchoolDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.RestrictForUserDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            // Unlike the PF setting's own routine, this PT-specific routine is also given the
            // object space.
            ZalroTor.Module.BusinessObjects.Payroll.PTSettingLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        
        protected virtual void CreateLogics() {
        }
        
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IPTSetting> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IPTSetting>.PersistentInterfaceData {
            get {
                return this;
            }
        }
        
        ZalroTor.Module.BusinessObjects.Payroll.IPTSetting DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IPTSetting>.Instance {
            get {
                return this;
            }
        }
        
        public System.DateTime EffectiveDate {
            get {
                return this._EffectiveDate;
            }
            set {
                this.OnChanging("EffectiveDate", value);
                this.SetPropertyValue<System.DateTime>("EffectiveDate", ref this._EffectiveDate, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.eGender Gender {
            get {
                return this._Gender;
            }
            set {
                this.OnChanging("Gender", value);
                // Setting Gender to its current value still fires the before-change hook through
                // OnChanging, but SetPropertyValue raises no OnChanged.
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.eGender>("Gender", ref this._Gender, value);
            }
        }
        
        /// <summary>
        /// Aggregated makes the detail rows part of this object, so XPO deletes them together with
        /// it. The association name matches the reference on each detail, which keeps both sides in
        /// step.
        /// </summary>
        [DevExpress.Xpo.Association(@"IPTSetting_PTSettingDetails", "", ""), DevExpress.Xpo.Aggregated()]
        public IList<ZalroTor.Module.BusinessObjects.Payroll.IPTSettingDetails> PTSettingDetails {
            get {
                // The collection has no setter; membership changes by adding or removing items in
                // the returned list, or by setting a detail's PTSetting reference.
                return base.GetList<ZalroTor.Module.BusinessObjects.Payroll.IPTSettingDetails>("PTSettingDetails");
            }
        }
        
        public ZalroTor.Module.BusinessObjects.Master.School SchoolId {
            get {
                return this._SchoolId;
            }
            set {
                // SchoolId is a direct School reference used for the school-dependent role, not an
                // association.
                this.OnChanging("SchoolId", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Master.School>("SchoolId", ref this._SchoolId, value);
            }
        }
        
        public bool RestrictForUser {
            get {
                return this._RestrictForUser;
            }
            set {
                // RestrictForUser follows the same OnChanging and SetPropertyValue route as the
                // other setters.
                this.OnChanging("RestrictForUser", value);
                this.SetPropertyValue<bool>("RestrictForUser", ref this._RestrictForUser, value);
            }
        }
    }
}
