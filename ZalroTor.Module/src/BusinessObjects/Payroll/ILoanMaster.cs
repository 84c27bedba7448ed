using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(true, GroupName = "School Master")]
    public interface ILoanMaster
    {
        [RuleRequiredField("LoanNameIsRequired", DefaultContexts.Save, CustomMessageTemplate = "LoanName Is Required")]
        string LoanName { get; set; }
        [RuleRequiredField("LoanMaxLimitIsRequired", DefaultContexts.Save, CustomMessageTemplate = "MaxLimit Is Required")]
        [RuleValueComparison("LoanMaxLimitMustBeGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = "MaxLimit must be greater than zero")]
        decimal MaxLimit { get; set; }
        [DevExpress.Xpo.Size(DevExpress.Xpo.SizeAttribute.Unlimited)]
        string Comments { get; set; }
    }
}
