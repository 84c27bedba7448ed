using System;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.Utils;
using DevExpress.Persistent.BaseImpl;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(true, GroupName = "Staff Att'd/Leave/Loan")]
    public interface ILeaveApplication : ISchoolDependent, IAcademicYearDependent, IRestrictForUserDependent, IUserFriendlyIdDomainComponent, ISupportSequentialNumber, IGenericYearDependent
    {
        [Calculated("ToInt(SequentialNumber)")]
        int SNo { get; }
        DateTime AppliedOn { get; set; }
        [RuleRequiredField("LeaveApplicationEmployeeNameIsRequired", DefaultContexts.Save, CustomMessageTemplate = "EmployeeName Is Required")]
        IEmployeeMaster EmployeeName { get; set; }
        [Calculated("EmployeeName.Department")]
        IDepartment DepartmentName { get; }
        [Calculated("EmployeeName.Manager")]
        IEmployeeMaster Manager { get; }
        [RuleRequiredField("LeaveApplicationLeaveNameIsRequired", DefaultContexts.Save, CustomMessageTemplate = "LeaveName Is Required")]
        ILeaveMaster LeaveName { get; set; }
        DateTime StartDate { get; set; }
        [RuleValueComparison("LeaveApplicationNoOfDaysGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = "NoOfDays must be greater than zero")]
        int NoOfDays { get; set; }
        DateTime EndDate { get; set; }
        eLeaveSession FromSession { get; set; }
        eLeaveSession ToSession { get; set; }
        [DevExpress.Xpo.Aggregated]
        FileData DocumentPath { get; set; }
        double LeaveDays { get; set; }
        eLeaveStatus Status { get; set; }
        eCompOffStatus CompOffStatus { get; set; }
        [DevExpress.Xpo.Size(DevExpress.Xpo.SizeAttribute.Unlimited)]
        string Comments { get; set; }
        bool Adjust { get; set; }
        eMonthName Month { get; set; }
        int Year { get; set; }
        bool Cancel { get; set; }
        DateTime CancelDate { get; set; }
        string Code { get; }
        double LeaveEligible { get; }
        double LeaveEligibleforYear { get; }
        double LDay { get; }
    }
}
