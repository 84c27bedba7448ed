/*
 * Stores one status record for a device: a reference to the device, a status text and two
 * timestamps. Each property setter calls OnChanging, then SetPropertyValue, which raises
 * OnChanged. These lead to the before-change and after-change hooks, and both hooks are skipped
 * while XPO is loading the object, so reading rows from storage runs no change logic. A new record
 * gets a fresh Guid key, and its construction hooks run in a fixed order from AfterConstruction.
 */
using System;

namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    public class DevicesStatus : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IDevicesStatus, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IDevicesStatus>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IDevicesStatus>, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        private ZalroTor.Module.BusinessObjects.Payroll.IDevices _DeviceId;
        private string _DeviceStatus;
        private System.DateTime _StartDeviceStatusOn;
        private System.DateTime _LastDeviceStatusOn;
        /// <summary>
        /// Runs for new and loaded objects alike. AfterConstruction calls CreateLogics again for
        /// new objects, but CreateLogics is empty here, so the repeat has no effect.
        /// </summary>
        public DevicesStatus(DevExpress.Xpo.Session session) : 
                base(session) {
            this.CreateLogics();
        }
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }
        /// <summary>
        /// Runs on every property set before the value is stored, even when the value is unchanged,
        /// because the setters call it ahead of SetPropertyValue.
        /// </summary>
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
        /// base.OnChanged runs first, so the standard change notification is raised even while the
        /// object is loading; only the extra hook is suppressed then.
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
        /// <summary>
        /// XPO calls this only for newly created objects, not for ones read from the database, so
        /// the Guid assigned here never replaces a stored key. Aggregated data is created before
        /// the logic and default steps, so those later steps can rely on it.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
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
        /// <summary>
        /// The object serves as its own data holder for the interface, so this accessor and
        /// Instance both return this.
        /// </summary>
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IDevicesStatus> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IDevicesStatus>.PersistentInterfaceData {
            get {
                return this;
            }
        }
        ZalroTor.Module.BusinessObjects.Payroll.IDevicesStatus DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IDevicesStatus>.Instance {
            get {
                return this;
            }
        }
        /// <summary>
        /// The association name must match the one on the device's collection so XPO pairs the two
        /// ends and keeps that collection in step with this reference.
        /// </summary>
        [DevExpress.Xpo.AssociationAttribute("IDevices_DeviceStatus")]
        public ZalroTor.Module.BusinessObjects.Payroll.IDevices DeviceId {
            get {
                return this._DeviceId;
            }
            set {
                this.OnChanging("DeviceId", value);
                this.SetPropertyValue("DeviceId", ref this._DeviceId, value);
            }
        }
        public string DeviceStatus {
            get {
                return this._DeviceStatus;
            }
            set {
                this.OnChanging("DeviceStatus", value);
                this.SetPropertyValue("DeviceStatus", ref this._DeviceStatus, value);
            }
        }
        /// <summary>
        /// Unset DateTime values hold DateTime.MinValue rather than null, in both timestamp
        /// properties.
        /// </summary>
        public System.DateTime StartDeviceStatusOn {
            get {
                return this._StartDeviceStatusOn;
            }
            set {
                this.OnChanging("StartDeviceStatusOn", value);
                this.SetPropertyValue("StartDeviceStatusOn", ref this._StartDeviceStatusOn, value);
            }
        }
        public System.DateTime LastDeviceStatusOn {
            get {
                return this._LastDeviceStatusOn;
            }
            set {
                this.OnChanging("LastDeviceStatusOn", value);
                this.SetPropertyValue("LastDeviceStatusOn", ref this._LastDeviceStatusOn, value);
            }
        }
    }
}
