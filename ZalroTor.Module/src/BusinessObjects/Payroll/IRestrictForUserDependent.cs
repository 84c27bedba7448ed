using DevExpress.ExpressApp.DC;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent, NonPersistentDc]
    public interface IRestrictForUserDependent
    {
        bool RestrictForUser { get; set; }
    }
}
