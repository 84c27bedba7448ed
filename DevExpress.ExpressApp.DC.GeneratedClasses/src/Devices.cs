/*
 * Stores a device record as an XPO object that is also the stored form of the device interface.
 * The record holds connection settings, a location, a school and an aggregated list of status
 * records. Every setter calls OnChanging with the new value and then SetPropertyValue, which
 * raises OnChanged when the value differs; both paths return early while IsLoading is set and
 * otherwise reach before- and after-change hooks that are empty here. A new object gets a Guid key
 * in AfterConstruction and then runs the construction hooks. The last of these hands the object
 * and its object space to the school-dependent helper and then to the restrict-for-user helper.
 */
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    using System;
    using DevExpress.Xpo;
    using DevExpress.ExpressApp;
    using DevExpress.Persistent.Base;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.DC.ClassGeneration;
    using DevExpress.Xpo.Helpers;
    using DevExpress.ExpressApp.Xpo;

    public class Devices : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IDevices, IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IDevices>, IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IDevices>, ZalroTor.Module.Utils.ISchoolDependent, ZalroTor.Module.BusinessObjects.Payroll.IRestrictForUserDependent, IPropertyChangeNotificationReceiver {

        // Fields...
        private String _DeviceName;
        private String _ShortName;
        private String _SerialNumber;
        private ZalroTor.Module.BusinessObjects.Payroll.eDeviceDirection _DeviceDirection;
        private ZalroTor.Module.BusinessObjects.Payroll.eConnectionType _ConnectionType;
        /// <summary>
        /// _DeviceLocation is typed by the location interface, so any implementation of it can be
        /// assigned, the DeviceLocation class in this namespace among them.
        /// </summary>
        private ZalroTor.Module.BusinessObjects.Payroll.IDeviceLocation _DeviceLocation;
        private ZalroTor.Module.BusinessObjects.Payroll.eDeviceType _DeviceType;
        private String _IPAddress;
        private String _CommKey;
        /// <summary>
        /// No default is assigned, so _LastLogDateTime stays DateTime.MinValue on a new device
        /// until a value is set.
        /// </summary>
        private DateTime _LastLogDateTime;
        private String _Comments;
        private Boolean _Disable;
        private ZalroTor.Module.BusinessObjects.Master.School _SchoolId;
        /// <summary>
        /// InitializeDefaultValues assigns nothing, so _Disable and _RestrictForUser hold false and
        /// _SchoolId holds null unless the after-construction helpers set them.
        /// </summary>
        private Boolean _RestrictForUser;

        public Devices(Session session) : 
                base(session) {
            this.CreateLogics();
        }

        void IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            // Notifications arriving through the interface reuse OnChanging, so they get the same
            // IsLoading check and the same hook as setter calls.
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

        void IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {
            this.OnChanged(propertyName, oldValue, newValue);
        }

        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            // The base handler runs first and runs even during loading, so XPO's own change
            // processing is never skipped; only the after-change hook is held back while IsLoading
            // is true.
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
            // Oid is assigned before aggregated data and logic hooks run, so those steps work with
            // a keyed object.
            this.Oid = Guid.NewGuid();
            this.CreateAggregatedData();
            this.CreateLogics();
            // Defaults are initialised before InvokeAfterConstructionLogic, so the helpers called
            // there see them and any values those helpers set are not overwritten afterwards.
            this.InitializeDefaultValues();
            this.InvokeAfterConstructionLogic();
        }

        protected virtual void CreateAggregatedData() {
        }

        protected virtual void InitializeDefaultValues() {
        }

        protected virtual void InvokeAfterConstructionLogic() {
			// Each helper receives this device and the object space that owns it, looked up by
			// FindObjectSpaceByObject at the time of each call; the school-dependent helper runs
			// before the restrict-for-user helper.
			ZalroTor.Module.Utils.SchoolDependentLogic.AfterConstruction(this, XPObjectSpace.FindObjectSpaceByObject(this));
			ZalroTor.Module.BusinessObjects.Payroll.RestrictForUserDependentLogic.AfterConstruction(this, XPObjectSpace.FindObjectSpaceByObject(this));
		}

        protected virtual void CreateLogics() {
        }

        #region IPersistentInterface<IDevices>
        IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IDevices> IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IDevices>.PersistentInterfaceData {
            get {
                return this;
            }
        }

        ZalroTor.Module.BusinessObjects.Payroll.IDevices IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IDevices>.Instance {
            get {
                return this;
            }
        }
        #endregion IPersistentInterface<IDevices>

		#region IDevices Members

        public String DeviceName {
            get {
                return this._DeviceName;
            }
            set {
                OnChanging("DeviceName", value);
                this.SetPropertyValue<String>("DeviceName", ref this._DeviceName, value);
            }
        }

        public String ShortName {
            get {
                return this._ShortName;
            }
            set {
                OnChanging("ShortName", value);
                this.SetPropertyValue<String>("ShortName", ref this._ShortName, value);
            }
        }

        public String SerialNumber {
            get {
                return this._SerialNumber;
            }
            set {
                OnChanging("SerialNumber", value);
                this.SetPropertyValue<String>("SerialNumber", ref this._SerialNumber, value);
            }
        }

        public ZalroTor.Module.BusinessObjects.Payroll.eDeviceDirection DeviceDirection {
            get {
                return this._DeviceDirection;
            }
            set {
                OnChanging("DeviceDirection", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eDeviceDirection>("DeviceDirection", ref this._DeviceDirection, value);
            }
        }

        public ZalroTor.Module.BusinessObjects.Payroll.eConnectionType ConnectionType {
            get {
                return this._ConnectionType;
            }
            set {
                OnChanging("ConnectionType", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eConnectionType>("ConnectionType", ref this._ConnectionType, value);
            }
        }

        public ZalroTor.Module.BusinessObjects.Payroll.IDeviceLocation DeviceLocation {
            get {
                return this._DeviceLocation;
            }
            set {
                OnChanging("DeviceLocation", value);
                // Assigning a location only stores the reference on this device; no hook in this
                // class changes the location object itself.
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IDeviceLocation>("DeviceLocation", ref this._DeviceLocation, value);
            }
        }

        public ZalroTor.Module.BusinessObjects.Payroll.eDeviceType DeviceType {
            get {
                return this._DeviceType;
            }
            set {
                OnChanging("DeviceType", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eDeviceType>("DeviceType", ref this._DeviceType, value);
            }
        }

        public String IPAddress {
            get {
                return this._IPAddress;
            }
            set {
                OnChanging("IPAddress", value);
                this.SetPropertyValue<String>("IPAddress", ref this._IPAddress, value);
            }
        }

        public String CommKey {
            get {
                return this._CommKey;
            }
            set {
                OnChanging("CommKey", value);
                this.SetPropertyValue<String>("CommKey", ref this._CommKey, value);
            }
        }

        public DateTime LastLogDateTime {
            get {
                return this._LastLogDateTime;
            }
            set {
                OnChanging("LastLogDateTime", value);
                this.SetPropertyValue<DateTime>("LastLogDateTime", ref this._LastLogDateTime, value);
            }
        }

        /// <summary>
        /// Size(-1) makes XPO map Comments to an unlimited-length text column instead of its
        /// default string length.
        /// </summary>
        [Size(-1)]
        public String Comments {
            get {
                return this._Comments;
            }
            set {
                OnChanging("Comments", value);
                this.SetPropertyValue<String>("Comments", ref this._Comments, value);
            }
        }

        /// <summary>
        /// The association name pairs this list with the matching end on the status type, and
        /// Aggregated makes the status records part of the device, so they are saved and deleted
        /// together with it.
        /// </summary>
        [Association("IDevices_DeviceStatus")]
        [Aggregated()]
        public System.Collections.Generic.IList<ZalroTor.Module.BusinessObjects.Payroll.IDevicesStatus> DeviceStatus {
            get {
                // GetList returns the collection XPO manages for the association; the property has
                // no setter, so callers change membership through the returned list.
                return this.GetList<ZalroTor.Module.BusinessObjects.Payroll.IDevicesStatus>("DeviceStatus");
            }
        }

        public Boolean Disable {
            get {
                return this._Disable;
            }
            set {
                OnChanging("Disable", value);
                this.SetPropertyValue<Boolean>("Disable", ref this._Disable, value);
            }
        }

        public ZalroTor.Module.BusinessObjects.Master.School SchoolId {
            get {
                return this._SchoolId;
            }
            set {
                OnChanging("SchoolId", value);
                // SchoolId stores a School object reference, not a number or Guid, and it is
                // compared by reference when set.
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Master.School>("SchoolId", ref this._SchoolId, value);
            }
        }

        public Boolean RestrictForUser {
            get {
                return this._RestrictForUser;
            }
            set {
                OnChanging("RestrictForUser", value);
                this.SetPropertyValue<Boolean>("RestrictForUser", ref this._RestrictForUser, value);
            }
        }
        #endregion IDevices Members
    }
}
