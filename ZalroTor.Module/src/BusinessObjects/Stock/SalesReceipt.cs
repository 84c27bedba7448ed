namespace ZalroTor.Module.BusinessObjects.Stock {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.ConditionalAppearance;
    using DevExpress.ExpressApp.Security;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Xpo;
    using DevExpress.ExpressApp.DC;
    using DevExpress.Data.Filtering;
    using DevExpress.Persistent.Validation;
    using DevExpress.ExpressApp.Editors;
    using DevExpress.Xpo.DB;
    using ZalroTor.Module.BusinessObjects.Master;
    using ZalroTor.Module.BusinessObjects.StudentInfo;
    using ZalroTor.Module.BusinessObjects.StaffInfo;
    using ZalroTor.Module.BusinessObjects.Accounts;
    using System.ComponentModel.DataAnnotations;
    using ZalroTor.Module.Utils;
    using DevExpress.ExpressApp.Web.Editors.ASPx;
    using DevExpress.Persistent.AuditTrail;
    using DevExpress.Persistent.BaseImpl.PermissionPolicy;
    using DevExpress.Xpo.Helpers;
    using DevExpress.Xpo.Metadata;
    using System.Reflection;
    using ZalroTor.Module.BusinessObjects.Settings;

    [DevExpress.Persistent.Base.DefaultClassOptions]
    [NavigationItem("Inventory")]
    [System.ComponentModel.DisplayName("Sales Receipt")]
    [System.ComponentModel.DefaultProperty("BillNo")]
    [Appearance("SalesBill Cancel Bill No ", TargetItems = "*", Criteria = "Cancel = true", FontColor = "Red", FontStyle = FontStyle.Strikeout)]
    public class SalesReceipt : BasePersistentObject , ISupportSequentialNumber , ISchoolDependent , IFinanceYearDependent , IDataInputDependent   {
        private bool Cancel_Edit;
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool DateVisible { get; private set; }

        private DateTime dtpBillDate;
        private String strRemarks;
        private ERPMaster objDepartment;
        private Boolean boolCancel;
        private VATClause refVATName;
        private double dblBillAmount;
        private double dblRoundOff;
        private double dblLessAddAmount;
        protected IObjectSpace ObjectSpace { get; set; }
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool edit { get; } = Captions.EditReceiptPayable;
        public SalesReceipt(Session session) : base(session) {
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
            BillDate = DateTime.Now.Date;
            FunctionOperator func1 = new FunctionOperator(FunctionOperatorType.CurrentDate);
            DateTime dt1 = (DateTime)Session.Evaluate(typeof(XPObjectType), func1, null);
            BillDate = dt1.Date;
            DateVisible = true;

            ObjectSpace = DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;

            UserAccess objUserAccess = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
            if (objUserAccess != null) IssuePerson = objUserAccess.StaffName;
            
            UserInput = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
        }
        protected override void OnSaving()
        {
            base.OnSaving();
            CMonth = BillDate.Month;
        }
        protected override void OnDeleting() {
            base.OnDeleting();
        }

        [RuleRequiredField("RuleRequiredField for SalesReceipt.BillNo", DefaultContexts.Save)]
        [PersistentAlias("SequentialNumber")]
        public Int32 BillNo {
            get {
                String strTemp = Convert.ToString(EvaluateAlias("BillNo"));
				return strTemp != null ? Convert.ToInt32(strTemp) : 0;
            }
        }
        public string BillCode
        {
            get
            {
                string strCode = PrefixCode(ClassInfo, "");
                string strTemp = Convert.ToString(EvaluateAlias("BillNo"));
                strTemp = strCode + strTemp.PadLeft(4, '0');
                return strTemp;
            }
        }

        [RuleRequiredField("RuleRequiredField for SalesReceipt.Billdate", DefaultContexts.Save)]
        [Appearance("Appearance Disable Edit SalesReceipt.BillDate", Enabled = false, Criteria = "DateVisible= 'False'")]
        [Appearance("Appearance Disable SalesReceipt.BillDate", Enabled = false, Criteria = "Cancel = 'True' or edit ='False'")]
        public DateTime BillDate {
            get {
                return dtpBillDate;
            }
            set {
                SetPropertyValue("Billdate", ref dtpBillDate, value);
            }
        }

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public int CMonth { get; set; }

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public SalesBill SalesBillNo { get; set; }


        [RuleRequiredField("RuleRequiredField for SalesReceipt.Department", DefaultContexts.Save)]
        [Appearance("Appearance Disable Edit SalesReceipt.Department", Enabled = false, Criteria = "Cancel = 'True' or edit ='False'")]
        [DataSourceCriteria("MasterName=14 and DepartmentType > 0")]
        [ImmediatePostData]
        public ERPMaster Department {
            get {
                return objDepartment;
            }
            set {
                SetPropertyValue<ERPMaster>("Department", ref objDepartment, value);
            }
        }

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [Appearance("Appearance Disable Edit SalesReceipt.StudentName", Enabled = false, Criteria = "Cancel = 'True' or edit ='False'")]
        [DataSourceCriteria("AcademicYearId = CurrentAcademicYearId() and Status.ShortDesc In ('N','A','T')")]
        [ImmediatePostData]
        public StudentSection StudentName { get; set; }

        [Appearance("Appearance Disable Edit SalesReceipt.ReceiptAmount", Enabled = false, Criteria = "Cancel = 'True' or edit ='False'")]
        public Double ReceiptAmount { get; set; }

        [Size(SizeAttribute.Unlimited)]
        public String Remarks {
            get {
                return strRemarks;
            }
            set {
                SetPropertyValue<String>("Remarks", ref strRemarks, value);
            }
        }
        [Appearance("Disable SalesReceipt.Cancel", Enabled = false, Criteria = "Cancel = 'True'")]
        public Boolean Cancel {
            get {
                return boolCancel;
            }
            set {
                if (SetPropertyValue<Boolean>("Cancel", ref boolCancel, value) && !IsLoading && value)
                    CancelDate = DateTime.Now;
            }
        }

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [Appearance("Disable SalesReceipt.CancelDate", Enabled = false)]
        public DateTime CancelDate { get; set; }


        [Appearance("Disable SalesReceipt.IssuePerson", Enabled = false)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public StaffMaster IssuePerson { get; set; }

        [RuleRequiredField("RuleRequiredField for SalesReceipt.FinanceYearId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public FinanceYearMaster FinanceYearId {
            get { return GetPropertyValue<FinanceYearMaster>("FinanceYearId"); }
            set { SetPropertyValue<FinanceYearMaster>("FinanceYearId", value); }
        }

        [RuleRequiredField("RuleRequiredField for SalesReceipt.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public School SchoolId {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }

        [Appearance("Disable SalesReceipt.UserInput", Enabled = false)]
        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public UserAccess UserInput
        {
            get
            {
                return GetPropertyValue<UserAccess>("UserInput");
            }
            set
            {
                SetPropertyValue<UserAccess>("UserInput", value);
            }
        }


        [RuleRequiredField("RuleRequiredField for SalesReceipt.DataInput", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public DataLocation DataInput
        {
            get
            {
                return GetPropertyValue<DataLocation>("DataInput");
            }
            set
            {
                SetPropertyValue<DataLocation>("DataInput", value);
            }
        }

        
    }
}
