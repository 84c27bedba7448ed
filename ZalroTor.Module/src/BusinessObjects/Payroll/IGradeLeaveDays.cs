/*
 * Declares how many days of a leave type each grade gets, as a hidden XAF domain component reached
 * through its owner rather than through navigation.
 */
using DevExpress.Utils;
using DevExpress.Xpo;
using DevExpress.Records;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    /// <summary>
    /// Each LeaveName and Grade pair may occur only once. Because SkipNullOrEmptyValues is false,
    /// rows with a null LeaveName also count as duplicates of each other.
    /// </summary>
    [DevExpress.ExpressApp.DC.DomainComponent]
    [NavigationItem(false)]
    [VisibleInReports(true)]
    [XafDisplayName("Grade Leave Days")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For Grade LeaveDays", DefaultContexts.Save, "LeaveName, Grade", SkipNullOrEmptyValues = false)]
    public interface IGradeLeaveDays
    {
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        ILeaveMaster LeaveName { get; set; }
        [RuleRequiredField("LeaveGradeIsRequired", DefaultContexts.Save, CustomMessageTemplate = "Leave Grade Is Required")]
        IEMPGrade Grade { get; set; }
        /// <summary>
        /// The required rule only targets rows where Days &lt;= 0. The comparison and range rules
        /// then allow only 1 to 365, so 0 fails, 365 passes and 366 fails.
        /// </summary>
        [RuleRequiredField("LeaveDaysIsRequired", DefaultContexts.Save, CustomMessageTemplate = "Leave Days Is Required", TargetCriteria = "Days <= 0")]
        [RuleValueComparison("LeaveDaysMustBeGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0)]
        [RuleRange("LeaveDaysMustBeGreaterThanZeroLess365", DefaultContexts.Save, 1, 365)]
        int Days { get; set; }
    }
}
