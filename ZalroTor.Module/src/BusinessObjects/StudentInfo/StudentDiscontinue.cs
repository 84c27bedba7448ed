/*
 * Records a student leaving the school (relieve or discontinue) as a persistent XPO object. On
 * save it copies the chosen status and TC flag onto the student's master record and onto the
 * current-year section record, and marks any next-year section record with status 'R'. Cancelling
 * or deleting the record pushes status "A" back instead. During a normal save it also fills
 * qualifiedDesc and Subject from the class hierarchy and the section's open subjects. All lookups
 * go through the object space that owns this object, so those helpers do nothing when no object
 * space is found.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.Utils;
using DisplayNameAttribute = DevExpress.Xpo.DisplayNameAttribute;

namespace ZalroTor.Module.BusinessObjects.StudentInfo
{
    /// <summary>
    /// Saving is refused once the student's section has moved to a different academic year than
    /// AcademicYearId, and a cancelled record is shown in red strikeout.
    /// </summary>
    [DefaultClassOptions, NavigationItem("Student Admission"), System.ComponentModel.DisplayName("Student Relieve"), DefaultProperty("StudentName")]
    [RuleCriteria("RuleCriteria for StudentDiscontinue.StudentName", DefaultContexts.Save, "StudentName.StudentName.CurrentAcademicYear == AcademicYearId",
       CustomMessageTemplate = "Discontinue can't be made for '{TargetObject}' because the student already has been promoted to next Academic Year.")]
    [Appearance("StudentDiscontinue Cancel TC No", TargetItems="*", Criteria = "Cancel = true", Enabled = true,
    FontColor = "Red", FontStyle = FontStyle.Strikeout)]
    public class StudentDiscontinue : BasePersistentObject, ISchoolDependent, IAcademicYearDependent, IDataInputDependent
    {
        public StudentDiscontinue(Session session)
            : base(session)
        { }
        /// <summary>
        /// Runs only for newly created records: both dates default to now, and the receipt person
        /// and input user are looked up from the logged-in user. FeeDateVisible is forced to true
        /// here, overriding the Captions value it gets at construction.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            LastAttendDate = DateTime.Now;
            TCDate = DateTime.Now;
            FeeDateVisible = true;
            UserAccess xStaff = Session.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
            if (xStaff != null)
                ReceiptPerson = xStaff.StaffName;
            UserInput = Session.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));

        }

        string strSNo;
        StudentSection objStudentid;
        DateTime dtpLastAttendDate;
        string strReason;
        string strRemarks;
        bool objTCIssued;
        bool boolCancel;
        /// <summary>
        /// Holds the status code last pushed by OnSaving or OnDeleting; it is not stored and starts
        /// empty on a freshly loaded object.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public string strStatus { get; private set; }

        protected IObjectSpace ObjectSpace { get; set; }

        /// <summary>
        /// Cancellation takes priority: a cancelled record always resets the student to "A" with no
        /// TC, whatever Status says. Otherwise the status code and TC flag are pushed to the
        /// related records, and the qualification text and subject list are rebuilt.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();
            if (Cancel == true)
            {
                strStatus = "A";
                fnUpdateStatus(strStatus, false, objStudentid);
            }
            else if ((!IsLoading && IsSaving && !IsDeleted))
            {
                strStatus = Status.ShortDesc;
                fnUpdateStatus(strStatus, TCIssued, objStudentid);
                Qdesc();
                StudCurrentSubject();

            }
        }
        /// <summary>
        /// Deleting has the same effect on the student as cancelling: status "A" and TC cleared.
        /// </summary>
        protected override void OnDeleting()
        {
            base.OnDeleting();
            strStatus = "A";
            fnUpdateStatus(strStatus, false, objStudentid);
        }

        [RuleRequiredField("RuleRequiredField for StudentDiscontinue.SNo", DefaultContexts.Save), RuleUniqueValue("RuleUniqueValue for StudentDiscontinue.SNo", DefaultContexts.Save)]
        [PersistentAlias("ToStr(SequentialNumber)")]
        public string SNo
        {
            // The sequence number is padded to at least three digits, so 7 becomes "007" and 1234
            // stays "1234". A null alias value converts to an empty string and becomes "000".
            get {

                strSNo = Convert.ToString(EvaluateAlias("SNo"));
                strSNo = "" + strSNo.PadLeft(3, '0');
                return strSNo; }
        }



        /// <summary>
        /// Both flags are captured from Captions when the object is constructed and drive the
        /// appearance rules below.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool Admin { get; } = Captions.IsAdministrator;
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool FeeDateVisible { get; private set; } = Captions.GlobalSeqDateChange;
        public string TCCode { get; set; }
        public DateTime TCDate { get; set; }

        /// <summary>
        /// Only students whose status is A, T or P can be picked. The field locks in the detail
        /// view once a save has set strStatus to 'D'.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StudentDiscontinue.StudentName", DefaultContexts.Save), RuleUniqueValue("RuleUniqueField for StudentDiscontinue.StudentName", DefaultContexts.Save)]
        [ImmediatePostData]
        [Appearance("Appearance StudentName", Enabled = false, Criteria = "strStatus='D'", Context = "DetailView")]
        [DataSourceCriteria("Status.ShortDesc  In ('A','T','P')")]
        public StudentSection StudentName
        {
            get
            {
                return this.objStudentid;
            }
            set
            {
                SetPropertyValue<StudentSection>("StudentName", ref objStudentid, value);
            }
        }

        [Appearance("BalanceFeeAmount", Enabled = false)]
        public string BalanceFeeAmount { get; set; }

        /// <summary>
        /// Read through the selected StudentSection; returns null when no student is chosen.
        /// </summary>
        [PersistentAlias("StudentName.ClassName")]
        public ClassMaster ClassName
        {
            get
            {
                object tempObject = EvaluateAlias("ClassName");
                if (tempObject != null)
                {
                    return (ClassMaster)tempObject;
                }
                else { return null; }
            }
        }

        [PersistentAlias("StudentName.SectionName")]
        public SectionMaster SectionName
        {
            get
            {
                object tempObject = EvaluateAlias("SectionName");
                if (tempObject != null)
                {
                    return (SectionMaster)tempObject;
                }
                else { return null; }
            }
        }

        public DateTime LastAttendDate
        {
            get { return dtpLastAttendDate; }
            set
            {
                SetPropertyValue("LastAttendDate", ref dtpLastAttendDate, value);

            }
        }

        public string Reason
        {
            get { return strReason; }
            set { SetPropertyValue<string>("Reason", ref strReason, value); }
        }

        public string Remarks
        {
            get { return strRemarks; }
            set { SetPropertyValue<string>("Remarks", ref strRemarks, value); }
        }

        /// <summary>
        /// Every time the setter receives true, TCIssuedDate is reset to now, even if it was
        /// already true.
        /// </summary>
        [Appearance("Disable StudentDiscontinue.TCIssued", Visibility = ViewItemVisibility.Hide, Criteria = "Status.ShortDesc = 'R'")]
        public bool TCIssued
        {
            get
            {
                return objTCIssued;
            }
            set
            {
                SetPropertyValue("TCIssued", ref objTCIssued, value);
                if (TCIssued == true)
                    TCIssuedDate = DateTime.Now;
            }
        }

        [DisplayName("Whether failed or Not ?")]
        public StudentFailed StudentFailed { get; set; }

        [Appearance("Disable StudentDiscontinue.qualified", Enabled = true),
        VisibleInDetailView(false),VisibleInListView(true)]
        public bool qualified { get; set; }

        [VisibleInDetailView(false), VisibleInListView(false)]
         [Appearance("Disable StudentDiscontinue.qualifieddesc", Enabled = false)]
        public string qualifiedDesc { get; set; }

         /// <summary>
         /// Computed on each read: true when no class has a Hierarchy exactly one above the
         /// student's class. For example, a class at 12 with no class at 13 counts as completed.
         /// With no student selected it is false.
         /// </summary>
         [Appearance("Disable CourseCompleted", Enabled = false)]
        public bool CourseCompleted
        {
            get
            {
                bool boolCourseCompleted=false;
                if (objStudentid != null)
                {
                    ClassMaster xCM = Session.FindObject<ClassMaster>(CriteriaOperator.Parse(string.Format("Oid = '{0}'", objStudentid.ClassName.Oid)));
                    ClassMaster xCMNext = Session.FindObject<ClassMaster>(CriteriaOperator.Parse(string.Format("Hierarchy = '{0}'", xCM.Hierarchy + 1)));
                    if (xCMNext == null)
                        boolCourseCompleted = true;
                }
                return boolCourseCompleted;
            }
        }

        [Appearance("Disable StudentDiscontinue.TotalWorkDays", Enabled = true),
         VisibleInDetailView(false),VisibleInListView(true)]
        [DisplayName("Total Working Days in the Academic Session")]
        public string TotalWorkDays { get; set; }
        [Appearance("Disable StudentDiscontinue.TotalPresentDays", Enabled = true),
         VisibleInDetailView(false), VisibleInListView(true)]
        [DisplayName("Total Present Days")]
        public string TotalPresentDays { get; set; }

        [DisplayName("Student General  Conduct")]
        [DataSourceCriteria("MasterName = 76")]
        public ERPMaster StudentConduct { get; set; }

        [Appearance("Disable StudentDiscontinue.Subject", Enabled = true),
        VisibleInDetailView(false), VisibleInListView(true)]
        [Size(500)]
        public string Subject { get; set; }

        [Appearance("Disable StudentDiscontinue.TCIssuedDate", Visibility = ViewItemVisibility.Hide, Criteria = "TCIssued = 'False'")]
        [Appearance("Diable TCIssuedDate", Enabled = false, Criteria = "FeeDateVisible= 'False'")]
        public DateTime TCIssuedDate { get; set; }

        /// <summary>
        /// The pick list is limited to constant group 34 and excludes the active-type codes (N, A,
        /// T, P, E, B) that fnUpdateStatus assigns itself.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StudentDiscontinue.Status", DefaultContexts.Save)]
        [DataSourceCriteria("constantName = 34 and Not ShortDesc In ('N','A','T','P','E','B')")]
        public ConstantInfo Status { get; set; }

        [VisibleInDetailView(false), VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId { get; set; }

        public FileData Document { get; set; }

        /// <summary>
        /// CancelDate is stamped with the current time on every assignment, including ones that do
        /// not change the value. Non-administrators cannot change Cancel once it is true.
        /// </summary>
        [Appearance("Disable StudentDiscontinue.Cancel", Enabled = false, Criteria = "Admin= 'False' and Cancel = 'True'")]
        public bool Cancel
        {
            get
            {
                return boolCancel;
            }
            set
            {
                SetPropertyValue<bool>("Cancel", ref boolCancel, value);
                CancelDate = DateTime.Now;
            }
        }

        [VisibleInDetailView(true), VisibleInListView(false)]
        [Appearance("Disable StudentDiscontinue.CancelDate", Enabled = false)]
        public DateTime CancelDate { get; set; }

        [Appearance("Disable StudentDiscontinue.CancelReason", Enabled = false, Criteria = "Admin= 'False' and Cancel = 'True'")]
        public string CancelReason { get; set; }

        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId { get; set; }

        [RuleRequiredField("RuleRequiredField for StudentDiscontinue.DataInput", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(true)]
        public DataLocation DataInput
        {
            get { return GetPropertyValue<DataLocation>("DataInput"); }
            set { SetPropertyValue<DataLocation>("DataInput", value); }
        }

        [VisibleInDetailView(false), VisibleInListView(false)]
        [Appearance("Disable StudentDiscontinue.ReceiptPerson", Enabled = false)]
        public StaffMaster ReceiptPerson { get; set; }

        [VisibleInDetailView(false), VisibleInListView(true)]
        public UserAccess UserInput
        {
            get { return GetPropertyValue<UserAccess>("UserInput"); }
            set { SetPropertyValue<UserAccess>("UserInput", value); }
        }
        
        /// <summary>
        /// Builds a numbered list of the section's subjects that are not closed, ordered by subject
        /// hierarchy.
        /// </summary>
        public void StudCurrentSubject()
        {
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null)
                return;
            XPCollection<SectionSubject> xpSub = new XPCollection<SectionSubject>(Session, CriteriaOperator.Parse("SectionName = ? And SubjectClosing = 'False'",
            objStudentid.SectionName), new SortProperty("SubjectName.Hierarchy", SortingDirection.Ascending));
            if (xpSub == null)
                return;
            int i = 0;
            string strSubject = "";
            // Items after the first are separated by five spaces, except that item 4 starts a new
            // line. For example, subjects A to E give "1.A     2.B     3.C", a line break, then
            // "4.D     5.E".
            foreach (SectionSubject section in xpSub)
            {
                i++;
                if (strSubject == "")
                    strSubject = strSubject + i + "." + section.SubjectName;
                else if (i == 4)
                    strSubject = strSubject + Environment.NewLine + i + "." + section.SubjectName;
                else
                    strSubject = strSubject + "     " + i + "." + section.SubjectName;
            }
            Subject = strSubject;
        }
        /// <summary>
        /// Describes promotion for the certificate: "No" unless qualified, otherwise the class one
        /// hierarchy step up, or "Higher Studies" when there is none.
        /// </summary>
        public void Qdesc()
        {
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null)
                return;
            if (qualified == true)
            {
                ClassMaster xpClass = ObjectSpace.FindObject<ClassMaster>(CriteriaOperator.Parse(string.Format("Oid = '{0}'", objStudentid.ClassName.Oid)));
                ClassMaster xpNextClass = ObjectSpace.FindObject<ClassMaster>(CriteriaOperator.Parse(string.Format("Hierarchy = '{0}'", xpClass.Hierarchy + 1)));
                if(xpNextClass !=null)
                qualifiedDesc = "Yes If So, to Which Class : " + xpNextClass.ClassName + " ( " + xpNextClass.ClassNameInWords + " )";
                else
                     qualifiedDesc ="Yes If So, to Which Class : ( Higher Studies )";
            }
            else
                qualifiedDesc = "No";
        }

        /// <summary>
        /// Pushes a status code to the student master and the current-year section, and marks a
        /// next-year section record with 'R'. The code works from objStudentid; the Studsec
        /// argument is not read.
        /// </summary>
        public void fnUpdateStatus(string strValue, bool strTCIssued, StudentSection Studsec)
        {
            string strValueR1 = strValue;
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null)
                return;
            AcademicYearMaster xpAcdYearM = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            // The next academic year is the one whose StartYear equals the current year's EndYear.
            // If none exists, the next-year step is skipped.
            AcademicYearMaster xpNextAcdYearM = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("StartYear =?", xpAcdYearM.EndYear));
            StudentSection xpCurrentStudSection = ObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("StudentName.Oid = ? and AcademicYearId.Oid = ?", objStudentid.StudentName.Oid, xpAcdYearM.Oid));
            StudentMaster xpStuMaster = ObjectSpace.FindObject<StudentMaster>(CriteriaOperator.Parse(string.Format("Oid = '{0}'", objStudentid.StudentName.Oid)));
            // Without a section record for the current academic year nothing is updated, and a
            // message is shown instead.
            if (xpCurrentStudSection == null)
            {
                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Null", "Student Not found in StudentSection for this Academicyear");
                return;
            }
            // Reverting to "A" depends on whether a section was ever assigned. A student in the
            // year they joined with no section goes back to "N" on both records. A student in a
            // later year with no section gets "A" on the master and "T" on the section. When a
            // section exists, both records keep "A".
            if (strValue == "A")
            {
                if (xpCurrentStudSection.AcademicYearId == xpStuMaster.AcademicYearJoined && xpCurrentStudSection.SectionName == null)
                {
                    strValue = "N";
                    strValueR1 = "N";

                }
                else if (xpCurrentStudSection.AcademicYearId != xpStuMaster.AcademicYearJoined && xpCurrentStudSection.SectionName == null)
                {
                    strValue = "A"; strValueR1="T";
                }
            }
            // Both codes must exist in constant group 34; if either is missing, no record is
            // changed.
            ConstantInfo xpConsti = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = '{0}' and ShortDesc= '{1}'", 34, strValue)));
            ConstantInfo xpConstiSection = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = '{0}' and ShortDesc= '{1}'", 34, strValueR1))); 
            if (xpConsti == null || xpConstiSection == null)
                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Null", "Constants Not found");
            else
            {
                

                if (xpNextAcdYearM != null)
                {
                    // update the immediate next academicyear which might have been created to promote the student, ie discontinuing the next year promotion
                    StudentSection xpStudSection = ObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse(string.Format("StudentName = '{0}' and AcademicYearId='{1}'", objStudentid.StudentName.Oid, xpNextAcdYearM.Oid)));

                    ConstantInfo xpConstiNextYear = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 34 and ShortDesc= 'R'",34, strValue));

                    if (xpStudSection != null)
                    {
                        xpStudSection.Status = xpConstiNextYear;
                        xpStudSection.Save();
                    }
                }
                        
                        // The master and section statuses differ only in the A/T case above;
                        // otherwise both get the same constant.
                        xpStuMaster.Status = xpConsti;
                        xpStuMaster.Save();

                        xpCurrentStudSection.Status = xpConstiSection;
                        // A cancelled record always clears CourseCompleted on the section;
                        // otherwise the computed property is copied.
                        if (Cancel == true)
                            xpCurrentStudSection.CourseCompleted = false;
                        else
                            xpCurrentStudSection.CourseCompleted = CourseCompleted;
                        xpCurrentStudSection.TCIssued = strTCIssued;
                        xpCurrentStudSection.Save();
            }
        }
        /// <summary>
        /// Passes the selected student's Oid, as a string, to Func.UpdateStudentFeeDetails; it
        /// fails if no student is selected.
        /// </summary>
        public void FeeDetails()
        {
            Func.UpdateStudentFeeDetails(this.StudentName.Oid.ToString());
            
        }
    }
}
