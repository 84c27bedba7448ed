using System;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(true, GroupName = "Staff Advance/Salary")]
    public interface ISalaryAdvance : ISchoolDependent, IAcademicYearDependent, IUserFriendlyIdDomainComponent, ISupportSequentialNumber, IRestrictForUserDependent
    {
        [Calculated("ToInt(SequentialNumber)")]
        int SNo { get; }
        DateTime AdvanceDate { get; set; }
        [RuleRequiredField("SalaryAdvanceEmployeeNameIsRequired", DefaultContexts.Save, CustomMessageTemplate = "EmployeeName Is Required")]
        IEmployeeMaster EmployeeName { get; set; }
        [Calculated("EmployeeName.Department")]
        IDepartment Department { get; }
        [Calculated("EmployeeName.Designation")]
        IDesignation Designation { get; }
        [Calculated("EmployeeName.Grade")]
        IEMPGrade Grade { get; }
        [RuleValueComparison("SalaryAdvanceAmountMustBeGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = "Amount must be greater than zero")]
        decimal Amount { get; set; }
        [DevExpress.Xpo.Size(DevExpress.Xpo.SizeAttribute.Unlimited)]
        string Comments { get; set; }
        string Code { get; }
    }
}
