/*
 * Holds a persistent XPO record with two strings, Name and Prefix, and implements its payroll
 * interface by returning itself as both the interface data and the instance. A property write
 * flows from the setter to OnChanging, then SetPropertyValue, then OnChanged, with the two Invoke
 * hooks as extension points that stay empty here. The construction path and the IsLoading guard
 * work as in the other persistent interface classes of this namespace.
 */
#pragma warning disable 1591

namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    
    
    public class EmployeeType : DevExpress.Persistent.BaseImpl.DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IEmployeeType, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeType>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeType>, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        private string _Name;
        private string _Prefix;
        public EmployeeType(DevExpress.Xpo.Session session) : 
                base(session) {
            this.CreateLogics();
        }
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            // Change notices that arrive through the receiver interface enter the same OnChanging
            // path that the property setters use, so both share the IsLoading guard.
            this.OnChanging(propertyName, newValue);
        }
        protected virtual void OnChanging(string propertyName, object newValue) {
            // While XPO is filling the object from storage, IsLoading is true and the
            // before-change hook is skipped; the setter still writes the value.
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
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeType> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeType>.PersistentInterfaceData {
            get {
                // The object acts as its own persistent data, so reads through this interface
                // reach the same fields as the public properties.
                return this;
            }
        }
        ZalroTor.Module.BusinessObjects.Payroll.IEmployeeType DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeType>.Instance {
            get {
                return this;
            }
        }
        public string Name {
            get {
                return this._Name;
            }
            set {
                this.OnChanging("Name", value);
                // SetPropertyValue stores the value and, when it differs from the old one, raises
                // the change notice that leads to OnChanged and the after-change hook.
                this.SetPropertyValue<string>("Name", ref this._Name, value);
            }
        }
        public string Prefix {
            get {
                return this._Prefix;
            }
            set {
                // Prefix is stored as given, null included; this setter applies no check or
                // trimming.
                this.OnChanging("Prefix", value);
                this.SetPropertyValue<string>("Prefix", ref this._Prefix, value);
            }
        }
    }
}

#pragma warning restore 1591
