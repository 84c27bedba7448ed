/*
 * Stores one row that links an allowance-or-deduction record to an employee grade, with an
 * effective date and an amount, a percentage or a formula. Each setter calls OnChanging and then
 * SetPropertyValue, which stores the value and drives OnChanged. Both paths skip their logic hooks
 * while IsLoading is true, so rows read from the database run no change logic. A new object gets a
 * fresh Guid, then runs its construction hooks in a fixed order; the last hook passes the object
 * and its object space to AllowanceDeductionGradeDetailsLogic.
 */
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    
    
    public class AllowanceDeductionGradeDetails : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IAllowanceDeductionGradeDetails, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IAllowanceDeductionGradeDetails>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IAllowanceDeductionGradeDetails>, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        
        // fields...
        private ZalroTor.Module.BusinessObjects.Payroll.IAllowanceDeduction _AllowDeduct;
        
        private ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade _Grade;
        
        private System.DateTime _EffectiveDate;
        
        private decimal _Amount;
        
        private double _Percentage;
        
        private string _Formula;

        /// <summary>
        /// CreateLogics runs here for every instance, including ones loaded from storage. New
        /// objects run it again in AfterConstruction, so anything added to it must cope with a
        /// second call.
        /// </summary>
        public AllowanceDeductionGradeDetails(DevExpress.Xpo.Session session) : 
                base(session) {
            this.CreateLogics();
        }

        /// <summary>
        /// Outside change notifications take the same route as the property setters, so
        /// before-change logic sees both.
        /// </summary>
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }

        /// <summary>
        /// This runs before the value is stored, even when the new value equals the current one.
        /// During loading it returns at once.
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
        /// base.OnChanged runs first and always, so XPO change tracking still works while loading;
        /// only the after-change logic is skipped then.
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
        /// XPO calls this only for objects created in code, not for loaded ones. The Oid is set
        /// first so every later hook sees the final key, and defaults are set before the
        /// construction logic runs.
        /// </summary>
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
            // The object space is looked up from the object itself, so the logic works in the
            // object space that owns this row.
            ZalroTor.Module.BusinessObjects.Payroll.AllowanceDeductionGradeDetailsLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }

        protected virtual void CreateLogics() {
        }

        /// <summary>
        /// Both persistent-interface members return this object, so the interface data lives in
        /// this class's own fields.
        /// </summary>
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IAllowanceDeductionGradeDetails> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IAllowanceDeductionGradeDetails>.PersistentInterfaceData {
            get {
                return this;
            }
        }

        ZalroTor.Module.BusinessObjects.Payroll.IAllowanceDeductionGradeDetails DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IAllowanceDeductionGradeDetails>.Instance {
            get {
                return this;
            }
        }
        
        /// <summary>
        /// This association name must match the one on the IAllowanceDeduction side, so XPO pairs
        /// this reference with that object's collection.
        /// </summary>
        [DevExpress.Xpo.AssociationAttribute("IAllowanceDeduction_AllowanceDeductionGradeDetails")]
        public ZalroTor.Module.BusinessObjects.Payroll.IAllowanceDeduction AllowDeduct {
            get {
                return this._AllowDeduct;
            }
            set {
                this.OnChanging(nameof(AllowDeduct), value);
                base.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IAllowanceDeduction>(nameof(AllowDeduct), ref this._AllowDeduct, value);
            }
        }
        
        public ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade Grade {
            get {
                return this._Grade;
            }
            set {
                this.OnChanging(nameof(Grade), value);
                base.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade>(nameof(Grade), ref this._Grade, value);
            }
        }
        
        public System.DateTime EffectiveDate {
            get {
                return this._EffectiveDate;
            }
            set {
                this.OnChanging(nameof(EffectiveDate), value);
                base.SetPropertyValue<System.DateTime>(nameof(EffectiveDate), ref this._EffectiveDate, value);
            }
        }
        
        /// <summary>
        /// This value is not stored; it is read through the alias from the linked AllowDeduct's
        /// CalculateOn. When AllowDeduct is null the alias evaluates to null, and the getter then
        /// returns default(eCalculateOn), the enum's zero value.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute("AllowDeduct.CalculateOn")]
        public ZalroTor.Module.BusinessObjects.Payroll.eCalculateOn CalculatedOn {
            get {
                object tempValue = this.EvaluateAlias("CalculatedOn");
                if ((tempValue != null)) {
                    return ((ZalroTor.Module.BusinessObjects.Payroll.eCalculateOn)(tempValue));
                }
                return default(ZalroTor.Module.BusinessObjects.Payroll.eCalculateOn);
            }
        }
        
        public decimal Amount {
            get {
                return this._Amount;
            }
            set {
                this.OnChanging(nameof(Amount), value);
                base.SetPropertyValue<decimal>(nameof(Amount), ref this._Amount, value);
            }
        }
        
        public double Percentage {
            get {
                return this._Percentage;
            }
            set {
                this.OnChanging(nameof(Percentage), value);
                base.SetPropertyValue<double>(nameof(Percentage), ref this._Percentage, value);
            }
        }
        
        public string Formula {
            get {
                return this._Formula;
            }
            set {
                this.OnChanging(nameof(Formula), value);
                base.SetPropertyValue<string>(nameof(Formula), ref this._Formula, value);
            }
        }
    }
}
