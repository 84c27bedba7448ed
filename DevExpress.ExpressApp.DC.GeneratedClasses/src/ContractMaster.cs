/*
 * Holds a persistent XPO record with a Name string and a ContractDays integer, and serves as its
 * own data for its payroll interface. Each setter first calls OnChanging and then stores through
 * SetPropertyValue, whose change notification reaches OnChanged. Both paths call their hook only
 * when IsLoading is false, so values read from the database fire no logic. A newly created object
 * passes through AfterConstruction, which assigns a fresh Guid key before running the setup hooks.
 */
#pragma warning disable 1591

namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    
    
    public class ContractMaster : DevExpress.Persistent.BaseImpl.DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IContractMaster, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IContractMaster>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IContractMaster>, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        private string _Name;
        private int _ContractDays;
        public ContractMaster(DevExpress.Xpo.Session session) : 
                base(session) {
            // Runs for loaded and new objects alike; a new object runs CreateLogics again in
            // AfterConstruction, so an override executes twice on creation.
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
        protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
            this.Oid = System.Guid.NewGuid();
            this.CreateAggregatedData();
            this.CreateLogics();
            // Defaults are set after CreateLogics and before InvokeAfterConstructionLogic, so that
            // last hook sees them; with InitializeDefaultValues empty, ContractDays starts at 0
            // and Name at null.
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
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IContractMaster> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IContractMaster>.PersistentInterfaceData {
            get {
                return this;
            }
        }
        ZalroTor.Module.BusinessObjects.Payroll.IContractMaster DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IContractMaster>.Instance {
            get {
                return this;
            }
        }
        public string Name {
            get {
                return this._Name;
            }
            set {
                // OnChanging runs before the write, so the before-change hook still sees the old
                // _Name; it runs even when the new value equals the stored one.
                this.OnChanging("Name", value);
                this.SetPropertyValue<string>("Name", ref this._Name, value);
            }
        }
        public int ContractDays {
            get {
                return this._ContractDays;
            }
            set {
                this.OnChanging("ContractDays", value);
                // No range check applies: 0, negative and any other int value is stored as given.
                this.SetPropertyValue<int>("ContractDays", ref this._ContractDays, value);
            }
        }
    }
}

#pragma warning restore 1591
