/*
 * Defines one band of an attendance-allowance setting. Each band holds a From and To attendance
 * percentage and the allowance percentage paid for that band. The column labels read the band as
 * From ≤ attendance % < To. Each of the three values carries both a greater-than-zero rule and a
 * 1–100 range rule, so a value such as 0 or 101 fails on save.
 */
using System.Linq;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Validation;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(false)]
    [VisibleInReports()]
    public interface IAttendanceAllowanceDetails
    {
        /// <summary>
        /// Hidden link back to the setting that owns this band.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        IAttendanceAllowanceSetting AllowanceSetting { get; set; }

        /// <summary>
        /// Lower bound of the band, shown with the label "&gt;=". With both rules, any whole number
        /// from 1 to 100 is accepted.
        /// </summary>
        [RuleValueComparison("AllowanceFromPercentageMustBeGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = "Attendance Allowance From % must be greater than 0")]
        [RuleRange("AllowanceFromPercentageMustBeGreaterThanZeroTo100", DefaultContexts.Save, 1, 100, CustomMessageTemplate = "Attendance Allowance From % in range from 1 - 100")]
        [XafDisplayName(">=")]
        int FromPercentage { get; set; }

        /// <summary>
        /// Upper bound, shown with the label "&lt;". With From 75 and To 90, an attendance of 90%
        /// is read as outside this band.
        /// </summary>
        [RuleValueComparison("AllowanceToPercentageMustBeGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = "Attendance Allowance To % must be greater than 0")]
        [RuleRange("AllowanceToPercentageMustBeGreaterThanZeroTo100", DefaultContexts.Save, 1, 100, CustomMessageTemplate = "Attendance To From % in range from 1 - 100")]
        [XafDisplayName("<")]
        int ToPercentage { get; set; }

        /// <summary>
        /// Percentage paid when attendance falls in the band; it is limited to 1–100 like the
        /// bounds.
        /// </summary>
        [RuleValueComparison("AllowancePercentageMustBeGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = "Attendance Allowance % must be greater than 0")]
        [RuleRange("AllowancePercentageMustBeGreaterThanZeroTo100", DefaultContexts.Save, 1, 100, CustomMessageTemplate = "Attendance % in range from 1 - 100")]
        [XafDisplayName("Allowance %")]
        int AllowancePercentage { get; set; }

    }
}
