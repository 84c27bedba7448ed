/*
 * Defines a persistent attendance entry for one class, section and date, and fills its detail rows
 * with one row per listed student. Setting AttendanceDate, Class or Section outside loading and
 * saving calls fnStudentAttenanceDetail. That method drops the current rows and rebuilds them from
 * StudentSection records of the current academic year and the user's school. Each row's Morning
 * and Evening values come from a StudentLeaveApplication covering the date, or are both
 * eAttendance.P when none is found. On save, validation requires at least one detail row and a
 * unique combination of date, class, section, school and academic year.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Web.SystemModule;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Web.Editors.ASPx;
using System.Web.UI.WebControls;
using DevExpress.ExpressApp.Web;
using DevExpress.Xpo.DB;
using System.Data.SqlClient;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using DevExpress.Xpo.Metadata;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Data.Filtering;
using ZalroTor.Module.BusinessObjects.Settings;

namespace ZalroTor.Module.BusinessObjects.StudentAttendance
{
    /// <summary>
    /// SkipNullOrEmptyValues = false keeps the uniqueness check running even when some of the five
    /// key properties are empty, so empty values take part in the comparison.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Student Attendance")]
    [System.ComponentModel.DisplayName("Student Attendance")]
    [DefaultProperty("AttendanceDate")]
    [RuleCriteria("RuleCriteria for Student Attendance Detail", DefaultContexts.Save, "StudentAttendanceDetail.Count > 0", CustomMessageTemplate = "Student list not exists in the attendance Detail")]
    [RuleCombinationOfPropertiesIsUnique("Uniqueness for Student Attendance", DefaultContexts.Save, "AttendanceDate, Class, Section, SchoolId,AcademicYearId", SkipNullOrEmptyValues = false, CustomMessageTemplate = "Attendance already exists for Class: {Class} - {Section} dt: {AttendanceDate}")]
    public class AttendanceMaster : BasePersistentObject, ISupportSequentialNumber,ISchoolDependent,IAcademicYearDependent,IDataInputDependent
    {
        /// <summary>
        /// Backing fields for the properties that use SetPropertyValue with a ref field; the other
        /// persistent properties keep their values through GetPropertyValue and SetPropertyValue by
        /// name.
        /// </summary>
        DateTime dtpEntryDate;
        DateTime dtpAttendanceDate;
        ClassMaster objClass;
        SectionMaster objSection;
        string strRemarks;
        /// <summary>
        /// Object space holding this object; set in AfterConstruction and assigned again at the
        /// start of every detail rebuild.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }
        public AttendanceMaster(Session session) : base(session) { }
        /// <summary>
        /// XPO calls this only for newly created objects, not when loading saved ones, so these
        /// defaults apply to new entries only.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            this.EntryDate = System.DateTime.Today.Date;
            this.Verified = estaffDoc.InCompleted;
            // Going through the setter starts a rebuild, but Class is still null here, so it only
            // clears the empty detail list and returns.
            this.AttendanceDate = System.DateTime.Today.Date;
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            // UserInput is the UserAccess whose Oid equals CurrentUserId(), and its StaffName is
            // copied so the entry records the creating user's staff record.
            this.UserInput = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
            StaffName = UserInput.StaffName;
        }
        /// <summary>
        /// Read-only number evaluated from the SequentialNumber alias; it returns 0 whenever the
        /// alias evaluates to null.
        /// </summary>
        [RuleUniqueValue("ReleUniqueValue for AttendanceMaster.EntryNo", DefaultContexts.Save), RuleRequiredField("RuleRequiredField for AttendanceMaster.EntryNo", DefaultContexts.Save)]
        [PersistentAlias("SequentialNumber")]
        public int EntryNo
        {
            get
            {
                object tempObject = EvaluateAlias("EntryNo");
                if (tempObject != null)
                {
                    return Convert.ToInt32(tempObject);
                }
                else
                {
                    return 0;
                }
            }
        }
        [RuleRequiredField("RuleRequiredField for AttendanceMaster.EntryDate", DefaultContexts.Save)]
        public DateTime EntryDate
        {
            get { return dtpEntryDate; }
            set { SetPropertyValue("EntryDate", ref dtpEntryDate, value); }
        }
        [RuleRequiredField("RuleRequiredField for AttendanceMaster.AttendanceDate", DefaultContexts.Save)]
        [ImmediatePostData()]
        public DateTime AttendanceDate
        {
            get { return dtpAttendanceDate; }
            set
            {
                // The time part is dropped, so 10:30 on a day is stored as midnight of that day,
                // which matches the Date comparisons against leave ranges in the rebuild.
                SetPropertyValue("AttendanceDate", ref dtpAttendanceDate, value.Date);
                // The rebuild runs only on edits, not while XPO loads or saves the object;
                // otherwise opening a saved entry would delete its stored rows.
                if (!IsLoading && !IsSaving && dtpAttendanceDate != null)
                {
                    fnStudentAttenanceDetail();
                }
            }
        }
        [RuleRequiredField("RuleRequiredField for AttendanceMaster.Class", DefaultContexts.Save)]
        [ImmediatePostData()]
        public ClassMaster Class
        {
            get { return objClass; }
            set
            {
                SetPropertyValue("Class", ref objClass, value);
                // Section is not cleared when Class changes, so the rebuild uses whichever Section
                // is still set.
                if (!IsLoading && !IsSaving && objClass != null)
            {
                    fnStudentAttenanceDetail();
                }
            }
        }

        [RuleRequiredField("RuleRequiredField for AttendanceMaster.Section", DefaultContexts.Save)]
        [DataSourceProperty("Class.Sections")]
        [ImmediatePostData()]
        public SectionMaster Section
        {
            get { return objSection; }
            set { 
                SetPropertyValue("Section", ref objSection, value);
                if (!IsLoading && !IsSaving && objSection != null)
            {
                fnStudentAttenanceDetail();
                }
            }
        }
         public string Remarks
        {
            get { return strRemarks; }
            set { SetPropertyValue("Remarks", ref strRemarks, value); }
        }

         /// <summary>
         /// Shown only in list views and not editable; filled from the creating user in
         /// AfterConstruction.
         /// </summary>
         [Appearance("Appearance Disable Edit AttendanceMaster.StaffName", Enabled = false)]
         [VisibleInDetailView(false)]
         [VisibleInListView(true)]
         public StaffMaster StaffName { get; set; }

         /// <summary>
         /// Starts as estaffDoc.InCompleted in AfterConstruction and cannot be edited from these
         /// views.
         /// </summary>
         [Appearance("Appearance Disable Edit AttendanceMaster.Verified", Enabled = false)]
         [VisibleInDetailView(false)]
         [VisibleInListView(true)]
         public estaffDoc Verified { get; set; }

         [RuleRequiredField("RuleRequiredField for AttendanceMaster.AcademicYear", DefaultContexts.Save)]
         [VisibleInDetailView(false)]
         [VisibleInListView(false)]
         public AcademicYearMaster AcademicYearId { get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); } set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); } }

        [RuleRequiredField("RuleRequiredField for AttendanceMaster.SchoolId", DefaultContexts.Save)]
         [VisibleInDetailView(false)]
         [VisibleInListView(false)]
        public School SchoolId { get { return GetPropertyValue<School>("SchoolId"); } set { SetPropertyValue<School>("SchoolId", value); } }
         [RuleRequiredField("RuleRequired for AttendanceMaster.DataInput", DefaultContexts.Save)]
         [VisibleInDetailView(false)]
         [VisibleInListView(true)]
        public DataLocation DataInput { get { return GetPropertyValue<DataLocation>("DataInput"); } set { SetPropertyValue<DataLocation>("DataInput", value); } }
         [VisibleInDetailView(false)]
         [VisibleInListView(true)]
        public UserAccess UserInput { get { return GetPropertyValue<UserAccess>("UserInput"); } set { SetPropertyValue<UserAccess>("UserInput", value); } }

        /// <summary>
        /// Aggregated, so the detail rows belong to this entry and are deleted with it; each row
        /// points back through AttendanceDetail.AttendanceId.
        /// </summary>
        [Association("AttendanceDetailReferenceStudentAttendance"), Aggregated]
        public XPCollection<AttendanceDetail> StudentAttendanceDetail
        {
            get
            {
                return GetCollection<AttendanceDetail>("StudentAttendanceDetail");
            }
        }
        /// <summary>
        /// Rebuilds StudentAttendanceDetail from scratch. It stops with no rows if the object
        /// space, class, class name, section or status record is missing. Otherwise it adds one row
        /// per matching student, with Morning and Evening set from that student's leave application
        /// for the date.
        /// </summary>
        public void fnStudentAttenanceDetail()
        {
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            // Existing rows for this entry are deleted before any check. If a later check returns
            // early, the list stays empty.
            Session.Delete(StudentAttendanceDetail.ToList());
            if (ObjectSpace == null)
            {
                return;
            }
            if (dtpAttendanceDate == null)
            {
                return;
            }
            if (objClass == null)
            {
                return;
            }
            if (objClass.ClassName == null)
            {
                return;
            }
            if (objSection == null)
            {
                return;
            }
            // Only students whose StudentSection.Status equals this ConstantInfo record are
            // listed; if the record is not found, no rows are built.
            ConstantInfo objStatus = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 34 And ShortDesc = 'A'"));
            if (objStatus == null)
            {
                return;
            }
            // Academic year and school come from the session functions, not from this entry's
            // AcademicYearId and SchoolId properties.
            AcademicYearMaster objAY = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            School objSchool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            // Students are selected by this entry's Class and Section plus the current academic
            // year, the user's school and the status found above.
            using (XPCollection<StudentSection> xpcCurrentStudents = new XPCollection<StudentSection>(Session, CriteriaOperator.Parse("ClassName = ? And SectionName = ? and AcademicYearId = ? And SchoolId = ? And Status = ?", objClass, objSection, objAY, objSchool, objStatus)))
            {                
                foreach (var objSS in xpcCurrentStudents)
                {
                    // ectrInsert marks a half-day covered by the leave and ectrBan a half-day
                    // outside it; both are set again for each student.
                    eAttendance ectrInsert = eAttendance.H; 
                    eAttendance ectrBan = eAttendance.P;  
                    
                    // Matches StudentName against the StudentSection Oid and takes one application
                    // whose range includes the date; for example, a leave from the 10th to the
                    // 12th matches an AttendanceDate of the 11th.
                    StudentLeaveApplication objBlockLeaveInfo = ObjectSpace.FindObject<StudentLeaveApplication>(CriteriaOperator.Parse("StudentName=? And (FromDate <= ? And ToDate >= ?)",objSS.Oid,dtpAttendanceDate.Date,dtpAttendanceDate.Date));
                    if (objBlockLeaveInfo != null)
                    {
                        AttendanceDetail objStudAttDetail = ObjectSpace.CreateObject<AttendanceDetail>();
                        objStudAttDetail.AttendanceId = this;
                        objStudAttDetail.StudentName = objSS;


                        {
                            // For a one-day leave, NONE to Morning covers only the morning,
                            // Evening to Evening only the evening, and NONE to Evening both; any
                            // other session pair leaves Morning and Evening unset here.
                            if (objBlockLeaveInfo.FromDate == objBlockLeaveInfo.ToDate)
                            {
                                if (objBlockLeaveInfo.FromSession == StudentLeaveApplication.eLeaveSession.NONE && objBlockLeaveInfo.ToSession == StudentLeaveApplication.eLeaveSession.Morning)
                                {
                                    objStudAttDetail.Morning = ectrInsert;
                                    objStudAttDetail.Evening = ectrBan;
                                }
                                else if (objBlockLeaveInfo.FromSession == StudentLeaveApplication.eLeaveSession.Evening && objBlockLeaveInfo.ToSession == StudentLeaveApplication.eLeaveSession.Evening)
                                {
                                    objStudAttDetail.Morning = ectrBan;
                                    objStudAttDetail.Evening = ectrInsert;
                                }
                                else if (objBlockLeaveInfo.FromSession == StudentLeaveApplication.eLeaveSession.NONE && objBlockLeaveInfo.ToSession == StudentLeaveApplication.eLeaveSession.Evening)
                                {
                                    objStudAttDetail.Morning = ectrInsert;
                                    objStudAttDetail.Evening = ectrInsert;
                                }
                            }
                            else if (objBlockLeaveInfo.FromDate != objBlockLeaveInfo.ToDate)
                            {
                                // On the first day of a longer leave, FromSession decides: Morning
                                // covers both halves, Evening only the evening. Example: a leave
                                // from the 10th to the 12th starting Evening, with AttendanceDate
                                // the 10th, gives Morning ectrBan and Evening ectrInsert.
                                if (objBlockLeaveInfo.FromDate.Date == dtpAttendanceDate.Date)
                                {
                                    if (objBlockLeaveInfo.FromSession == StudentLeaveApplication.eLeaveSession.Morning)
                                    {
                                        objStudAttDetail.Morning = ectrInsert;
                                        objStudAttDetail.Evening = ectrInsert;                                    
                                    }
                                    else if (objBlockLeaveInfo.FromSession == StudentLeaveApplication.eLeaveSession.Evening)
                                    {
                                        objStudAttDetail.Morning = ectrBan;
                                        objStudAttDetail.Evening = ectrInsert;                                    }
                                }
                                else if (objBlockLeaveInfo.ToDate.Date == dtpAttendanceDate.Date)
                                {
                                    if (objBlockLeaveInfo.ToSession == StudentLeaveApplication.eLeaveSession.Morning)
                                    {
                                        objStudAttDetail.Morning = ectrInsert;
                                        objStudAttDetail.Evening = ectrBan;                                    
                                    }
                                    else if (objBlockLeaveInfo.ToSession == StudentLeaveApplication.eLeaveSession.Evening)
                                    {                                       
                                        objStudAttDetail.Morning = ectrInsert;
                                        objStudAttDetail.Evening = ectrInsert;                                    
                                    }                                
                                }
                                else
                                {
                                    objStudAttDetail.Morning = ectrInsert;
                                    objStudAttDetail.Evening = ectrInsert;                                
                                }
                            }
                        }
                                // Only rows built from a leave application keep a reference to it.
                                objStudAttDetail.LeaveID = objBlockLeaveInfo;
                        StudentAttendanceDetail.Add(objStudAttDetail);
                    }
                    else
                    {
                        // With no leave found, both halves are set to ectrBan and LeaveID stays
                        // unset.
                        AttendanceDetail objStudAttDetail = ObjectSpace.CreateObject<AttendanceDetail>();
                        objStudAttDetail.AttendanceId = this;
                        objStudAttDetail.StudentName = objSS;
                        objStudAttDetail.Morning = ectrBan;
                        objStudAttDetail.Evening = ectrBan;
                        StudentAttendanceDetail.Add(objStudAttDetail);
                    }                    
                }
            }
        }
    }
}
