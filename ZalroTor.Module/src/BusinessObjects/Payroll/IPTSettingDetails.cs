using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(false)]
    public interface IPTSettingDetails
    {
        IPTSetting PTSetting { get; set; }
        [RuleValueComparison("PayScaleFromGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = "PayScaleFrom must be greater than zero")]
        decimal PayScaleFrom { get; set; }
        [RuleValueComparison("PaySclaeToGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = "PaySclaeTo must be greater than zero")]
        decimal PaySclaeTo { get; set; }
        [RuleValueComparison("PTAmountGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = "PTAmount must be greater than zero")]
        decimal PTAmount { get; set; }
    }
}
