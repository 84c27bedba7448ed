using System;
using System.Collections.Generic;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(true, GroupName = "Staff Att'd/Leave/Loan")]
    public interface ILeaveEncashment : ISchoolDependent, IRestrictForUserDependent
    {
        DateTime Date { get; set; }
        [Calculated("GetMonth(Date)")]
        int Month { get; }
        [RuleValueComparison("LeaveEncashmentCalcOnDayGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = "CalcOnDay must be greater than zero")]
        int CalcOnDay { get; set; }
        [RuleRequiredField("LeaveEncashmentLeaveNameIsRequired", DefaultContexts.Save, CustomMessageTemplate = "LeaveName Is Required")]
        ILeaveMaster LeaveName { get; set; }
        eCalculateOn CalculateOn { get; set; }
        [DevExpress.Xpo.Aggregated]
        IList<ILeaveEncashmentEmployee> Employees { get; }
    }
}
