/*
 * Defines an interview schedule for staff applicants, plus its detail rows, one per applicant,
 * each with an interview status. A schedule saves only with at least one detail row and a
 * combination of date, time, posting and interviewer that no other schedule uses. On save, the
 * schedule copies each row's status onto the matching StaffApplication. Once the schedule has been
 * marked for deletion, a fixed status from ConstantInfo overwrites that copy instead. Detail rows
 * are aggregated, so they are saved and deleted with their schedule, and each row's applicant
 * lookup is filtered by the schedule's PostingFor.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;

using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StaffInfo;

namespace ZalroTor.Module.BusinessObjects.StaffInterview
{
    /// <summary>
    /// This Part Handles 
    /// 1. Staffinterview Schedule
    /// </summary>
    #region Staffinterview Schedule
    [DefaultClassOptions]
    [NavigationItem("Staff Interview")]
    [System.ComponentModel.DisplayName("Staff Interview Schedule")]
    [DefaultProperty("InterviewName")]

    //Staff should not be blank.
    [RuleCriteria("Rule Criteria For Schedule Staff Interview", DefaultContexts.Save, "StaffInterviewDetail.Count > 0", CustomMessageTemplate = "Staff list not enclosed for the Interview Schedule : '{TargetObject}'")]
    //Schedule can`t be overriden for same person for same intervie details, venue and interview date
    [RuleCombinationOfPropertiesIsUnique("InterviewDate+InterviewTime+PostingFor+ConductedBy.RuleCombinationOfPropertiesIsUnique", DefaultContexts.Save, "InterviewDate,InterviewTime,PostingFor,ConductedBy", SkipNullOrEmptyValues = false)]



    public class StaffInterviewSchedule : BasePersistentObject, ISupportSequentialNumber, ISchoolDependent, IAcademicYearDependent
    {
        /// <summary>
        /// Set by OnDeleting and never cleared. While true, fnUpdateApplicantStatus overwrites each
        /// application's status with the fixed reset value.
        /// </summary>
        bool IsDelete = false;
        string ObjInterviewName;
        DateTime ObjInterviewDate;
        DateTime ObjInterviewTime;
        ERPMaster ObjPostingFor;
        string ObjInterviewVenue;
        StaffMaster ObjConductBy;

        #region Constructor
        /// <summary>
        /// Assigned by fnUpdateApplicantStatus from the XPO object space holding this schedule; it
        /// stays null until that method runs.
        /// </summary>
        protected DevExpress.ExpressApp.IObjectSpace ObjectSpace { get; set; }
        public StaffInterviewSchedule(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Pushes detail statuses to applications only during a real save: not while XPO is loading
        /// the object, and only when the detail collection is available.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();
            if (!(IsLoading) && IsSaving && StaffInterviewDetail != null)
            {
                fnUpdateApplicantStatus();
            }

        }
        /// <summary>
        /// Only records that a delete is under way; the status reset happens in
        /// fnUpdateApplicantStatus the next time OnSaving runs for this object.
        /// </summary>
        protected override void OnDeleting()
        {
            base.OnDeleting();
            IsDelete = true;

        }
        #endregion

        #region InterviewScheduleNo
        /// <summary>
        /// Read-only number built from the SequentialNumber alias. The value is turned into text,
        /// left-padded with zeros to four characters and placed after the PrefixCode result. For
        /// example, 7 gives prefix plus "0007", and 12345 stays "12345" because PadLeft never
        /// truncates. A null value gives "0000", since Convert.ToString returns an empty string for
        /// null.
        /// </summary>
        [RuleRequiredField("RuleRequired for StaffInterviewSchedule:InterviewScheduleNo", DefaultContexts.Save)]
        [PersistentAlias("SequentialNumber")]
        public string InterviewScheduleNo
        {
            get
            {
                string prefix = PrefixCode(ClassInfo, "");
                string serialno = Convert.ToString(EvaluateAlias("InterviewScheduleNo"));
                serialno = prefix + serialno.PadLeft(4,'0') ;
                return serialno;
            }
        }
        #endregion

        #region InterviewName
        /// <summary>
        /// Required and unique on save, so two schedules cannot share a name.
        /// </summary>
        [RuleRequiredField("RuleRequired for StaffInterviewSchedule:InterviewName", DefaultContexts.Save)]
        [RuleUniqueValue("RuleUniqueValue for StaffInterviewSchedule:InterviewName", DefaultContexts.Save)]
        public string InterviewName
        {
            get { return ObjInterviewName; }
            set { SetPropertyValue(nameof(InterviewName), ref ObjInterviewName, value); }
        }
        #endregion

        #region InterviewDate
        [RuleRequiredField("RuleRequired for StaffInterviewSchedule:InterviewDate", DefaultContexts.Save)]
        public DateTime InterviewDate
        {
            get { return ObjInterviewDate; }
            set { SetPropertyValue(nameof(InterviewDate), ref ObjInterviewDate, value); }
        }
        #endregion

        #region InterviewTime
        /// <summary>
        /// Held as a full DateTime. Together with InterviewDate, PostingFor and ConductedBy, it
        /// forms the class-level uniqueness rule.
        /// </summary>
        [RuleRequiredField("RuleRequired for StaffInterviewSchedule:InterviewTime", DefaultContexts.Save)]
        public DateTime InterviewTime
        {
            get { return ObjInterviewTime; }
            set { SetPropertyValue(nameof(InterviewTime), ref ObjInterviewTime, value); }
        }
        #endregion

        #region PostingFor
        /// <summary>
        /// The lookup is limited to ERPMaster rows with MasterName 11. Detail rows filter their
        /// selectable applications by this value.
        /// </summary>
        [RuleRequiredField("RuleRequired for StaffInterviewSchedule:PostingFor", DefaultContexts.Save)]
        [DataSourceCriteria("MasterName = 11")]
        [Appearance("AllowEdit", "false")]
        public ERPMaster PostingFor
        {
            get { return ObjPostingFor; }
            set { SetPropertyValue(nameof(PostingFor), ref ObjPostingFor, value); }
        }
        #endregion

        #region InterviewVenue
        [RuleRequiredField("RuleRequired for StaffInterviewSchedule:InterviewVenue", DefaultContexts.Save)]
        [Size(255)]
        public string InterviewVenue
        {
            get { return ObjInterviewVenue; }
            set { SetPropertyValue(nameof(InterviewVenue), ref ObjInterviewVenue, value); }
        }
        #endregion

        #region ConductBy
        /// <summary>
        /// Not required, but part of the class-level uniqueness rule. Because SkipNullOrEmptyValues
        /// is false, an empty interviewer still takes part in the comparison.
        /// </summary>
        public StaffMaster ConductedBy
        {
            get { return ObjConductBy; }
            set { SetPropertyValue(nameof(ConductedBy), ref ObjConductBy, value); }
        }

        #endregion

        #region OtherField Declaration
        /// <summary>
        /// Stored through XPO's internal value store, with no backing field. It is hidden from both
        /// detail and list views yet required on save, so code must assign it before the schedule
        /// can be saved.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StaffInterviewSchedule.AcademicYearId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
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

        /// <summary>
        /// Handled the same way as AcademicYearId: hidden in both views, required on save, and so
        /// assigned in code.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StaffInterviewSchedule.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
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
        #endregion


        #region Update Staff Applicant Status
        /// <summary>
        /// Finds the object space holding this schedule and returns without changes if there is
        /// none. For each detail row, it looks up the StaffApplication whose ApplicationNo equals
        /// that of the row's applicant and copies the row's Status onto it. If IsDelete is set, it
        /// then looks up the ConstantInfo with constantName 6 and ShortDesc "A", the same constant
        /// group the detail Status lookup offers, and writes it over the copied status.
        /// </summary>
        public void fnUpdateApplicantStatus()
        {
            ObjectSpace = DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null)
            {
                return;
            }
            foreach (StaffInterviewScheduleDetail staff in this.StaffInterviewDetail)
            {
                // Matching is by ApplicationNo; if no application carries that number, this row's
                // status copy is skipped.
                StaffApplication objStaff = ObjectSpace.FindObject<StaffApplication>(CriteriaOperator.Parse("ApplicationNo = ?", staff.StaffName.ApplicationNo));
                if (objStaff != null)
                {
                    objStaff.ApplicationStatus = staff.Status;
                }

                if (IsDelete)
                {
                    // This lookup runs once per detail row, and every row receives the same reset
                    // value.
                    ConstantInfo objConstantinfo = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = ? And ShortDesc = ?", 6, "A"));
                    if (objConstantinfo != null)
                    {
                        objStaff.ApplicationStatus = objConstantinfo;
                    }
                }
            }
        }
        #endregion
        //childcollection
        [Association("StaffInterviewReferenceDetail", typeof(StaffInterviewScheduleDetail)), Aggregated]
        public XPCollection<StaffInterviewScheduleDetail> StaffInterviewDetail
        {
            // Aggregated, so XPO saves and deletes these rows with the schedule. The class
            // RuleCriteria requires at least one row here on save.
            get { return GetCollection<StaffInterviewScheduleDetail>("StaffInterviewDetail"); }
        }


    }
    #endregion

    /// <summary>
    /// This Part Handles 
    /// 1.Staffinterview ScheduleDetail
    /// </summary>
    #region Staffinterview ScheduleDetail

    [DefaultClassOptions]
    [NavigationItem(false)]
    [DefaultProperty("StaffName")]
    [RuleCombinationOfPropertiesIsUnique("InterviewNo+StaffName.RuleCombinationOfPropertiesIsUnique", DefaultContexts.Save, "InterviewNo,StaffName", SkipNullOrEmptyValues = false)]
    public class StaffInterviewScheduleDetail : BaseObject
    {
        #region Constructor
        public StaffInterviewScheduleDetail(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        #endregion
        StaffInterviewSchedule ObjInterviewScheduleNo;
        StaffApplication ObjStaffName;
        ConstantInfo ObjStatus;
        string ObjDetails;

        /// <summary>
        /// Child end of the aggregated association. ImmediatePostData posts a changed schedule at
        /// once, so the StaffName lookup, which filters on this schedule's PostingFor, refreshes.
        /// </summary>
        [Association("StaffInterviewReferenceDetail")]
        [RuleRequiredField("Rulerequired for StaffInterviewScheduleDetail:InterviewNo", DefaultContexts.Save)]
        [ImmediatePostData]
        public StaffInterviewSchedule InterviewNo
        {
            get { return ObjInterviewScheduleNo; }
            set { SetPropertyValue("InterviewNo", ref ObjInterviewScheduleNo, value); }
        }

        /// <summary>
        /// The lookup shows only applications whose AppliedFor equals the parent schedule's
        /// PostingFor. The class rule on InterviewNo and StaffName, with empty values included,
        /// lets each applicant appear at most once per schedule. This applicant's ApplicationNo is
        /// what fnUpdateApplicantStatus matches on.
        /// </summary>
        [RuleRequiredField("Rulerequired for StaffInterviewScheduleDetail:StaffName", DefaultContexts.Save)]
        [DataSourceCriteria("AppliedFor = '@This.InterviewNo.PostingFor'")]
        public StaffApplication StaffName
        {
            get { return ObjStaffName; }
            set { SetPropertyValue("StaffName", ref ObjStaffName, value); }
        }

        /// <summary>
        /// Copied onto the matching StaffApplication when the schedule saves. The lookup offers
        /// ConstantInfo rows with constantName 6.
        /// </summary>
        [RuleRequiredField("Rulerequired for StaffInterviewScheduleDetail:Status", DefaultContexts.Save)]
        [DataSourceCriteria("constantName = 6")]
        public ConstantInfo Status
        {
            get { return ObjStatus; }
            set { SetPropertyValue("Status", ref ObjStatus, value); }
        }

        /// <summary>
        /// Unlimited size maps to an unbounded text column instead of XPO's default string length.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string Details
        {
            get { return ObjDetails; }
            set { SetPropertyValue("Details", ref ObjDetails, value); }
        }
    }
    #endregion

}
