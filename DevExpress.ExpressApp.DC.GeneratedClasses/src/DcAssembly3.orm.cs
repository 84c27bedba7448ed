/*
 * Defines four persistent XPO classes behind domain-component interfaces: a travel advance record,
 * an incentive record, and an attendance allowance setting that owns percentage detail rows. In
 * every class, a property write calls OnChanging before SetPropertyValue, and framework
 * notifications arrive through the explicit PropertyChanging and PropertyChanged members. Both
 * paths skip their hooks while IsLoading is true, so values read back from the database trigger no
 * logic. When a new object is created, AfterConstruction assigns a fresh Guid key, builds any
 * aggregated data, then hands the object and its object space to static logic classes.
 * TravelAdvance and Incentives also own an aggregated user-friendly-id holder, derive SNo,
 * Department, Designation and Grade through persistent aliases, and compute Code through their
 * logic class.
 */
namespace DevExpress.ExpressApp.DC.GeneratedClasses
{
    

#pragma warning disable 1591
    // DevExpress.ExpressApp.DC.GeneratedClasses.TravelAdvance
    public class TravelAdvance : ZalroTor.Module.Utils.BasePersistentObject, ZalroTor.Module.BusinessObjects.Payroll.ITravelAdvance, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ITravelAdvance>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ITravelAdvance>, ZalroTor.Module.Utils.ISchoolDependent, ZalroTor.Module.BusinessObjects.Payroll.IRestrictForUserDependent, ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent>, ZalroTor.Module.Utils.ISupportSequentialNumber, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver
        {

        /// <summary>
        /// Runs for every instance, whether newly created or loaded from the database. It therefore
        /// only calls CreateLogics, and leaves new-object setup such as the key and the aggregated
        /// data to AfterConstruction.
        /// </summary>
        public TravelAdvance(DevExpress.Xpo.Session session) : base(session)
        {
            this.CreateLogics();
        }

        /// <summary>
        /// Explicit entry point for the framework's before-change notifications. It forwards to the
        /// same OnChanging that the property setters call, so both routes share one hook.
        /// </summary>
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue)
        {
            this.OnChanging(propertyName, newValue);
        }

        protected virtual void OnChanging(string propertyName, object newValue)
        {
            // While the object is loading, field assignments carry stored data rather than edits,
            // so the before-change logic is skipped.
            if (this.IsLoading)
            {
                return;
            }
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }

        /// <summary>
        /// Empty extension point. An override receives the property name and the incoming value
        /// before SetPropertyValue stores it, while the backing field still holds the old value.
        /// </summary>
        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue)
        {
        }

        /// <summary>
        /// Forwards the framework's after-change notification into OnChanged, so it ends in the
        /// same method as the notification raised by SetPropertyValue.
        /// </summary>
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue)
        {
            this.OnChanged(propertyName, oldValue, newValue);
        }

        protected override void OnChanged(string propertyName, object oldValue, object newValue)
        {
            // The base handling runs first and unconditionally, so XPO's change tracking still
            // records the change even when the after-change hook below is suppressed during
            // loading.
            base.OnChanged(propertyName, oldValue, newValue);
            if (this.IsLoading)
            {
                return;
            }
            this.InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }

        /// <summary>
        /// Empty extension point that receives both the old and the new value after the backing
        /// field has been updated.
        /// </summary>
        protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue)
        {
        }

        /// <summary>
        /// New-object path. The steps run in a fixed order, and each later step can rely on the
        /// ones before it.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // The key is assigned on the client before any other step, so the aggregated holder
            // and the after-construction logic already see a non-empty Oid.
            this.Oid = System.Guid.NewGuid();
            // The aggregated holder is created before the logic classes run, so they find it
            // already attached to this object.
            this.CreateAggregatedData();
            // CreateLogics was already called by the constructor. It is called again here for new
            // objects, and since it is empty in this class, the second call has no effect.
            this.CreateLogics();
            this.InitializeDefaultValues();
            // Logic runs last, after InitializeDefaultValues, so any value it assigns replaces a
            // default set there.
            this.InvokeAfterConstructionLogic();
        }

        protected virtual void CreateAggregatedData()
        {
            // The holder receives this object as its owner. Only new objects get a fresh holder; a
            // loaded object gets its holder back through the persistent field declared below.
            this.IUserFriendlyIdDomainComponent_Data = new IUserFriendlyIdDomainComponent_Data_TravelAdvance(this);
        }

        protected virtual void InitializeDefaultValues()
        {
        }

        protected virtual void InvokeAfterConstructionLogic()
        {
            // The three logic classes run in this order: school-dependent, then restrict-for-user,
            // then TravelAdvance-specific, so the last one can see what the first two set. The
            // object space is looked up again from this object for each call.
            ZalroTor.Module.Utils.SchoolDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.RestrictForUserDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.TravelAdvanceLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }

        /// <summary>
        /// Public and virtual, so a subclass can change how Code is built. Here the value comes
        /// entirely from the static logic class and is recomputed on every call.
        /// </summary>
        public virtual string _Get_Code()
        {
            return ZalroTor.Module.BusinessObjects.Payroll.TravelAdvanceLogic.Get_Code(this);
        }

        protected virtual void CreateLogics()
        {
        }

        /// <summary>
        /// The object is its own persistent-interface data for ITravelAdvance, so this member and
        /// Instance below both return this instance.
        /// </summary>
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ITravelAdvance> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ITravelAdvance>.PersistentInterfaceData
        {
            get
            {
                return this;
            }
        }

        ZalroTor.Module.BusinessObjects.Payroll.ITravelAdvance DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ITravelAdvance>.Instance
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Unlike ITravelAdvance, the user-friendly-id interface is backed by a separate aggregated
        /// object. This member returns null until CreateAggregatedData has run or a stored holder
        /// has been loaded into the field.
        /// </summary>
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent>.PersistentInterfaceData
        {
            get
            {
                return this.IUserFriendlyIdDomainComponent_Data;
            }
        }

        /// <summary>
        /// Persistent makes XPO store this private field. Aggregated ties the holder to this
        /// record, so the holder is saved and deleted together with it.
        /// </summary>
        [DevExpress.Xpo.AggregatedAttribute()]
        [DevExpress.Xpo.PersistentAttribute()]
        private IUserFriendlyIdDomainComponent_Data_TravelAdvance IUserFriendlyIdDomainComponent_Data;

        /// <summary>
        /// The alias is a criteria expression, so SNo can be used in queries and sorting. Its value
        /// is derived from SequentialNumber rather than kept in a column of its own.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute(@"ToInt(SequentialNumber)")]
        public int SNo
        {
            get
            {
                // EvaluateAlias computes the expression above against this object. For example, a
                // SequentialNumber that converts to 42 gives an SNo of 42.
                object tempValue = this.EvaluateAlias("SNo");
                if (tempValue != null)
                {
                    return (int)tempValue;
                }
                // When the expression yields null, for example when there is no sequential number
                // yet, SNo reports 0 rather than failing on an unboxing cast of null.
                return default(int);
            }
        }
        /// <summary>
        /// Backing field that SetPropertyValue writes by reference, so it can compare the old and
        /// new values and raise the change notification.
        /// </summary>
        System.DateTime _AdvanceDate;
        public System.DateTime AdvanceDate
        {
            get
            {
                return _AdvanceDate;
            }
            set
            {
                // Each setter calls OnChanging before storing, and does so unconditionally. The
                // before-change hook therefore sees every assignment, even one that repeats the
                // current value.
                this.OnChanging("AdvanceDate", value);
                this.SetPropertyValue<System.DateTime>("AdvanceDate", ref _AdvanceDate, value);
            }
        }

        ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster _EmployeeName;
        public ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster EmployeeName
        {
            get
            {
                return _EmployeeName;
            }
            set
            {
                this.OnChanging("EmployeeName", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster>("EmployeeName", ref _EmployeeName, value);
            }
        }

        /// <summary>
        /// Follows the employee reference. If EmployeeName is null, the expression yields null and
        /// Department returns null. Any non-null result must implement IDepartment, or the cast
        /// throws.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute(@"EmployeeName.Department")]
        public ZalroTor.Module.BusinessObjects.Payroll.IDepartment Department
        {
            get
            {
                object tempValue = this.EvaluateAlias("Department");
                if (tempValue != null)
                {
                    return (ZalroTor.Module.BusinessObjects.Payroll.IDepartment)tempValue;
                }
                return default(ZalroTor.Module.BusinessObjects.Payroll.IDepartment);
            }
        }

        /// <summary>
        /// Same route as Department, through EmployeeName.Designation: null when no employee is
        /// set.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute(@"EmployeeName.Designation")]
        public ZalroTor.Module.BusinessObjects.Payroll.IDesignation Designation
        {
            get
            {
                object tempValue = this.EvaluateAlias("Designation");
                if (tempValue != null)
                {
                    return (ZalroTor.Module.BusinessObjects.Payroll.IDesignation)tempValue;
                }
                return default(ZalroTor.Module.BusinessObjects.Payroll.IDesignation);
            }
        }

        /// <summary>
        /// Same route as Department, through EmployeeName.Grade, with the same null and cast
        /// behaviour.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute(@"EmployeeName.Grade")]
        public ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade Grade
        {
            get
            {
                object tempValue = this.EvaluateAlias("Grade");
                if (tempValue != null)
                {
                    return (ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade)tempValue;
                }
                return default(ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade);
            }
        }

        /// <summary>
        /// Stored exactly as given; this class checks no range, so zero or any other int is kept.
        /// </summary>
        int _TravelDays;
        public int TravelDays
        {
            get
            {
                return _TravelDays;
            }
            set
            {
                this.OnChanging("TravelDays", value);
                this.SetPropertyValue<int>("TravelDays", ref _TravelDays, value);
            }
        }

        string _TravelPlaces;
        /// <summary>
        /// Size 255 limits the TravelPlaces database column to 255 characters.
        /// </summary>
        [DevExpress.Xpo.SizeAttribute(255)]
        public string TravelPlaces
        {
            get
            {
                return _TravelPlaces;
            }
            set
            {
                this.OnChanging("TravelPlaces", value);
                this.SetPropertyValue<string>("TravelPlaces", ref _TravelPlaces, value);
            }
        }

        /// <summary>
        /// A decimal keeps exact base-10 fractions such as 0.10, with no binary rounding.
        /// </summary>
        decimal _Amount;
        public decimal Amount
        {
            get
            {
                return _Amount;
            }
            set
            {
                this.OnChanging("Amount", value);
                this.SetPropertyValue<decimal>("Amount", ref _Amount, value);
            }
        }

        string _Comments;
        /// <summary>
        /// Size -1 requests an unlimited-length column, so Comments are not cut to a fixed width.
        /// </summary>
        [DevExpress.Xpo.SizeAttribute(-1)]
        public string Comments
        {
            get
            {
                return _Comments;
            }
            set
            {
                this.OnChanging("Comments", value);
                this.SetPropertyValue<string>("Comments", ref _Comments, value);
            }
        }

        /// <summary>
        /// Holds the School object itself rather than a raw id, so the record points at a single
        /// school.
        /// </summary>
        ZalroTor.Module.BusinessObjects.Master.School _SchoolId;
        public ZalroTor.Module.BusinessObjects.Master.School SchoolId
        {
            get
            {
                return _SchoolId;
            }
            set
            {
                this.OnChanging("SchoolId", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Master.School>("SchoolId", ref _SchoolId, value);
            }
        }

        /// <summary>
        /// Part of the restrict-for-user contract this class implements. As a bool field it starts
        /// as false until a setter or the after-construction logic changes it.
        /// </summary>
        bool _RestrictForUser;
        public bool RestrictForUser
        {
            get
            {
                return _RestrictForUser;
            }
            set
            {
                this.OnChanging("RestrictForUser", value);
                this.SetPropertyValue<bool>("RestrictForUser", ref _RestrictForUser, value);
            }
        }

        /// <summary>
        /// NonPersistent keeps Code out of the database. Each read calls _Get_Code, so the value is
        /// recomputed from the logic class every time.
        /// </summary>
        [DevExpress.Xpo.NonPersistentAttribute()]
        public string Code
        {
            get
            {
                return this._Get_Code();
            }
        }
        }

    // DevExpress.ExpressApp.DC.GeneratedClasses.AttendanceAllowanceSetting
    public class AttendanceAllowanceSetting : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IAttendanceAllowanceSetting, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IAttendanceAllowanceSetting>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IAttendanceAllowanceSetting>, ZalroTor.Module.Utils.ISchoolDependent, ZalroTor.Module.BusinessObjects.Payroll.IRestrictForUserDependent, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver
        {

        /// <summary>
        /// Same constructor pattern as TravelAdvance, except that this class derives from
        /// DCBaseObject and has no aggregated data.
        /// </summary>
        public AttendanceAllowanceSetting(DevExpress.Xpo.Session session) : base(session)
        {
            this.CreateLogics();
        }

        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue)
        {
            this.OnChanging(propertyName, newValue);
        }

        protected virtual void OnChanging(string propertyName, object newValue)
        {
            if (this.IsLoading)
            {
                return;
            }
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }

        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue)
        {
        }

        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue)
        {
            this.OnChanged(propertyName, oldValue, newValue);
        }

        protected override void OnChanged(string propertyName, object oldValue, object newValue)
        {
            base.OnChanged(propertyName, oldValue, newValue);
            if (this.IsLoading)
            {
                return;
            }
            this.InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }

        protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue)
        {
        }

        /// <summary>
        /// Same new-object sequence as TravelAdvance. CreateAggregatedData is empty here, so only
        /// the key, the defaults and the logic calls take effect.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            this.Oid = System.Guid.NewGuid();
            this.CreateAggregatedData();
            this.CreateLogics();
            this.InitializeDefaultValues();
            this.InvokeAfterConstructionLogic();
        }

        protected virtual void CreateAggregatedData()
        {
        }

        protected virtual void InitializeDefaultValues()
        {
        }

        /// <summary>
        /// School-dependent and restrict-for-user logic run before the AttendanceAllowanceSetting
        /// logic. Each call receives the object space found for this object.
        /// </summary>
        protected virtual void InvokeAfterConstructionLogic()
        {
            ZalroTor.Module.Utils.SchoolDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.RestrictForUserDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.AttendanceAllowanceSettingLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }

        protected virtual void CreateLogics()
        {
        }

        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IAttendanceAllowanceSetting> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IAttendanceAllowanceSetting>.PersistentInterfaceData
        {
            get
            {
                return this;
            }
        }

        ZalroTor.Module.BusinessObjects.Payroll.IAttendanceAllowanceSetting DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IAttendanceAllowanceSetting>.Instance
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Stored as given, with no comparison against the dates of other settings made in this
        /// class.
        /// </summary>
        System.DateTime _EffectiveDate;
        public System.DateTime EffectiveDate
        {
            get
            {
                return _EffectiveDate;
            }
            set
            {
                this.OnChanging("EffectiveDate", value);
                this.SetPropertyValue<System.DateTime>("EffectiveDate", ref _EffectiveDate, value);
            }
        }

        /// <summary>
        /// The association name matches the one on AttendanceAllowanceDetails.AllowanceSetting,
        /// which makes this list the many side of a one-to-many link, so the two names must stay
        /// identical. Aggregated makes the detail rows part of this setting, so they are saved and
        /// deleted with it.
        /// </summary>
        [DevExpress.Xpo.AssociationAttribute("IAttendanceAllowanceSetting_AttendanceAllowanceSettings")]
        [DevExpress.Xpo.AggregatedAttribute()]
        public System.Collections.Generic.IList<ZalroTor.Module.BusinessObjects.Payroll.IAttendanceAllowanceDetails> AttendanceAllowanceSettings
        {
            get
            {
                // GetList returns XPO's association collection, so XPO keeps both ends in step:
                // adding a detail here sets that detail's AllowanceSetting, and setting the
                // reference places the detail in this list.
                return this.GetList<ZalroTor.Module.BusinessObjects.Payroll.IAttendanceAllowanceDetails>("AttendanceAllowanceSettings");
            }
        }

        /// <summary>
        /// Same School reference as in TravelAdvance, required by the school-dependent contract.
        /// </summary>
        ZalroTor.Module.BusinessObjects.Master.School _SchoolId;
        public ZalroTor.Module.BusinessObjects.Master.School SchoolId
        {
            get
            {
                return _SchoolId;
            }
            set
            {
                this.OnChanging("SchoolId", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Master.School>("SchoolId", ref _SchoolId, value);
            }
        }

        /// <summary>
        /// Starts as false until changed, as in TravelAdvance.
        /// </summary>
        bool _RestrictForUser;
        public bool RestrictForUser
        {
            get
            {
                return _RestrictForUser;
            }
            set
            {
                this.OnChanging("RestrictForUser", value);
                this.SetPropertyValue<bool>("RestrictForUser", ref _RestrictForUser, value);
            }
        }
        }

    // DevExpress.ExpressApp.DC.GeneratedClasses.AttendanceAllowanceDetails
    public class AttendanceAllowanceDetails : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IAttendanceAllowanceDetails, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IAttendanceAllowanceDetails>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IAttendanceAllowanceDetails>, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver
        {

        /// <summary>
        /// Same constructor pattern, calling only CreateLogics, which is empty.
        /// </summary>
        public AttendanceAllowanceDetails(DevExpress.Xpo.Session session) : base(session)
        {
            this.CreateLogics();
        }

        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue)
        {
            this.OnChanging(propertyName, newValue);
        }

        protected virtual void OnChanging(string propertyName, object newValue)
        {
            if (this.IsLoading)
            {
                return;
            }
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }

        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue)
        {
        }

        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue)
        {
            this.OnChanged(propertyName, oldValue, newValue);
        }

        protected override void OnChanged(string propertyName, object oldValue, object newValue)
        {
            base.OnChanged(propertyName, oldValue, newValue);
            if (this.IsLoading)
            {
                return;
            }
            this.InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }

        protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue)
        {
        }

        /// <summary>
        /// A new detail row gets only a fresh Oid, because aggregated data, defaults and
        /// after-construction logic are all empty for this class.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            this.Oid = System.Guid.NewGuid();
            this.CreateAggregatedData();
            this.CreateLogics();
            this.InitializeDefaultValues();
            this.InvokeAfterConstructionLogic();
        }

        protected virtual void CreateAggregatedData()
        {
        }

        protected virtual void InitializeDefaultValues()
        {
        }

        /// <summary>
        /// Empty, so unlike the other classes, no logic class is called when a detail row is
        /// created.
        /// </summary>
        protected virtual void InvokeAfterConstructionLogic()
        {
        }

        protected virtual void CreateLogics()
        {
        }

        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IAttendanceAllowanceDetails> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IAttendanceAllowanceDetails>.PersistentInterfaceData
        {
            get
            {
                return this;
            }
        }

        ZalroTor.Module.BusinessObjects.Payroll.IAttendanceAllowanceDetails DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IAttendanceAllowanceDetails>.Instance
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Backing field for the owning setting; it is null until the row is attached to a setting.
        /// </summary>
        ZalroTor.Module.BusinessObjects.Payroll.IAttendanceAllowanceSetting _AllowanceSetting;
        /// <summary>
        /// The single-reference side of the association declared on
        /// AttendanceAllowanceSetting.AttendanceAllowanceSettings. A detail therefore belongs to at
        /// most one setting at a time.
        /// </summary>
        [DevExpress.Xpo.AssociationAttribute("IAttendanceAllowanceSetting_AttendanceAllowanceSettings")]
        public ZalroTor.Module.BusinessObjects.Payroll.IAttendanceAllowanceSetting AllowanceSetting
        {
            get
            {
                return _AllowanceSetting;
            }
            set
            {
                this.OnChanging("AllowanceSetting", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IAttendanceAllowanceSetting>("AllowanceSetting", ref _AllowanceSetting, value);
            }
        }

        /// <summary>
        /// The three percentage values are ints, so a value such as 92.5 cannot be held. This class
        /// checks neither their range nor their relative order.
        /// </summary>
        int _FromPercentage;
        public int FromPercentage
        {
            get
            {
                return _FromPercentage;
            }
            set
            {
                this.OnChanging("FromPercentage", value);
                this.SetPropertyValue<int>("FromPercentage", ref _FromPercentage, value);
            }
        }

        int _ToPercentage;
        public int ToPercentage
        {
            get
            {
                return _ToPercentage;
            }
            set
            {
                this.OnChanging("ToPercentage", value);
                this.SetPropertyValue<int>("ToPercentage", ref _ToPercentage, value);
            }
        }

        int _AllowancePercentage;
        public int AllowancePercentage
        {
            get
            {
                return _AllowancePercentage;
            }
            set
            {
                this.OnChanging("AllowancePercentage", value);
                this.SetPropertyValue<int>("AllowancePercentage", ref _AllowancePercentage, value);
            }
        }
        }

    // DevExpress.ExpressApp.DC.GeneratedClasses.Incentives
    public class Incentives : ZalroTor.Module.Utils.BasePersistentObject, ZalroTor.Module.BusinessObjects.Payroll.IIncentives, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IIncentives>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IIncentives>, ZalroTor.Module.Utils.ISchoolDependent, ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent>, ZalroTor.Module.Utils.ISupportSequentialNumber, ZalroTor.Module.BusinessObjects.Payroll.IRestrictForUserDependent, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver
        {

        /// <summary>
        /// Same constructor pattern as TravelAdvance: only the empty CreateLogics runs, for both
        /// new and loaded instances.
        /// </summary>
        public Incentives(DevExpress.Xpo.Session session) : base(session)
        {
            this.CreateLogics();
        }

        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue)
        {
            this.OnChanging(propertyName, newValue);
        }

        protected virtual void OnChanging(string propertyName, object newValue)
        {
            if (this.IsLoading)
            {
                return;
            }
            this.InvokeBeforeChangeLogic(propertyName, newValue);
        }

        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue)
        {
        }

        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue)
        {
            this.OnChanged(propertyName, oldValue, newValue);
        }

        protected override void OnChanged(string propertyName, object oldValue, object newValue)
        {
            base.OnChanged(propertyName, oldValue, newValue);
            if (this.IsLoading)
            {
                return;
            }
            this.InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }

        protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue)
        {
        }

        /// <summary>
        /// Same ordered new-object sequence as TravelAdvance: key, aggregated holder, logics,
        /// defaults, then logic classes.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            this.Oid = System.Guid.NewGuid();
            this.CreateAggregatedData();
            this.CreateLogics();
            this.InitializeDefaultValues();
            this.InvokeAfterConstructionLogic();
        }

        protected virtual void CreateAggregatedData()
        {
            // Creates the Incentives-specific holder with this object as its owner. A loaded
            // object instead gets its holder from the persistent field below.
            this.IUserFriendlyIdDomainComponent_Data = new IUserFriendlyIdDomainComponent_Data_Incentives(this);
        }

        protected virtual void InitializeDefaultValues()
        {
        }

        /// <summary>
        /// Runs the school-dependent logic, then the restrict-for-user logic, then the Incentives
        /// logic, each with the object space found for this object.
        /// </summary>
        protected virtual void InvokeAfterConstructionLogic()
        {
            ZalroTor.Module.Utils.SchoolDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.RestrictForUserDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
            ZalroTor.Module.BusinessObjects.Payroll.IncentivesLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }

        /// <summary>
        /// Public and virtual like its TravelAdvance counterpart, but it delegates to
        /// IncentivesLogic. The value is recomputed on each call.
        /// </summary>
        public virtual string _Get_Code()
        {
            return ZalroTor.Module.BusinessObjects.Payroll.IncentivesLogic.Get_Code(this);
        }

        protected virtual void CreateLogics()
        {
        }

        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IIncentives> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IIncentives>.PersistentInterfaceData
        {
            get
            {
                return this;
            }
        }

        ZalroTor.Module.BusinessObjects.Payroll.IIncentives DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IIncentives>.Instance
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Returns the aggregated holder, not this object. It is null until CreateAggregatedData
        /// runs or a stored holder is loaded.
        /// </summary>
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent>.PersistentInterfaceData
        {
            get
            {
                return this.IUserFriendlyIdDomainComponent_Data;
            }
        }

        /// <summary>
        /// Saved and deleted together with this incentive, as with the TravelAdvance holder.
        /// </summary>
        [DevExpress.Xpo.AggregatedAttribute()]
        [DevExpress.Xpo.PersistentAttribute()]
        private IUserFriendlyIdDomainComponent_Data_Incentives IUserFriendlyIdDomainComponent_Data;

        /// <summary>
        /// Same derivation as TravelAdvance.SNo: SequentialNumber converted to int, and 0 when the
        /// expression yields null.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute(@"ToInt(SequentialNumber)")]
        public int SNo
        {
            get
            {
                object tempValue = this.EvaluateAlias("SNo");
                if (tempValue != null)
                {
                    return (int)tempValue;
                }
                return default(int);
            }
        }
        System.DateTime _IncentiveDate;
        public System.DateTime IncentiveDate
        {
            get
            {
                return _IncentiveDate;
            }
            set
            {
                this.OnChanging("IncentiveDate", value);
                this.SetPropertyValue<System.DateTime>("IncentiveDate", ref _IncentiveDate, value);
            }
        }

        ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster _EmployeeName;
        public ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster EmployeeName
        {
            get
            {
                return _EmployeeName;
            }
            set
            {
                this.OnChanging("EmployeeName", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster>("EmployeeName", ref _EmployeeName, value);
            }
        }

        /// <summary>
        /// Null when EmployeeName is null. A non-null result must implement IDepartment, or the
        /// cast throws.
        /// </summary>
        [DevExpress.Xpo.PersistentAliasAttribute(@"EmployeeName.Department")]
        public ZalroTor.Module.BusinessObjects.Payroll.IDepartment Department
        {
            get
            {
                object tempValue = this.EvaluateAlias("Department");
                if (tempValue != null)
                {
                    return (ZalroTor.Module.BusinessObjects.Payroll.IDepartment)tempValue;
                }
                return default(ZalroTor.Module.BusinessObjects.Payroll.IDepartment);
            }
        }

        [DevExpress.Xpo.PersistentAliasAttribute(@"EmployeeName.Designation")]
        public ZalroTor.Module.BusinessObjects.Payroll.IDesignation Designation
        {
            get
            {
                object tempValue = this.EvaluateAlias("Designation");
                if (tempValue != null)
                {
                    return (ZalroTor.Module.BusinessObjects.Payroll.IDesignation)tempValue;
                }
                return default(ZalroTor.Module.BusinessObjects.Payroll.IDesignation);
            }
        }

        [DevExpress.Xpo.PersistentAliasAttribute(@"EmployeeName.Grade")]
        public ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade Grade
        {
            get
            {
                object tempValue = this.EvaluateAlias("Grade");
                if (tempValue != null)
                {
                    return (ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade)tempValue;
                }
                return default(ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade);
            }
        }

        /// <summary>
        /// Holds a reference to an IAllowanceDeduction record rather than free text, so the
        /// incentive is tied to that record.
        /// </summary>
        ZalroTor.Module.BusinessObjects.Payroll.IAllowanceDeduction _IncentiveName;
        public ZalroTor.Module.BusinessObjects.Payroll.IAllowanceDeduction IncentiveName
        {
            get
            {
                return _IncentiveName;
            }
            set
            {
                this.OnChanging("IncentiveName", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IAllowanceDeduction>("IncentiveName", ref _IncentiveName, value);
            }
        }

        decimal _Amount;
        public decimal Amount
        {
            get
            {
                return _Amount;
            }
            set
            {
                this.OnChanging("Amount", value);
                this.SetPropertyValue<decimal>("Amount", ref _Amount, value);
            }
        }

        string _Comments;
        [DevExpress.Xpo.SizeAttribute(-1)]
        public string Comments
        {
            get
            {
                return _Comments;
            }
            set
            {
                this.OnChanging("Comments", value);
                this.SetPropertyValue<string>("Comments", ref _Comments, value);
            }
        }

        ZalroTor.Module.BusinessObjects.Master.School _SchoolId;
        public ZalroTor.Module.BusinessObjects.Master.School SchoolId
        {
            get
            {
                return _SchoolId;
            }
            set
            {
                this.OnChanging("SchoolId", value);
                this.SetPropertyValue<ZalroTor.Module.BusinessObjects.Master.School>("SchoolId", ref _SchoolId, value);
            }
        }

        bool _RestrictForUser;
        public bool RestrictForUser
        {
            get
            {
                return _RestrictForUser;
            }
            set
            {
                this.OnChanging("RestrictForUser", value);
                this.SetPropertyValue<bool>("RestrictForUser", ref _RestrictForUser, value);
            }
        }

        /// <summary>
        /// Not stored. Each read delegates through _Get_Code to IncentivesLogic.
        /// </summary>
        [DevExpress.Xpo.NonPersistentAttribute()]
        public string Code
        {
            get
            {
                return this._Get_Code();
            }
        }
        }
#pragma warning restore 1591
}
