using System;
using System.Collections.Generic;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(true, GroupName = "Staff Advance/Salary")]
    public interface ISalaryMaster : ISchoolDependent, IRestrictForUserDependent
    {
        void fnGenerateValues();
        DateTime EffectiveOn { get; set; }
        [RuleRequiredField("SalaryMasterEmployeeNameIsRequired", DefaultContexts.Save, CustomMessageTemplate = "EmployeeName Is Required")]
        IEmployeeMaster EmployeeName { get; set; }
        [Calculated("EmployeeName.Grade")]
        IEMPGrade Grade { get; }
        [Calculated("EmployeeName.Department")]
        IDepartment Department { get; }
        [Calculated("EmployeeName.Designation")]
        IDesignation Designation { get; }
        eCalculateOn CalculateOn { get; set; }
        eFixationType FixationType { get; set; }
        decimal PreviousAmount { get; set; }
        decimal InputAmount { get; set; }
        [RuleValueComparison("SalaryMasterAmountMustBeGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = "Amount must be greater than zero")]
        decimal Amount { get; set; }
        [DevExpress.Xpo.Aggregated]
        IList<ISalaryDetails> SalaryDetails { get; }
        [Calculated("Amount - Diff")]
        decimal GrossValue { get; }
        decimal Diff { get; set; }
        bool InActive { get; set; }
        string Note { get; set; }
        int Month { get; }
        int Year { get; }
    }
}
