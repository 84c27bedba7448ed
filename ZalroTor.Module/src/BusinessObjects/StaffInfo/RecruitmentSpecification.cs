/*
 * Stores a staff recruitment request for a school and academic year. It holds the role being
 * sought (department, staff category, designation, recruitment type), how many people are required
 * and approved, and the request's place in an approval chain. On the first save, OnSaving marks
 * the record Submitted and calls AllocateNextUser. That method reads the approval setting for the
 * recruitment specification screen and puts the earliest configured approver into NextUser.
 * Status, the approval users and the approval details are disabled in the views, and the record
 * number is read from SequentialNumber through the SpecificationNo alias.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;

namespace ZalroTor.Module.BusinessObjects.StaffInfo
{
    [DefaultClassOptions]
    [NavigationItem("Staff Application")]
    [System.ComponentModel.DisplayName("Recruitment Specification")]
    [DefaultProperty("SpecificationNo")]
    public class RecruitmentSpecification : BasePersistentObject, ISchoolDependent, ISupportSequentialNumber, IAcademicYearDependent
    {
        /// <summary>
        /// Backing fields for the properties below. Each is written through SetPropertyValue so XPO
        /// tracks the change, except objNextUser, which AllocateNextUser also assigns directly.
        /// </summary>
        private DateTime dtDate;
        private ERPMaster objDepartment;
        private ERPMaster objStaffCategories;
        private ERPMaster objDesignation;
        private RecruitmentType objRecruitmentType;
        private int intRequiredCount;
        private int intApprovedCount;
        private bool boolClosed;
        private eApprovalstatus objStatus;
        private UserAccess objFirstApproval;
        private UserAccess objSecondApproval;
        private UserAccess objThirdApproval;
        private UserAccess objFourthApproval;
        private UserAccess objFinalApproval;
        private UserAccess objNextUser;
        private string strRemarks;
        private string strDetails;

        public RecruitmentSpecification(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction(); 
        }

        #region "RecruitSpec Approval"
        /// <summary>
        /// Runs while the object is being committed. The IsLoading and IsNewObject checks limit the
        /// status reset and approver assignment to the first save of a new record, so later edits
        /// keep their current Status and NextUser. base.OnSaving runs before either of them.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();
            if (!IsLoading && Session.IsNewObject(this))
            {
                Status = eApprovalstatus.Submitted;
                AllocateNextUser();
            }
        }
        #endregion

        /// <summary>
        /// Read-only number that mirrors SequentialNumber through the alias. When EvaluateAlias
        /// yields null, the getter reports 0.
        /// </summary>
        [RuleRequiredField(DefaultContexts.Save), PersistentAlias("SequentialNumber")]
        public Int32 SpecificationNo
        {
            get
            {
                object tempObject = EvaluateAlias("SpecificationNo");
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

        [RuleRequiredField(DefaultContexts.Save)]
        public DateTime Date
        {
            get { return dtDate; }
            set { SetPropertyValue<DateTime>("Date", ref dtDate, value); }
        }
        /// <summary>
        /// The lookup list is limited to ERPMaster rows whose MasterName equals the given code.
        /// Department, StaffCategories and Designation each filter the same shared master table by
        /// a different code.
        /// </summary>
        [RuleRequiredField(DefaultContexts.Save)]
        [DataSourceCriteria("MasterName=14")]
        public ERPMaster Department
        {
            get { return objDepartment; }
            set { SetPropertyValue<ERPMaster>("Department", ref objDepartment, value); }
        }
        [RuleRequiredField(DefaultContexts.Save)]
        [DataSourceCriteria("MasterName=13")]
        public ERPMaster StaffCategories
        {
            get { return objStaffCategories; }
            set { SetPropertyValue<ERPMaster>("StaffCategories", ref objStaffCategories, value); }
        }
        [RuleRequiredField(DefaultContexts.Save)]
        [DataSourceCriteria("MasterName=11")]
        public ERPMaster Designation
        {
            get { return objDesignation; }
            set { SetPropertyValue<ERPMaster>("Designation", ref objDesignation, value); }
        }
        public RecruitmentType RecruitmentType
        {
            get{return objRecruitmentType;}
            set{SetPropertyValue<RecruitmentType>("RecruitmentType", ref objRecruitmentType, value);}
        }
        [RuleRequiredField(DefaultContexts.Save)]
        public Int32 RequiredCount
        {
            get { return intRequiredCount; }
            set { SetPropertyValue("RequiredCount", ref intRequiredCount, value); }
        }
        /// <summary>
        /// Marked non-editable in the application model, so users see the count in the views but
        /// cannot type into it.
        /// </summary>
        [RuleRequiredField(DefaultContexts.Save)]
        [ModelDefault("AllowEdit", "False")]
        public Int32 ApprovedCount
        {
            get { return intApprovedCount; }
            set { SetPropertyValue("ApprovedCount", ref intApprovedCount, value); }
        }
        [RuleRequiredField(DefaultContexts.Save)]
        public bool Closed
        {
            get { return boolClosed; }
            set { SetPropertyValue<bool>("Closed", ref boolClosed, value); }
        }

        /// <summary>
        /// An Appearance rule without criteria disables the editor in every view. Status and the
        /// approval fields below are therefore display-only and change only when code assigns them.
        /// </summary>
        [Appearance("Disable Status", Enabled = false)]
        public eApprovalstatus Status
        {
            get { return objStatus; }
            set { SetPropertyValue<eApprovalstatus>("Status", ref objStatus, value); }
        }
        [Appearance("Disable FirstApproval", Enabled = false)]
        public UserAccess FirstApproval
        {
            get { return objFirstApproval; }
            set { SetPropertyValue<UserAccess>("FirstApproval", ref objFirstApproval, value); }
        }
        [Appearance("Disable SecondApproval", Enabled = false)]
        public UserAccess SecondApproval
        {
            get { return objSecondApproval; }
            set { SetPropertyValue<UserAccess>("SecondApproval", ref objSecondApproval, value); }
        }
        [Appearance("Disable ThirdApproval", Enabled = false)]
        public UserAccess ThirdApproval
        {
            get { return objThirdApproval; }
            set { SetPropertyValue<UserAccess>("ThirdApproval", ref objThirdApproval, value); }
        }
        [Appearance("Disable FourthApproval", Enabled = false)]
        public UserAccess FourthApproval
        {
            get { return objFourthApproval; }
            set { SetPropertyValue<UserAccess>("FourthApproval", ref objFourthApproval, value); }
        }
        [Appearance("Disable FinalApproval", Enabled = false)]
        public UserAccess FinalApproval
        {
            get { return objFinalApproval; }
            set { SetPropertyValue<UserAccess>("FinalApproval", ref objFinalApproval, value); }
        }
        /// <summary>
        /// Holds the approver whose turn it is. On the first save, AllocateNextUser fills it with
        /// the earliest approval level that is configured.
        /// </summary>
        [Appearance("Disable NextUser", Enabled = false)]
        public UserAccess NextUser
        {
            get { return objNextUser; }
            set { SetPropertyValue<UserAccess>("NextUser", ref objNextUser, value); }
        }
        public string Remarks
        {
            get { return strRemarks; }
            set { SetPropertyValue<string>("Remarks", ref strRemarks, value); }
        }
        [Appearance("Disable ApprovalDetails", Enabled = false)]
        public string ApprovalDetails
        {
            get { return strDetails; }
            set { SetPropertyValue<string>("ApprovalDetails", ref strDetails, value); }
        }

        /// <summary>
        /// Hidden, required links that satisfy IAcademicYearDependent and ISchoolDependent. They
        /// are kept in XPO's own value storage rather than a declared field, and a save fails
        /// validation unless both are set.
        /// </summary>
        [RuleRequiredField(DefaultContexts.Save), VisibleInDetailView(false), VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId { get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); } set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); } }
        [RuleRequiredField(DefaultContexts.Save), VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId { get { return GetPropertyValue<School>("SchoolId"); } set { SetPropertyValue<School>("SchoolId", value); } }

        #region "RecruitSpec Approval"
        /// <summary>
        /// Scans the ApprovalSetting for the recruitment specification screen in the order First,
        /// Second, Third, Fourth, Final and takes the first level that is not null. For example,
        /// with no first-level user but a second-level user configured, NextUser becomes the
        /// second-level user. If no setting is found, or every level is empty, NextUser keeps its
        /// previous value.
        /// </summary>
        public void AllocateNextUser()
        {
            ApprovalSetting objApprovalSetting = Session.FindObject<ApprovalSetting>(CriteriaOperator.Parse("ScreenName = ?", eScreenName.RecruitmentSpecification));
            if (objApprovalSetting == null) return;
            // Each branch assigns the backing field directly rather than going through
            // SetPropertyValue, so no property-change notification is raised for NextUser.
            if (objApprovalSetting.FirstLevelApproval != null) objNextUser             = objApprovalSetting.FirstLevelApproval;
            else if (objApprovalSetting.SecondlevelApproval != null) objNextUser       = objApprovalSetting.SecondlevelApproval;
            else if (objApprovalSetting.ThirdLevelApproval != null) objNextUser        = objApprovalSetting.ThirdLevelApproval;
            else if (objApprovalSetting.FourthlevelApproval != null) objNextUser       = objApprovalSetting.FourthlevelApproval;
            else if (objApprovalSetting.FinalApproval != null) objNextUser             = objApprovalSetting.FinalApproval;
        }
        #endregion

    }
}
