/*
 * Records a staff member being relieved and applies the effects to related records. Saving sets
 * strStatus to 'R' and deleting sets 'A'. fnUpdateStatus then assigns the matching ConstantInfo of
 * group 35 to the StaffMaster found by name. On both paths, the same method clears concessions on
 * linked StudentSection rows when CacnelConcessionsFee is set, and deactivates the staff member's
 * UserAccess record if one exists.
 */
using System;
using DevExpress.Xpo;

using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Security;
using DevExpress.Data.Filtering;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.Utils;
using System.Drawing;
using System.ComponentModel;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.BusinessObjects.StudentInfo;

namespace ZalroTor.Module.BusinessObjects.StaffInfo
{
    [DefaultClassOptions]
    [NavigationItem("Staff Info")]
    [System.ComponentModel.DisplayName("Staff Releave")]
    [DefaultProperty("StaffName")]
    [Appearance("Disable StaffRelieve by Cancel Reason", TargetItems = "*", Criteria = "Cancel = true", Enabled = false)]
    [RuleCriteria("RuleCriteriaObject For RelieveDate", DefaultContexts.Save, "RelieveDate > StaffName.JoiningDate")]
    public class StaffRelieve : BasePersistentObject, ISupportSequentialNumber, IAcademicYearDependent
    {
        private StaffMaster objStaffName;
        private DateTime dtpRelieveDate;
        private ConstantInfo objSession;
        private ConstantInfo objReason;
        private bool boolCalculatePayment;
        private string strRemarks;
        private bool boolCancel;
        /// <summary>
        /// Status code passed to fnUpdateStatus, set just before each call: 'R' on save and 'A' on
        /// delete.
        /// </summary>
        [Browsable(false)]
        public string strStatus;

        protected IObjectSpace ObjectSpace { get; set; }

        public StaffRelieve(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        protected override void OnSaving()
        {
            base.OnSaving();
            if (!IsLoading && IsSaving && !IsDeleted)
            {
                strStatus = "R";
                fnUpdateStatus();
            }
        }

        protected override void OnDeleting()
        {
            base.OnDeleting();
            strStatus = "A";
            fnUpdateStatus();
        }

        [RuleRequiredField()]
        [RuleUniqueValue()]
        [PersistentAlias("SequentialNumber")]
        public int EntryNo
        {
            get
            {
                object obj = EvaluateAlias("EntryNo");
                return obj != null ? Convert.ToInt32(obj) : 0;
            }
        }

        /// <summary>
        /// Only staff whose status code is 'A' can be picked. After the save marks the staff 'R',
        /// the Appearance criterion disables the field, so the relieved staff cannot be changed on
        /// this record.
        /// </summary>
        [RuleRequiredField()]
        [Appearance("StaffName", Enabled = false, Criteria = "StaffName.Status.ShortDesc = 'R'")]
        [DataSourceCriteria("Status.constantName = 35 And Status.ShortDesc = 'A'")]
        [ImmediatePostData()]
        public StaffMaster StaffName
        {
            get { return objStaffName; }
            set
            {
                SetPropertyValue("StaffName", ref objStaffName, value);
            }
        }

        [PersistentAlias("StaffName.StaffCode")]
        public string StaffCode
        {
            get
            {
                object obj = EvaluateAlias("StaffCode");
                return obj != null ? (string)obj : string.Empty;
            }
        }

        [PersistentAlias("StaffName.Designation.Description")]
        public string Designation
        {
            get
            {
                object obj = EvaluateAlias("Designation");
                return obj != null ? (string)obj : string.Empty;
            }
        }

        /// <summary>
        /// Falls back to the current time when the alias yields null, so a record with no staff
        /// shows the present date and time instead of an empty value.
        /// </summary>
        [PersistentAlias("StaffName.JoiningDate")]
        public DateTime JoiningDate
        {
            get
            {
                object obj = EvaluateAlias("JoiningDate");
                return obj != null ? (DateTime)obj : DateTime.Now;
            }
        }

        [RuleRequiredField()]
        public DateTime RelieveDate
        {
            get { return dtpRelieveDate; }
            set
            {
                SetPropertyValue("RelieveDate", ref dtpRelieveDate, value);
            }
        }

        [RuleRequiredField()]
        [DataSourceCriteria("constantName = 46")]
        public ConstantInfo ReleaveSession
        {
            get { return objSession; }
            set
            {
                SetPropertyValue("ReleaveSession", ref objSession, value);
            }
        }

        public bool CacnelConcessionsFee { get; set; }

        [RuleRequiredField()]
        [DataSourceCriteria("constantName = 93")]
        public ConstantInfo Reason
        {
            get { return objReason; }
            set
            {
                SetPropertyValue("Reason", ref objReason, value);
            }
        }
        
        public bool IsCalculatePayment
        {
            get { return boolCalculatePayment; }
            set
            {
                SetPropertyValue("CalculatePayment", ref boolCalculatePayment, value);
            }
        }

        public FileData Document { get; set; }

        public bool Cancel
        {
            get { return boolCancel; }
            set 
            { 
                // Every assignment to Cancel stamps CancelDate with the current local time. This
                // happens for true and false, and even when the value is unchanged.
                SetPropertyValue("Cancel", ref boolCancel, value);
                CancelDate = DateTime.Now;
            }
        }

        [VisibleInDetailView(true)]
        [VisibleInListView(false)]
        [Appearance("Disable StaffRelieve.CancelDate", Enabled = false)]
        public DateTime CancelDate { get; set; }
        
        [RuleRequiredField()]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }

        [Size(-1)]
        public string Remarks
        {
            get { return strRemarks; }
            set
            {
                SetPropertyValue("Remarks", ref strRemarks, value);
            }
        }
               
        public void fnUpdateStatus()
        {
            // Returns without changes when this record belongs to no object space, which also
            // skips the concession and user-access steps below.
            ObjectSpace = DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null)
                return;
            StaffMaster extField = ObjectSpace.FindObject<StaffMaster>(CriteriaOperator.Parse("StaffName = ?", this.objStaffName.StaffName));
            // A missing staff row or constant only shows a WinForms message box. Execution then
            // continues with the following steps.
            if (extField == null)
            {
                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show(string.Empty, "Staff Not found");
            }
            ConstantInfo consPly = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = '{0}' and ShortDesc= '{1}'", 35, this.strStatus)));
            if (consPly == null)
            {
                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Null", "Constants Not found");
            }
            else
            {
                extField.Status = consPly;
            }

            // These steps do not depend on strStatus, so they run when a relieve record is deleted
            // as well as when it is saved. Each StudentSection whose StaffName matches has
            // Concession set to false and ConcessionName cleared, and is then saved through this
            // record's Session rather than the object space.
            if (CacnelConcessionsFee)
            {
                XPCollection<StudentSection> xpStudents = new XPCollection<StudentSection>(Session, CriteriaOperator.Parse("StaffName=?", this.StaffName));
                foreach (StudentSection student in xpStudents)
                {
                    student.Concession = false;
                    student.ConcessionName = null;
                    student.Save();
                }
            }

            // Deactivates the single UserAccess returned for this staff member. When there is
            // none, nothing happens.
            UserAccess pUser = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("StaffName=?", this.StaffName));
            if (pUser != null)
            {
                pUser.IsActive = false;
                pUser.Save();
            }
        }
    }
}
