using System;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(true, GroupName = "Settings")]
    public interface IPFSetting : ISchoolDependent, IRestrictForUserDependent
    {
        DateTime EffectiveDate { get; set; }
        [RuleValueComparison("PFUpperLimitGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = "UpperLimit must be greater than zero")]
        decimal UpperLimit { get; set; }
        [RuleValueComparison("EmployeesPFGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = "EmployeesPF must be greater than zero")]
        double EmployeesPF { get; set; }
        [RuleValueComparison("EmployeesEPFGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = "EmployersEPF must be greater than zero")]
        double EmployersEPF { get; set; }
        [RuleValueComparison("EmployeesEPSGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = "EmployersEPS must be greater than zero")]
        double EmployersEPS { get; set; }
        [RuleValueComparison("PFAC2GreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = "PFAC2 must be greater than zero")]
        double PFAC2 { get; set; }
        [RuleValueComparison("PFAC21GreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = "PFAC21 must be greater than zero")]
        double PFAC21 { get; set; }
        [RuleValueComparison("PFAC22GreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = "PFAC22 must be greater than zero")]
        double PFAC22 { get; set; }
        [RuleValueComparison("PFAgeLimitGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = "PFAgeLimit must be greater than zero")]
        int PFAgeLimit { get; set; }
        [DevExpress.Xpo.Size(DevExpress.Xpo.SizeAttribute.Unlimited)]
        string Comments { get; set; }
    }
}
