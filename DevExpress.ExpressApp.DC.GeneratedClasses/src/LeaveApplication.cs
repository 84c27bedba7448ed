/*
 * Persists one leave application: the employee, the leave type, dates and sessions, status and
 * comments, plus links to a school, an academic year and a year record. Each property setter calls
 * OnChanging and then SetPropertyValue; XPO then calls OnChanged, which hands edits to LeaveName,
 * StartDate, NoOfDays or Cancel to matching LeaveApplicationLogic handlers, unless the object is
 * still loading. A new instance goes through AfterConstruction: it gets a fresh Guid key and its
 * user-friendly-id component, and then runs the school, academic-year, restrict-for-user and leave
 * initializers in that order. Code, LeaveEligible, LeaveEligibleforYear and LDay are not stored;
 * LeaveApplicationLogic recomputes them on every read.
 */
using System;
using System.Drawing;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo.DB.Helpers;
using System.ComponentModel.DataAnnotations;
using DevExpress.ExpressApp.Model;
using ZalroTor.Module.BusinessObjects.Payroll;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects;

namespace DevExpress.ExpressApp.DC.GeneratedClasses {
    /// <summary>
    /// Serves as its own persistent data for ILeaveApplication, but hands
    /// IUserFriendlyIdDomainComponent data to a separate aggregated object held in the field below.
    /// </summary>
    public class LeaveApplication : BasePersistentObject,
ZalroTor.Module.BusinessObjects.Payroll.ILeaveApplication,
DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ILeaveApplication>,
DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILeaveApplication>,
ZalroTor.Module.Utils.ISchoolDependent,
ZalroTor.Module.Utils.IAcademicYearDependent,
ZalroTor.Module.BusinessObjects.Payroll.IRestrictForUserDependent,
ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent,
DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent>,
ZalroTor.Module.Utils.ISupportSequentialNumber,
DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
        /// <summary>
        /// Owned component that holds the user-friendly-id data. It is created in
        /// CreateAggregatedData only for new objects, and is otherwise filled when XPO loads the
        /// record; as an aggregated reference it is tied to this object's lifetime.
        /// </summary>
        [Persistent]
        [Aggregated]
        private IUserFriendlyIdDomainComponent_Data_LeaveApplication IUserFriendlyIdDomainComponent_Data;
        /// <summary>
        /// Backing fields: in this class each one is written only through its property setter, so
        /// change notification and after-change dispatch always run.
        /// </summary>
        private DateTime _AppliedOn;
        private ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster _EmployeeName;
        private ZalroTor.Module.BusinessObjects.Payroll.ILeaveMaster _LeaveName;
        private DateTime _StartDate;
        private int _NoOfDays;
        private DateTime _EndDate;
        private ZalroTor.Module.BusinessObjects.Payroll.eLeaveSession _FromSession;
        private ZalroTor.Module.BusinessObjects.Payroll.eLeaveSession _ToSession;
        private FileData _DocumentPath;
        private double _LeaveDays;
        private ZalroTor.Module.BusinessObjects.Payroll.eLeaveStatus _Status;
        private ZalroTor.Module.BusinessObjects.Payroll.eCompOffStatus _CompOffStatus;
        private string _Comments;
        private bool _Adjust;
        private ZalroTor.Module.BusinessObjects.eMonthName _Month;
        private int _Year;
        private bool _Cancel;
        private DateTime _CancelDate;
        private ZalroTor.Module.BusinessObjects.Master.School _SchoolId;
        private ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster _AcademicYearId;
        private ZalroTor.Module.BusinessObjects.Payroll.IGenericYear _YearId;
        private bool _RestrictForUser;
        /// <summary>
        /// XPO uses this constructor both for loading and for creating, so it does no
        /// initialization beyond the empty CreateLogics hook; new-object setup belongs in
        /// AfterConstruction.
        /// </summary>
        public LeaveApplication(DevExpress.Xpo.Session session) : base(session) {
            CreateLogics();
        }
        /// <summary>
        /// Sends external before-change notifications down the same path the property setters use.
        /// </summary>
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
            OnChanging(propertyName, newValue);
        }
        /// <summary>
        /// The IsLoading guard stops before-change logic from running while stored values are being
        /// read in.
        /// </summary>
        protected virtual void OnChanging(string propertyName, object newValue) {
            if(IsLoading) return;
            InvokeBeforeChangeLogic(propertyName, newValue);
        }
        protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
        }
        /// <summary>
        /// Sends external after-change notifications into the XPO OnChanged override below.
        /// </summary>
        void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {
            OnChanged(propertyName, oldValue, newValue);
        }
        /// <summary>
        /// The base call runs first, so XPO records the change and raises its notifications even
        /// while loading; only the business handlers are skipped during a load.
        /// </summary>
        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            base.OnChanged(propertyName, oldValue, newValue);
            if(IsLoading) return;
            InvokeAfterChangeLogic(propertyName, oldValue, newValue);
        }
        /// <summary>
        /// Matches on exact property-name strings, so renaming one of these four properties
        /// silently disables its handler. Each handler receives only this object, not the old or
        /// new value, and any other property name does nothing.
        /// </summary>
        protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
            if(propertyName == "LeaveName") {
ZalroTor.Module.BusinessObjects.Payroll.LeaveApplicationLogic.AfterChange_LeaveName(this);
                return;
            }
            if(propertyName == "StartDate") {
ZalroTor.Module.BusinessObjects.Payroll.LeaveApplicationLogic.AfterChange_StartDate(this);
                return;
            }
            if(propertyName == "NoOfDays") {
ZalroTor.Module.BusinessObjects.Payroll.LeaveApplicationLogic.AfterChange_NoOfDays(this);
                return;
            }
            if(propertyName == "Cancel") {
ZalroTor.Module.BusinessObjects.Payroll.LeaveApplicationLogic.AfterChange_Cancel(this);
                return;
            }
        }
        /// <summary>
        /// Runs in this order: base setup, new Guid key, aggregated component, logic hooks,
        /// defaults, initializers. Moving CreateAggregatedData after InvokeAfterConstructionLogic
        /// would leave the id component null while the initializers run.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
            Oid = System.Guid.NewGuid();
            CreateAggregatedData();
            CreateLogics();
            InitializeDefaultValues();
            InvokeAfterConstructionLogic();
        }
        /// <summary>
        /// Passes this object as the owner of the new component.
        /// </summary>
        protected virtual void CreateAggregatedData() {
        IUserFriendlyIdDomainComponent_Data = new IUserFriendlyIdDomainComponent_Data_LeaveApplication(this);
        }
        protected virtual void InitializeDefaultValues() {
        }
        /// <summary>
        /// Each initializer receives the object space that holds this object, found afresh for
        /// every call; the school and academic-year links are set up before the leave-specific
        /// logic runs.
        /// </summary>
        protected virtual void InvokeAfterConstructionLogic() {
ZalroTor.Module.Utils.SchoolDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
ZalroTor.Module.Utils.AcademicYearDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
ZalroTor.Module.BusinessObjects.Payroll.RestrictForUserDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
ZalroTor.Module.BusinessObjects.Payroll.LeaveApplicationLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        /// <summary>
        /// The base save handling runs first, and then the leave logic gets the object space for
        /// any queries or related updates.
        /// </summary>
        protected override void OnSaving() {
            base.OnSaving();
ZalroTor.Module.BusinessObjects.Payroll.LeaveApplicationLogic.OnSaving(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        /// <summary>
        /// The only computed value that gets no object space; its logic receives just this object.
        /// </summary>
        public virtual string _Get_Code() {
            return ZalroTor.Module.BusinessObjects.Payroll.LeaveApplicationLogic.Get_Code(this);
        }
        /// <summary>
        /// Every read does an object-space lookup and a logic call, so reading these values in a
        /// loop repeats that work each time.
        /// </summary>
        public virtual double _Get_LeaveEligible() {
            return ZalroTor.Module.BusinessObjects.Payroll.LeaveApplicationLogic.Get_LeaveEligible(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        public virtual double _Get_LeaveEligibleforYear() {
            return ZalroTor.Module.BusinessObjects.Payroll.LeaveApplicationLogic.Get_LeaveEligibleforYear(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        public virtual double _Get_LDay() {
            return ZalroTor.Module.BusinessObjects.Payroll.LeaveApplicationLogic.Get_LDay(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
        }
        protected virtual void CreateLogics() {
        }
        /// <summary>
        /// Both ILeaveApplication plumbing members return this object itself.
        /// </summary>
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILeaveApplication> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.ILeaveApplication>.PersistentInterfaceData {
            get { return this; }
        }
        ZalroTor.Module.BusinessObjects.Payroll.ILeaveApplication DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.ILeaveApplication>.Instance {
            get { return this; }
        }
        /// <summary>
        /// Returns the aggregated component, which is null on a new object until
        /// CreateAggregatedData has run.
        /// </summary>
        DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent>.PersistentInterfaceData {
            get { return this.IUserFriendlyIdDomainComponent_Data; }
        }
        /// <summary>
        /// Evaluated through the ToInt criteria function over SequentialNumber; when the evaluation
        /// yields null the getter returns 0.
        /// </summary>
        [PersistentAlias("ToInt(SequentialNumber)")]
        public int SNo {
            get { object tempObject = EvaluateAlias("SNo"); if(tempObject != null) { return (int)tempObject; } else { return default(int); } }
        }
        public DateTime AppliedOn {
            get { return _AppliedOn; }
            set { OnChanging("AppliedOn", value); SetPropertyValue<DateTime>("AppliedOn", ref _AppliedOn, value); }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster EmployeeName {
            get { return _EmployeeName; }
            set { OnChanging("EmployeeName", value); SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster>("EmployeeName", ref _EmployeeName, value); }
        }
        /// <summary>
        /// Read through the EmployeeName reference at evaluation time rather than stored; a null
        /// result becomes a null department.
        /// </summary>
        [PersistentAlias("EmployeeName.Department")]
        public ZalroTor.Module.BusinessObjects.Payroll.IDepartment DepartmentName {
            get { object tempObject = EvaluateAlias("DepartmentName"); if(tempObject != null) { return (ZalroTor.Module.BusinessObjects.Payroll.IDepartment)tempObject; } else { return default(ZalroTor.Module.BusinessObjects.Payroll.IDepartment); } }
        }
        /// <summary>
        /// Also follows EmployeeName; a null evaluation result gives a null manager.
        /// </summary>
        [PersistentAlias("EmployeeName.Manager")]
        public ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster Manager {
            get { object tempObject = EvaluateAlias("Manager"); if(tempObject != null) { return (ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster)tempObject; } else { return default(ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster); } }
        }
        /// <summary>
        /// A changed value here, as with StartDate and NoOfDays below, triggers the matching
        /// LeaveApplicationLogic after-change handler once the new value is stored.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.Payroll.ILeaveMaster LeaveName {
            get { return _LeaveName; }
            set { OnChanging("LeaveName", value); SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.ILeaveMaster>("LeaveName", ref _LeaveName, value); }
        }
        public DateTime StartDate {
            get { return _StartDate; }
            set { OnChanging("StartDate", value); SetPropertyValue<DateTime>("StartDate", ref _StartDate, value); }
        }
        public int NoOfDays {
            get { return _NoOfDays; }
            set { OnChanging("NoOfDays", value); SetPropertyValue<int>("NoOfDays", ref _NoOfDays, value); }
        }
        /// <summary>
        /// EndDate has no after-change handler, so setting it directly does not call back into the
        /// leave logic.
        /// </summary>
        public DateTime EndDate {
            get { return _EndDate; }
            set { OnChanging("EndDate", value); SetPropertyValue<DateTime>("EndDate", ref _EndDate, value); }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.eLeaveSession FromSession {
            get { return _FromSession; }
            set { OnChanging("FromSession", value); SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eLeaveSession>("FromSession", ref _FromSession, value); }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.eLeaveSession ToSession {
            get { return _ToSession; }
            set { OnChanging("ToSession", value); SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eLeaveSession>("ToSession", ref _ToSession, value); }
        }
        /// <summary>
        /// The attached file is aggregated, so it belongs to this application.
        /// </summary>
        [Aggregated]
        public FileData DocumentPath {
            get { return _DocumentPath; }
            set { OnChanging("DocumentPath", value); SetPropertyValue<FileData>("DocumentPath", ref _DocumentPath, value); }
        }
        public double LeaveDays {
            get { return _LeaveDays; }
            set { OnChanging("LeaveDays", value); SetPropertyValue<double>("LeaveDays", ref _LeaveDays, value); }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.eLeaveStatus Status {
            get { return _Status; }
            set { OnChanging("Status", value); SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eLeaveStatus>("Status", ref _Status, value); }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.eCompOffStatus CompOffStatus {
            get { return _CompOffStatus; }
            set { OnChanging("CompOffStatus", value); SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.eCompOffStatus>("CompOffStatus", ref _CompOffStatus, value); }
        }
        /// <summary>
        /// Stored with unlimited size, so the text has no column-length cap.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string Comments {
            get { return _Comments; }
            set { OnChanging("Comments", value); SetPropertyValue<string>("Comments", ref _Comments, value); }
        }
        public bool Adjust {
            get { return _Adjust; }
            set { OnChanging("Adjust", value); SetPropertyValue<bool>("Adjust", ref _Adjust, value); }
        }
        public ZalroTor.Module.BusinessObjects.eMonthName Month {
            get { return _Month; }
            set { OnChanging("Month", value); SetPropertyValue<ZalroTor.Module.BusinessObjects.eMonthName>("Month", ref _Month, value); }
        }
        public int Year {
            get { return _Year; }
            set { OnChanging("Year", value); SetPropertyValue<int>("Year", ref _Year, value); }
        }
        /// <summary>
        /// Setting this calls AfterChange_Cancel; CancelDate itself has no handler.
        /// </summary>
        public bool Cancel {
            get { return _Cancel; }
            set { OnChanging("Cancel", value); SetPropertyValue<bool>("Cancel", ref _Cancel, value); }
        }
        public DateTime CancelDate {
            get { return _CancelDate; }
            set { OnChanging("CancelDate", value); SetPropertyValue<DateTime>("CancelDate", ref _CancelDate, value); }
        }
        public ZalroTor.Module.BusinessObjects.Master.School SchoolId {
            get { return _SchoolId; }
            set { OnChanging("SchoolId", value); SetPropertyValue<ZalroTor.Module.BusinessObjects.Master.School>("SchoolId", ref _SchoolId, value); }
        }
        public ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster AcademicYearId {
            get { return _AcademicYearId; }
            set { OnChanging("AcademicYearId", value); SetPropertyValue<ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster>("AcademicYearId", ref _AcademicYearId, value); }
        }
        public ZalroTor.Module.BusinessObjects.Payroll.IGenericYear YearId {
            get { return _YearId; }
            set { OnChanging("YearId", value); SetPropertyValue<ZalroTor.Module.BusinessObjects.Payroll.IGenericYear>("YearId", ref _YearId, value); }
        }
        public bool RestrictForUser {
            get { return _RestrictForUser; }
            set { OnChanging("RestrictForUser", value); SetPropertyValue<bool>("RestrictForUser", ref _RestrictForUser, value); }
        }
        /// <summary>
        /// Not persisted: each read calls LeaveApplicationLogic and nothing is cached.
        /// </summary>
        [NonPersistent]
        public string Code { get { return _Get_Code(); } }
        [NonPersistent]
        public double LeaveEligible { get { return _Get_LeaveEligible(); } }
        [NonPersistent]
        public double LeaveEligibleforYear { get { return _Get_LeaveEligibleforYear(); } }
        [NonPersistent]
        public double LDay { get { return _Get_LDay(); } }
    }

}
