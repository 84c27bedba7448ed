/*
 * Stores one leave encashment entry. It holds a date, a leave type, a calculation setting and day,
 * an owning school, a restriction flag and an aggregated list of per-employee rows. Changes pass
 * through before-change and after-change hooks that are skipped while loading, and those hooks are
 * empty in this type. When a new entry is created, AfterConstruction assigns a Guid key and then
 * passes the object to the school, user-restriction and encashment logic classes, in that order.
 */
using System;

namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    public class LeaveEncashment : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.ILeaveEncashment, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ILeaveEncashment>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILeaveEncashment>, ZalroTor.Module.Utils.ISchoolDependent, ZalroTor.Module.BusinessObjects.Payroll.IRestrictForUserDependent, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        private System.DateTime _Date;
        private Int32 _CalcOnDay;
        private ZalroTor.Module.BusinessObjects.Payroll.ILeaveMaster _LeaveName;
        private ZalroTor.Module.BusinessObjects.Payroll.eCalculateOn _CalculateOn;
        private ZalroTor.Module.BusinessObjects.Master.School _SchoolId;
        private Boolean _RestrictForUser;
        /// <summary>
        /// Runs for both new and loaded entries. The construction logic in
        /// InvokeAfterConstructionLogic runs only for new ones.
        /// </summary>
        public LeaveEncashment(DevExpress.Xpo.Session session) : 
                base(session) {
            this.CreateLogics();
        }
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }
        /// <summary>
        /// Called by every setter before the value is stored, including sets that do not change the
        /// value. While loading, it returns before any hook runs.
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
        /// The base notification always fires. Only the after-change hook is skipped during
        /// loading.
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
        /// <summary>
        /// Each call looks up the object space that holds this object and passes it along. The
        /// encashment logic runs last, so any values the school and restriction logic set are
        /// already in place when it runs. Because AfterConstruction is not called on load, none of
        /// this reruns for stored entries.
        /// </summary>
        protected virtual void InvokeAfterConstructionLogic() {
            ZalroTor.Module.Utils.SchoolDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.RestrictForUserDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.LeaveEncashmentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        protected virtual void CreateLogics() {
        }
        /// <summary>
        /// The entry is its own data holder for the interface, so this accessor and Instance both
        /// return this.
        /// </summary>
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILeaveEncashment> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ILeaveEncashment>.PersistentInterfaceData {
            get {
                return this;
            }
        }
        ZalroTor.Module.BusinessObjects.Payroll.ILeaveEncashment DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILeaveEncashment>.Instance {
            get {
                return this;
            }
        }
        public System.DateTime Date {
            get {
                return this._Date;
            }
            set {
                this.OnChanging("Date", value);
                this.SetPropertyValue("Date", ref this._Date, value);
            }
        }
        /// <summary>
        /// Month is computed from Date, not stored. A Date of 15 March gives 3, and an unset Date,
        /// which is DateTime.MinValue, gives 1. The getter returns 0 only when the alias yields
        /// null.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute("GetMonth(Date)")]
        public Int32 Month {
            get {
                object tmpValue = this.EvaluateAlias("Month");
                if ((tmpValue != null)) {
                    return ((Int32)(tmpValue));
                }
                return 0;
            }
        }
        /// <summary>
        /// CalcOnDay is a plain stored integer with no logic attached to its changes in this type.
        /// </summary>
        public Int32 CalcOnDay {
            get {
                return this._CalcOnDay;
            }
            set {
                this.OnChanging("CalcOnDay", value);
                this.SetPropertyValue("CalcOnDay", ref this._CalcOnDay, value);
            }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.ILeaveMaster LeaveName {
            get {
                return this._LeaveName;
            }
            set {
                this.OnChanging("LeaveName", value);
                this.SetPropertyValue("LeaveName", ref this._LeaveName, value);
            }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.eCalculateOn CalculateOn {
            get {
                return this._CalculateOn;
            }
            set {
                this.OnChanging("CalculateOn", value);
                this.SetPropertyValue("CalculateOn", ref this._CalculateOn, value);
            }
        }
        /// <summary>
        /// Aggregated makes the employee rows part of this entry, so they are deleted with it. The
        /// association name pairs this list with LeaveEncashmentEmployee.LeaveEncashment, so
        /// setting that reference on a row puts the row in this list.
        /// </summary>
        [DevExpress.Xpo.AggregatedAttribute()]
        [DevExpress.Xpo.AssociationAttribute("ILeaveEncashment_Employees")]
        public System.Collections.Generic.IList<ZalroTor.Module.BusinessObjects.Payroll.ILeaveEncashmentEmployee> Employees {
            get {
                return this.GetList<ZalroTor.Module.BusinessObjects.Payroll.ILeaveEncashmentEmployee>("Employees");
            }
        }
        /// <summary>
        /// SchoolId and RestrictForUser are the stored values behind the school-dependent and
        /// restrict-for-user interfaces, whose construction logic runs for new entries.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.Master.School SchoolId {
            get {
                return this._SchoolId;
            }
            set {
                this.OnChanging("SchoolId", value);
                this.SetPropertyValue("SchoolId", ref this._SchoolId, value);
            }
        }
        public Boolean RestrictForUser {
            get {
                return this._RestrictForUser;
            }
            set {
                this.OnChanging("RestrictForUser", value);
                this.SetPropertyValue("RestrictForUser", ref this._RestrictForUser, value);
            }
        }
    }
}
