using System;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(false)]
    public interface ILateMarkSlap
    {
        IEmployeeMaster EmployeeMaster { get; set; }
        DateTime FromHour { get; set; }
        DateTime ToHour { get; set; }
        decimal Deduction { get; set; }
        eDeductionType DayHour { get; set; }
    }
}
