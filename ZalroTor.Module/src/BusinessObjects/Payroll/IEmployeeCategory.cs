/*
 * Declares the per-category attendance and overtime settings that XAF turns into a persistent
 * entity at runtime from this interface and its attributes. The properties fall into groups:
 * overtime limits, how punches are read, grace minutes, the work-duration thresholds for half day
 * and absent on full and partial days, and when a weekly off or holiday counts as absent. Most
 * thresholds sit next to a boolean flag, and an Appearance rule keeps the threshold's editor
 * disabled while that flag is off. Disabling only affects the editor, so a threshold keeps
 * whatever value it already held.
 */
using System;
using System.Linq;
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
using DevExpress.XtraPrinting.Native;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    /// <summary>
    /// DomainComponent makes XAF generate the implementing class. NavigationItem lists the
    /// component under the "School Master" navigation group, and VisibleInReports lets reports use
    /// it.
    /// </summary>
    [DevExpress.ExpressApp.DC.DomainComponent]
    [NavigationItem(true,GroupName = "School Master")]
    [VisibleInReports(true)]
    public interface IEmployeeCategory : ISchoolDependent, IRestrictForUserDependent
    {
        /// <summary>
        /// Both names must be filled before a save passes validation. No uniqueness rule is
        /// applied, so two categories may share a name or short name.
        /// </summary>
        [RuleRequiredField("EmployeeCategoryNameIsRequired", DefaultContexts.Save, CustomMessageTemplate = "Category Name Is Required")]
        string CategoryName { get; set; }
        [RuleRequiredField("EmployeeCategoryShortNameIsRequired", DefaultContexts.Save, CustomMessageTemplate = "Category Short Name Is Required")]
        string ShortName { get; set; }
        [VisibleInListView(false)]
        [XafDisplayName("OT Formula")]
        eOTFormula OTFormula { get; set; }
        /// <summary>
        /// No range rule guards MinOT or MaxOT, so zero or negative values pass validation.
        /// </summary>
        [VisibleInListView(false)]
        [XafDisplayName("Min OT")]
        int MinOT { get; set; }
        [VisibleInListView(false)]
        bool IsMaxOT { get; set; }
        /// <summary>
        /// The criteria "IsMaxOT = 0" is true while IsMaxOT is false, so MaxOT can only be edited
        /// after IsMaxOT is ticked.
        /// </summary>
        [VisibleInListView(false)]
        [XafDisplayName("Max OT")]
        [Appearance("Disable MaxOT", Criteria = "IsMaxOT = 0", Enabled = false)]
        int MaxOT { get; set; }
        /// <summary>
        /// This Appearance rule has no Criteria, so it always applies and the flag is always
        /// read-only in the UI. It can only be changed from code.
        /// </summary>
        [VisibleInListView(false)]
        [XafDisplayName("Consider Only First && Last Punch in Att Calculations")]
        [Appearance("Disable Consideration", Enabled = false)]
        bool ConsiderOnlyFirstAndLastPunchInAttCalculations { get; set; }
        /// <summary>
        /// This flag is hidden from both list and detail views, so users never edit it directly.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [XafDisplayName("Neglect Last In Punch(For missed out punch)")]
        bool NeglectLastInPunch { get; set; }
        /// <summary>
        /// Both grace values are whole minutes, going by their display captions. Nothing here
        /// limits them to non-negative numbers.
        /// </summary>
        [VisibleInListView(false)]
        [XafDisplayName("Grace Time for Late Coming(In Mins)")]
        int GraceTimeForLateComing { get; set; }
        /// <summary>
        /// The caption reads "Early Going" although the property is named GraceTimeForEarlyComing.
        /// </summary>
        [VisibleInListView(false)]
        [XafDisplayName("Grace Time for Early Going(In Mins)")]
        int GraceTimeForEarlyComing { get; set; }
        [VisibleInListView(false)]
        eDay WeekOff { get; set; }
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [XafDisplayName("Consider Early Coming Punch")]
        bool ConsiderEarlyComingPunch { get; set; }
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [XafDisplayName("Consider Late Going Punch")]
        bool ConsiderLateGoingPunch { get; set; }
        [XafDisplayName("Deduct Break Hours from Work Duration")]
        [VisibleInListView(false)]
        bool DeductBreakHoursfromWorkDuration { get; set; }
        [VisibleInListView(false)]
        bool CalculateHalfDay { get; set; }
        /// <summary>
        /// The threshold is editable only when CalculateHalfDay is true. AbsentWorkDuration and the
        /// two partial-day thresholds below follow the same pattern, each with its own flag.
        /// </summary>
        [VisibleInListView(false)]
        [XafDisplayName("if Work Duration is less than(In Mins)")]
        [Appearance("Disable HalfDayWorkDuration", Criteria = "CalculateHalfDay = 0", Enabled = false)]
        int HalfDayWorkDuration { get; set; }
        [VisibleInListView(false)]
        bool CalculateAbsent { get; set; }
        [VisibleInListView(false)]
        [XafDisplayName("if Work Duration is less than(In Mins)")]
        [Appearance("Disable AbsentWorkDuration", Criteria = "CalculateAbsent = 0", Enabled = false)]
        int AbsentWorkDuration { get; set; }
        [VisibleInListView(false)]
        [XafDisplayName("On Partial day Calculate Half Day")]
        bool PartialCalculateHalfDay { get; set; }
        [VisibleInListView(false)]
        [XafDisplayName("if Work Duration is leass than(In Mins)")]
        [Appearance("Disable PartialHalfDayWorkDuration", Criteria = "PartialCalculateHalfDay = 0", Enabled = false)]
        int PartialHalfDayWorkDuration { get; set; }
        [VisibleInListView(false)]
        [XafDisplayName("On Partial day Calculate Absent")]
        bool PartialCalculateAbsent { get; set; }
        [VisibleInListView(false)]
        [XafDisplayName("if Work Duration is leass than(In Mins)")]
        [Appearance("Disable PartialAbsentWorkDuration", Criteria = "PartialCalculateAbsent = 0", Enabled = false)]
        int PartialAbsentWorkDuration { get; set; }
        /// <summary>
        /// MarkAbsentPrefix, MarkAbsentSufix and MarkAbsentBoth are independent booleans. Nothing
        /// here stops more than one of them from being set.
        /// </summary>
        [VisibleInListView(false)]
        [XafDisplayName("Mark Weekly Off and Holiday as Absent If Prefix Day is Absent")]
        bool MarkAbsentPrefix { get; set; }
        [VisibleInListView(false)]
        [XafDisplayName("Mark Weekly Off and Holiday as Absent If Suffix Day is Absent")]
        bool MarkAbsentSufix { get; set; }
        [VisibleInListView(false)]
        [XafDisplayName("Mark Weekly Off and Holiday as Absent If Both Prefix and Suffix Day is Absent")]
        bool MarkAbsentBoth { get; set; }
        /// <summary>
        /// Mark is hidden in both views, yet it gates the AbsentType and AbsentWhenLate editors.
        /// Those two are also hidden from the detail view, so their rules only matter in a view
        /// that shows them.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        bool Mark { get; set; }
        [VisibleInListView(false)]
        [Appearance("Disable AbsentType", Criteria = "Mark = 0", Enabled = false)]
        [VisibleInDetailView(false)]
        eAbsentType AbsentType { get; set; }
        [VisibleInListView(false)]
        [XafDisplayName("Absent when Late for")]
        [Appearance("Disable AbsentWhenLate", Criteria = "Mark = 0", Enabled = false)]
        [VisibleInDetailView(false)]
        eDays AbsentWhenLate { get; set; }
        /// <summary>
        /// MarkHalfDayIfLateBy enables LateBy, and MarkHalfDayIfEarlyGoingBy enables EarlyGoingBy.
        /// All four of these properties are hidden from both views.
        /// </summary>
        [VisibleInListView(false)]
        [XafDisplayName("Mark Half Day If late by")]
        [VisibleInDetailView(false)]
        bool MarkHalfDayIfLateBy { get; set; }
        [VisibleInListView(false)]
        [XafDisplayName("Mins")]
        [Appearance("Disable LateBy", Criteria = "MarkHalfDayIfLateBy = 0", Enabled = false)]
        [VisibleInDetailView(false)]
        int LateBy { get; set; }
        [VisibleInListView(false)]
        [XafDisplayName("Mark Half Day If Early Going by")]
        [VisibleInDetailView(false)]
        bool MarkHalfDayIfEarlyGoingBy { get; set; }
        [VisibleInListView(false)]
        [XafDisplayName("Mins")]
        [Appearance("Disable EarlyGoingBy", Criteria = "MarkHalfDayIfEarlyGoingBy = 0", Enabled = false)]
        [VisibleInDetailView(false)]
        int EarlyGoingBy { get; set; }
    }
}
