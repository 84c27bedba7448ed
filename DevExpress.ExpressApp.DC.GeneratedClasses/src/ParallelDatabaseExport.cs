/*
 * Stores a database type, connection strings such as server, port and credentials, a table name
 * with several string and format fields, two reserved-field pairs with their flags, and a
 * restrict-for-user flag. It is an XPO object that is also the stored form of its interface. Every
 * value is kept as given: setters only call OnChanging and SetPropertyValue, and both change hooks
 * are empty, so nothing here parses, checks or links these fields. A new object receives a Guid
 * key and then passes itself, with its object space, to the restrict-for-user helper.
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

    /// <summary>
    /// The class implements the restrict-for-user interface but not the school-dependent one, so
    /// only the restrict-for-user helper runs after construction.
    /// </summary>
    public class ParallelDatabaseExport : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IParallelDatabaseExport, IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IParallelDatabaseExport>, IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IParallelDatabaseExport>, ZalroTor.Module.BusinessObjects.Payroll.IRestrictForUserDependent, IPropertyChangeNotificationReceiver {

        // Fields...
        private Boolean _IsParallelDatabaseDowload;
        /// <summary>
        /// _DatabaseType holds an enum value; a new record keeps the enum's zero value because
        /// InitializeDefaultValues assigns nothing.
        /// </summary>
        private ZalroTor.Module.BusinessObjects.Payroll.eDatabase _DatabaseType;
        private String _Service;
        /// <summary>
        /// Port is held as a string, so any text can be stored; nothing in this class parses it or
        /// checks its range.
        /// </summary>
        private String _Port;
        private String _ServerName;
        private String _DatabaseName;
        private String _DatabaseUserName;
        private String _DatabasePassword;
        /// <summary>
        /// These string fields carry no Size attribute, so XPO maps them with its default string
        /// length, unlike a field marked Size(-1).
        /// </summary>
        private String _TableName;
        private String _EmployeeCode;
        private String _LogDate;
        private String _Direction;
        private String _WorkCode;
        /// <summary>
        /// The two reserved flags are stored apart from the reserved-field strings; setting a flag
        /// neither clears nor fills its strings, since no change hook is implemented.
        /// </summary>
        private Boolean _IsReservedField1;
        private Boolean _IsReservedField2;
        private String _ReservedField1;
        private String _ReservedField1Value;
        private String _ReservedField2;
        private String _ReservedField2Value;
        private String _LogTime;
        private String _LogDateTime;
        /// <summary>
        /// The three format strings are stored next to the LogTime, LogDateTime and LogDate
        /// strings; this class never applies one to the other.
        /// </summary>
        private String _LogTimeFormat;
        private String _LogDateTimeFormat;
        private String _LogDateFormat;
        /// <summary>
        /// InValue and OutValue are free strings; nothing here requires them to be set or to differ
        /// from each other.
        /// </summary>
        private String _InValue;
        private String _OutValue;
        private String _SerialNumber;
        private Boolean _RestrictForUser;

        public ParallelDatabaseExport(Session session) : 
                base(session) {
            // The constructor runs for loaded and new objects alike, so CreateLogics is the only
            // hook that also reaches records read from storage.
            this.CreateLogics();
        }

        void IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }

        protected virtual void OnChanging(string propertyName, object newValue) {
            // While XPO is loading values, the before-change hook is bypassed.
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
            // The base handler always runs; the IsLoading test only decides whether the
            // after-change hook runs.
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
            // A new Guid is set before the restrict-for-user helper runs, so the helper receives
            // an object that already has its key.
            this.Oid = Guid.NewGuid();
            this.CreateAggregatedData();
            this.CreateLogics();
            this.InitializeDefaultValues();
            // The after-construction logic runs last, after defaults, so values it sets are the
            // ones a new record starts with.
            this.InvokeAfterConstructionLogic();
        }

        protected virtual void CreateAggregatedData() {
        }

        protected virtual void InitializeDefaultValues() {
        }

        protected virtual void InvokeAfterConstructionLogic() {
			// The helper receives this object and the object space that owns it, found by
			// FindObjectSpaceByObject at the time of the call.
			ZalroTor.Module.BusinessObjects.Payroll.RestrictForUserDependentLogic.AfterConstruction(this, XPObjectSpace.FindObjectSpaceByObject(this));
		}

        protected virtual void CreateLogics() {
        }

        #region IPersistentInterface<IParallelDatabaseExport>
        IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IParallelDatabaseExport> IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IParallelDatabaseExport>.PersistentInterfaceData {
            get {
                // The persistent data is the object itself, so interface consumers and XPO work on
                // the same instance.
                return this;
            }
        }

        ZalroTor.Module.BusinessObjects.Payroll.IParallelDatabaseExport IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IParallelDatabaseExport>.Instance {
            get {
                // Instance returns this as well, so reading through either persistent-interface
                // member yields the same object.
                return this;
            }
        }
        #endregion IPersistentInterface<IParallelDatabaseExport>

		#region IParallelDatabaseExport Members

        public Boolean IsParallelDatabaseDowload {
            get {
                return this._IsParallelDatabaseDowload;
            }
            set {
                // IsParallelDatabaseDowload starts false on a new record and is only stored; no
                // hook here reacts to it.
                OnChanging("IsParallelDatabaseDowload", value);
                this.SetPropertyValue<Boolean>("IsParallelDatabaseDowload", ref this._IsParallelDatabaseDowload, value);
            }
        }

        public ZalroTor.Module.BusinessObjects.Payroll.eDatabase DatabaseType {
            get {
                return this._DatabaseType;
            }
            set {
                OnChanging("DatabaseType", value);
                // Changing DatabaseType leaves the connection strings untouched, because no
                // after-change logic is implemented.
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eDatabase>("DatabaseType", ref this._DatabaseType, value);
            }
        }

        public String Service {
            get {
                return this._Service;
            }
            set {
                OnChanging("Service", value);
                this.SetPropertyValue<String>("Service", ref this._Service, value);
            }
        }

        public String Port {
            get {
                return this._Port;
            }
            set {
                OnChanging("Port", value);
                this.SetPropertyValue<String>("Port", ref this._Port, value);
            }
        }

        public String ServerName {
            get {
                return this._ServerName;
            }
            set {
                OnChanging("ServerName", value);
                this.SetPropertyValue<String>("ServerName", ref this._ServerName, value);
            }
        }

        public String DatabaseName {
            get {
                return this._DatabaseName;
            }
            set {
                OnChanging("DatabaseName", value);
                this.SetPropertyValue<String>("DatabaseName", ref this._DatabaseName, value);
            }
        }

        public String DatabaseUserName {
            get {
                return this._DatabaseUserName;
            }
            set {
                OnChanging("DatabaseUserName", value);
                this.SetPropertyValue<String>("DatabaseUserName", ref this._DatabaseUserName, value);
            }
        }

        public String DatabasePassword {
            get {
                return this._DatabasePassword;
            }
            set {
                OnChanging("DatabasePassword", value);
                // The password goes through the same OnChanging and SetPropertyValue path as every
                // other string, so a before-change hook would receive it as the new value.
                this.SetPropertyValue<String>("DatabasePassword", ref this._DatabasePassword, value);
            }
        }

        public String TableName {
            get {
                return this._TableName;
            }
            set {
                OnChanging("TableName", value);
                this.SetPropertyValue<String>("TableName", ref this._TableName, value);
            }
        }

        public String EmployeeCode {
            get {
                return this._EmployeeCode;
            }
            set {
                OnChanging("EmployeeCode", value);
                this.SetPropertyValue<String>("EmployeeCode", ref this._EmployeeCode, value);
            }
        }

        public String LogDate {
            get {
                return this._LogDate;
            }
            set {
                OnChanging("LogDate", value);
                this.SetPropertyValue<String>("LogDate", ref this._LogDate, value);
            }
        }

        public String Direction {
            get {
                return this._Direction;
            }
            set {
                OnChanging("Direction", value);
                this.SetPropertyValue<String>("Direction", ref this._Direction, value);
            }
        }

        public String WorkCode {
            get {
                return this._WorkCode;
            }
            set {
                OnChanging("WorkCode", value);
                this.SetPropertyValue<String>("WorkCode", ref this._WorkCode, value);
            }
        }

        public Boolean IsReservedField1 {
            get {
                return this._IsReservedField1;
            }
            set {
                OnChanging("IsReservedField1", value);
                // OnChanging is called with the boxed Boolean before SetPropertyValue decides
                // whether the value actually changed.
                this.SetPropertyValue<Boolean>("IsReservedField1", ref this._IsReservedField1, value);
            }
        }

        public Boolean IsReservedField2 {
            get {
                return this._IsReservedField2;
            }
            set {
                OnChanging("IsReservedField2", value);
                this.SetPropertyValue<Boolean>("IsReservedField2", ref this._IsReservedField2, value);
            }
        }

        public String ReservedField1 {
            get {
                return this._ReservedField1;
            }
            set {
                OnChanging("ReservedField1", value);
                this.SetPropertyValue<String>("ReservedField1", ref this._ReservedField1, value);
            }
        }

        public String ReservedField1Value {
            get {
                return this._ReservedField1Value;
            }
            set {
                OnChanging("ReservedField1Value", value);
                this.SetPropertyValue<String>("ReservedField1Value", ref this._ReservedField1Value, value);
            }
        }

        public String ReservedField2 {
            get {
                return this._ReservedField2;
            }
            set {
                OnChanging("ReservedField2", value);
                this.SetPropertyValue<String>("ReservedField2", ref this._ReservedField2, value);
            }
        }

        public String ReservedField2Value {
            get {
                return this._ReservedField2Value;
            }
            set {
                OnChanging("ReservedField2Value", value);
                this.SetPropertyValue<String>("ReservedField2Value", ref this._ReservedField2Value, value);
            }
        }

        public String LogTime {
            get {
                return this._LogTime;
            }
            set {
                OnChanging("LogTime", value);
                this.SetPropertyValue<String>("LogTime", ref this._LogTime, value);
            }
        }

        public String LogDateTime {
            get {
                return this._LogDateTime;
            }
            set {
                OnChanging("LogDateTime", value);
                this.SetPropertyValue<String>("LogDateTime", ref this._LogDateTime, value);
            }
        }

        public String LogTimeFormat {
            get {
                return this._LogTimeFormat;
            }
            set {
                OnChanging("LogTimeFormat", value);
                this.SetPropertyValue<String>("LogTimeFormat", ref this._LogTimeFormat, value);
            }
        }

        public String LogDateTimeFormat {
            get {
                return this._LogDateTimeFormat;
            }
            set {
                OnChanging("LogDateTimeFormat", value);
                this.SetPropertyValue<String>("LogDateTimeFormat", ref this._LogDateTimeFormat, value);
            }
        }

        public String LogDateFormat {
            get {
                return this._LogDateFormat;
            }
            set {
                OnChanging("LogDateFormat", value);
                this.SetPropertyValue<String>("LogDateFormat", ref this._LogDateFormat, value);
            }
        }

        public String InValue {
            get {
                return this._InValue;
            }
            set {
                OnChanging("InValue", value);
                this.SetPropertyValue<String>("InValue", ref this._InValue, value);
            }
        }

        public String OutValue {
            get {
                return this._OutValue;
            }
            set {
                OnChanging("OutValue", value);
                this.SetPropertyValue<String>("OutValue", ref this._OutValue, value);
            }
        }

        public String SerialNumber {
            get {
                return this._SerialNumber;
            }
            set {
                OnChanging("SerialNumber", value);
                // SerialNumber is a plain string here, with no link to any other record in this
                // class.
                this.SetPropertyValue<String>("SerialNumber", ref this._SerialNumber, value);
            }
        }

        public Boolean RestrictForUser {
            get {
                return this._RestrictForUser;
            }
            set {
                OnChanging("RestrictForUser", value);
                // RestrictForUser is false on a new record unless the restrict-for-user helper
                // sets it during construction.
                this.SetPropertyValue<Boolean>("RestrictForUser", ref this._RestrictForUser, value);
            }
        }
        #endregion IParallelDatabaseExport Members
    }
}
