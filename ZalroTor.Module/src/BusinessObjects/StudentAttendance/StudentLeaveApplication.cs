/*
 * Stores one student's leave request: the student, a date range with a session at each end,
 * supporting-document details, the approver and remarks. LeaveNo, Class and Section are
 * PersistentAlias expressions rather than stored fields. LeaveNo reads SequentialNumber, while
 * Class and Section read through the chosen StudentSection, so they follow StudentName. Setting
 * FromDate pushes ToDate forward when it would fall before the new start, and a save rule still
 * rejects any ToDate earlier than FromDate. New records capture the current user in UserInput, and
 * the school, academic year and data-input references are required on save although hidden from
 * both views.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using DevExpress.ExpressApp.Model;
using ZalroTor.Module.BusinessObjects.Settings;
using DevExpress.ExpressApp.ConditionalAppearance;


namespace ZalroTor.Module.BusinessObjects.StudentAttendance
{
    [DefaultClassOptions, NavigationItem("Student Attendance"), System.ComponentModel.DisplayName("Student Leave Application"), DefaultProperty("LeaveNo")]
    [RuleCriteria("RuleCriteria for StudentLeaveApplication.ToDate", DefaultContexts.Save, "ToDate >= FromDate", CustomMessageTemplate = "Reverse Date Not Allowed")]
    public class StudentLeaveApplication : BasePersistentObject, ISupportSequentialNumber, ISchoolDependent, IAcademicYearDependent, IDataInputDependent
    {
        #region Private Members
        /// <summary>
        /// Values are given explicitly, so Morning is 0 and is the value an unset FromSession or
        /// ToSession field holds.
        /// </summary>
        public enum eLeaveSession { Evening = 1, Morning = 0, NONE = 2, FullDay = 3 }
        /// <summary>
        /// Written by the LeaveNo getter as a cache; the value returned always comes from
        /// evaluating the alias afresh.
        /// </summary>
        private Int32 intLeaveNo;
        private StudentSection objStudentName;
        private ConstantInfo refLeaveType;
        private DateTime dtpFromDate;
        private eLeaveSession objFromSession;
        private DateTime dtpToDate;
        private eLeaveSession objToSession;
        private bool boolDocSubmitted;
        private string strDocDetails;
        private StaffMaster objApprovedBy;
        private string strRemarks;
        #endregion
        /// <summary>
        /// Set only in AfterConstruction, where it is used to look up the current user.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }
        #region Constructors

        public StudentLeaveApplication(Session session)
            : base(session)
        {
        }
        #endregion
        #region AfterConstruction
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            // CurrentUserId() resolves inside the criteria, so UserInput is the logged-in user's
            // UserAccess row. The object must already belong to an object space at this point.
            UserInput = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
        }
        #endregion
        #region Properties
        /// <summary>
        /// LeaveNo is read-only and derived from SequentialNumber; the uniqueness rule checks that
        /// evaluated number across saved applications.
        /// </summary>
        [RuleUniqueValue("ReleUniqueValue for StudentLeaveApplication.LeaveNo", DefaultContexts.Save)]
        [RuleRequiredField("RuleRequiredField for StudentLeaveApplication.LeaveNo", DefaultContexts.Save)]
        [PersistentAlias("SequentialNumber")]
        public Int32 LeaveNo
        {
            get
            {
                // EvaluateAlias returns object, and Convert.ToInt32 turns a null result into 0.
                intLeaveNo = Convert.ToInt32(EvaluateAlias("LeaveNo"));
                return intLeaveNo;
            }
        }
        [RuleRequiredField("RuleRequiredField for StudentLeaveApplication.StudentName", DefaultContexts.Save)]
        [ImmediatePostData]
        public StudentSection StudentName
        {
            get
            {
                return objStudentName;
            }
            set
            {
                SetPropertyValue("StudentName", ref objStudentName, value);
            }
        }
        [RuleRequiredField("RuleRequiredField for StudentLeaveApplication.Class", DefaultContexts.Save)]
        [PersistentAlias("StudentName.ClassName")]
        public ClassMaster Class
        {
            get
            {
                // The alias yields null when StudentName or its ClassName is null, and that null
                // is returned unchanged.
                object tempObject = EvaluateAlias("Class");
                if (tempObject != null)
                {
                    return (ClassMaster)tempObject;
                }
                else
                {
                    return null;
                }
            }
        }
        [RuleRequiredField("RuleRequiredField for StudentLeaveApplication.Section", DefaultContexts.Save)]
        [PersistentAlias("StudentName.SectionName")]
        public SectionMaster Section
        {
            get
            {
                object tempObject = EvaluateAlias("Section");
                if (tempObject != null)
                {
                    return (SectionMaster)tempObject;
                }
                else
                {
                    return null;
                }
            }
        }
        [RuleRequiredField("RuleRequiredField for StudentLeaveApplication.FromDate", DefaultContexts.Save)]
        public DateTime FromDate
        {
            get { return dtpFromDate; }
            set { SetPropertyValue("FromDate", ref dtpFromDate, value);
                  // This keeps the range ordered during editing. For example, with ToDate on day
                  // 5, setting FromDate to day 8 moves ToDate to day 8, while a later FromDate of
                  // day 2 leaves it alone. On a new record ToDate starts at DateTime.MinValue, so
                  // the first FromDate entered is also copied into ToDate. The step is skipped
                  // while loading, so stored values are read back as they are.
                  if (!IsLoading && ToDate < value) ToDate = value;
            }
        }
        [RuleRequiredField("RuleRequiredField for StudentLeaveApplication.FromSession", DefaultContexts.Save)]
        public eLeaveSession FromSession
        {
            get
            {
                return objFromSession;
            }
            set
            {
                SetPropertyValue("FromSession", ref objFromSession, value);
            }
        }
        [RuleRequiredField("RuleRequiredField for StudentLeaveApplication.ToDate", DefaultContexts.Save)]
        public DateTime ToDate
        {
            get
            {
                return dtpToDate;
            }
            set
            {
                // There is no matching check here, so setting ToDate below FromDate is caught only
                // by the class-level save rule.
                SetPropertyValue("ToDate", ref dtpToDate, value);
            }
        }
        [RuleRequiredField("RuleRequiredField for StudentLeaveApplication.ToSession", DefaultContexts.Save)]
        public eLeaveSession ToSession
        {
            get
            {
                return objToSession;
            }
            set
            {
                SetPropertyValue("ToSession", ref objToSession, value);
            }
        }
        [VisibleInListView(false),ImmediatePostData]
        public bool IsDocSubmitted
        {
            get
            {
                return boolDocSubmitted;
            }
            set
            {
                SetPropertyValue("IsDocSubmitted", ref boolDocSubmitted, value);
            }
        }
        /// <summary>
        /// The rule applies Show in the detail view when IsDocSubmitted is false; when that
        /// criteria does not match, the rule is not applied and the item keeps its default
        /// visibility.
        /// </summary>
        [Appearance("DocDetails", Visibility = ViewItemVisibility.Show, Criteria = "IsDocSubmitted = 0", Context = "DetailView")]
        [Size(255)]
        [VisibleInListView(false)]
        public string DocDetails
        {
            get
            {
                return strDocDetails;
            }
            set
            {
                SetPropertyValue("DocDetails", ref strDocDetails, value);
            }
        }
        [Appearance("AttachDocument", Visibility = ViewItemVisibility.Show, Criteria = "IsDocSubmitted = 0", Context = "DetailView")]
        [VisibleInListView(false)]
        public DevExpress.Persistent.BaseImpl.FileData AttachDocument { get; set; }
        [VisibleInListView(false)]
        public StaffMaster ApprovedBy
        {
            get
            {
                return objApprovedBy;
            }
            set
            {
                SetPropertyValue("ApprovedBy", ref objApprovedBy, value);
            }
        }
        [VisibleInListView(false)]
        [Size(4096)]
        public string Remarks
        {
            get
            {
                return strRemarks;
            }
            set
            {
                SetPropertyValue("Remarks", ref strRemarks, value);
            }
        }
        /// <summary>
        /// Required, but neither view shows it, so it has to be assigned in code before a save can
        /// pass.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StudentLeaveApplication.AcademicYearId", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get
            {
                return GetPropertyValue<AcademicYearMaster>("AcademicYearId");
            }
            set
            {
                SetPropertyValue("AcademicYearId", value);
            }
        }
        [RuleRequiredField("RuleRequiredField for StudentLeaveApplication.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId
        {
            get
            {
                return GetPropertyValue<School>("SchoolId");
            }
            set
            {
                SetPropertyValue("SchoolId", value);
            }
        }
        [RuleRequiredField("RuleRequiredField for StudentLeaveApplication.DataInput", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(true)]
        public DataLocation DataInput
        {
            get
            {
                return GetPropertyValue<DataLocation>("DataInput");
            }
            set
            {
                SetPropertyValue("DataInput", value);
            }
        }
        /// <summary>
        /// Filled in AfterConstruction with the current user; unlike DataInput it has no
        /// required-field rule.
        /// </summary>
        [VisibleInDetailView(false), VisibleInListView(true)]
        public UserAccess UserInput
        {
            get
            {
                return GetPropertyValue<UserAccess>("UserInput");
            }
            set
            {
                SetPropertyValue("UserInput", value);
            }
        }
        #endregion
    }
}
