/*
 * Holds a persistent XPO record with LoanName, a decimal MaxLimit and Comments, acting as its own
 * data for its payroll interface. Setters notify OnChanging before writing through
 * SetPropertyValue, and the resulting OnChanged call runs the after-change hook unless the object
 * is loading. New instances receive a Guid key in AfterConstruction, followed by the empty setup
 * hooks, which are the places to add defaults or logic.
 */
#pragma warning disable 1591

namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    
    
    public class LoanMaster : DevExpress.Persistent.BaseImpl.DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.ILoanMaster, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ILoanMaster>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILoanMaster>, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        private string _LoanName;
        private decimal _MaxLimit;
        private string _Comments;
        public LoanMaster(DevExpress.Xpo.Session session) : 
                base(session) {
            // CreateLogics is empty here, so the constructor adds nothing beyond the base XPO
            // setup.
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
            // The base call is made first and outside the IsLoading guard, so XPO change tracking
            // stays in place during loading; only the after-change hook is held back.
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
            // The key is assigned after base.AfterConstruction, so any key the base sets is
            // replaced by a new random Guid.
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
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILoanMaster> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ILoanMaster>.PersistentInterfaceData {
            get {
                // Returns the same object, so the interface data and the record are one and share
                // the fields below.
                return this;
            }
        }
        ZalroTor.Module.BusinessObjects.Payroll.ILoanMaster DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILoanMaster>.Instance {
            get {
                return this;
            }
        }
        public string LoanName {
            get {
                return this._LoanName;
            }
            set {
                this.OnChanging("LoanName", value);
                this.SetPropertyValue<string>("LoanName", ref this._LoanName, value);
            }
        }
        public decimal MaxLimit {
            get {
                return this._MaxLimit;
            }
            set {
                this.OnChanging("MaxLimit", value);
                // Any decimal is stored, including zero and negatives; a new record holds 0
                // because no default is set.
                this.SetPropertyValue<decimal>("MaxLimit", ref this._MaxLimit, value);
            }
        }
        /// <summary>
        /// Size -1 marks the Comments column as unlimited in XPO, so long text is not cut to the
        /// default string column size.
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

#pragma warning restore 1591
