/*
 * Stores a parent-teacher meeting for one class and term, together with an aggregated list of
 * PTAAttendance rows, one per student. Choosing a Class in the UI runs fnPTAAttendance, which
 * deletes the existing rows and creates a fresh row for every StudentSection matching the class,
 * AcademicYearId and SchoolId. New meetings start with Verified set to estaffDoc.InCompleted and
 * UserInput set to the current user. A save is rejected unless at least one attendance row exists.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Settings;
using DevExpress.ExpressApp.ConditionalAppearance;
namespace ZalroTor.Module.BusinessObjects.StudentAttendance
{
    /// <summary>
    /// Because of the PTAAttendance.Count rule, a meeting cannot be saved before a class is chosen
    /// or when no student matches the class, year and school.
    /// </summary>
    [DefaultClassOptions, NavigationItem("Student Attendance"), System.ComponentModel.DisplayName("PTA Meetings"), DefaultProperty("Title")]
    [RuleCriteria("RuleCriteria for PTA Attendance", DefaultContexts.Save, "PTAAttendance.Count > 0", CustomMessageTemplate = "Parents Attendance doesn't exists")]
    public class PTAMeeting : BaseObject, ISchoolDependent, IAcademicYearDependent, IDataInputDependent
    {
        #region Private Members
        private string strTitle;
        private DateTime dtpConductedOn;
        private ConstantInfo objTerm;
        private ClassMaster objclass;
        #endregion

        /// <summary>
        /// Caches the object space that holds this meeting; it is set in AfterConstruction and
        /// looked up again in fnPTAAttendance, where new attendance rows are created in it.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }

        #region Constructors
        public PTAMeeting(Session session)
            : base(session)
        {
        }
        #endregion

        #region AfterConstruction
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            Verified = estaffDoc.InCompleted;
            // FindObjectSpaceByObject must return an object space here, because the next line uses
            // it without a null check. CurrentUserId() is evaluated inside the criteria, so
            // UserInput becomes the UserAccess row of the logged-in user.
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            UserInput = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
        }
        #endregion

        #region Properties
        public string Title
        {
            get
            {
                return strTitle;
            }
            set
            {
                SetPropertyValue("Title", ref strTitle, value);
            }
        }
        [RuleRequiredField("RuleRequiredField for PTAMeeting.ConductedOn", DefaultContexts.Save)]
        public DateTime ConductedOn
        {
            get
            {
                return dtpConductedOn;
            }
            set
            {
                SetPropertyValue("ConductedOn", ref dtpConductedOn, value);
            }
        }
        /// <summary>
        /// This is a plain auto-property, so unlike the properties around it, a change raises no
        /// property-changed notification.
        /// </summary>
        public StaffMaster ConductedPerson { get; set; }
        [RuleRequiredField("RuleRequiredField for PTAMeeting.Term", DefaultContexts.Save)]
        [DataSourceCriteria("constantName In (50, 121)")]
        public ConstantInfo Term
        {
            get
            {
                return objTerm;
            }
            set
            {
                SetPropertyValue("Term", ref objTerm, value);
            }
        }
        [RuleRequiredField("RuleRequiredField for PTAMeeting.Class", DefaultContexts.Save)]
        [ImmediatePostData]
        public ClassMaster Class
        {
            get
            {
                return objclass;
            }
            set
            {
                SetPropertyValue("Class", ref objclass, value);
                // Regeneration runs only on a user edit: not while XPO loads or saves the object,
                // and not when the class is cleared. Picking another class therefore discards any
                // attendance already entered for the meeting.
                if (!IsLoading && !IsSaving && objclass != null)
                    fnPTAAttendance();
            }
        }
        FileData DocumentFileName { get; set; }
        /// <summary>
        /// The Appearance rule keeps Verified read-only, and it is visible only in list views; its
        /// starting value comes from AfterConstruction.
        /// </summary>
        [Appearance("Appearance Disable Edit AttendanceMaster.Verified", Enabled = false)]
        [VisibleInDetailView(false), VisibleInListView(true)]
        public estaffDoc Verified { get; set; }
        [RuleRequiredField("RuleRequiredField for PTAMeeting.AcademicYearId", DefaultContexts.Save)]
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
        [RuleRequiredField("RuleRequiredField for PTAMeeting.SchoolId", DefaultContexts.Save)]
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
        [RuleRequiredField("RuleRequiredField for PTAMeeting.DataInput", DefaultContexts.Save)]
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

        #region Attendance
        /// <summary>
        /// Rebuilds the attendance list by first clearing it, repeatedly deleting the row at index
        /// 0, and then adding one row per matching student. Running it twice therefore leaves one
        /// set of rows, not two.
        /// </summary>
        private void fnPTAAttendance()
        {
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (PTAAttendance.Count > 0)
            {
                for (int i = 0; i <= PTAAttendance.Count; i++)
                {
                    PTAAttendance[0].Delete();
                    if (PTAAttendance.Count == 1 || i >= PTAAttendance.Count)
                        i = 0;
                }
            }
            // This check comes after the deletion, so if there is no object space the collection
            // is left cleared and empty.
            if (ObjectSpace == null) return;
            if (objclass == null) return;
            // Students are matched on the meeting's AcademicYearId and SchoolId as well as the
            // class, so both should be set before a class is picked. The using block disposes the
            // query collection once the loop ends.
            using (XPCollection<StudentSection> collection = new XPCollection<StudentSection>(Session, new BinaryOperator("ClassName", objclass) & new BinaryOperator("AcademicYearId", AcademicYearId) & new BinaryOperator("SchoolId", SchoolId)))
                foreach (StudentSection obj in collection)
                {
                    // Each row is created in the meeting's object space and linked through the
                    // association collection, so it is saved with the meeting.
                    PTAAttendance newPTAAttendance = ObjectSpace.CreateObject<PTAAttendance>();
                    newPTAAttendance.StudentName = obj;
                    this.PTAAttendance.Add(newPTAAttendance);
                } 
        }
        #endregion

        #region AttendanceDetail
        /// <summary>
        /// Aggregated makes the attendance rows part of the meeting: they are edited inside its
        /// detail view and deleted along with it.
        /// </summary>
        [Aggregated,Association("PTAAttendanceDetailReferencePTAMeeting")]
        public XPCollection<PTAAttendance> PTAAttendance
        {
            get
            {
                return GetCollection<PTAAttendance>("PTAAttendance");
            }
        }

        #endregion
    }
}
