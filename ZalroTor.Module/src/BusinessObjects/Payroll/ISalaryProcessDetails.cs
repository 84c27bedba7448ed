using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(false)]
    public interface ISalaryProcessDetails
    {
        ISalaryProcess SalaryProcess { get; set; }
        [Calculated("AllowanceName.Index")]
        int Index { get; }
        IAllowanceDeduction AllowanceName { get; set; }
        eAllowDeductType AllowDeductType { get; set; }
        decimal SalaryMasterAmount { get; set; }
        decimal ProcessAmount { get; set; }
        double EvaluatePer { get; set; }
        decimal Amount { get; set; }
        double Percentage { get; }
        string Formula { get; }
    }
}
