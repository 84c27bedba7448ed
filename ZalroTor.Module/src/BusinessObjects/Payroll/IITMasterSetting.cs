using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(true, GroupName = "Payroll Structure")]
    public interface IITMasterSetting
    {
        string Name { get; set; }
        string Alias { get; set; }
        decimal MaxLimit { get; set; }
        eAllowDeductType Type { get; set; }
        eLevel Level { get; set; }
        IITMasterSetting ITParent { get; set; }
        bool IsHouseRent { get; set; }
        bool Declaration { get; set; }
        bool Active { get; set; }
    }
}
