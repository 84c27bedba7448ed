using System;
using System.Collections.Generic;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(true, GroupName = "Staff Advance/Salary")]
    public interface ISalaryProcess : ISchoolDependent, IAcademicYearDependent, IRestrictForUserDependent
    {
        ConstantInfo MonthName { get; set; }
        eMonthName Month { get; set; }
        int Year { get; set; }
        IEmployeeMaster EmployeeName { get; set; }
        ePaymenyType PaymentType { get; set; }
        ERPMaster Bank { get; set; }
        string AccountNo { get; set; }
        int TotalDays { get; set; }
        double PresentDays { get; set; }
        double HolidayDays { get; set; }
        double LOP { get; set; }
        double LeaveDays { get; set; }
        double WeekOff { get; set; }
        decimal ActualGross { get; set; }
        [Calculated("SalaryProcessDetails[AllowanceName.Type = 'Earning' And AllowanceName.Index == 0 and AllowanceName.IsGrossSalary == 'True'].Sum(Amount)")]
        decimal GrossPay { get; }
        double LOPDeduction { get; set; }
        [Calculated("SalaryProcessDetails[AllowanceName.Type = 'Earning' And AllowanceName.IsTotalVariable <> 1].Sum(Amount)")]
        decimal Earnings { get; }
        [Calculated("SalaryProcessDetails[AllowanceName.Type = 'Deduction' And AllowanceName.IsTotalVariable <> 1].Sum(Amount)")]
        decimal Deductions { get; }
        [Calculated("ToInt(Earnings - Deductions)")]
        int NetSalary { get; }
        [Calculated("Earnings - Deductions")]
        decimal NetSalaryDecimal { get; }
        bool Confirm { get; set; }
        DateTime ConfirmDate { get; set; }
        bool StaffGroupWiseGen { get; set; }
        DateTime ProcessOn { get; set; }
        [DevExpress.Xpo.Aggregated]
        IList<ISalaryProcessDetails> SalaryProcessDetails { get; }
        [DevExpress.Xpo.Size(255)]
        string RupeesInWords { get; }
    }
}
