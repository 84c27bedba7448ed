/*
 * Stores one licence entry for an employee (issue date, expiry date and free-text comments) as an
 * XPO object that serves as its own ILicenseDetails data. Setters route through OnChanging and
 * then SetPropertyValue. The before-change and after-change hooks run only when the object is not
 * loading, and the after-change hook runs only when the value actually changed. New objects
 * receive a Guid in AfterConstruction, and then the empty creation hooks run in a fixed order for
 * derived classes to extend.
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
    
    
    public class LicenseDetails : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.ILicenseDetails, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ILicenseDetails>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILicenseDetails>, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        
        private ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster _EmployeeMaster;
        
        private System.DateTime _IssueDate;
        
        private System.DateTime _ExpiryDate;
        
        private string _Comments;
        
        public LicenseDetails(DevExpress.Xpo.Session session) : 
                base(session) {
            // CreateLogics runs here for every instance and again from AfterConstruction for new
            // ones, so any override must be safe to run twice.
            this.CreateLogics();
        }
        
        void global::DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }
        
        protected virtual void OnChanging(string propertyName, object newValue) {
            // Skipping while IsLoading keeps the before-change hook from firing as stored values
            // are read back from the database.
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
            // The base call comes first and runs even during loading; only the after-change hook
            // waits until loading has finished.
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
            // The identifier is set before the other creation hooks run, so they can rely on it
            // being present.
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
        
        /// <summary>
        /// Both interface members return this, so the object is at once the persistent interface
        /// and the data behind it.
        /// </summary>
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILicenseDetails> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ILicenseDetails>.PersistentInterfaceData {
            get {
                return this;
            }
        }
        
        ZalroTor.Module.BusinessObjects.Payroll.ILicenseDetails DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILicenseDetails>.Instance {
            get {
                return this;
            }
        }
        
        /// <summary>
        /// The association name links this reference to the same-named end on the employee side,
        /// and XPO updates that end when the reference changes.
        /// </summary>
        [DevExpress.Xpo.Association(@"IEmployeeMaster_LicenseDetails", "", "")]
        public ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster EmployeeMaster {
            get {
                return this._EmployeeMaster;
            }
            set {
                this.OnChanging("EmployeeMaster", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster>("EmployeeMaster", ref this._EmployeeMaster, value);
            }
        }
        
        public System.DateTime IssueDate {
            get {
                return this._IssueDate;
            }
            set {
                // As an example, assigning an IssueDate equal to the current one still fires the
                // before-change hook through OnChanging, while SetPropertyValue sees no change and
                // skips OnChanged.
                this.OnChanging("IssueDate", value);
                this.SetPropertyValue<System.DateTime>("IssueDate", ref this._IssueDate, value);
            }
        }
        
        public System.DateTime ExpiryDate {
            get {
                return this._ExpiryDate;
            }
            set {
                // ExpiryDate is stored without any check against IssueDate in this class.
                this.OnChanging("ExpiryDate", value);
                this.SetPropertyValue<System.DateTime>("ExpiryDate", ref this._ExpiryDate, value);
            }
        }
        
        /// <summary>
        /// A size of -1 asks XPO for an unlimited-length text column, so Comments is not cut to the
        /// default string length.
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
    }
}
