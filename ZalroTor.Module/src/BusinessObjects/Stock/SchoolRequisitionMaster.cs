/*
 * Defines the persistent School Requisition record: a requisition from one school branch to
 * another, with header data, a cancel and status state, an approval trail and an aggregated list
 * of detail lines. On creation it fills in defaults from the session and from values held in
 * Captions. On the first save of a new record it looks up the approval setting for the
 * MaterialRequisition screen and either approves the record at once or marks it Submitted and
 * picks the first approver. On load it reads the same setting to set non-persistent flags, and
 * Appearance rules use those flags to show or hide the approval fields.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Security;
using ZalroTor.Module.Utils;
using System.Drawing;


using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.Settings;


namespace ZalroTor.Module.BusinessObjects.Stock
{
    [DefaultClassOptions]
    [NavigationItem("Inventory")]
    [System.ComponentModel.DisplayName("School Requisition")]
    [DefaultProperty("RequisitionNo")]
    [Appearance("SchoolRequisitionMaster Cancel Issue No ", TargetItems = "*", Criteria = "Cancel = true", FontStyle = FontStyle.Strikeout, FontColor = "Red")]

    public class SchoolRequisitionMaster : BasePersistentObject, ISchoolDependent, IAcademicYearDependent, ISupportSequentialNumber, IDataInputDependent
    {
        public SchoolRequisitionMaster(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Asks the session to evaluate the Now function and keeps only the date part, so a new
            // requisition is dated to the day without a time.
            DateTime now = (DateTime)(Session.Evaluate(typeof(XPObjectType), new FunctionOperator(FunctionOperatorType.Now), null));
            RequisitionDate = now.Date;
            // Only new objects set this to true, so the Appearance rule on RequisitionDate leaves
            // the date editable while creating and disables it for records loaded later, where the
            // flag keeps its default of false.
            DateVisible = true;
            blStatus = false;
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            // The object space can be null when the object is not created through one; then
            // IssuePerson, UserInput and RequisitionFrom stay unset.
            if (ObjectSpace != null)
            {
                var sPerson = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
                if (sPerson != null)
                    IssuePerson = sPerson.StaffName;

                // CurrentUserId() is evaluated by the criteria engine, so UserInput becomes the
                // UserAccess row of the logged-in user, if one exists.
                UserInput = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));

                var requisition = ObjectSpace.FindObject<SchoolBranch>(CriteriaOperator.Parse("LinkId = ?", Captions.School.linkID));
                if (requisition != null)
                    RequisitionFrom = requisition;
            }
        }
        protected override void OnLoaded()
        {
            base.OnLoaded();
            // Sets the objFirst to objFinal flags before the view reads them. New objects never
            // pass through here, so all approval fields stay hidden until the record has been
            // saved and reloaded.
            VisibleApprovel();
        }
        protected override void OnSaving()
        {
            base.OnSaving();
            // Recomputed on every save from RequisitionDate, for example a date in March stores 3.
            CMonth = RequisitionDate.Month;
            // The check limits approver allocation to the first save of a new record, so later
            // edits do not reset ApprovalStatus, NextUser or ApprovalDetails.
            if (!(IsLoading) && Session.IsNewObject(this))
            {
                AllocateNextUser();
            }
        }
        protected IObjectSpace ObjectSpace { get; set; }
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool edit { get; } = Captions.EditReceiptPayable;
        /// <summary>
        /// These members are named in Appearance criteria strings. Renaming them silently
        /// breaks the rules that disable or hide items.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool DateVisible { get; private set; } = false;
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool objFirst { get; private set; } = false;
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool objSecond { get; private set; } = false;
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool objThird { get; private set; } = false;
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool objFourth { get; private set; } = false;
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool objFinal { get; private set; } = false;

        [RuleRequiredField("RuleRequiredField for SchoolRequisition.RequisisionNo", DefaultContexts.Save)]
        [PersistentAlias("SequentialNumber")]
        public string RequisitionNo
        {
            get
            {
                // Returns the value behind the SequentialNumber alias. When that value is null,
                // Convert.ToString gives an empty string, and the required-field rule then fails
                // on save.
                string tempRequisitionNo = Convert.ToString(EvaluateAlias("RequisitionNo"));
                return tempRequisitionNo;
                
            }
        }
        string strReqCode;
        public string RequisitionCode
        {
            get
            {
                // The getter rebuilds the code on every read as the branch LinkId, a slash and
                // RequisitionNo, for example "12/45", or "/45" with no source branch. The stored
                // field is overwritten each time.
                return strReqCode = (RequisitionFrom != null ? RequisitionFrom.LinkId.ToString() : string.Empty) + "/" + RequisitionNo;
            }
            set
            {
                SetPropertyValue<string>("RequisitionCode", ref strReqCode, value);
            }
        }

        DateTime dtpRequsitionDate;
        [Appearance("Appearance Disable Edit SchoolRequisition.IssueDate", Enabled = false, Criteria = "DateVisible= 'False'")]
        [Appearance("Appearance Disable SchoolRequisition.IssueDate", Enabled = false, Criteria = "Cancel = 'True' or edit ='False'")]
        [RuleRequiredField("RuleRequiredField for SchoolRequisition.Date", DefaultContexts.Save)]
        public DateTime RequisitionDate
        {
            get { return dtpRequsitionDate; }
            set { SetPropertyValue("RequisitionDate", ref dtpRequsitionDate, value); }
        }

        [VisibleInDetailView(false), VisibleInListView(false)]
        public int CMonth { get; set; }

        SchoolBranch objRequisitionDept;
        [Appearance("Appearance Disable Edit SchoolRequisition.RequisitionFrom", Enabled = false, Criteria = "Cancel = 'True' or edit ='False'")]
        public SchoolBranch RequisitionFrom
        {
            get { return objRequisitionDept; }
            // Set by default to the branch whose LinkId matches Captions.School.linkID.
            set { SetPropertyValue<SchoolBranch>("RequisitionFrom", ref objRequisitionDept, value); }
        }
        SchoolBranch objReceivedDept;
        [RuleRequiredField("RuleRequiredField for SchoolRequisition.RequisitionTo", DefaultContexts.Save)]
        public SchoolBranch RequisitionTo
        {
            get { return objReceivedDept; }
            set { SetPropertyValue<SchoolBranch>("RequisitionTo", ref objReceivedDept, value); }
        }
        string strRemarks;
        /// <summary>
        /// Size -1 gives an unlimited-length text column.
        /// </summary>
        [Size(-1)]
        public string Remarks
        {
            get { return strRemarks; }
            set { SetPropertyValue<string>("Remarks", ref strRemarks, value); }
        }


        /// <summary>
        /// Plain auto-properties such as this one raise no property-change notification when they
        /// are set.
        /// </summary>
        public bool imported { get; set; }

        /// <summary>
        /// Always disabled in views, so it can only be set from code.
        /// </summary>
        [Appearance("Disable SchoolRequisition.ImportCode", Enabled = false)]
        public string ImportCode { get; set; }



        /// <summary>
        /// Only assigned false in AfterConstruction; nothing in the class reads it.
        /// </summary>
        bool blStatus;
        bool boolCancel;

        /// <summary>
        /// Once a record is cancelled or its Status is past None, the Cancel box is locked. The
        /// class-level rule also draws every field of a cancelled record struck out in red.
        /// </summary>
        [Appearance("Disable SchoolRequisition.Cancel", Enabled = false, Criteria = "Cancel = 'True' or Status>0")]
        public bool Cancel
        {
            get { return boolCancel; }
            set
            {
                SetPropertyValue<bool>("Cancel", ref boolCancel, value);
                // Runs on every assignment, whether the new value is true or false, so CancelDate
                // holds the time of the last change to Cancel.
                CancelDate = DateTime.Now;
            }
        }

        /// <summary>
        /// The Appearance criteria compare Status by its underlying number: None is 0, Closed is 1
        /// and Completed is 2, so "Status&gt;0" matches Closed and Completed.
        /// </summary>
        public enum eRequisitionStatus
        {
            None,
            Closed,
            Completed
        }

        [Appearance("Disable SchoolRequisition.Status", Enabled = false, Criteria = "Cancel = 'True' or Status>0")]
        public eRequisitionStatus Status { get; set; }

        [VisibleInDetailView(false), VisibleInListView(false)]
        [Appearance("Disable SchoolRequisition.CancelDate", Enabled = false)]
        public DateTime CancelDate { get; set; }

        [Appearance("Disable SchoolRequisition.IssuePerson", Enabled = false)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public StaffMaster IssuePerson { get; set; }

        /// <summary>
        /// Hidden from both views yet required on save, so a save fails validation unless code sets
        /// this value.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for SchoolRequisition.AcademicYear", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }

        /// <summary>
        /// Hidden from both views yet required on save, so a save fails validation unless code sets
        /// this value.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for SchoolRequisition.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }

        eApprovalstatus objAppStatus;
        /// <summary>
        /// Always read-only in views, and hidden unless the approval setting defines a final
        /// approver.
        /// </summary>
        [Appearance("Disable Status1", Enabled = false)]
        [Appearance("Disable Status", Visibility = ViewItemVisibility.Hide, Criteria = "objFinal == false")]

        public eApprovalstatus ApprovalStatus
        {
            get { return objAppStatus; }
            set { SetPropertyValue<eApprovalstatus>("ApprovalStatus", ref objAppStatus, value); }
        }
        UserAccess objCreateUser;
        /// <summary>
        /// Always hidden and disabled; it is set only in the branch of AllocateNextUser that finds
        /// an approval setting.
        /// </summary>
        [Appearance("Disable CreateUser", Visibility = ViewItemVisibility.Hide, Enabled = false)]
        [VisibleInListView(false)]
        public UserAccess CreateUser
        {
            get { return objCreateUser; }
            set { SetPropertyValue<UserAccess>("CreateUser", ref objCreateUser, value); }
        }
        UserAccess objFirstApproval;
        [Appearance("Disable FirstApproval1", Enabled = false)]
        [Appearance("Disable FirstApproval", Visibility = ViewItemVisibility.Hide, Criteria = "objFirst == false")]
        [VisibleInListView(false)]
        public UserAccess FirstApproval
        {
            get { return objFirstApproval; }
            set { SetPropertyValue<UserAccess>("FirstApproval", ref objFirstApproval, value); }
        }
        UserAccess objSecondApproval;
        [Appearance("Disable SecondApproval1", Enabled = false)]
        [Appearance("Disable SecondApproval", Visibility = ViewItemVisibility.Hide, Criteria = "objSecond == false")]
        [VisibleInListView(false)]
        public UserAccess SecondApproval
        {
            get { return objSecondApproval; }
            set { SetPropertyValue<UserAccess>("SecondApproval", ref objSecondApproval, value); }
        }
        UserAccess objThirdApproval;
        [Appearance("Disable ThirdApproval1", Enabled = false)]
        [Appearance("Disable ThirdApproval", Visibility = ViewItemVisibility.Hide, Criteria = "objThird == false")]
        [VisibleInListView(false)]
        public UserAccess ThirdApproval
        {
            get { return objThirdApproval; }
            set { SetPropertyValue<UserAccess>("ThirdApproval", ref objThirdApproval, value); }
        }
        UserAccess objFourthApproval;
        [Appearance("Disable FourthApproval1", Enabled = false)]
        [Appearance("Disable FourthApproval", Visibility = ViewItemVisibility.Hide, Criteria = "objFourth == false")]
        [VisibleInListView(false)]
        public UserAccess FourthApproval
        {
            get { return objFourthApproval; }
            set { SetPropertyValue<UserAccess>("FourthApproval", ref objFourthApproval, value); }
        }
        UserAccess objFinalApproval;
        [Appearance("Disable FinalApproval1", Enabled = false)]
        [Appearance("Disable FinalApproval", Visibility = ViewItemVisibility.Hide, Criteria = "objFinal == false")]
        [VisibleInListView(false)]
        public UserAccess FinalApproval
        {
            get { return objFinalApproval; }
            set { SetPropertyValue<UserAccess>("FinalApproval", ref objFinalApproval, value); }
        }
        UserAccess objNextUser;
        /// <summary>
        /// Like ApprovalStatus and ApprovalDetails, its visibility hangs on objFinal, not on the
        /// level of the current approver.
        /// </summary>
        [Appearance("Disable NextUser1", Enabled = false)]
        [Appearance("Disable NextUser", Visibility = ViewItemVisibility.Hide, Criteria = "objFinal == false")]
        [VisibleInListView(false)]
        public UserAccess NextUser
        {
            get { return objNextUser; }
            set { SetPropertyValue<UserAccess>("NextUser", ref objNextUser, value); }
        }
        string strDetails;
        [Appearance("Disable ApprovalDetails", Enabled = false)]
        [Appearance("Disable ApprovalDetails21", Visibility = ViewItemVisibility.Hide, Criteria = "objFinal == false")]
        [Size(-1)]
        [VisibleInListView(false)]
        public string ApprovalDetails
        {
            get { return strDetails; }
            set { SetPropertyValue<string>("ApprovalDetails", ref strDetails, value); }
        }

        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public UserAccess UserInput
        {
            get { return GetPropertyValue<UserAccess>("UserInput"); }
            set { SetPropertyValue<UserAccess>("UserInput", value); }
        }

        /// <summary>
        /// Required on save but hidden in the detail view, so it must be set by code before saving.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for SchoolRequisition.DataInput", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public DataLocation DataInput
        {
            get { return GetPropertyValue<DataLocation>("DataInput"); }
            set { SetPropertyValue<DataLocation>("DataInput", value); }
        }

        #region CollectionMaster
        /// <summary>
        /// Aggregated means that detail lines are owned by this master and are deleted with it. The
        /// association name must match the one on the detail side.
        /// </summary>
        [Aggregated, Association("SchoolRequisisionMasterReferenceSchoolRequisitionDetail")]
        public XPCollection<SchoolRequisitionDetail> SchoolRequisitionDetail
        {
            get { return GetCollection<SchoolRequisitionDetail>("SchoolRequisitionDetail"); }
        }
        #endregion
        #region Method
        public void AllocateNextUser()
        {
            // Uses the Session directly, not the ObjectSpace, so it also works when the object was
            // built without an object space.
            var approvalSetting = Session.FindObject<ApprovalSetting>(CriteriaOperator.Parse("ScreenName = ?",eScreenName.MaterialRequisition));
            if (approvalSetting == null){
                // Writes the backing fields directly, bypassing SetPropertyValue, so no change
                // notification is raised; the values are saved because this runs inside OnSaving.
                objAppStatus = eApprovalstatus.Approved;
                // With no approval setting, the record is approved on creation, and the detail
                // text reads "Approved by <current user> On dd/MM/yyyy ; ".
                strDetails = objAppStatus.ToString() + " by " + SecuritySystem.CurrentUserName + " On " + DateTime.Now.Date.ToString("dd/MM/yyyy") + " ; ";
            }
            else{
                objAppStatus = eApprovalstatus.Submitted;
                // The first configured level becomes NextUser; if, for example, only the third and
                // final levels are set, NextUser is ThirdLevelApproval. If no level is set,
                // NextUser stays null while the status is still Submitted.
                if (approvalSetting.FirstLevelApproval != null)
                    objNextUser = approvalSetting.FirstLevelApproval;
                else if (approvalSetting.SecondlevelApproval != null)
                    objNextUser = approvalSetting.SecondlevelApproval;
                else if (approvalSetting.ThirdLevelApproval != null)
                    objNextUser = approvalSetting.ThirdLevelApproval;
                else if (approvalSetting.FourthlevelApproval != null)
                    objNextUser = approvalSetting.FourthlevelApproval;
                else if (approvalSetting.FinalApproval != null)
                    objNextUser = approvalSetting.FinalApproval;
                // Finds the UserAccess row by the security system's current user name; it stays
                // null when no row matches.
                objCreateUser = Session.FindObject<UserAccess>(new BinaryOperator("UserName", SecuritySystem.CurrentUserName));
            }
        }

        public void VisibleApprovel()
        {
            var approvalSetting = Session.FindObject<ApprovalSetting>(CriteriaOperator.Parse("ScreenName = ?", eScreenName.MaterialRequisition));
            // Without an approval setting, every flag keeps its default of false, and all approval
            // fields stay hidden.
            if (approvalSetting == null)
                return;
            // The flags are only ever set to true, never reset, so calling this again cannot hide
            // a level that was shown before.
            if (approvalSetting.FirstLevelApproval != null)
                objFirst = true;
            if (approvalSetting.SecondlevelApproval != null)
                objSecond = true;
            if (approvalSetting.ThirdLevelApproval != null)
                objThird = true;
            if (approvalSetting.FourthlevelApproval != null)
                objFourth = true;
            if (approvalSetting.FinalApproval != null)
                objFinal = true;
        }
        #endregion
    }
}
