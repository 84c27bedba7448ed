using System;
using System.Collections.Generic;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(true, GroupName = "Staff Att'd/Leave/Loan")]
    public interface ILoanApplication : ISchoolDependent, IAcademicYearDependent, IUserFriendlyIdDomainComponent, ISupportSequentialNumber, IRestrictForUserDependent
    {
        [Calculated("ToInt(SequentialNumber)")]
        int SNo { get; }
        DateTime LoanDate { get; set; }
        [RuleRequiredField("LoanEmployeeNameIsRequired", DefaultContexts.Save, CustomMessageTemplate = "EmployeeName Is Required")]
        IEmployeeMaster EmployeeName { get; set; }
        [RuleRequiredField("LoanApplicationLoanNameIsRequired", DefaultContexts.Save, CustomMessageTemplate = "LoanName Is Required")]
        ILoanMaster LoanName { get; set; }
        DateTime LoanStartDate { get; set; }
        eInterestType InterestType { get; set; }
        [RuleValueComparison("LoanAmountMustBeGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = "Amount must be greater than zero")]
        decimal Amount { get; set; }
        [RuleValueComparison("LoanRateMustBeGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = "Rate must be greater than zero")]
        [RuleRange("LoanRateRangeZeroTo100", DefaultContexts.Save, 0, 100, CustomMessageTemplate = "Rate must be in range for 0 to 100")]
        double Rate { get; set; }
        [RuleValueComparison("LoanPeriodMustBeGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = "NoOfMonths must be greater than zero")]
        int NoOfMonths { get; set; }
        decimal FixedEMIAmount { get; set; }
        [DevExpress.Xpo.Size(DevExpress.Xpo.SizeAttribute.Unlimited)]
        string Comments { get; set; }
        [DevExpress.Xpo.Aggregated]
        IList<ILoanSchedule> LoanSchedule { get; }
        eLoanStatus Status { get; set; }
        bool IsClose { get; set; }
        DateTime CloseDate { get; set; }
        string Code { get; }
        int Month { get; }
        int Year { get; }
        decimal EMIAmount { get; }
    }
}
