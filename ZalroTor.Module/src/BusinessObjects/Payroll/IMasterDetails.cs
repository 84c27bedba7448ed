using System;
using DevExpress.ExpressApp.DC;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    public interface IMasterDetails
    {
        bool EmployeeCodeInDeviceIsSame { get; set; }
        bool FixedShift { get; set; }
        TimeSpan BeginTime { get; set; }
        TimeSpan EndTime { get; set; }
        int AttendanceStartDate { get; set; }
        int AttendanceStartMonth { get; set; }
        int MinDiffTwoPunches { get; set; }
        int PunchBeginDuration { get; set; }
        string NoShiftAssignConsider { get; set; }
        bool IsAutoClearLogs { get; set; }
    }
}
