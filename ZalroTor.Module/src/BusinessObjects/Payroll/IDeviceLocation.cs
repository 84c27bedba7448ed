/*
 * Defines a named device location with a required name that is unique across all locations; it
 * sets no navigation attribute.
 */
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Validation;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    public interface IDeviceLocation
    {
        [RuleRequiredField("DeviceLocationNameIsRequired", DefaultContexts.Save, CustomMessageTemplate = "DeviceLocation Name IsRequired")]
        [RuleUniqueValue()]
        string Name { get; set; }
    }
}
