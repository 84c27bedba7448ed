using System;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(true, GroupName = "Staff Att'd/Leave/Loan")]
    public interface ILoanRepayment : ISchoolDependent, IUserFriendlyIdDomainComponent, ISupportSequentialNumber, IRestrictForUserDependent
    {
        [Action]
        void Cancel(CancelLoanRepayment convertParams);
        [Calculated("ToInt(SequentialNumber)")]
        int SNo { get; }
        DateTime EntryDate { get; set; }
        DateTime RepayDate { get; set; }
        [RuleRequiredField("LoanRepaymentLoanApplicationIsRequired", DefaultContexts.Save, CustomMessageTemplate = "LoanApplication Is Required")]
        ILoanApplication LoanApplication { get; set; }
        [Calculated("LoanApplication.EmployeeName")]
        IEmployeeMaster EmployeeName { get; }
        [Calculated("EmployeeName.Department")]
        IDepartment Department { get; }
        [Calculated("EmployeeName.Designation")]
        IDesignation Designation { get; }
        [Calculated("EmployeeName.Grade")]
        IEMPGrade Grade { get; }
        [Calculated("LoanApplication.Amount")]
        decimal LoanAmount { get; }
        [Calculated("LoanApplication.Rate")]
        double Rate { get; }
        [Calculated("LoanApplication.NoOfMonths")]
        int NoOfMonths { get; }
        [Calculated("LoanApplication.EMIAmount")]
        decimal EMIAmount { get; }
        eLoanPayType PayType { get; set; }
        decimal Principal { get; set; }
        decimal Interest { get; set; }
        decimal Penalty { get; set; }
        decimal PrepayCharge { get; set; }
        decimal MinPayable { get; set; }
        decimal MaxPayable { get; set; }
        decimal AmountPaying { get; set; }
        [Calculated("LoanApplication.LoanSchedule[IsRecovered = 0].Sum(Remaining)")]
        decimal Outstanding { get; }
        [DevExpress.Xpo.Size(DevExpress.Xpo.SizeAttribute.Unlimited)]
        string Comments { get; set; }
        eLoanRepayStatus Status { get; set; }
        string Code { get; }
        bool CurrentUser { get; }
    }
}
