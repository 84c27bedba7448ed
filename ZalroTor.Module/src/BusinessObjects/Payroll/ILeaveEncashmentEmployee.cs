using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(false)]
    public interface ILeaveEncashmentEmployee
    {
        ILeaveEncashment LeaveEncashment { get; set; }
        [RuleRequiredField("LeaveEncashmentEmployeeNameIsRequired", DefaultContexts.Save, CustomMessageTemplate = "EmployeeName Is Required")]
        IEmployeeMaster EmployeeName { get; set; }
        [RuleValueComparison("LeaveEncashmentEmployeeLeaveDaysGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = "LeaveDays must be greater than zero")]
        double LeaveDays { get; set; }
        [RuleValueComparison("LeaveEncashmentEmployeeEncashDaysGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = "EncashDays must be greater than zero")]
        double EncashDays { get; set; }
        [RuleValueComparison("LeaveEncashmentEmployeeAmountGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = "Amount must be greater than zero")]
        decimal Amount { get; set; }
    }
}
