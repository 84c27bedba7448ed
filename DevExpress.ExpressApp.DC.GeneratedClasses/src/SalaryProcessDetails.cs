/*
 * Holds one allowance or deduction line of a salary run as an XPO persistent object exposed
 * through ISalaryProcessDetails. Its SalaryProcess reference is the child end of the association
 * whose parent collection the run's GrossPay, Earnings and Deductions aliases sum. Those aliases
 * read this object's Amount and fields of its AllowanceName. Setters follow the parent's pattern
 * of OnChanging before SetPropertyValue, with hooks suppressed while loading. Index is read
 * through AllowanceName, and Percentage and Formula are computed by SalaryProcessDetailsLogic on
 * every read rather than stored.
 */
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    using DevExpress.Xpo;
    using System;
    
    
    public class SalaryProcessDetails : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.ISalaryProcessDetails, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ISalaryProcessDetails>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ISalaryProcessDetails>, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        
        private ZalroTor.Module.BusinessObjects.Payroll.ISalaryProcess _SalaryProcess;
        
        private ZalroTor.Module.BusinessObjects.Payroll.IAllowanceDeduction _AllowanceName;
        
        private ZalroTor.Module.BusinessObjects.Payroll.eAllowDeductType _AllowDeductType;
        
        private decimal _SalaryMasterAmount;
        
        private decimal _ProcessAmount;
        
        private double _EvaluatePer;
        
        private decimal _Amount;
        
        /// <summary>
        /// The constructor runs for both new and loaded rows, so it only calls CreateLogics;
        /// assigning the Oid is left to AfterConstruction.
        /// </summary>
        public SalaryProcessDetails(Session session) : 
                base(session) {
            this.CreateLogics();
        }
        
        void  DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }
        
        /// <summary>
        /// Skips the before-change hook while the row is loading from the database. Otherwise it
        /// forwards to InvokeBeforeChangeLogic, which is empty here.
        /// </summary>
        protected virtual void  OnChanging(string propertyName, object newValue) {
            if (this.IsLoading) {
                return;
            }
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }
        
        protected virtual void  InvokeBeforeChangeLogic(string propertyName, object newValue) {
        }
        
        void  DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {
            this.OnChanged(propertyName, oldValue, newValue);
        }
        
        /// <summary>
        /// Runs the base change handling first and skips only the after-change hook during loading.
        /// </summary>
        protected override void  OnChanged(string propertyName, object oldValue, object newValue) {
            base.OnChanged(propertyName, oldValue, newValue);
            if (this.IsLoading) {
                return;
            }
            this.InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }
        
        protected virtual void  InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
        }
        
        /// <summary>
        /// Follows the parent's order, but InvokeAfterConstructionLogic is empty here. A new detail
        /// row therefore gets only a fresh Guid Oid, with no school or academic year setup of its
        /// own.
        /// </summary>
        public override void  AfterConstruction() {
            base.AfterConstruction();
            this.Oid = System.Guid.NewGuid();
            this.CreateAggregatedData();
            this.CreateLogics();
            this.InitializeDefaultValues();
            this.InvokeAfterConstructionLogic();
        }
        
        protected virtual void  CreateAggregatedData() {
        }
        
        protected virtual void  InitializeDefaultValues() {
        }
        
        protected virtual void  InvokeAfterConstructionLogic() {
        }
        
        /// <summary>
        /// Passes this row and the object space that owns it to SalaryProcessDetailsLogic.
        /// Percentage calls it on each read.
        /// </summary>
        public virtual double _Get_Percentage() {
            return ZalroTor.Module.BusinessObjects.Payroll.SalaryProcessDetailsLogic.Get_Percentage(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        
        /// <summary>
        /// Passes this row and its object space to SalaryProcessDetailsLogic. Formula calls it on
        /// each read, so the text is never cached.
        /// </summary>
        public virtual string _Get_Formula() {
            return ZalroTor.Module.BusinessObjects.Payroll.SalaryProcessDetailsLogic.Get_Formula(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        
        protected virtual void  CreateLogics() {
        }
        
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ISalaryProcessDetails> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ISalaryProcessDetails>.PersistentInterfaceData {
            get {
                return this;
            }
        }
        
        ZalroTor.Module.BusinessObjects.Payroll.ISalaryProcessDetails DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ISalaryProcessDetails>.Instance {
            get {
                return this;
            }
        }
        
        /// <summary>
        /// Both ends share the association name, so assigning a run here places this row in that
        /// run's SalaryProcessDetails collection. A row with no run is counted in no run's totals.
        /// </summary>
        [AssociationAttribute("ISalaryProcess_SalaryProcessDetails", "", "")]
        public ZalroTor.Module.BusinessObjects.Payroll.ISalaryProcess SalaryProcess {
            get {
                return this._SalaryProcess;
            }
            set {
                this.OnChanging("SalaryProcess", value);
                base.SetPropertyValue("SalaryProcess", ref this._SalaryProcess, value);
            }
        }
        
        /// <summary>
        /// Mirrors AllowanceName.Index, the same field the parent's GrossPay filters on. Returns 0
        /// when the expression yields null.
        /// </summary>
        [PersistentAliasAttribute("AllowanceName.Index")]
        public int Index {
            get {
                object tempValue = this.EvaluateAlias("Index");
                if ((tempValue != null)) {
                    return ((int)(tempValue));
                }
                return 0;
            }
        }
        
        public ZalroTor.Module.BusinessObjects.Payroll.IAllowanceDeduction AllowanceName {
            get {
                return this._AllowanceName;
            }
            set {
                this.OnChanging("AllowanceName", value);
                base.SetPropertyValue("AllowanceName", ref this._AllowanceName, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.Payroll.eAllowDeductType AllowDeductType {
            get {
                return this._AllowDeductType;
            }
            set {
                this.OnChanging("AllowDeductType", value);
                base.SetPropertyValue("AllowDeductType", ref this._AllowDeductType, value);
            }
        }
        
        public decimal SalaryMasterAmount {
            get {
                return this._SalaryMasterAmount;
            }
            set {
                this.OnChanging("SalaryMasterAmount", value);
                base.SetPropertyValue("SalaryMasterAmount", ref this._SalaryMasterAmount, value);
            }
        }
        
        public decimal ProcessAmount {
            get {
                return this._ProcessAmount;
            }
            set {
                this.OnChanging("ProcessAmount", value);
                base.SetPropertyValue("ProcessAmount", ref this._ProcessAmount, value);
            }
        }
        
        public double EvaluatePer {
            get {
                return this._EvaluatePer;
            }
            set {
                this.OnChanging("EvaluatePer", value);
                base.SetPropertyValue("EvaluatePer", ref this._EvaluatePer, value);
            }
        }
        
        /// <summary>
        /// The only value of this row that the parent's totals sum. After a change, the next read
        /// of GrossPay, Earnings or Deductions reflects it, provided the row's allowance passes
        /// that total's filters.
        /// </summary>
        public decimal Amount {
            get {
                return this._Amount;
            }
            set {
                this.OnChanging("Amount", value);
                base.SetPropertyValue("Amount", ref this._Amount, value);
            }
        }
        
        /// <summary>
        /// Not stored. Each read recomputes the value through _Get_Percentage.
        /// </summary>
        [NonPersistentAttribute()]
        public double Percentage {
            get {
                return this._Get_Percentage();
            }
        }
        
        /// <summary>
        /// Not stored. Each read recomputes the value through _Get_Formula.
        /// </summary>
        [NonPersistentAttribute()]
        public string Formula {
            get {
                return this._Get_Formula();
            }
        }
    }
}
