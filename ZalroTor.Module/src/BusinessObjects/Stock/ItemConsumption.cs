/*
 * Records a stock consumption entry for a department, numbered and dated, with its item lines held
 * in ItemConsumptionDetails and scoped to a finance year, school and data input location. A new
 * entry takes its date from the session, its consumption person and input user from the current
 * user's access records, and starts out editable, while a loaded entry keeps the global edit
 * setting and remembers whether it was already cancelled. The consumption type decides which of
 * transfer department, received person and student are shown and required, and setting it clears
 * all three. ListViewItemConsumption narrows the list to the departments assigned to the current
 * user.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Demos;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.StaffInfo;

namespace ZalroTor.Module.BusinessObjects.Stock
{
    /// <summary>
    /// Rows are coloured by state: cancelled entries in red strikeout, consumption type 1 in red
    /// and type 3 in green. The uniqueness rule covers date, department, consumption type, student,
    /// transfer department, finance year and school together, so a second entry with the same
    /// combination fails on save.
    /// </summary>
    [DefaultClassOptions, NavigationItem("Inventory"), System.ComponentModel.DisplayName("Item Store Consumption"), DefaultProperty("EntryCode"), Hint("Cancel Receipt Red Colour & Strikeout / Damaged Item Red Colour/ lost Item Green Colour", ViewType.Any)]
    [Appearance("ItemConsumption Cancel Entry No 1", TargetItems = "*", Criteria = "Cancel = true", FontColor = "Red", FontStyle = System.Drawing.FontStyle.Strikeout)]
    [Appearance("ItemConsumption Cancel ConsumptionType 1", TargetItems = "*", Criteria = "ConsumptionType = 1", FontColor = "Red", FontStyle = System.Drawing.FontStyle.Regular)]
    [Appearance("ItemConsumption Cancel ConsumptionType 3", TargetItems = "*", Criteria = "ConsumptionType = 3", FontColor = "Green", FontStyle = System.Drawing.FontStyle.Regular)]
    [RuleCombinationOfPropertiesIsUnique("Date+Department+ConsumptionType+StudentName+FinanceYearId+SchoolId.RuleCombinationOfPropertiesIsUnique", DefaultContexts.Save, "Date,Department,ConsumptionType,StudentName,TransferDepartment,FinanceYearId,SchoolId")]
    public class ItemConsumption : ZalroTor.Module.Utils.BasePersistentObject, ZalroTor.Module.Utils.IFinanceYearDependent, ZalroTor.Module.Utils.ISchoolDependent, ZalroTor.Module.Utils.ISupportSequentialNumber, ZalroTor.Module.Utils.IDataInputDependent
    {
        private ERPMaster objDepartment, objIssueDepartment;
        private eConsumptionType objConsumptionType;
        private string strRemarks;
        private bool boolCancel;
        /// <summary>
        /// Found again on construction and on load; when no object space holds the object, the
        /// user-dependent defaults are not applied.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }
        private bool fifo = false;
        /// <summary>
        /// Holds the Cancel value as it was when the object was loaded.
        /// </summary>
        private bool Cancel_Edit = false;
        private DateTime dtpDate = DateTime.Today;
        /// <summary>
        /// Starts from the global setting; the appearance rules disable the main fields when it is
        /// false.
        /// </summary>
        public bool edit = Captions.EditReceiptPayable;
        public ItemConsumption(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            CriteriaOperator TimefunctionOperator = new FunctionOperator(FunctionOperatorType.Now);
            // Evaluating the Now function through the session takes the time from the data layer
            // rather than from the local clock; only the date part is kept.
            DateTime locTime = (DateTime)Session.Evaluate(typeof(XPObjectType), TimefunctionOperator, null);
            Date = locTime.Date;
            ObjectSpace = DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this);
            // Without an object space the consumption person, input user, FIFO flag and edit flag
            // keep their initial values.
            if (ObjectSpace == null) { return; }
            UserAccess userAccess = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
            if (userAccess != null)
            {
                // The consumption person defaults to the staff linked to the access record whose
                // user name matches the global user name.
                ConsumptionPerson = userAccess.StaffName;
            }
            UserInput = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));


            fifo = Captions.FIFO;
            // New entries are always editable, overriding the global setting the field was
            // initialised from.
            edit = true;
        }
        protected override void OnLoaded()
        {
            base.OnLoaded();
            // Captures the cancel state as loaded so later code can tell whether the entry was
            // already cancelled before this edit.
            Cancel_Edit = Cancel;
            ObjectSpace = DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) { return; }
        }

        protected override void OnSaving()
        {
            base.OnSaving();
            // Keeps the month column in step with the date at each save, e.g. a date of 15 March
            // stores 3.
            CMonth = Date.Month;
        }
        protected override void OnDeleting()
        {
            base.OnDeleting();
        }
        
            
                #region ItemConsumption Table
                /// <summary>
                /// Mapped to SequentialNumber, so the value comes from the sequential numbering
                /// rather than user input; it is read as a string and converted to an integer.
                /// </summary>
                [RuleRequiredField("RuleRequiredField for ItemComsumption.EntryNo", DefaultContexts.Save), PersistentAlias("SequentialNumber")]
                public int EntryNo
                {
                    get
                    {
                        string tmp = Convert.ToString(EvaluateAlias("EntryNo"));
                        if (tmp != null)
                        {
                            return Convert.ToInt32(tmp);
                        }
                        else
                        {
                            return 0;
                        }
                    }
                }
                public string EntryCode
                {
                    get
                    {
                        // The code is a prefix for this class followed by the entry number padded
                        // to four digits, e.g. entry 27 gives the prefix plus "0027"; PadLeft
                        // never shortens, so entry 12345 stays "12345".
                        string Prefix = PrefixCode(this.ClassInfo, "");
                        string strDummy = Convert.ToString(EvaluateAlias("EntryNo"));
                        strDummy = Prefix + strDummy.PadLeft(4, '0');
                        return strDummy;
                    }
                }
                /// <summary>
                /// Date, consumption type, department and related fields share this rule: they lock
                /// once the entry is cancelled or when editing is turned off.
                /// </summary>
                [Appearance("Appearance Disable ItemComsumption.Date", Enabled = false, Criteria = "Cancel = 'True' or edit ='False'")]
                [RuleRequiredField("RuleRequiredField for ItemComsumption.Date", DefaultContexts.Save)]
                public DateTime Date
                {
                    get { return dtpDate; }
                    set { SetPropertyValue("Date", ref dtpDate, value); }
                }
                [VisibleInDetailView(false), VisibleInListView(false)]
                public int CMonth { get; set; }
                [Appearance("Appearance Disable ItemComsumption.ConsumptionType", Enabled = false, Criteria = "Cancel = 'True' or edit ='False'")]
                [RuleRequiredField("RuleRequiredField 1 for ItemComsumption.ConsumptionType", DefaultContexts.Save), ImmediatePostData(true)]
                public eConsumptionType ConsumptionType
                {
                    get { return objConsumptionType; }
                    set
                    {
                        // Each assignment, even with the same value, clears the transfer
                        // department, student and received person so that values from another type
                        // do not survive.
                        SetPropertyValue<eConsumptionType>("ConsumptionType", ref objConsumptionType, value);
                        TransferDepartment = null;
                        StudentName = null;
                        ReceivedPerson = null;
                    }
                }
                [Appearance("Appearance Disable ItemComsumption.Department", Enabled = false, Criteria = "Cancel = 'True' or edit ='False'")]
                [DataSourceCriteria("MasterName = 14")]
                public ERPMaster Department
                {
                    get { return objDepartment; }
                    set { SetPropertyValue<ERPMaster>("Department", ref objDepartment, value); }
                }
                /// <summary>
                /// Required and shown in the detail view only for consumption type 3; the lookup
                /// uses the same MasterName filter as Department.
                /// </summary>
                [Appearance("Appearance Disable ItemComsumption.TransferDepartment", Enabled = false, Criteria = "Cancel = 'True' or edit ='False'")]
                [RuleRequiredField("RuleRequiredField for ItemComsumption.TransferDepartment1", DefaultContexts.Save, TargetCriteria = "ConsumptionType = 3")]
                [Appearance("RuleRequiredField for ItemComsumption.TransferDepartment2", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "ConsumptionType <> 3", Context = "DetailView")]
                [DataSourceCriteria("MasterName = 14")]
                public ERPMaster TransferDepartment
                {
                    get { return objIssueDepartment; }
                    set { SetPropertyValue<ERPMaster>("IssueDepartment", ref objIssueDepartment, value); }
                }
                [Appearance("Appearance Disable Edit ItemComsumption.ReceivedPerson1", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "ConsumptionType <> 3")]
                [Appearance("Appearance Disable Edit ItemComsumption.ReceivedPerson2", Enabled = false, Criteria = "Cancel = 'True' or edit ='False'")]
                [RuleRequiredField("RuleRequiredField for ItemComsumption.ReceivedPerson3", DefaultContexts.Save, TargetCriteria = "ConsumptionType = 3")]
                public StaffMaster ReceivedPerson { get; set; }

                /// <summary>
                /// Hidden and read-only; filled from the current user's staff record when the entry
                /// is created.
                /// </summary>
                [VisibleInDetailView(false), VisibleInListView(false)]
                [Appearance("Appearance Disable Edit ItemComsumption.ConsumptionPerson", Enabled = false)]
                public StaffMaster ConsumptionPerson { get; set; }

                [Appearance("Appearance Disable Edit ItemComsumption.StudentName1", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "ConsumptionType <> 4")]
                [RuleRequiredField("RuleRequired for ItemComsumption.StudentName2", DefaultContexts.Save, TargetCriteria = "ConsumptionType = 4"), ImmediatePostData(true)]
                [DataSourceCriteria("AcademicYearId = CurrentAcademicYearId() and Status.ShortDesc In ('N','A','T')")]
                public StudentSection StudentName { get; set; }
                [Size(-1)]
                public string Remarks { get { return strRemarks; } set { SetPropertyValue<string>("Remarks", ref strRemarks, value); } }
                /// <summary>
                /// Once set to true the checkbox is disabled, so a cancellation cannot be reversed
                /// from the view.
                /// </summary>
                [Appearance("Disable ItemComsumption.Cancel", Enabled = false, Criteria = "Cancel = 'True'")]
                public bool Cancel
                {
                    get { return boolCancel; }
                    set
                    {
                        SetPropertyValue<bool>("Cancel", ref boolCancel, value);
                        // The cancel date is stamped with the local time on every assignment,
                        // whether the entry is being cancelled or not.
                        CancelDate = DateTime.Now;
                    }
                }
                [VisibleInDetailView(true), VisibleInListView(false)]
                [Appearance("Disable ItemComsumption.CancelDate", Enabled = false)]
                public DateTime CancelDate { get; set; }

                [RuleRequiredField("RuleRequiredField for ItemComsumption.FinanceYear", DefaultContexts.Save), VisibleInDetailView(false), VisibleInListView(false)]
                public FinanceYearMaster FinanceYearId
                {
                    get { return GetPropertyValue<FinanceYearMaster>("FinanceYearId"); }
                    set { SetPropertyValue<FinanceYearMaster>("FinanceYearId", value); }
                }

                [RuleRequiredField("RuleRequiredField for ItemComsumption.SchoolId", DefaultContexts.Save), VisibleInDetailView(false), VisibleInListView(false)]
                public School SchoolId
                {
                    get { return GetPropertyValue<School>("SchoolId"); }
                    set { SetPropertyValue<School>("SchoolId", value); }
                }
                [RuleRequiredField("RuleRequiredField for ItemComsumption.DataInput", DefaultContexts.Save), VisibleInDetailView(false), VisibleInListView(true)]
                public DataLocation DataInput
                {
                    get { return GetPropertyValue<DataLocation>("DataInput"); }
                    set { SetPropertyValue<DataLocation>("DataInput", value); }
                }
                [VisibleInDetailView(false), VisibleInListView(true)]
                public UserAccess UserInput
                {
                    get { return GetPropertyValue<UserAccess>("UserInput"); }
                    set { SetPropertyValue<UserAccess>("UserInput", value); }
                }
                /// <summary>
                /// Aggregated, so the detail lines belong to this entry and are deleted together
                /// with it.
                /// </summary>
                [DevExpress.Xpo.Association("ItemConsumptionReferenceDetail"), DevExpress.Xpo.Aggregated]
                public DevExpress.Xpo.XPCollection<ItemConsumptionDetail> ItemConsumptionDetails
                {
                    get
                    {
                        return GetCollection<ItemConsumptionDetail>("ItemConsumptionDetails");
                    }
                }
                #endregion


    }
    /// <summary>
    /// Restricts the consumption list to the departments linked to the current user through the
    /// access record matching the global user name.
    /// </summary>
    public class ListViewItemConsumption : ViewController<ListView>
    {
        protected override void OnActivated()
        {
            base.OnActivated();
            // The target type is set during activation itself, not in the constructor.
            this.TargetObjectType = typeof(ItemConsumption);
            string UserNamer = Captions.Customer_PID;
            // The filter applies only to the default detail and list views, not to other view IDs.
            if (View.Id == "ItemConsumption_DetailView" || View.Id == "ItemConsumption_ListView")
            {
                CriteriaOperator bopClassFilter;
                IObjectSpace objectSpace = View.ObjectSpace;
                UserAccess userAccess = objectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
                if (userAccess != null)
                {
                    var userDepts = from row in userAccess.UserDepts.AsEnumerable() select row.Department;
                    ERPMaster[] ERPs = new ERPMaster[0];
                    ERPs = userDepts.ToArray();
                    // A user without assigned departments gets no filter and sees every entry.
                    if (ERPs.Count() > 0)
                    {
                        // The InOperator matches entries whose department is any of the user's
                        // departments; storing it under a fixed key replaces any earlier criterion
                        // under that key on each activation.
                        bopClassFilter = new InOperator("Department", ERPs);
                        if (View.GetType().Name != "DetailView")
                        {
                            ((ListView)View).CollectionSource.Criteria["FilterByItem"] = bopClassFilter;
                        }
                    }
                }
            }
        }
    }
}
