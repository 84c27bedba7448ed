using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(false)]
    public interface ISalaryDetails
    {
        ISalaryMaster SalaryMaster { get; set; }
        [Calculated("AllowanceName.Index")]
        int Index { get; }
        IAllowanceDeduction AllowanceName { get; set; }
        [Calculated("AllowanceName.CalculateOn")]
        eCalculateOn CalculatedOn { get; }
        decimal Amount { get; set; }
        double Percentage { get; }
        string Formula { get; }
    }
}
