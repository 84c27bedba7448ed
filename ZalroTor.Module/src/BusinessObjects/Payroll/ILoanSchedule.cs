using System;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(false)]
    public interface ILoanSchedule
    {
        ILoanApplication LoanApplication { get; set; }
        int SNo { get; set; }
        DateTime LoanDate { get; set; }
        decimal OpeningBalance { get; set; }
        decimal MonthlyPayment { get; set; }
        decimal InterestComponent { get; set; }
        decimal PrincipalComponent { get; set; }
        [Calculated("OpeningBalance - PrincipalComponent")]
        decimal LoanBalance { get; }
        [Calculated("MonthlyPayment - EMIRepaid")]
        decimal Remaining { get; }
        decimal PenaltyAmount { get; set; }
        decimal EMIRepaid { get; set; }
        bool IsRecovered { get; set; }
    }
}
