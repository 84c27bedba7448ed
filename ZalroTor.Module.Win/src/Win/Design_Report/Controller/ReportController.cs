/*
 * Holds Windows report and stock support: parameter objects whose lookups and field visibility
 * come from DataSourceCriteria, Appearance and ImmediatePostData attributes, domain logic that
 * fills and computes stock consolidation and daily attendance rows, and two controllers that
 * narrow item lists to the item types a user's school shows. Stock consolidation works in two
 * steps: AfterConstruction creates one detail per item type and title, and Get_Value later sums
 * purchase, issue, return and consumption records for that detail's item type over the master's
 * date range. The attendance getters each load the month's register rows for a class and section
 * and read the column for the master date's day.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ZalroTor.Module.BusinessObjects.Scholastic;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Model;
using DevExpress.XtraReports.UI;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using System.Windows.Forms;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.BaseImpl;
using System.Reflection;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp.Reports;
using DevExpress.ExpressApp.Win;
using ZalroTor.Module.BusinessObjects;
using DevExpress.ExpressApp.Win.Templates;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.XtraPivotGrid;
using DevExpress.ExpressApp.PivotChart;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Validation;
using ZalroTor.Module.BusinessObjects.Stock;
using DevExpress.Printing;
using DevExpress.Utils;
using ZalroTor.Module.Win.Controllers;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using System.Linq;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.ExpressApp.ReportsV2.Win;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.Win.Design_Report.Controller;
using ZalroTor.Module.BusinessObjects.StudentAttendance;
using DevExpress.ExpressApp.ConditionalAppearance;
using ListView = DevExpress.ExpressApp.ListView;
using ReportParametersObjectBase = DevExpress.ExpressApp.Reports.ReportParametersObjectBase;
namespace ZalroTor.Module.Win.Design_Report.Controller
{
    /// <summary>
    /// Report parameters that filter issue records by date range and item type; the report asks
    /// GetCriteria for its filter and GetSorting for its order.
    /// </summary>
    [DomainComponent]
    public class RptItemTypewithDateRange : ReportParametersObjectBase
    {
        public RptItemTypewithDateRange(IObjectSpace objectSpace, Type reportDataType) : base(objectSpace, reportDataType){}
        public override CriteriaOperator GetCriteria()
        {
            // Both dates are cut to midnight by .Date before they are bound to Between, and
            // cancelled issues are dropped by [Cancel] = False. The three ? placeholders bind in
            // order: FromDate, ToDate, ItemType.
            return CriteriaOperator.Parse("[IssueDate] Between(?, ?) And [ItemGeneralDetails].[ItemName.ItemType]=? And [Cancel] = False ", FromDate.Date, ToDate.Date, ItemType);
        }
        public override SortProperty[] GetSorting()
        {
            // An empty array adds no sort of its own, so rows keep whatever order the report
            // itself defines.
            return new SortProperty[0];
        }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public eItemType ItemType { get; set; }
    }


    [DomainComponent]
    public class ReportParameters
    {
        public string Reason { get; set; }
        public string ReferenceNo { get; set; }
    }

    /// <summary>
    /// Lookup chain for report cards: choosing ClassName posts at once, so the ProgressName list,
    /// filtered by the chosen assessment and class, is queried again with the new value.
    /// </summary>
    [DomainComponent]
    public class ReportCardParameters
    {
        /// <summary>
        /// Assessment choices are limited to constants whose constantName is one of the three
        /// listed values; the same filter is repeated in the other performance parameter classes.
        /// </summary>
        [DataSourceCriteria("constantName in (141,121,142)")]
        public ConstantInfo Assessments { get; set; }
        [ImmediatePostData]
        public ClassMaster ClassName { get; set; }
        /// <summary>
        /// Besides matching the two fields above, progress entries must belong to the current
        /// academic year and the current user's school, through the CurrentAcademicYearId and
        /// CurrentUserSchoolId criteria functions.
        /// </summary>
        [DataSourceCriteria("Assessments='@This.Assessments' and ClassName = '@This.ClassName' and AcademicYearId = CurrentAcademicYearId() and SchoolId = CurrentUserSchoolId()")]
        public ProgressEntry ProgressName { get; set; }
        public bool Hostel { get; set; }
        /// <summary>
        /// Only report definitions whose name starts with 'Report Card' can be picked; each
        /// parameter class limits Rpt by its own name prefix in the same way.
        /// </summary>
        [DataSourceCriteria("ReportName like 'Report Card%'")]
        public ReportData Rpt { get; set; }

    }

    /// <summary>
    /// Parameters for result reports; nothing else in this class filters on SubjectCategory, and
    /// the report is picked from definitions named starting with 'Result'.
    /// </summary>
    [DomainComponent]
    public class ResultPerformance
    {
        [DataSourceCriteria("constantName in (141,121,142)")]
        public ConstantInfo Assessments { get; set; }
        [ImmediatePostData]
        public SubjectCategory SubjectCategory { get; set; }
        public bool  PresentOnly { get; set; }
        public bool Hostel { get; set; }
        public eResult Result { get; set; }
        [DataSourceCriteria("ReportName like 'Result%'")]
        public ReportData Rpt { get; set; }

    }

    /// <summary>
    /// Filters cascade: ClassName narrows SectionName to sections of that class, and ClassName,
    /// SectionName and SubjectCategory together narrow SectionSubject.
    /// </summary>
    [DomainComponent]
    public class BestStudentPerformance
    {
        [DataSourceCriteria("constantName in (141,121,142)")]
        public ConstantInfo Assessments { get; set; }
        [ImmediatePostData]
        public ClassMaster ClassName { get; set; }
        /// <summary>
        /// ImmediatePostData(true) posts the section as soon as it changes, so the two Appearance
        /// rules below can switch which subject field is shown.
        /// </summary>
        [ImmediatePostData(true), DataSourceCriteria("ClassID = '@This.ClassName'")]
        public SectionMaster SectionName { get; set; }
        [ImmediatePostData]
        public SubjectCategory SubjectCategory { get; set; }
        [ImmediatePostData]
        public String Grade { get; set; }
        private String objgrade = "";

        public bool  PresentOnly { get; set; }
        public bool Hostel { get; set; }
        public eResult Result { get; set; }
        /// <summary>
        /// Shown only once a section is chosen, and then lists only subjects of that section whose
        /// category and class also match the fields above.
        /// </summary>
        [ImmediatePostData, Appearance("Appearance for BestStudentPerformance.SectionSubject",
            Visibility = ViewItemVisibility.Hide, Criteria = "[SectionName] Is Null"),
        DataSourceCriteria("[SubjectCategory] = '@This.SubjectCategory' and [SectionName.ClassID] = '@This.ClassName' and [SectionName] = '@This.SectionName'")]
        public SectionSubject SectionSubject { get; set; }
        /// <summary>
        /// The opposite rule: hidden while a section is set, so exactly one of SectionSubject and
        /// SubjectName is visible at a time; with no section picked, the user chooses a
        /// SubjectMaster directly.
        /// </summary>
        [ImmediatePostData, Appearance("Appearance for BestStudentPerformance.SubjectName",
            Visibility = ViewItemVisibility.Hide, Criteria = "![SectionName] Is Null")]
        public SubjectMaster SubjectName { get; set; }
        [DataSourceCriteria("ReportName like 'Best Student%'")]
        public ReportData Rpt { get; set; }

    }

    [DomainComponent]
    public class BestStaffPerformance
    {
        [ImmediatePostData]
        public ClassMaster ClassName { get; set; }
        [ImmediatePostData, DataSourceCriteria("MasterName = 13")]
        public ERPMaster  StaffCategories { get; set; }
        [ImmediatePostData]
        public SubjectMaster SubjectName { get; set; }
        /// <summary>
        /// Offers staff-class-subject assignments whose staff category and subject match the two
        /// fields above, within the current academic year and the current user's school.
        /// </summary>
        [ImmediatePostData, DataSourceCriteria("StaffName.StaffCategories = '@This.StaffCategories' and SubjectName.SubjectName = '@This.SubjectName' and AcademicYearId = CurrentAcademicYearId() and SchoolId = CurrentUserSchoolId()")]
        public StaffClassSubjectHandling StaffName { get; set; }
        [DataSourceCriteria("ReportName like 'Best Staff%'")]
        public ReportData Rpt { get; set; }

    }

    /// <summary>
    /// Restricts item master list and lookup views to the item types allowed for the school of the
    /// user named in Captions.GlobalUserName.
    /// </summary>
    public class ListViewItemMaster : ViewController<ListView>
    {
        protected override void OnActivated()
        {
            base.OnActivated();
            string i = Captions.Customer_PID;
            // Contains matches any view id that holds either text, so longer ids built on these
            // strings are filtered too.
            if (View.Id.Contains("ItemMaster_ListView1") || View.Id.Contains("ItemMaster_LookupListView1"))
            {
                IObjectSpace q = View.ObjectSpace;
                // If no UserAccess has that user name, the list is left unfiltered.
                UserAccess u1 = q.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
                if (u1 != null)
                {
                    // Builds ItemType in (...) from the values in the school's ShowItem.
                    CriteriaOperator c1 = new InOperator("ItemType", u1.School.ShowItem);
                    if (string.Compare(View.GetType().Name, "DetailView", false) != 0)
                    {
                        // Storing the criterion under the fixed key FilterByItem means a repeat
                        // activation replaces it instead of adding a second filter.
                        View.CollectionSource.Criteria["FilterByItem"] = c1;
                    }
                }
            }

        }
    }

    [DomainComponent]
    public class StockParameters
    {
        public eItemType ItemType { get; set; }
        [ImmediatePostData]
        public bool InvoiceWise { get; set; }
        [ImmediatePostData]
        public bool WithValue { get; set; }
        /// <summary>
        /// The three rules hide Grouping in every combination except InvoiceWise and WithValue both
        /// true, the only case in which it is shown; both switches post immediately, so the rules
        /// run again as soon as either changes. For example, ticking only WithValue matches the
        /// Grouping3 rule and keeps Grouping hidden.
        /// </summary>
        [Appearance("Appearance for StockParameters.Grouping1", Visibility = ViewItemVisibility.Hide,
   Criteria = "InvoiceWise = 'False' and WithValue = 'False'")]
        [Appearance("Appearance for StockParameters.Grouping3", Visibility = ViewItemVisibility.Hide,
   Criteria = "InvoiceWise = 'False' and WithValue = 'True'")]
        [Appearance("Appearance for StockParameters.Grouping2", Visibility = ViewItemVisibility.Hide,
   Criteria = "InvoiceWise = 'True' and WithValue = 'False'")]
        public bool Grouping { get; set; }
        public bool WaterMark { get; set; }

    }

    [DomainLogic(typeof(IStockConsolidateValue))]
    public class StockConsolidateValueLogic
    {
        /// <summary>
        /// A new consolidation gets one row for each item type but None and each title; Get_Value
        /// computes the row.
        /// </summary>
        public static void AfterConstruction(IStockConsolidateValue obj, IObjectSpace os)
        {
            // Enum.GetValues walks every declared member, so a member added to eItemType or
            // eheaderTitle adds rows with no other change; n item types besides None and m titles
            // give n × m details.
            foreach (eItemType itemType in Enum.GetValues(typeof(eItemType)))
                if (itemType != eItemType.None)
                    foreach (eheaderTitle title in Enum.GetValues(typeof(eheaderTitle)))
                    {
                        // Each detail is created in the master's object space and linked through
                        // Master, so it is committed or rolled back with that same object space.
                        IStockConsolidateValueDetail detail = os.CreateObject<IStockConsolidateValueDetail>();
                        detail.Master = obj;
                        detail.ItemType = itemType;
                        detail.Title = title;
                    }
        }
        public static void AfterChange_ItemType(IStockConsolidateValue obj, IObjectSpace os)
        {
        }
    }

    [DomainLogic(typeof(IStockConsolidateValueDetail))]
    public class StockConsolidateValueDetailLogic
    {

        /// <summary>
        /// Computes one cell of the consolidation from the detail's Title and ItemType and the
        /// master's date range, summing value as quantity times rate over four sources: purchase
        /// inward details, FIFO issue deliveries, purchase returns and FIFO consumption, with
        /// cancelled documents left out of each. Any title not tested below returns 0.
        /// </summary>
        public static double Get_Value(IStockConsolidateValueDetail obj, IObjectSpace os)
        {
            // Evaluate needs the XPO Session, so the object space must be an XPObjectSpace; any
            // other kind makes this cast throw.
            Session session = ((XPObjectSpace)os).Session;
            double op = 0;
            double PurVal = 0;
            double PurVal1 = 0;
            double IssVal = 0;
            double RetVal = 0;
            double ShortVal = 0;
            // Unset dates default to today and are written back to the master, so other detail
            // rows and the master itself then see the filled-in values.
            if (obj.Master.FromDate == DateTime.MinValue) obj.Master.FromDate = DateTime.Today.Date;
            if (obj.Master.ToDate == DateTime.MinValue) obj.Master.ToDate = DateTime.Today.Date;

            // Opening value covers everything before FromDate: purchases minus returns minus
            // issues and consumption. For example, 1000 purchased, 100 returned, 300 issued and 50
            // consumed give 1000 − 100 − 350 = 550. ClosingValue also enters this block so that it
            // can start from that opening figure, kept in op.
            if (obj.Title == eheaderTitle.OpeningValue || obj.Title == eheaderTitle.ClosingValue)
            {
                op = 0;
                Object opinward = session.Evaluate(typeof(PurchaseInWardDetails), CriteriaOperator.Parse("Sum(Quantity*Rate)"),
                CriteriaOperator.Parse("PurchaseMasterId.InwardDate < ? and ItemName.ItemType =? and PurchaseMasterId.Cancel = 0 ",
                obj.Master.FromDate, obj.ItemType));
                // Sum over no rows yields null, in which case the value stays 0; the same holds
                // for each Evaluate below.
                if (opinward != null) PurVal1 = Convert.ToDouble(opinward);

                Object opdel = session.Evaluate(typeof(ItemGeneralFIFO), CriteriaOperator.Parse("Sum(DeliveryQty * InwItemName.Rate)"),
                CriteriaOperator.Parse("IGD.IssueNo.IssueDate < ? and InwItemName.ItemName.ItemType =? and IGD.IssueNo.Cancel = 0",
                obj.Master.FromDate,obj.ItemType));
                if (opdel != null) IssVal = Convert.ToDouble(opdel);

                Object opret = session.Evaluate(typeof(PurchaseReturnDetail), CriteriaOperator.Parse("Sum(Quantity*Rate)"),
                CriteriaOperator.Parse("PurchaseReturnMasterId.ReturnDate < ? and ItemName.ItemType =? and PurchaseReturnMasterId.Cancel = 0",
                 obj.Master.FromDate, obj.ItemType));
                if (opret != null) RetVal = Convert.ToDouble(opret);

                Object opcon = session.Evaluate(typeof(ItemConsumptionFIFO), CriteriaOperator.Parse("Sum(ConsumedQty * InwItemName.Rate)"),
                CriteriaOperator.Parse("ItemConsId.EntryNo.Date < ? and InwItemName.ItemName.ItemType =? and ItemConsId.EntryNo.Cancel = 0",
                 obj.Master.FromDate,obj.ItemType));
                if (opcon != null) ShortVal = Convert.ToDouble(opcon);

                op = PurVal1 - RetVal - (IssVal + ShortVal);
                // PurVal holds the cell's result, and each later block whose title matches
                // overwrites it.
                PurVal = op;
            }
            // The four period blocks use Between on FromDate and ToDate, which includes both
            // bounds. For a single-source title only its own block runs and PurVal ends as that
            // sum; for ClosingValue all four run and reset the variables that first held
            // pre-period totals.
            if (obj.Title == eheaderTitle.Puchase || obj.Title == eheaderTitle.ClosingValue)
            {
                PurVal1 = 0;
                Object opinward = session.Evaluate(typeof(PurchaseInWardDetails), CriteriaOperator.Parse("Sum(Quantity*Rate)"),
                CriteriaOperator.Parse("PurchaseMasterId.InwardDate Between(?, ?) and ItemName.ItemType =? and PurchaseMasterId.Cancel = 0 ",
                obj.Master.FromDate, obj.Master.ToDate, obj.ItemType));
                if (opinward != null) PurVal1 = Convert.ToDouble(opinward);
                PurVal = PurVal1;
            }
            if (obj.Title == eheaderTitle.Issue || obj.Title == eheaderTitle.ClosingValue)
            {
                IssVal = 0;
                Object opdel = session.Evaluate(typeof(ItemGeneralFIFO), CriteriaOperator.Parse("Sum(DeliveryQty * InwItemName.Rate)"),
                CriteriaOperator.Parse("IGD.IssueNo.IssueDate Between(?, ?) and InwItemName.ItemName.ItemType =? and IGD.IssueNo.Cancel = 0",
                obj.Master.FromDate, obj.Master.ToDate, obj.ItemType));
                if (opdel != null) IssVal = Convert.ToDouble(opdel);
                PurVal = IssVal;
            }
            if (obj.Title == eheaderTitle.Return || obj.Title == eheaderTitle.ClosingValue)
            {
                RetVal = 0;
                Object opret = session.Evaluate(typeof(PurchaseReturnDetail), CriteriaOperator.Parse("Sum(Quantity*Rate)"),
                CriteriaOperator.Parse("PurchaseReturnMasterId.ReturnDate Between(?, ?)  and ItemName.ItemType =? and PurchaseReturnMasterId.Cancel = 0",
                 obj.Master.FromDate, obj.Master.ToDate, obj.ItemType));
                if (opret != null) RetVal = Convert.ToDouble(opret);
                PurVal = RetVal;
            }
            if (obj.Title == eheaderTitle.Shortage || obj.Title == eheaderTitle.ClosingValue)
            {
                ShortVal = 0;
                Object opcon = session.Evaluate(typeof(ItemConsumptionFIFO), CriteriaOperator.Parse("Sum(ConsumedQty * InwItemName.Rate)"),
                CriteriaOperator.Parse("ItemConsId.EntryNo.Date Between(?, ?)  and InwItemName.ItemName.ItemType =? and ItemConsId.EntryNo.Cancel = 0",
                 obj.Master.FromDate, obj.Master.ToDate,obj.ItemType));
                if (opcon != null) ShortVal = Convert.ToDouble(opcon);
                PurVal = ShortVal;
            }
            if (obj.Title == eheaderTitle.ClosingValue)
            {
                // Closing = opening + period purchases − period returns − (period issues + period
                // consumption). Continuing the example, opening 550 with 400 purchased, 20
                // returned, 200 issued and 30 consumed gives 550 + 400 − 20 − 230 = 700.
                PurVal = op + PurVal1 - RetVal - (IssVal + ShortVal);
            }


            return PurVal;
        }
    }

    [DomainLogic(typeof(IStudentAttendance))]
    public class StudentAttendanceValueLogic
    {
        public static void AfterConstruction(IStudentAttendance obj, IObjectSpace os)
        {
        }
        public static void AfterChange_Date(IStudentAttendance obj, IObjectSpace os)
        {
        }
    }

    /// <summary>
    /// Each getter loads the attendance register rows for the month and year of the master's date
    /// and for the detail's class and section, then counts them by that day's mark.
    /// </summary>
    [DomainLogic(typeof(IStudentAttendanceDetail))]
    public class StudentAttendanceValueDetailLogic
    {

        /// <summary>
        /// Gives the roll: the number of register rows for that month, class and section, whatever
        /// their marks. With no class or section chosen it returns 0 without querying.
        /// </summary>
        public static double Get_NoonRoll(IStudentAttendanceDetail obj, IObjectSpace os)
        {
            double dVal = 0;
            int iDay = obj.Master.Date.Day;
            Session session = ((XPObjectSpace)os).Session;
            if (obj.ClassName == null || obj.SectionName == null) return dVal;
            IList<AttendanceRegisterDet> ar = os.GetObjects<AttendanceRegisterDet>
            (CriteriaOperator.Parse("MasterID.Month=? and MasterID.Year=? and StudentName.ClassName=? and StudentName.SectionName=?",
            obj.Master.Date.Month, obj.Master.Date.Year, obj.ClassName, obj.SectionName));
            if (ar == null) return dVal;
            dVal = ar.Count ;
            return dVal;
        }

        /// <summary>
        /// Counts as present every mark listed in the first test. A second test also adds External
        /// and H (holiday) marks.
        /// </summary>
        public static double Get_Present(IStudentAttendanceDetail obj, IObjectSpace os)
        {
            double dVal = 0;
            int iDay = obj.Master.Date.Day;
            Session session = ((XPObjectSpace)os).Session;
            if (obj.ClassName == null || obj.SectionName == null) return dVal;
            IList<AttendanceRegisterDet> ar = os.GetObjects<AttendanceRegisterDet>
            (CriteriaOperator.Parse("MasterID.Month=? and MasterID.Year=? and StudentName.ClassName=? and StudentName.SectionName=?",
            obj.Master.Date.Month, obj.Master.Date.Year, obj.ClassName,obj.SectionName));
            if (ar == null) return dVal;
            foreach (AttendanceRegisterDet i in ar)
            {
                // The day's mark sits in a property named D plus the day number, so a master date
                // on the 7th reads D7; the value is compared, as its ToString text, against each
                // eAttend member name.
                if (i.GetMemberValue(String.Concat("D", iDay)).ToString() == eAttend.P.ToString() ||
                    i.GetMemberValue(String.Concat("D", iDay)).ToString() == eAttend.Noon.ToString() ||
                    i.GetMemberValue(String.Concat("D", iDay)).ToString() == eAttend.Late.ToString() ||
                i.GetMemberValue(String.Concat("D", iDay)).ToString() == eAttend.EntrExam.ToString() ||
                    i.GetMemberValue(String.Concat("D", iDay)).ToString() == eAttend.ExtraClass.ToString() ||
                    i.GetMemberValue(String.Concat("D", iDay)).ToString() == eAttend.PTI.ToString() ||
                    i.GetMemberValue(String.Concat("D", iDay)).ToString() == eAttend.Talk.ToString() ||
                    i.GetMemberValue(String.Concat("D", iDay)).ToString() == eAttend.Material.ToString() ||
                      i.GetMemberValue(String.Concat("D", iDay)).ToString() == eAttend.Extension.ToString() ||
                    i.GetMemberValue(String.Concat("D", iDay)).ToString() == eAttend.Test.ToString() ||
                    i.GetMemberValue(String.Concat("D", iDay)).ToString() == eAttend.Interview.ToString() ||
                    i.GetMemberValue(String.Concat("D", iDay)).ToString() == eAttend.MonthlyTest.ToString() ||
                    i.GetMemberValue(String.Concat("D", iDay)).ToString() == eAttend.ConductExam.ToString() ||
                    i.GetMemberValue(String.Concat("D", iDay)).ToString() == eAttend.Viva.ToString() ||
                    i.GetMemberValue(String.Concat("D", iDay)).ToString() == eAttend.ExtraClass.ToString() ||
                    i.GetMemberValue(String.Concat("D", iDay)).ToString() == eAttend.PTI.ToString())
                    dVal += 1;
                // A row marked External or H adds 1 here; the two tests share no names, so each
                // row adds at most 1 to the total.
                if (i.GetMemberValue(String.Concat("D", iDay)).ToString() == eAttend.External.ToString() ||
                    i.GetMemberValue(String.Concat("D", iDay)).ToString() == eAttend.H.ToString())
                    dVal += 1;
            }
            return dVal;
        }

        /// <summary>
        /// Counts only rows marked A for that day.
        /// </summary>
        public static double Get_Absent(IStudentAttendanceDetail obj, IObjectSpace os)
        {
            double dVal = 0;
            int iDay = obj.Master.Date.Day;
            Session session = ((XPObjectSpace)os).Session;
            if (obj.ClassName == null || obj.SectionName == null) return dVal;
            IList<AttendanceRegisterDet> ar = os.GetObjects<AttendanceRegisterDet>
            (CriteriaOperator.Parse("MasterID.Month=? and MasterID.Year=? and StudentName.ClassName=? and StudentName.SectionName=?",
            obj.Master.Date.Month, obj.Master.Date.Year, obj.ClassName, obj.SectionName));
            if (ar == null) return dVal;
            // Same register query and D-day column as Get_Present, with a single name compared.
            foreach (AttendanceRegisterDet i in ar)
                if (i.GetMemberValue(String.Concat("D", iDay)).ToString() == eAttend.A.ToString())
                    dVal += 1;
            return dVal;
        }

        /// <summary>
        /// Counts only rows marked L for that day.
        /// </summary>
        public static double Get_Leave(IStudentAttendanceDetail obj, IObjectSpace os)
        {
            double dVal = 0;
            int iDay = obj.Master.Date.Day;
            Session session = ((XPObjectSpace)os).Session;
            if (obj.ClassName == null || obj.SectionName == null) return dVal;
            IList<AttendanceRegisterDet> ar = os.GetObjects<AttendanceRegisterDet>
            (CriteriaOperator.Parse("MasterID.Month=? and MasterID.Year=? and StudentName.ClassName=? and StudentName.SectionName=?",
            obj.Master.Date.Month, obj.Master.Date.Year, obj.ClassName, obj.SectionName));
            if (ar == null) return dVal;
            foreach (AttendanceRegisterDet i in ar)
            {
                // For example, with three rows whose D-day value reads L and one that reads A,
                // Leave returns 3 and Absent returns 1 for the same date.
                if (i.GetMemberValue(String.Concat("D", iDay)).ToString() == eAttend.L.ToString())
                    dVal += 1;
            }
            return dVal;
        }

    }

    /// <summary>
    /// Filters the consolidation detail list to the item types shown for the signed-in user's
    /// school, unless the school lists none or the user may see all store items.
    /// </summary>
    public class StockConsolidate : ViewController
    {
        private System.ComponentModel.IContainer components = null;
        public StockConsolidate()
        {
            // InitializeComponent must run first, because it creates the components container that
            // RegisterActions receives.
            InitializeComponent();
            RegisterActions(components);
            // TargetObjectType limits activation to views of consolidation detail objects.
            TargetObjectType = typeof(IStockConsolidateValueDetail);
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
            // The filter is applied once view controls exist, and only for the nested details list
            // view of the consolidation master.
            if (View.Id == "IStockConsolidateValue_Details_ListView")
            {
                IObjectSpace q = View.ObjectSpace;
                // Here the user comes from SecuritySystem.CurrentUser rather than a lookup by
                // name, so a current user that is not a UserAccess leaves the list unfiltered.
                UserAccess u = SecuritySystem.CurrentUser as UserAccess;
                if (u != null)
                {
                    // An empty ShowItem list, or DisplayStoreItems set to All, leaves the list
                    // unfiltered.
                    if (u.School.ShowItem.Length == 0) return;
                    if (u.DisplayStoreItems == eItemType.All ) return;
                    CriteriaOperator c1 = new InOperator("ItemType", u.School.ShowItem);
                    // The criterion that is applied is parsed from the school's ShowItemString
                    // placed inside ItemType in (...), so that string must be a value list the
                    // criteria parser accepts.
                    c1 = CriteriaOperator.Parse(String.Concat("ItemType in (", u.School.ShowItemString, ")"));
                    // The view is cast to ListView to reach CollectionSource; the FilterByItem key
                    // replaces any filter set earlier under the same key.
                    if (string.Compare(View.GetType().Name, "DetailView", false) != 0)
                    {
                        ((ListView)View).CollectionSource.Criteria["FilterByItem"] = c1;
                    }
                }
            }
        }
        protected override void OnActivated()
        {
            base.OnActivated();

        }
        protected override void Dispose(bool disposing)
        {
            // Releases the container built in InitializeComponent along with anything registered
            // in it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }

}
