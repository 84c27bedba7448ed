/*
 * Defines a per-employee adjustment amount tied to an allowance or deduction item, stored as a
 * business object that is validated on save. The employee must be Active, the item must be flagged
 * IsAdjustment, and Amount must be positive. Department, designation, grade and item type are read
 * through the chosen references.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Security;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.Payroll {
    [DomainComponent]
    [NavigationItem("Staff Advance/Salary"), VisibleInReports]
    [RuleCombinationOfPropertiesIsUnique("Uniqueness for Monthly Adjustment", DefaultContexts.Save, "EmployeeName,BreakupName,AdjustmentType,Month,Year,SchoolId", SkipNullOrEmptyValues = false)]

    public interface IMonthlyAdjustment: ISchoolDependent, IAcademicYearDependent, IRestrictForUserDependent {
        [Appearance("Disable IMonthlyAdjustment SNo", Enabled = false)]
        int SNo { get; set; }
        string Code { get; }
        DateTime Date { get; set; }
        /// <summary>
        /// Month and Year have no setters on this interface, so views show them read-only.
        /// </summary>
        int Month { get; }
        int Year { get; }

        [DataSourceCriteria("Status = 'Active'")]
        [RuleRequiredField("MonthlyAdjustmentEmployeeNameIsRequired", DefaultContexts.Save, CustomMessageTemplate = "EmployeeName Is Required")]
        IEmployeeMaster EmployeeName { get; set; }
        [CalculatedAttribute("EmployeeName.Department")]
        IDepartment Department { get; }
        [CalculatedAttribute("EmployeeName.Designation")]
        IDesignation Designation { get; }
        [CalculatedAttribute("EmployeeName.Grade")]
        IEMPGrade Grade { get; }
        eAdjust AdjustmentType { get; set; }
        [DataSourceCriteria("IsAdjustment = 1")]
        [RuleRequiredField("MonthlyAdjustmentIncentiveNameIsRequired", DefaultContexts.Save, CustomMessageTemplate = "BreakupName is Required")]
        IAllowanceDeduction BreakupName { get; set; }
        [CalculatedAttribute("BreakupName.Type")]
        eAllowDeductType Type { get; }
        /// <summary>
        /// Zero and negative amounts fail on save.
        /// </summary>
        [RuleValueComparison("MonthlyAdjustmentAmountMustBeGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = " Amount must be greater than zero")]
        decimal Amount { get; set; }
        [Size(SizeAttribute.Unlimited)]
        string Comments { get; set; }
    }
}
