/*
 * Persists one named location as an XPO object that is also the stored form of the location
 * interface it implements. Property setters and the explicit change-notification methods both
 * route into OnChanging and OnChanged. Those return early while the object is loading and
 * otherwise call before- and after-change hooks, which are empty here. A new object gets a fresh
 * Guid key in AfterConstruction and then runs its construction hooks in a fixed order.
 */
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    using System;
    using DevExpress.Xpo;
    using DevExpress.ExpressApp;
    using DevExpress.Persistent.Base;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.DC.ClassGeneration;
    using DevExpress.Xpo.Helpers;

    public class DeviceLocation : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IDeviceLocation, IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IDeviceLocation>, IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IDeviceLocation>, IPropertyChangeNotificationReceiver {

        // Fields...
        private String _Name;

        public DeviceLocation(Session session) : 
                base(session) {
            // CreateLogics runs for every instance, including objects XPO loads from storage,
            // which never reach AfterConstruction; a newly created object runs it a second time
            // from there.
            this.CreateLogics();
        }

        void IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }

        protected virtual void OnChanging(string propertyName, object newValue) {
            // IsLoading is true while XPO fills the object from the database, so loaded values do
            // not reach InvokeBeforeChangeLogic.
            if (this.IsLoading) {
                return;
            }
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }

        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
        }

        void IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {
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
            // The key is assigned before the hooks below, so each of them already sees a non-empty
            // Oid.
            this.Oid = Guid.NewGuid();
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

        #region IPersistentInterface<IDeviceLocation>
        IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IDeviceLocation> IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IDeviceLocation>.PersistentInterfaceData {
            get {
                // Returning this makes the object its own persistent data, so the interface view
                // and the stored record are one instance.
                return this;
            }
        }

        ZalroTor.Module.BusinessObjects.Payroll.IDeviceLocation IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IDeviceLocation>.Instance {
            get {
                return this;
            }
        }
        #endregion IPersistentInterface<IDeviceLocation>

		#region IDeviceLocation Members

        public String Name {
            get {
                return this._Name;
            }
            set {
                // OnChanging runs before SetPropertyValue compares old and new, so it fires even
                // when the same Name is assigned again.
                OnChanging("Name", value);
                this.SetPropertyValue<String>("Name", ref this._Name, value);
            }
        }
        #endregion IDeviceLocation Members
    }
}
