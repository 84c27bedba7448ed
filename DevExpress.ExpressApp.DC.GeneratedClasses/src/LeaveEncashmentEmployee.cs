/*
 * Holds one employee's row within a leave encashment: the parent entry, the employee, leave and
 * encash day counts, and an amount. A setter calls OnChanging first, then SetPropertyValue, which
 * raises OnChanged and reaches InvokeAfterChangeLogic. Both hooks are skipped while the row is
 * being loaded. Only a change of EmployeeName triggers business logic, which passes the row and
 * its object space to LeaveEncashmentEmployeeLogic; the other properties are stored with no side
 * effects here.
 */
using System;

namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    public class LeaveEncashmentEmployee : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.ILeaveEncashmentEmployee, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ILeaveEncashmentEmployee>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILeaveEncashmentEmployee>, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        private ZalroTor.Module.BusinessObjects.Payroll.ILeaveEncashment _LeaveEncashment;
        private ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster _EmployeeName;
        private double _LeaveDays;
        private double _EncashDays;
        private decimal _Amount;
        /// <summary>
        /// Runs for both new and loaded rows; CreateLogics is empty, so this call has no effect.
        /// </summary>
        public LeaveEncashmentEmployee(DevExpress.Xpo.Session session) : 
                base(session) {
            this.CreateLogics();
        }
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }
        /// <summary>
        /// Reached from every setter before the value is stored. InvokeBeforeChangeLogic is empty
        /// in this type, so nothing happens here yet.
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
        /// The base notification goes out first and always. The hook below runs only when the row
        /// is not loading.
        /// </summary>
        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            base.OnChanged(propertyName, oldValue, newValue);
            if (this.IsLoading) {
                return;
            }
            this.InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }
        /// <summary>
        /// The name check is exact and case-sensitive. Assigning a different employee calls
        /// AfterChange_EmployeeName after the new value is stored. Assigning the same employee
        /// raises no change, so it is not called, and setting LeaveDays or Amount calls nothing.
        /// </summary>
        protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
            if ((propertyName == "EmployeeName")) {
                ZalroTor.Module.BusinessObjects.Payroll.LeaveEncashmentEmployeeLogic.AfterChange_EmployeeName(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            }
        }
        /// <summary>
        /// Runs for new rows only. It assigns a fresh Guid key, then calls the construction hooks,
        /// all of which are empty here.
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
        /// The row serves as its own data holder for the interface, so this accessor and Instance
        /// both return this.
        /// </summary>
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILeaveEncashmentEmployee> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ILeaveEncashmentEmployee>.PersistentInterfaceData {
            get {
                return this;
            }
        }
        ZalroTor.Module.BusinessObjects.Payroll.ILeaveEncashmentEmployee DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILeaveEncashmentEmployee>.Instance {
            get {
                return this;
            }
        }
        /// <summary>
        /// This reference is the other end of the parent's aggregated Employees list, so assigning
        /// it moves the row into that entry's list.
        /// </summary>
        [DevExpress.Xpo.AssociationAttribute("ILeaveEncashment_Employees")]
        public ZalroTor.Module.BusinessObjects.Payroll.ILeaveEncashment LeaveEncashment {
            get {
                return this._LeaveEncashment;
            }
            set {
                this.OnChanging("LeaveEncashment", value);
                this.SetPropertyValue("LeaveEncashment", ref this._LeaveEncashment, value);
            }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster EmployeeName {
            get {
                return this._EmployeeName;
            }
            set {
                this.OnChanging("EmployeeName", value);
                this.SetPropertyValue("EmployeeName", ref this._EmployeeName, value);
            }
        }
        /// <summary>
        /// LeaveDays and EncashDays are doubles, so fractional values such as 1.5 days are
        /// accepted. Amount is a decimal.
        /// </summary>
        public double LeaveDays {
            get {
                return this._LeaveDays;
            }
            set {
                this.OnChanging("LeaveDays", value);
                this.SetPropertyValue("LeaveDays", ref this._LeaveDays, value);
            }
        }
        public double EncashDays {
            get {
                return this._EncashDays;
            }
            set {
                this.OnChanging("EncashDays", value);
                this.SetPropertyValue("EncashDays", ref this._EncashDays, value);
            }
        }
        public decimal Amount {
            get {
                return this._Amount;
            }
            set {
                this.OnChanging("Amount", value);
                this.SetPropertyValue("Amount", ref this._Amount, value);
            }
        }
    }
}
