/*
 * Declares the staff payroll record as an XAF domain component, along with the static logic XAF
 * binds to it. Personal details such as name, title, photo, ID numbers and blood group are not
 * stored here. They are calculated by following the StaffCode link to its ApplicationNo record, so
 * they stay read-only and track the staff record. The record's own fields hold its place in the
 * organisation, payment and overtime settings, and aggregated child lists. EmployeeMasterLogic
 * supplies a DOJ default on creation, copies DOJ and DOB from the staff record when StaffCode
 * changes, and computes the getter-only FullName and Age. Status drives the type-level appearance
 * rules that lock and restyle non-Active records.
 */
using System;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.Xpo;
using DevExpress.Records;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Web;
using System.Drawing;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Security;
using Newtonsoft.Json;
using ZalroTor.Module.BusinessObjects.Accounts;
using ZalroTor.Module.BusinessObjects.Library;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.Transport;
using ZalroTor.Module.BusinessObjects;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    /// <summary>
    /// The three type-level Appearance rules target every item ("*"). When Status is anything other
    /// than Active, the record is disabled and shown red with strikeout; when it is Active, the
    /// record is bold in midnight blue.
    /// </summary>
    [DevExpress.ExpressApp.DC.DomainComponent]
    [NavigationItem(true, GroupName = "Staff Application")]
    [XafDisplayName("Staff Payroll")]
    [ImageName("BO_Employee")]
    [XafDefaultProperty("FullName")]
    [VisibleInReports(true)]
    [Appearance("Disable Employee Master", Criteria = "Not(Status In('Active'))", TargetItems = "*", Enabled = false)]
    [Appearance("Disable For Non-Active", Criteria = "Not(Status In('Active'))", TargetItems = "*", FontColor = "Red", FontStyle = FontStyle.Strikeout)]
    [Appearance("Highlight For Active", Criteria = "Status In('Active')", TargetItems = "*", FontColor = "MidNightBlue", FontStyle = FontStyle.Bold)]
    public interface IEmployeeMaster : ISchoolDependent,IUserFriendlyIdDomainComponent,ISupportSequentialNumber
    {
        /// <summary>
        /// SNo converts SequentialNumber, which comes from ISupportSequentialNumber, to an integer
        /// with ToInt. It is shown only in list views.
        /// </summary>
        [CalculatedAttribute("ToInt(SequentialNumber)")]
        [VisibleInDetailView(false)]
        [XafDisplayName("S No")]
        int SNo { get; }
        /// <summary>
        /// StaffCode must be set before saving. Every CalculatedAttribute path below starts at
        /// StaffCode, so those values are null until StaffCode is set.
        /// </summary>
        [RuleRequiredField("ApplicationNoIsRequired", DefaultContexts.Save, CustomMessageTemplate = "StaffCode Is Required")]
        StaffMaster StaffCode { get; set; }
        /// <summary>
        /// Title and the three name parts read through StaffCode.ApplicationNo. If the staff record
        /// has no ApplicationNo, they are empty even when StaffCode is set.
        /// </summary>
        [VisibleInListView(false)]
        [CalculatedAttribute("StaffCode.ApplicationNo.Title")]
        PersonTitle Title { get; }
        [VisibleInListView(false)]
        [CalculatedAttribute("StaffCode.ApplicationNo.FirstName")]
        string FirstName { get; }
        [VisibleInListView(false)]
        [CalculatedAttribute("StaffCode.ApplicationNo.MiddleName")]
        string MiddleName { get; }
        [VisibleInListView(false)]
        [CalculatedAttribute("StaffCode.ApplicationNo.LastName")]
        string LastName { get; }
        /// <summary>
        /// FullName has no CalculatedAttribute; Get_FullName in EmployeeMasterLogic supplies its
        /// value.
        /// </summary>
        [VisibleInDetailView(false)]
        string FullName { get; }
        /// <summary>
        /// Photo is read from the staff record and stored through ImageValueConverter with
        /// unlimited size (Size(-1)). Delayed(true) makes it load only when accessed, so list rows
        /// do not fetch image data.
        /// </summary>
        [CalculatedAttribute("StaffCode.Photo")]
        [ValueConverter(typeof(DevExpress.Xpo.Metadata.ImageValueConverter))]
        [Size(-1)]
        [Delayed(true)]
        Image Photo { get; }
        [RuleRequiredField("EmployeeDepartmentIsRequired", DefaultContexts.Save, CustomMessageTemplate = "Department Is Required")]
        IDepartment Department { get; set; }
        /// <summary>
        /// The Designation lookup lists only the Positions of the chosen Department, so Department
        /// should be set first.
        /// </summary>
        [RuleRequiredField("EmployeeDesignationIsRequired", DefaultContexts.Save, CustomMessageTemplate = "Designation Is Required")]
        [DataSourceProperty("Department.Positions")]
        IDesignation Designation { get; set; }
        IStaffGroup StaffGroup { get; set; }
        /// <summary>
        /// Grade, Shift and Category are all required on save, while StaffGroup and Type are
        /// optional.
        /// </summary>
        [RuleRequiredField("EmployeeMasterValidationRules.GradeIsRequired", DefaultContexts.Save, CustomMessageTemplate = "Grade Is Required")]
        IEMPGrade Grade { get; set; }
        eEmployeeType Type { get; set; }
        [RuleRequiredField("EmployeeMasterValidationRules.ShiftIsRequired", DefaultContexts.Save, CustomMessageTemplate = "Shift Is Required")]
        IShiftMaster Shift { get; set; }
        eDay WeekOff { get; set; }
        DateTime DOJ { get; set; }
        [VisibleInListView(false)]
        string FatherName { get; set; }
        /// <summary>
        /// EmployeeCodeInDevice is required on save even when AttendanceMachineIntegrated is false.
        /// </summary>
        [XafDisplayName("Code In Device")]
        [RuleRequiredField("EmployeeCodeInDeviceIsRequired", DefaultContexts.Save, CustomMessageTemplate = "Employee Code In Device Is Required")]
        string EmployeeCodeInDevice { get; set; }
        [XafDisplayName("Attd. Machine Integrated")]
        bool AttendanceMachineIntegrated { get; set; }
        eGender Gender { get; set; }
        [VisibleInListView(false)]
        [CalculatedAttribute("StaffCode.ApplicationNo.MaritalStatus.Description")]
        string MaritalStatus { get; }
        [CalculatedAttribute("StaffCode.ApplicationNo.Nationality.Description")]
        [VisibleInListView(false)]
        [DataSourceCriteria("MasterName = 1")]
        string Nationality { get; }
        [CalculatedAttribute("StaffCode.ApplicationNo.Religion.Description")]
        [VisibleInListView(false)]
        [DataSourceCriteria("MasterName = 2")]
        string Religion { get; }
        [VisibleInListView(false)]
        DateTime DOB { get; set; }
        /// <summary>
        /// Age has no CalculatedAttribute; Get_Age in EmployeeMasterLogic computes it on each read.
        /// </summary>
        string Age { get; }
        [CalculatedAttribute("StaffCode.BloodGroup.Description")]
        [DataSourceCriteria("constantName = 13")]
        string BloodGroup { get; }
        /// <summary>
        /// The Manager lookup draws from Department.Employees and yields an empty list while
        /// Department is null, because of SelectNothing. The criteria then keeps only records whose
        /// Designation is named 'Manager' and leaves out the current record.
        /// </summary>
        [DataSourceProperty("Department.Employees", DataSourcePropertyIsNullMode.SelectNothing)]
        [DataSourceCriteria("Designation.Name = 'Manager' AND Oid != '@This.Oid'")]
        IEmployeeMaster Manager { get; set; }
        [VisibleInListView(false)]
        BaseAddress PermanentAddress { get; set; }
        [VisibleInListView(false)]
        BaseAddress PresentAddress { get; set; }
        [XafDisplayName("PF Applicable")]
        [VisibleInListView(false)]
        bool PFApplicable { get; set; }
        [XafDisplayName("ESI Applicable")]
        [VisibleInListView(false)]
        bool ESIApplicable { get; set; }
        [XafDisplayName("PT Applicable")]
        [VisibleInListView(false)]
        bool PTApplicable { get; set; }
        [CalculatedAttribute("StaffCode.AadharNo")]
        [VisibleInListView(false)]
        string AadharNo { get; }
        [CalculatedAttribute("StaffCode.PANCardNo")]
        [XafDisplayName("PAN No.")]
        [VisibleInListView(false)]
        string PANNo { get; }
        /// <summary>
        /// UAN No. is required only when PFApplicable is true. PF and ESI numbers have no such
        /// rule.
        /// </summary>
        [RuleRequiredField("EmployeeUANNoIsRequired", DefaultContexts.Save, CustomMessageTemplate = "Employee UAN No Is Required",TargetCriteria = "PFApplicable = 1")]
        [XafDisplayName("UAN No.")]
        [VisibleInListView(false)]
        string UANNo { get; set; }
        [VisibleInListView(false)]
        string PFNo { get; set; }
        [VisibleInListView(false)]
        string ESINo { get; set; }
        [XafDisplayName("Height/Weight")]
        [VisibleInListView(false)]
        string HeightWeight { get; set; }
        [CalculatedAttribute("StaffCode.IndentificationMark1")]
        [XafDisplayName("Ident. mark")]
        [VisibleInListView(false)]
        string IdentificationMark { get; }
        [RuleRequiredField("EmployeeCategoryIsRequired", DefaultContexts.Save, CustomMessageTemplate = "Employee Category Is Required")]
        IEmployeeCategory Category { get; set; }
        [VisibleInListView(false)]
        eAppointAs AppointAs { get; set; }
        [VisibleInListView(false)]
        eWagesType WagesType { get; set; }
        [VisibleInListView(false)]
        eDeductionType SalaryBasisOn { get; set; }

        [VisibleInListView(false)]
        ePaymenyType PaymentType { get; set; }
        /// <summary>
        /// BankName, BranchName and AccountNo are required only when PaymentType = 1 and are
        /// disabled when PaymentType = 0. Disabling leaves any value already entered in place.
        /// </summary>
        [RuleRequiredField("EmployeeBankNameIsRequired",DefaultContexts.Save,TargetCriteria = "PaymentType = 1")]
        [Appearance("Disable Employee BankName", Criteria = "PaymentType = 0", Enabled = false)]
        [VisibleInListView(false)]
        AccountLedger BankName { get; set; }
        [RuleRequiredField("EmployeeBankBranchIsRequired",DefaultContexts.Save,TargetCriteria = "PaymentType = 1")]
        [Appearance("Disable Employee BranchName", Criteria = "PaymentType = 0", Enabled = false)]
        [VisibleInListView(false)]
        [DataSourceProperty("BankName.Branchs")]
        LedgerBranch BranchName { get; set; }
        [RuleRequiredField("EmployeeBankAccountNoIsRequired",DefaultContexts.Save, TargetCriteria = "PaymentType = 1")]
        [Appearance("Disable Employee BankAccountNo", Criteria = "PaymentType = 0", Enabled = false)]
        [VisibleInListView(false)]
        string AccountNo { get; set; }
        [VisibleInListView(false)]
        ERPMaster Bank { get; set; }
        [VisibleInListView(false)]
        string Branch { get; set; }
        [VisibleInListView(false)]
        bool OTApplicable { get; set; }
        /// <summary>
        /// OTRate and the two OT limits are disabled while OTApplicable is false. The limits are
        /// DateTime values, not minute counts.
        /// </summary>
        [Appearance("Disable Not OTApplicable", Criteria = "OTApplicable = 0",Enabled = false)]
        [XafDisplayName("OT Rate")]
        [VisibleInListView(false)]
        decimal OTRate { get; set; }
        [Appearance("Disable Not OTApplicable(Min)", Criteria = "OTApplicable = 0",Enabled = false)]
        [XafDisplayName("Min OT Limit")]
        [VisibleInListView(false)]
        DateTime MinOTLimit { get; set; }
        [Appearance("Disable Not OTApplicable(Max)", Criteria = "OTApplicable = 0",Enabled = false)]
        [XafDisplayName("Max OT Limit")]
        [VisibleInListView(false)]
        DateTime MaxOTLimit { get; set; }
        /// <summary>
        /// The Aggregated lists are owned by the employee, so XAF saves and deletes their items
        /// together with it.
        /// </summary>
        [Aggregated]
        IList<ILeaveOpening> LeaveOpening { get; }
        [Aggregated]
        IList<ILateMarkSlap> LateMarkSlap { get; }
        [Aggregated]
        IList<ILicenseDetails> LicenseDetails { get; }
        [Aggregated]
        IList<IDocumentSubmitted> DocumentDetails { get; }
        [Aggregated]
        IList<IAssetsList> Assets { get; }
        /// <summary>
        /// Status is hidden from the detail view but drives the type-level appearance rules, so it
        /// has to be changed from a list or from code.
        /// </summary>
        [VisibleInDetailView(false)]
        eEmployeeStatus Status { get; set; }
        [VisibleInDetailView(false)]
        ZalroTor.Module.BusinessObjects.Settings.DataLocation DataInput { get; set; }
        [VisibleInDetailView(false)]
        UserAccess UserInput { get; set; }
        
    }

    /// <summary>
    /// DomainLogic binds these static methods to IEmployeeMaster by name. AfterConstruction runs on
    /// creation, AfterChange_X after property X changes, OnSaving before a save, and Get_X supplies
    /// getter-only property X.
    /// </summary>
    [DomainLogic(typeof(IEmployeeMaster))]
    public class EmployeeMasterLogic
    {
        /// <summary>
        /// A new record's DOJ defaults to today's local date with the time part removed.
        /// </summary>
        public static void AfterConstruction(IEmployeeMaster employee, IObjectSpace os)
        {
            employee.DOJ = DateTime.Now.Date;
        }
        /// <summary>
        /// AfterChange_StaffCode runs after StaffCode is assigned. It leaves DOJ and DOB untouched
        /// when StaffCode is cleared to null.
        /// </summary>
        public static void AfterChange_StaffCode(IEmployeeMaster employee, IObjectSpace os)
        {
            // The stored dates follow the staff record the employee is linked to.
            if (employee.StaffCode == null)
                return;
            // DOJ is always overwritten with the staff record's JoiningDate, replacing both the
            // creation default and any value typed earlier.
            employee.DOJ = employee.StaffCode.JoiningDate;
            // DOB is copied only when an ApplicationNo exists; otherwise the previous DOB stays.
            if (employee.StaffCode.ApplicationNo != null)
                employee.DOB = employee.StaffCode.ApplicationNo.DateOfBirth;
        }
        public static void AfterChange_Grade(IEmployeeMaster employee, IObjectSpace os)
        {
            // The snapshot holds no rule for a grade change.
        }
        public static void OnSaving(IEmployeeMaster employee, IObjectSpace os)
        {
            // The snapshot holds no rule for saving an employee.
        }
        public static string Get_FullName(IEmployeeMaster employee)
        {
            // C# concatenation treats a null part as empty, so a missing middle name leaves two
            // spaces. For example, parts "A", null and "C" give "A  C".
            return employee.FirstName + " " + employee.MiddleName + " " + employee.LastName;
        }
        public static string Get_Age(IEmployeeMaster employee)
        {
            // Age is rebuilt from DOB on every read and returned as text. It therefore follows
            // whatever DOB AfterChange_StaffCode last copied.
            return new YMDCalculator(employee.DOB).Years.ToString();
        }
    }
}
