using System;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(true, GroupName = "Staff Att'd/Leave/Loan")]
    public interface IOverTimeEntry : ISchoolDependent, IRestrictForUserDependent
    {
        DateTime OTDate { get; set; }
        [RuleRequiredField("OTEmployeeNameIsRequired", DefaultContexts.Save, CustomMessageTemplate = "EmployeeName Is Required")]
        IEmployeeMaster EmployeeName { get; set; }
        [Calculated("EmployeeName.Grade")]
        IEMPGrade Grade { get; }
        [Calculated("EmployeeName.Department")]
        IDepartment Department { get; }
        [Calculated("EmployeeName.Designation")]
        IDesignation Designation { get; }
        eOtType OTType { get; set; }
        [RuleValueComparison("OTDayMustBeGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = "Day must be greater than zero", TargetCriteria = "OTType = 'Day'")]
        int Day { get; set; }
        [RuleValueComparison("OTHourMustBeGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = "Hours must be greater than zero", TargetCriteria = "OTType = 'Hour'")]
        int Hours { get; set; }
        [RuleValueComparison("OTAmountMustBeGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = "OTAmount must be greater than zero")]
        decimal OTAmount { get; set; }
        [DevExpress.Xpo.Size(DevExpress.Xpo.SizeAttribute.Unlimited)]
        string Comments { get; set; }
    }
}
