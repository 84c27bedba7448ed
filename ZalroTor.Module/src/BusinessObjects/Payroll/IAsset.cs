/*
 * Defines a named asset type that can be issued to employees, with an unlimited-length
 * description. The name is required and must be unique across all assets, not per school.
 */
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Validation;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(true, GroupName = "Payroll Structure")]
    [VisibleInReports()]
    public interface IAsset
    {
        [RuleRequiredField("AssetNameIsRequired", DefaultContexts.Save, CustomMessageTemplate = "AssetName Is Required")]
        [RuleUniqueValue()]
        string Name { get; set; }

        [DevExpress.Xpo.Size(DevExpress.Xpo.SizeAttribute.Unlimited)]
        string Description { get; set; }
    }
}
