/*
 * Holds one item requisition between two departments, with its detail lines and an approval chain,
 * persisted through DevExpress XPO. A new record takes its date from the session and its issue
 * person and input user from the user records. Each save copies the date's month into CMonth, and
 * the first save of a new record routes it through AllocateNextUser. Loading calls
 * VisibleApprovel, which reads the same ApprovalSetting and sets flags that the Appearance rules
 * use to hide approval fields for unconfigured levels. Validation on save requires at least one
 * detail line.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.Utils;


namespace ZalroTor.Module.BusinessObjects.Stock {
    /// <summary>
    /// The RuleCriteria blocks a save while ItemRequisitionDetail is empty, and the class-level
    /// Appearance shows every item in red strikeout once Cancel is true.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Inventory"), System.ComponentModel.DisplayName("Item Requisition"), DefaultProperty("RequisitionNo")]
    [RuleCriteria("RuleCriteria for Item Requisition Detail", DefaultContexts.Save, "ItemRequisitionDetail.Count > 0", CustomMessageTemplate = "Item Requisition Detail not enclosed '{TargetObject}'")]
    [Appearance("ItemRequisitionMaster Cancel Issue No ", TargetItems = "*", Criteria = "Cancel = true", FontColor = "Red", FontStyle = System.Drawing.FontStyle.Strikeout)]
    public class ItemRequisitionMaster : Utils.BasePersistentObject, ISchoolDependent, IAcademicYearDependent, ISupportSequentialNumber, IDataInputDependent {
        /// <summary>
        /// Backing fields; AllocateNextUser writes objAppStatus, strDetails, objNextUser and
        /// objCreateUser directly rather than through SetPropertyValue, so those writes raise no
        /// property-changed notification.
        /// </summary>
        private DateTime dtpRequsitionDate;
        private ERPMaster objReceivedDept, objRequisitionDept;
        private string  strRemarks;
        private bool blStatus, boolCancel;
        private eApprovalstatus objAppStatus;
        private UserAccess objCreateUser, objFirstApproval, objSecondApproval, objThirdApproval, objFourthApproval, objFinalApproval, objNextUser;

        /// <summary>
        /// Found in AfterConstruction and stays null when the object is not held by an
        /// XPObjectSpace.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool edit { get; } = Captions.EditReceiptPayable;
        private string strDetails;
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
        public ItemRequisitionMaster(Session session) : base(session) { }
        public override void AfterConstruction() {
            base.AfterConstruction();
            // Now is evaluated through the session rather than read from DateTime.Now, and only
            // the date part is kept.
            CriteriaOperator c = new FunctionOperator(FunctionOperatorType.Now);
            
            DateTime datetime = (DateTime)Session.Evaluate(typeof(XPObjectType), c, null);
            this.RequisitionDate = datetime.Date;
            DateVisible = true;
            blStatus = false;

            /////For Current User
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            // Without an object space, IssuePerson and UserInput stay unset, and DataInput is
            // untouched here either way.
            if (ObjectSpace == null) return;

            // IssuePerson is resolved from the user matched by Captions.GlobalUserName, while
            // UserInput comes from CurrentUserId(), so the two lookups can return different users.
            UserAccess user = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
            if (user != null) this.IssuePerson = user.StaffName;

            UserInput = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();
            // Runs on every load, so the approval flags follow the current ApprovalSetting rather
            // than the one in force at creation.
            VisibleApprovel();
        }

        protected override void OnSaving()
        {
            base.OnSaving();
            // Recomputed on every save, so changing the date moves the month too; a date in March
            // stores 3.
            this.CMonth = this.RequisitionDate.Month;
            // Routing happens only on the first save of a new object, and later saves leave
            // NextUser and ApprovalStatus as they are.
            if (!IsLoading && Session.IsNewObject(this))
            {
                AllocateNextUser();
            }
        }


        #region ISupportSequentialNumber members
        [PersistentAlias("SequentialNumber")]
        [RuleRequiredField("RuleRequiredField for ItemRequisition.RequisisionNo", DefaultContexts.Save)]
        public string RequisitionNo
        {
            get {
                // The displayed number is the prefix followed by the stored sequential number
                // padded to four digits, so sequence 27 gives prefix + "0027", while longer
                // numbers such as 12345 are left unpadded.
                string sPrefix = this.PrefixCode(this.ClassInfo, "");
                string seqNumber = Convert.ToString(EvaluateAlias("RequisitionNo"));
                seqNumber = sPrefix + seqNumber.PadLeft(4, '0');
                return seqNumber;
            }
        }
        #endregion

        /// <summary>
        /// The date is read-only on any loaded record (DateVisible false), on a cancelled record,
        /// or when edit is false.
        /// </summary>
        [Appearance("Appearance Disable Edit ItemRequisition.IssueDate", Enabled = false, Criteria = "DateVisible= 'False'")]
        [Appearance("Appearance Disable ItemRequisition.IssueDate", Enabled = false, Criteria = "Cancel = 'True' or edit ='False'")]
        [RuleRequiredField("RuleRequiredField for ItemRequisition.Date", DefaultContexts.Save)]
        public DateTime RequisitionDate
        {
            get { return dtpRequsitionDate; }
            set { SetPropertyValue<DateTime>("RequisitionDate", ref dtpRequsitionDate, value); }
        }

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public int CMonth
        {
            get;
            set;
        }

        /// <summary>
        /// Despite its rule name, this Appearance disables RequisitionDept when the record is
        /// cancelled or edit is false.
        /// </summary>
        [Appearance("Appearance Disable Edit ItemRequisition.ReceivedDept", Enabled = false, Criteria = "Cancel = 'True' or edit ='False'")]
        [RuleRequiredField("RuleRequiredField for ItemRequisition.RequisitionDept", DefaultContexts.Save)]
        [DataSourceCriteria("MasterName=14 and DepartmentType <> 1")]
        [ImmediatePostData(true)]
        public ERPMaster RequisitionDept
        {
            get { return objRequisitionDept; }
            set { SetPropertyValue<ERPMaster>("RequisitionDept", ref objRequisitionDept, value); }
        }

        [RuleRequiredField("RuleRequiredField for ItemRequisition.ReceivedDept", DefaultContexts.Save)]
        [DataSourceCriteria("MasterName=14 and Oid <> '@This.RequisitionDept'")]
        [ImmediatePostData(true)]
        public ERPMaster ReceivedDept
        {
            get { return objReceivedDept; }
            set { SetPropertyValue<ERPMaster>("ReceivedDept", ref objReceivedDept, value); }
        }

        /// <summary>
        /// Status &gt; 0 means Closed or Completed, and either one disables both Cancel and Status.
        /// </summary>
        public enum eRequisitionStatus
        {
            None,
            Closed,
            Completed
        }

        [Size(-1)]
        public string Remarks
        {
            get { return strRemarks; }
            set { SetPropertyValue<string>("Remarks", ref strRemarks, value); }
        }

        [Appearance("Disable ItemRequisition.Cancel", Enabled = false, Criteria = "Cancel = 'True' or Status>0")]
        public bool Cancel
        {
            get { return boolCancel; }
            // CancelDate is stamped from the local clock on every assignment, including an
            // assignment of false.
            set { SetPropertyValue<bool>("Cancel", ref boolCancel, value); CancelDate = System.DateTime.Now; }
        }

        [Appearance("Disable ItemRequisition.Status", Enabled = false, Criteria = "Cancel = 'True' or Status>0")]
        public eRequisitionStatus Status { get; set; }

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [Appearance("Disable ItemRequisition.CancelDate", Enabled = false)]
        public DateTime CancelDate { get; set; }

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [Appearance("Disable ItemRequisition.IssuePerson", Enabled = false)]
        public StaffMaster IssuePerson { get; set; }

        #region ISchoolDependent, IAcademicYearDependent Members
        /// <summary>
        /// Required on save but hidden in both views, so code must assign it before saving or
        /// validation fails; SchoolId and DataInput follow the same rule.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ItemRequisition.AcademicYear", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }
        [RuleRequiredField("RuleRequiredField for ItemRequisition.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }
        #endregion
        /// <summary>
        /// Always read-only, and shown only when a final approver is configured.
        /// </summary>
        [Appearance("Disable Status1", Enabled = false)]
        [Appearance("Disable Status", Visibility = ViewItemVisibility.Hide, Criteria = "objFinal == false")]
        public eApprovalstatus ApprovalStatus
        {
            get { return objAppStatus; }
            set { SetPropertyValue<eApprovalstatus>("ApprovalStatus", ref objAppStatus, value);}
        }

        /// <summary>
        /// Always hidden and disabled; AllocateNextUser fills it only when an ApprovalSetting
        /// exists.
        /// </summary>
        [Appearance("Disable CreateUser", Visibility = ViewItemVisibility.Hide, Enabled = false)]
        [VisibleInListView(false)]
        public UserAccess CreateUser
        {
            get { return objCreateUser; }
            set { SetPropertyValue<UserAccess>("CreateUser", ref objCreateUser, value); }
        }

        /// <summary>
        /// The approval level fields are always read-only, and each one is hidden while its level
        /// flag is false.
        /// </summary>
        [Appearance("Disable FirstApproval1", Enabled = false)]
        [Appearance("Disable FirstApproval", Visibility = ViewItemVisibility.Hide, Criteria = "objFirst == false")]
        [VisibleInListView(false)]
        public UserAccess FirstApproval
        {
            get { return objFirstApproval; }
            set { SetPropertyValue<UserAccess>("FirstApproval", ref objFirstApproval, value); }
        }

        [Appearance("Disable SecondApproval1", Enabled = false)]
        [Appearance("Disable SecondApproval", Visibility = ViewItemVisibility.Hide, Criteria = "objSecond == false")]
        [VisibleInListView(false)]
        public UserAccess SecondApproval
        {
            get { return objSecondApproval; }
            set { SetPropertyValue<UserAccess>("SecondApproval", ref objSecondApproval, value); }
        }

        [Appearance("Disable ThirdApproval1", Enabled = false)]
        [Appearance("Disable ThirdApproval", Visibility = ViewItemVisibility.Hide, Criteria = "objThird == false")]
        [VisibleInListView(false)]
        public UserAccess ThirdApproval
        {
            get { return objThirdApproval; }
            set { SetPropertyValue<UserAccess>("ThirdApproval", ref objThirdApproval, value); }
        }

        [Appearance("Disable FourthApproval1", Enabled = false)]
        [Appearance("Disable FourthApproval", Visibility = ViewItemVisibility.Hide, Criteria = "objFourth == false")]
        [VisibleInListView(false)]
        public UserAccess FourthApproval
        {
            get { return objFourthApproval; }
            set { SetPropertyValue<UserAccess>("FourthApproval", ref objFourthApproval, value); }
        }

        [Appearance("Disable FinalApproval1", Enabled = false)]
        [Appearance("Disable FinalApproval", Visibility = ViewItemVisibility.Hide, Criteria = "objFinal == false")]
        [VisibleInListView(false)]
        public UserAccess FinalApproval
        {
            get { return objFinalApproval; }
            set { SetPropertyValue<UserAccess>("FinalApproval", ref objFinalApproval, value); }
        }

        /// <summary>
        /// Visibility of NextUser, like that of ApprovalDetails, depends on objFinal rather than on
        /// the level it points to.
        /// </summary>
        [Appearance("Disable NextUser1", Enabled = false)]
        [Appearance("Disable NextUser", Visibility = ViewItemVisibility.Hide, Criteria = "objFinal == false")]
        [VisibleInListView(false)]
        public UserAccess NextUser
        {
            get { return objNextUser; }
            set { SetPropertyValue<UserAccess>("NextUser", ref objNextUser, value); }
        }

        [Appearance("Disable ApprovalDetails", Enabled = false)]
        [Appearance("Disable ApprovalDetails21", Visibility = ViewItemVisibility.Hide, Criteria = "objFinal == false")]
        [Size(-1)]
        [VisibleInListView(false)]
        public string ApprovalDetails
        {
            get { return strDetails; }
            set { SetPropertyValue<string>("ApprovalDetails", ref strDetails, value); }
        }

        #region ISchoolDependent Members
        [VisibleInDetailView(false), VisibleInListView(true)]
        public UserAccess UserInput {
            get { return GetPropertyValue<UserAccess>("UserInput"); }
            set { SetPropertyValue<UserAccess>("UserInput", value); }
        }

        #endregion



        #region IDataInputDependent Members
        [RuleRequiredField("RuleRequiredField for ItemRequisition.DataInput", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(true)]
        public DataLocation DataInput {
            get { return GetPropertyValue<DataLocation>("DataInput"); }
            set { SetPropertyValue<DataLocation>("DataInput", value); }
        }
        #endregion

        #region CollectionProperty
        /// <summary>
        /// Aggregated means the detail lines are owned by this master and are deleted with it.
        /// </summary>
        [Association("RequisisionMasterReferenceRequisitionDetail"), Aggregated]
        public XPCollection<ItemRequisitionDetail> ItemRequisitionDetail {
            get { return GetCollection<ItemRequisitionDetail>("ItemRequisitionDetail"); }
        }

       
        #endregion




        /// <summary>
        /// Uses the ApprovalSetting for MaterialRequisition: with none, the record is approved at
        /// once and gets an audit line, and with one, it is Submitted and NextUser becomes the
        /// first configured level. If no level is set, NextUser keeps its current value.
        /// </summary>
        public void AllocateNextUser()
        {

            ApprovalSetting AppSett = Session.FindObject<ApprovalSetting>(CriteriaOperator.Parse("ScreenName = ?", eScreenName.MaterialRequisition));

            if (AppSett == null)
            {
                objAppStatus = eApprovalstatus.Approved;
                // The audit text reads as "Approved by <current user> On dd/MM/yyyy ; ". It uses
                // SecuritySystem.CurrentUserName, not Captions.GlobalUserName, and it overwrites
                // any existing ApprovalDetails.
                strDetails = (objAppStatus) + " by " + SecuritySystem.CurrentUserName + " On " + DateTime.Now.Date.ToString("dd/MM/yyyy") + " ; ";
            }
            else
            {
                objAppStatus = eApprovalstatus.Submitted;
                // Levels are tried in order from first to final; with the first and second empty
                // and the third set, NextUser becomes the third-level user.
                if (AppSett.FirstLevelApproval != null) objNextUser = AppSett.FirstLevelApproval;
                else if (AppSett.SecondlevelApproval != null) objNextUser = AppSett.SecondlevelApproval;
                else if (AppSett.ThirdLevelApproval != null) objNextUser = AppSett.ThirdLevelApproval;
                else if (AppSett.FourthlevelApproval != null) objNextUser = AppSett.FourthlevelApproval;
                else if (AppSett.FinalApproval != null) objNextUser = AppSett.FinalApproval;

                // The creator is matched by the security system's user name against
                // UserAccess.UserName, and it stays null if no match is found.
                objCreateUser = Session.FindObject<UserAccess>(new BinaryOperator("UserName", SecuritySystem.CurrentUserName));
                
            }

        }
        /// <summary>
        /// Flags are only ever set to true, and a missing ApprovalSetting leaves all of them false,
        /// which hides every approval field.
        /// </summary>
        public void VisibleApprovel()
        {
            ApprovalSetting AppSett = Session.FindObject<ApprovalSetting>(CriteriaOperator.Parse("ScreenName = ?", eScreenName.MaterialRequisition));
            if (AppSett == null) return;
            if (AppSett.FirstLevelApproval != null) objFirst = true;

            if (AppSett.SecondlevelApproval != null) objSecond = true;

            if (AppSett.ThirdLevelApproval != null) objThird = true;

            if (AppSett.FourthlevelApproval != null) objFourth = true;

            if (AppSett.FinalApproval != null) objFinal = true;
        }
    }
}
