/*
 * Records a staff member's leave request: a date range with half-day sessions, whether supporting
 * documents were handed in, who approved it, and remarks. The leave number is read through a
 * persistent alias over SequentialNumber, so it is computed on each read and has no setter. A new
 * instance stores the current user in UserInput during AfterConstruction. The FromDate setter
 * pushes ToDate forward so the range stays ordered while editing, and a class-level criteria rule
 * enforces the same order again at save. School, academic year and data input location are
 * required on save but hidden from detail views.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.Utils;
using DevExpress.Persistent.Base;
using DisplayNameAttribute = System.ComponentModel.DisplayNameAttribute;

namespace ZalroTor.Module.BusinessObjects.StudentAttendance
{
    /// <summary>
    /// The save rule compares dates only, not sessions. A leave on one day from FromSession Evening
    /// to ToSession Morning therefore passes it.
    /// </summary>
    [DefaultClassOptions()]
    [DefaultProperty("LeaveNo")]
    [NavigationItem("Staff Info"), DisplayName("Staff Leave Application")]
    [RuleCriteria("RuleCriteria for StaffLeaveApplication.ToDate", DefaultContexts.Save, "ToDate >= FromDate", CustomMessageTemplate = "Reverse Date Not Allowed")]
    public class StaffLeaveApplication : BasePersistentObject, ISupportSequentialNumber, ISchoolDependent, IAcademicYearDependent, IDataInputDependent
    {
        private int intLeaveNo;
        /// <summary>
        /// Must be present and unique among saved applications; both checks run on save.
        /// </summary>
        [RuleUniqueValue("ReleUniqueValue for StaffLeaveApplication.LeaveNo", DefaultContexts.Save), RuleRequiredField("RuleRequiredField for StaffLeaveApplication.LeaveNo", DefaultContexts.Save)]
        [PersistentAlias("SequentialNumber")]
        public int LeaveNo
        {
            get
            {
                // EvaluateAlias computes the SequentialNumber value afresh on every read, and
                // Convert.ToInt32 turns a null result into 0. The field only caches the last value
                // read.
                intLeaveNo = Convert.ToInt32(EvaluateAlias("LeaveNo"));
                return intLeaveNo;
            }
        }
        private StaffMaster objStudentName;
        [ImmediatePostData]
        public StaffMaster StaffName { get { return objStudentName; } set { SetPropertyValue<StaffMaster>("StaffName", ref objStudentName, value); } }
        private ConstantInfo refLeaveType;
        private DateTime dtpFromDate;
        public DateTime FromDate
        {
            get { return dtpFromDate; }
            set
            {
                SetPropertyValue<DateTime>("FromDate", ref dtpFromDate, value);
                // Skipped while loading, so values fetched from the database are not rewritten.
                // Example: ToDate is the 5th and FromDate is set to the 10th, so ToDate becomes
                // the 10th. Moving FromDate earlier leaves ToDate untouched.
                if (!IsLoading && ToDate < value) ToDate = value;
            }
        }
        /// <summary>
        /// Names the half of the day at each end of the leave. Morning has the underlying value 0
        /// and Evening 1.
        /// </summary>
        public enum eLeaveSession
        {
            Morning,
            Evening
        }
        private eLeaveSession objFromSession;
        public eLeaveSession FromSession { get { return objFromSession; } set { SetPropertyValue<eLeaveSession>("FromSession", ref objFromSession, value); } }
        private DateTime dtpToDate;
        public DateTime ToDate { get { return dtpToDate; } set { SetPropertyValue<DateTime>("ToDate", ref dtpToDate, value); } }
        private eLeaveSession objToSession;
        public eLeaveSession ToSession { get { return objToSession; } set { SetPropertyValue<eLeaveSession>("ToSession", ref objToSession, value); } }
        private bool boolDocSubmitted;
        /// <summary>
        /// ImmediatePostData sends each toggle to the object at once, so the appearance rules on
        /// DocDetails and AttachDocument re-evaluate while the detail view is open.
        /// </summary>
        [VisibleInListView(false), ImmediatePostData]
        public bool IsDocSubmitted { get { return boolDocSubmitted; } set { SetPropertyValue<bool>("IsDocSubmitted", ref boolDocSubmitted, value); } }
        private string strDocDetails;
        /// <summary>
        /// The rule applies only in detail views, and only while IsDocSubmitted is false. Size caps
        /// the stored text at 255 characters.
        /// </summary>
        [ AppearanceAttribute("DocDetails", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show, Criteria = "IsDocSubmitted = 0", Context = "DetailView")]
        [VisibleInListView(false)]
        [Size(255)]
        public string DocDetails { get { return strDocDetails; } set { SetPropertyValue<string>("DocDetails", ref strDocDetails, value); } }
        /// <summary>
        /// Uses the same condition and context as the DocDetails rule. As an auto-property, it does
        /// not go through SetPropertyValue.
        /// </summary>
        [AppearanceAttribute("AttachDocument", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show, Criteria = "IsDocSubmitted = 0", Context = "DetailView")]
        [VisibleInListView(false)]
        public FileData AttachDocument { get; set; }
        private StaffMaster objApprovedBy;
        [VisibleInListView(false)]
        public StaffMaster ApprovedBy { get { return objApprovedBy; } set { SetPropertyValue<StaffMaster>("ApprovedBy", ref objApprovedBy, value); } }
        private string strRemarks;
        /// <summary>
        /// Size(4096) lets the stored remarks hold up to 4096 characters.
        /// </summary>
        [VisibleInListView(false), Size(4096)]
        public string Remarks { get { return strRemarks; } set { SetPropertyValue<string>("Remarks", ref strRemarks, value); } }

        protected IObjectSpace ObjectSpace { get; set; }
        public StaffLeaveApplication(Session session) : base(session) { }
        public override void AfterConstruction() {
            // Runs only when a new instance is created, not when one is loaded, so UserInput
            // records the creator.
            base.AfterConstruction();
            // Looks up the object space that owns this object so users can be queried. If no
            // UserAccess has the current user's Oid, UserInput stays null.
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            UserInput = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
        }

        [VisibleInDetailView(false), RuleRequiredField("RuleRequiredField for StaffLeaveApplication.AcademicYearId", DefaultContexts.Save), VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            // Has no backing field: GetPropertyValue and SetPropertyValue keep the value in XPO's
            // own property store. It is hidden from both views yet required on save, so code must
            // set it before saving.
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }

        [VisibleInDetailView(false), VisibleInListView(false), RuleRequiredField("RuleRequiredField for StaffLeaveApplication.SchoolId", DefaultContexts.Save)]
        public School SchoolId
        {
            // Stored like AcademicYearId and equally hidden, so the save fails until code assigns
            // a school.
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }

        [RuleRequiredField("RuleRequiredField for StaffLeaveApplication.DataInput", DefaultContexts.Save), VisibleInDetailView(false), VisibleInListView(true)]
        public DataLocation DataInput
        {
            // Required on save but visible only in list views, so the user cannot enter it in the
            // detail form.
            get { return GetPropertyValue<DataLocation>("DataInput"); }
            set { SetPropertyValue<DataLocation>("DataInput", value); }
        }

        [VisibleInDetailView(false), VisibleInListView(true)]
        public UserAccess UserInput
        {
            // Shown in lists but hidden in the detail view; for new instances the value comes from
            // AfterConstruction.
            get { return GetPropertyValue<UserAccess>("UserInput"); }
            set { SetPropertyValue<UserAccess>("UserInput", value); }
        }
    }
}
