using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(false)]
    public interface ILeaveOpening : IAcademicYearDependent, IGenericYearDependent
    {
        IEmployeeMaster EmployeeMaster { get; set; }
        ILeaveMaster LeaveName { get; set; }
        [Calculated("LeaveName.LeaveType")]
        eLeavetype LeaveType { get; }
        int Days { get; set; }
        int EligiblityDaysforMonth { get; set; }
        [Calculated("Days - UtilizedDays")]
        double BalanceDays { get; }
        bool LimitDays { get; }
        int EligibleDays { get; }
        double UtilizedDays { get; }
    }
}
