using System;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(true, GroupName = "Staff Advance/Salary")]
    public interface IIncentives : ISchoolDependent, IUserFriendlyIdDomainComponent, ISupportSequentialNumber, IRestrictForUserDependent
    {
        [Calculated("ToInt(SequentialNumber)")]
        int SNo { get; }
        DateTime IncentiveDate { get; set; }
        IEmployeeMaster EmployeeName { get; set; }
        [Calculated("EmployeeName.Department")]
        IDepartment Department { get; }
        [Calculated("EmployeeName.Designation")]
        IDesignation Designation { get; }
        [Calculated("EmployeeName.Grade")]
        IEMPGrade Grade { get; }
        IAllowanceDeduction IncentiveName { get; set; }
        decimal Amount { get; set; }
        [DevExpress.Xpo.Size(DevExpress.Xpo.SizeAttribute.Unlimited)]
        string Comments { get; set; }
        string Code { get; }
    }

    [DomainLogic(typeof(IIncentives))]
    public class IncentivesLogic
    {
        public static void AfterConstruction(IIncentives incentives, IObjectSpace os)
        {
            incentives.IncentiveDate = System.DateTime.Now.Date;
        }
        public static string Get_Code(IIncentives incentives)
        {
            return "IN" + '/' + incentives.SequentialNumber.ToString().PadLeft(4, '0');
        }
    }
}
