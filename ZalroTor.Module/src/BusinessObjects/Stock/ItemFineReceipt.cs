/*
 * Records a fine charged to a student or a staff member for an item. Each receipt carries a
 * sequential number and is tied to a finance year and a school. MemberType controls which of the
 * student or staff fields are shown and required, and the class, section, admission number and
 * staff code are read through aliases. ItemType filters the item lookup, and the item's code and
 * last purchase rate are read from the chosen item. Setting Cancel or Paid stamps the matching
 * date, and Paid also fills PaidAmount. Saving copies the fine date's month into CMonth.
 */
using System;
using System.ComponentModel;
using ZalroTor.Module.Utils;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using System.Drawing;
using DevExpress.ExpressApp.Editors;
using ZalroTor.Module.BusinessObjects.Stock;

namespace ZalroTor.Module.BusinessObjects.Stock
{ 
    [DefaultClassOptions]
    [NavigationItem("Inventory")]
    [System.ComponentModel.DisplayName("General Item Fine Receipt")]
     [Appearance("ItemFineReceipt Cancel Entry No 1", TargetItems = "*", Criteria = "Cancel = true", FontColor = "Red", FontStyle = System.Drawing.FontStyle.Strikeout)]
    [RuleCombinationOfPropertiesIsUnique("FineDate+Department+ItemName+FinanceYearId+SchoolId.RuleCombinationOfPropertiesIsUnique", DefaultContexts.Save, "FineDate,Department,ItemName,FinanceYearId,SchoolId")]
    [RuleCriteria("RuleCriteria for ItemFineReceipt.Quantity", DefaultContexts.Save, "Quantity >= 0")]
    public class ItemFineReceipt : ZalroTor.Module.Utils.BasePersistentObject, IFinanceYearDependent, ISchoolDependent, ISupportSequentialNumber
    {
        protected IObjectSpace ObjectSpace { get; set; }
        #region Declarations

        ItemMaster objItem;
        ERPMaster objIssueDepartment; 
        double dblQty;
        double dblAmount;
        string strRemarks;
        bool boolCancel;
        bool boolPaid;
        eItemType objItemType;
    

        DateTime dtpDate = DateTime.Today;
        #endregion

        #region Constructor

        public ItemFineReceipt(Session session)
            : base(session)
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();

            // Runs only for newly created receipts. It replaces the field's DateTime.Today default
            // with the current date and time, so a new fine date carries a time part.
            FineDate = DateTime.Now;             
        }

        

        #endregion

        #region PaseSaveEventFunction

        protected override void OnSaving()
        {
           

            base.OnSaving(); 

            // Recomputed on every save after the base logic runs, so CMonth always follows the
            // final FineDate. For example, a fine dated 15 March stores 3. The property is hidden
            // from both views.
            CMonth = FineDate.Month;
        }

        #endregion

        #region General Information

        [RuleRequiredField("RuleRequiredField for ItemFineReceipt.FineNo", DefaultContexts.Save)]
        [PersistentAlias("SequentialNumber")]
        public int FineNo
        {
            get
            {
                // Reads the SequentialNumber value through the alias and converts it to an int by
                // way of a string.
                string tempObject = Convert.ToString(EvaluateAlias("FineNo"));
                return (tempObject != null) ? Convert.ToInt32(tempObject) : 0;
            }
        }

        [RuleRequiredField("RuleRequiredField for ItemFineReceipt.FineDate", DefaultContexts.Save)]
        public DateTime FineDate
        {
            get { return dtpDate; }
            set { SetPropertyValue("FineDate", ref dtpDate, value); }
        }

        [VisibleInDetailView(false), VisibleInListView(false)]
        public int CMonth { get; set; }
        
        [RuleRequiredField("RuleRequiredField for ItemFineReceipt.Department", DefaultContexts.Save)]
        [DataSourceCriteria("MasterName = 14")]
        public ERPMaster Department
        {
            get { return objIssueDepartment; }
            set { SetPropertyValue<ERPMaster>("IssueDepartment", ref objIssueDepartment, value); }
        }

        [RuleRequiredField("RuleRequiredField for ItemFineReceipt.ItemType", DefaultContexts.Save)]
        public eItemType ItemType
        {
            get { return objItemType; }
            set
            {
                SetPropertyValue<eItemType>("ItemType", ref objItemType, value);
            }
        }

        [RuleRequiredField("RuleRequiredField for ItemFineReceipt.ItemName", DefaultContexts.Save)]
            [ImmediatePostData]
            [DataSourceCriteria("ItemType = '@This.ItemType'")]
        public ItemMaster ItemName
        {
            get { return objItem; }
            set { SetPropertyValue<ItemMaster>("ItemName", ref objItem, value); }
        }

        [PersistentAlias("ItemName.ItemCode")]
        public string ItemCode
        {
             get
             {
                 object tempObject = EvaluateAlias("ItemCode");
                 if (tempObject != null)
                 {
                    return Convert.ToString(tempObject);
                 }
                 else
                 {
                return "";
                 }
             }
        }

        [PersistentAlias("ItemName.LastPurchaseRate")]
        public double LastPurchaseRate
        {
            get
            {
                object tempObject = EvaluateAlias("LastPurchaseRate");
                if (tempObject != null)
                {
                    return Convert.ToDouble(tempObject);
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Posts changes immediately so the show and hide rules on the student and staff fields are
        /// re-evaluated at once.
        /// </summary>
        [ImmediatePostData(true)]
        public eStudentStaffType MemberType { get; set; }

        /// <summary>
        /// Hidden when MemberType is 1 and required at save only when MemberType is 0. The lookup
        /// lists only sections whose status short description is 'A'.
        /// </summary>
        [Appearance("Appearance for ItemFineReceipt.StudentName", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "MemberType = 1")]
        [RuleRequiredField("RuleRequiredField for ItemFineReceipt.StudentName", DefaultContexts.Save, TargetCriteria = "MemberType=0")]
        [DataSourceCriteria("Status.ShortDesc In ('A')")]
        [ImmediatePostData(true)]
        public StudentSection StudentName { get; set; }

        [Appearance("Appearance for ItemFineReceipt.ClassName", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "MemberType = 1")]
        [PersistentAlias("StudentName.ClassName")]
        public ClassMaster ClassName
        {
            get
            {
                // Casts the alias result directly, so the value is null when no student is
                // selected. SectionName, AdmissionNo and StaffCode behave the same way.
                object tempObject = EvaluateAlias("ClassName");
                return (ClassMaster)tempObject;
            }
        }

        [Appearance("Appearance for ItemFineReceipt.SectionName", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "MemberType = 1")]
        [PersistentAlias("StudentName.SectionName")]
        public SectionMaster SectionName
        {
            get
            {
                object tempObject = EvaluateAlias("SectionName");
                return (SectionMaster)tempObject;
            }
        }

        [Appearance("Appearance for ItemFineReceipt.AdmissionNo", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "MemberType = 1")]
        [PersistentAlias("StudentName.StudentName.AdmissionNo")]
        public string AdmissionNo
        {
            get
            {
                object tempObject = EvaluateAlias("AdmissionNo");
                return (string)tempObject;
            }
        }

        /// <summary>
        /// Mirror of StudentName: hidden when MemberType is 0 and required at save only when
        /// MemberType is 1.
        /// </summary>
        [Appearance("Appearance for ItemFineReceipt.StaffName", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "MemberType = 0")]
        [RuleRequiredField("RuleRequiredField for ItemFineReceipt.StaffName", DefaultContexts.Save, TargetCriteria = "MemberType=1")]
        public StaffMaster StaffName { get; set; }

        [Appearance("Appearance for ItemFineReceipt.StaffCode", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "MemberType = 0")]
        [PersistentAlias("StaffName.StaffCode")]
        public string StaffCode
        {
            get
            {
                object tempObject = EvaluateAlias("StaffCode");
                return (string)tempObject;
            }
        }

        [RuleRequiredField("RuleRequiredField for ItemFineReceipt.Quantity", DefaultContexts.Save)]
        public double Quantity
        {
            get { return dblQty; }
            set { SetPropertyValue<double>("Quantity", ref dblQty, value); }
        }

        [RuleRequiredField("RuleRequiredField for ItemFineReceipt.FineAmount", DefaultContexts.Save)]
        public double FineAmount
        {
            get { return dblAmount; }
            set { SetPropertyValue<double>("FineAmount", ref dblAmount, value); }
        }

        [Size(-1)]
        public string Remarks
        {
            get { return strRemarks; }
            set { SetPropertyValue<string>("Remarks", ref strRemarks, value); }
        }

        public bool Cancel
        {
            get { return boolCancel; }
            set
            {
                SetPropertyValue<bool>("Cancel", ref boolCancel, value);
                // The date is stamped on every assignment of Cancel, whether the value is true or
                // false.
                CancelDate = DateTime.Now;
            }
        }

        [VisibleInDetailView(true), VisibleInListView(false)]
        [Appearance("Disable ItemFineReceipt.CancelDate", Enabled = false)]
        [Appearance("Appearance for ItemFineReceipt.CancelDate", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "Cancel = 'false'")]
        public DateTime CancelDate { get; set; }

        public bool Paid
        {
            get { return boolPaid; }
            set
            {
                SetPropertyValue<bool>("Paid", ref boolPaid, value);
                // PaidAmount is copied from FineAmount when Paid is set, so the current FineAmount
                // should be entered first. For example, with FineAmount 200, ticking Paid gives
                // PaidAmount 200, and unticking it gives 0. A later change to FineAmount does not
                // update PaidAmount.
                if (Paid)
                    PaidAmount = FineAmount;
                else
                    PaidAmount = 0;

                // Like CancelDate, this is restamped on every assignment, including when Paid is
                // cleared.
                PaidDate = DateTime.Now;
            }
        }

        [Appearance("Appearance for ItemFineReceipt.PaidDate", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "Paid = 'false'")]
        [VisibleInDetailView(true), VisibleInListView(false)]
        [Appearance("Disable ItemFineReceipt.PaidDate", Enabled = false)]
        public DateTime PaidDate { get; set; }

        [Appearance("Appearance for ItemFineReceipt.PaidAmount", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "Paid = 'false'")]
        public double PaidAmount { get; set; }

        /// <summary>
        /// Not shown in either view, yet required at save, so it must be assigned in code before
        /// the object is saved. SchoolId below follows the same rule.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ItemFineReceipt.FinanceYear", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public FinanceYearMaster FinanceYearId
        {
            get { return GetPropertyValue<FinanceYearMaster>("FinanceYearId"); }
            set { SetPropertyValue<FinanceYearMaster>("FinanceYearId", value); }
        }

        [RuleRequiredField("RuleRequiredField for ItemFineReceipt.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }
        #endregion
    }
}
