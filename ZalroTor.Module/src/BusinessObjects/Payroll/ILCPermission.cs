/*
 * Defines a leave-and-permission entry for an employee, which the framework turns into a persisted
 * business object with list and detail views. The EntryType value drives the rest. Save fails when
 * it is None, and uniqueness is enforced per month for Permission entries and per date for OnDuty
 * entries. Several fields are also enabled or disabled by it. Setting Cancel shows the whole
 * record in red with strikethrough and locks the Cancel box.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Security;
using System.Web;
using DevExpress.ExpressApp.Editors;
using ZalroTor.Module.Utils;
using System.Drawing;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;

namespace ZalroTor.Module.BusinessObjects.Payroll {
    [DomainComponent, NavigationItem("Staff Att'd/Leave/Loan"), ImageName("BO_List"), VisibleInReports]
    [RuleCriteria("ILCPermission  Entry Valid Checking ",DefaultContexts.Save,"EntryType != 0",CustomMessageTemplate = "Permission EntryType Not Valid",SkipNullOrEmptyValues = true)]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For ILCPermission Permission", DefaultContexts.Save, "Month ,EmployeeName,EntryType", SkipNullOrEmptyValues = false, TargetCriteria = "EntryType = 1", FoundObjectMessageFormat = "This Month Employee Name Already Exist")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For ILCPermission OnDuty", DefaultContexts.Save, "AttendanceDate ,EmployeeName,EntryType", SkipNullOrEmptyValues = false, TargetCriteria = "EntryType = 4", FoundObjectMessageFormat = "This Date Employee Name Already Exist")]
    [Appearance("Appearance ILCPermission Cancel", TargetItems = "*", Criteria = "Cancel = 'True'", FontColor = "Red", FontStyle = FontStyle.Strikeout)]
    public interface ILCPermission: ISchoolDependent, IRestrictForUserDependent, IAcademicYearDependent {
        [RuleRequiredField("EmployeeNameIsRequired", DefaultContexts.Save)]
        [DataSourceCriteria("Status = 'Active'")]
        IEmployeeMaster EmployeeName { get; set; }
        [VisibleInDetailView(false), VisibleInListView(false)]
        eMonthName Month { get; set; }
        [VisibleInDetailView(false), VisibleInListView(false)]
        int Year { get; set; }
        DateTime AttendanceDate { get; set; }
        [Appearance("Disable ILCPermission SNo", Enabled = false)]
        int SNo { get; set; }
        string Code { get; }
        eLCPermission EntryType { get; set; }
        /// <summary>
        /// LCSession stays visible but is read-only for None and LC entries; Permission, PhoneLeave
        /// and OnDuty entries can edit it.
        /// </summary>
        [Appearance("Disable ILCPermission.LCSession", Criteria = "Not EntryType in (1,2,4)", Visibility = ViewItemVisibility.Show, Enabled = false)]
        eLeaveSession LCSession { get; set; }
        [Appearance("LCPermission.Adjust", Enabled = false)]
        bool Adjust { get; set; }
        TimeSpan FromTime { get; set; }
        /// <summary>
        /// ToTime and Duration are read-only while EntryType is None, while FromTime stays
        /// editable.
        /// </summary>
        [Appearance("Disable ToTime", Criteria = "EntryType = 0", Visibility = ViewItemVisibility.Show, Enabled = false)]
        TimeSpan ToTime { get; set; }
        [Appearance("Disable Duration", Criteria = "EntryType = 0", Visibility = ViewItemVisibility.Show, Enabled = false)]
        TimeSpan Duration { get; set; }
        [Size(-1)]
        string Reason { get; set; }
        [Size(-1)]
        string Comments { get; set; }
        [CalculatedAttribute("EmployeeName.Department")]
        IDepartment DepartmentName { get; }
        [CalculatedAttribute("EmployeeName.Manager")]
        IEmployeeMaster Manager { get; }
        /// <summary>
        /// Once Cancel is true its editor locks, so it cannot be cleared from the view.
        /// </summary>
        [Appearance("Disable Cancel", Criteria = "Cancel = 'True'", Enabled = false)]
        bool Cancel { get; set; }
        [Appearance("Disable CancelDate", Enabled = false)]
        DateTime CancelDate { get; set; }
    }
}
