/*
 * Defines a contract type by name and length in days. Both values are unique across all contracts,
 * so no two contracts can share a name or a day count.
 */
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Validation;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(true, GroupName = "School Master")]
    [VisibleInReports()]
    [ImageName("BO_Contract")]
    public interface IContractMaster
    {
        [RuleRequiredField("ContractNameIsRequired", DefaultContexts.Save, CustomMessageTemplate = "ContractName Is Required")]
        [RuleUniqueValue]
        string Name { get; set; }

        /// <summary>
        /// The required rule fires only when ContractDays is 0 or less, and the comparison rule
        /// then also demands a value above 0. For example, 0 fails both rules and 30 passes,
        /// provided no other contract already uses 30.
        /// </summary>
        [RuleRequiredField("ContractDaysIsRequired", DefaultContexts.Save, TargetCriteria = "ContractDays <= 0" , CustomMessageTemplate = "ContractDays Is Required")]
        [RuleValueComparison("ContractDaysMustBeGreaterThanZero", DefaultContexts.Save , ValueComparisonType.GreaterThan, 0)]
        [RuleUniqueValue()]
        int ContractDays { get; set; }
    }
}
