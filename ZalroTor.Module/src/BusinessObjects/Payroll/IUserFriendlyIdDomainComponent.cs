using DevExpress.ExpressApp.DC;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    public interface IUserFriendlyIdDomainComponent : ISupportSequentialNumber
    {
    }
}
