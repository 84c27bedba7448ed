/*
 * Holds one persisted settings record: an attendance status, pay terms, free-text comments, an
 * owning School and a user-restriction flag, all stored through XPO on a DevExpress
 * domain-component base object. Every property setter calls OnChanging and then SetPropertyValue,
 * so the before-change hook sees each edit before XPO's change tracking does. A new record gets a
 * fresh Guid key in AfterConstruction. Empty extension hooks then run, followed by the school and
 * user-restriction initialisation logic. Both change hooks are skipped while IsLoading is true, so
 * values read from the database trigger no extra logic.
 */
using System;
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    using ZalroTor.Module.BusinessObjects.Master;
    using ZalroTor.Module.BusinessObjects.Payroll;
    using ZalroTor.Module.Utils;
    using DevExpress.ExpressApp.DC.ClassGeneration;
    using DevExpress.ExpressApp.Xpo;
    using DevExpress.Xpo;
    public class AttendanceSetting : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IAttendanceSetting, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IAttendanceSetting>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IAttendanceSetting>, ZalroTor.Module.Utils.ISchoolDependent, ZalroTor.Module.BusinessObjects.Payroll.IRestrictForUserDependent, IPropertyChangeNotificationReceiver {
        public AttendanceSetting(DevExpress.Xpo.Session session)
            : base(session) {
            // This runs for every instance, whether loaded or new. A new instance runs
            // CreateLogics again from AfterConstruction, so any override must tolerate being
            // called twice.
            this.CreateLogics();
        }
        void IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            this.OnChanging(propertyName, newValue);
        }
        protected virtual void OnChanging(string propertyName, object newValue) {
            // While XPO is filling the object from the database, no before-change logic runs.
            if (this.IsLoading) {
                return;
            }
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }
        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
        }
        void IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {
            // This calls the base OnChanged directly, so the override below and its
            // InvokeAfterChangeLogic are bypassed on this path.
            base.OnChanged(propertyName, oldValue, newValue);
        }
        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            // The base call comes first so XPO records the change even during loading; only the
            // extra hook is skipped.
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
            // XPO calls AfterConstruction only for newly created objects, so loaded records keep
            // their stored key. This order puts the key in place before any hook or logic runs.
            base.Oid = System.Guid.NewGuid();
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
            // Both helpers receive the object space that owns this object. The school logic runs
            // before the user-restriction logic.
            ZalroTor.Module.Utils.SchoolDependentLogic.AfterConstruction(this, XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.RestrictForUserDependentLogic.AfterConstruction(this, XPObjectSpace.FindObjectSpaceByObject(this));
        }
        protected virtual void CreateLogics() {
        }
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IAttendanceSetting> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IAttendanceSetting>.PersistentInterfaceData {
            get {
                // The object acts as its own persistent-interface data, so both interface views
                // resolve to this same instance.
                return this;
            }
        }
        ZalroTor.Module.BusinessObjects.Payroll.IAttendanceSetting DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IAttendanceSetting>.Instance {
            get {
                return this;
            }
        }
        ZalroTor.Module.BusinessObjects.Payroll.eAttendanceStatus _AttendanceStatus;
        public ZalroTor.Module.BusinessObjects.Payroll.eAttendanceStatus AttendanceStatus {
            get {
                return this._AttendanceStatus;
            }
            set {
                // OnChanging runs before SetPropertyValue compares values, so the before-change
                // hook fires even when the value is unchanged.
                this.OnChanging("AttendanceStatus", value);
                base.SetPropertyValue("AttendanceStatus", ref this._AttendanceStatus, value);
            }
        }
        ZalroTor.Module.BusinessObjects.Payroll.ePayTerms _PayTerms;
        public ZalroTor.Module.BusinessObjects.Payroll.ePayTerms PayTerms {
            get {
                return this._PayTerms;
            }
            set {
                this.OnChanging("PayTerms", value);
                base.SetPropertyValue("PayTerms", ref this._PayTerms, value);
            }
        }
        string _Comments;
        /// <summary>
        /// A size of -1 makes XPO map the column as unlimited text instead of the default string
        /// length.
        /// </summary>
        [DevExpress.Xpo.SizeAttribute(-1)]
        public string Comments {
            get {
                return this._Comments;
            }
            set {
                this.OnChanging("Comments", value);
                base.SetPropertyValue("Comments", ref this._Comments, value);
            }
        }
        ZalroTor.Module.BusinessObjects.Master.School _SchoolId;
        public ZalroTor.Module.BusinessObjects.Master.School SchoolId {
            get {
                return this._SchoolId;
            }
            set {
                this.OnChanging("SchoolId", value);
                base.SetPropertyValue("SchoolId", ref this._SchoolId, value);
            }
        }
        bool _RestrictForUser;
        public bool RestrictForUser {
            get {
                return this._RestrictForUser;
            }
            set {
                this.OnChanging("RestrictForUser", value);
                base.SetPropertyValue("RestrictForUser", ref this._RestrictForUser, value);
            }
        }
    }
}
