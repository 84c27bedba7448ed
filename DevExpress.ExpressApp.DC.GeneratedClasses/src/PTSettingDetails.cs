/*
 * Persists one row of a professional-tax setting: a PayScaleFrom to PaySclaeTo band and its
 * PTAmount, owned by an IPTSetting. It is an XPO object acting as its own IPTSettingDetails data,
 * and its setters run OnChanging then SetPropertyValue. The before-change and after-change hooks
 * are skipped while loading. A new row gets a Guid in AfterConstruction, and then empty hooks run
 * for derived classes to fill.
 */
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    using System;
    using DevExpress.Xpo;
    using DevExpress.Xpo.Helpers;
    using Debug=System.Diagnostics.Debug;
    using Comparison = System.Int32;
    using Double=System.Double;
    using ZalroTor.Module.BusinessObjects.Payroll;
    using DevExpress.ExpressApp.DC.ClassGeneration;
    
    
    public class PTSettingDetails : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IPTSettingDetails, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IPTSettingDetails>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IPTSettingDetails>, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        
        private ZalroTor.Module.BusinessObjects.Payroll.IPTSetting _PTSetting;
        
        private decimal _PayScaleFrom;
        
        private decimal _PaySclaeTo;
        
        private decimal _PTAmount;
        
        public PTSettingDetails(DevExpress.Xpo.Session session) : 
                base(session) {
            // CreateLogics runs for every instance here and once more from AfterConstruction for
            // new rows, so an override must be repeat-safe.
            this.CreateLogics();
        }
        
        void global::DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }
        
        protected virtual void OnChanging(string propertyName, object newValue) {
            // The loading guard keeps the before-change hook from running while stored values are
            // read back.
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
            // The base change handling runs first even during loading; only the after-change hook
            // waits for loading to end.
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
            // The Guid is set before the remaining creation hooks, so they can depend on it.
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
        
        protected virtual void CreateLogics() {
        }
        
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IPTSettingDetails> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IPTSettingDetails>.PersistentInterfaceData {
            get {
                return this;
            }
        }
        
        ZalroTor.Module.BusinessObjects.Payroll.IPTSettingDetails DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IPTSettingDetails>.Instance {
            get {
                return this;
            }
        }
        
        /// <summary>
        /// The association name matches the PTSettingDetails collection on the parent. Setting this
        /// reference therefore moves the row into that parent's collection, and since the parent
        /// aggregates it, deleting the parent removes the row.
        /// </summary>
        [DevExpress.Xpo.Association(@"IPTSetting_PTSettingDetails", "", "")]
        public ZalroTor.Module.BusinessObjects.Payroll.IPTSetting PTSetting {
            get {
                return this._PTSetting;
            }
            set {
                this.OnChanging("PTSetting", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IPTSetting>("PTSetting", ref this._PTSetting, value);
            }
        }
        
        public decimal PayScaleFrom {
            get {
                return this._PayScaleFrom;
            }
            set {
                // For example, assigning a PayScaleFrom equal to the current value runs the
                // before-change hook, but SetPropertyValue detects no change and skips OnChanged
                // and the after-change hook.
                this.OnChanging("PayScaleFrom", value);
                this.SetPropertyValue<decimal>("PayScaleFrom", ref this._PayScaleFrom, value);
            }
        }
        
        public decimal PaySclaeTo {
            get {
                return this._PaySclaeTo;
            }
            set {
                // PaySclaeTo is stored as given; nothing in this class checks it against
                // PayScaleFrom.
                this.OnChanging("PaySclaeTo", value);
                this.SetPropertyValue<decimal>("PaySclaeTo", ref this._PaySclaeTo, value);
            }
        }
        
        public decimal PTAmount {
            get {
                return this._PTAmount;
            }
            set {
                // PTAmount, like the band limits, is a decimal, so amounts keep exact decimal
                // digits.
                this.OnChanging("PTAmount", value);
                this.SetPropertyValue<decimal>("PTAmount", ref this._PTAmount, value);
            }
        }
    }
}
