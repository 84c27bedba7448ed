/*
 * Stores one employee's late-mark rule as an XPO object that implements its own ILateMarkSlap
 * interface. The rule holds a FromHour to ToHour window, a Deduction amount and a DayHour
 * deduction type. Each setter first calls OnChanging, which runs the before-change hook unless the
 * object is loading. It then calls SetPropertyValue, which stores the field and raises OnChanged
 * when the value differs; OnChanged runs the after-change hook under the same loading guard. A new
 * object gets a fresh Guid in AfterConstruction, and then the creation hooks run in a fixed order.
 * Every hook is an empty virtual method for derived classes to fill.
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
    
    
    public class LateMarkSlap : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.ILateMarkSlap, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ILateMarkSlap>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILateMarkSlap>, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        
        private ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster _EmployeeMaster;
        
        private System.DateTime _FromHour;
        
        private System.DateTime _ToHour;
        
        private decimal _Deduction;
        
        private ZalroTor.Module.BusinessObjects.Payroll.eDeductionType _DayHour;
        
        public LateMarkSlap(DevExpress.Xpo.Session session) : 
                base(session) {
            // CreateLogics runs here for every instance, whether loaded or new, and runs again
            // from AfterConstruction for new ones, so an override must tolerate being called
            // twice.
            this.CreateLogics();
        }
        
        void global::DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }
        
        protected virtual void OnChanging(string propertyName, object newValue) {
            // IsLoading is true while XPO fills fields from the database, so the before-change
            // hook fires only for edits made after loading.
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
            // The base handling runs whatever IsLoading is; only the after-change hook is
            // suppressed during loading.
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
            // The Guid is assigned before CreateAggregatedData and the later hooks, so each of
            // them sees an object that already has its identifier.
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
        /// The object acts as its own interface data, so the persistent interface and its data
        /// resolve to the same instance.
        /// </summary>
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILateMarkSlap> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ILateMarkSlap>.PersistentInterfaceData {
            get {
                return this;
            }
        }
        
        ZalroTor.Module.BusinessObjects.Payroll.ILateMarkSlap DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILateMarkSlap>.Instance {
            get {
                return this;
            }
        }
        
        /// <summary>
        /// The association name pairs this reference with the end of the same name on the employee
        /// side, so XPO keeps both ends in step when it is set.
        /// </summary>
        [DevExpress.Xpo.Association(@"IEmployeeMaster_LateMarkSlap", "", "")]
        public ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster EmployeeMaster {
            get {
                return this._EmployeeMaster;
            }
            set {
                this.OnChanging("EmployeeMaster", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster>("EmployeeMaster", ref this._EmployeeMaster, value);
            }
        }
        
        public System.DateTime FromHour {
            get {
                return this._FromHour;
            }
            set {
                // OnChanging runs even when the value is unchanged: setting FromHour to its
                // present value fires the before-change hook, but SetPropertyValue finds no
                // difference and raises no OnChanged, so the after-change hook stays silent.
                this.OnChanging("FromHour", value);
                this.SetPropertyValue<System.DateTime>("FromHour", ref this._FromHour, value);
            }
        }
        
        public System.DateTime ToHour {
            get {
                return this._ToHour;
            }
            set {
                // ToHour is stored as given; nothing in this class compares it with FromHour.
                this.OnChanging("ToHour", value);
                this.SetPropertyValue<System.DateTime>("ToHour", ref this._ToHour, value);
            }
        }
        
        public decimal Deduction {
            get {
                return this._Deduction;
            }
            set {
                // Deduction is a decimal, so amounts keep exact decimal digits rather than binary
                // floating-point rounding.
                this.OnChanging("Deduction", value);
                this.SetPropertyValue<decimal>("Deduction", ref this._Deduction, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.Payroll.eDeductionType DayHour {
            get {
                return this._DayHour;
            }
            set {
                this.OnChanging("DayHour", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eDeductionType>("DayHour", ref this._DayHour, value);
            }
        }
    }
}
