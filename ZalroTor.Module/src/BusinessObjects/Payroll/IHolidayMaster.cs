using System;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(true, GroupName = "Payroll Structure")]
    public interface IHolidayMaster : ISchoolDependent, IAcademicYearDependent
    {
        string Name { get; set; }
        eMonthName Month { get; set; }
        int Year { get; set; }
        eHoliday HolidayType { get; set; }
        IEmployeeCategory Category { get; set; }
        IEmployeeMaster EmployeeName { get; set; }
        eHolidayRange Range { get; set; }
        DateTime HolidayOn { get; set; }
        DateTime HolidayTo { get; set; }
        bool IsCompanyLeave { get; set; }
        eConsiderAs ConsiderAs { get; set; }
        bool Cancel { get; set; }
        DateTime CancelDate { get; set; }
    }

    [DomainLogic(typeof(IHolidayMaster))]
    public class HolidayMasterLogic
    {
        // A single-day holiday ends on the day it starts.
        public static void AfterChange_Range(IHolidayMaster holiday, IObjectSpace os)
        {
            if (holiday.Range == eHolidayRange.Single)
                holiday.HolidayTo = holiday.HolidayOn;
        }
        public static void AfterChange_HolidayOn(IHolidayMaster holiday, IObjectSpace os)
        {
            if (holiday.Range == eHolidayRange.Single)
                holiday.HolidayTo = holiday.HolidayOn;
        }
        public static void AfterChange_Cancel(IHolidayMaster holiday, IObjectSpace os)
        {
            if (holiday.Cancel)
                holiday.CancelDate = DateTime.Now;
        }
        public static void OnSaving(IHolidayMaster holiday, IObjectSpace os)
        {
            if (os == null)
                return;
            holiday.Month = (eMonthName)holiday.HolidayOn.Month;
            holiday.Year = holiday.HolidayOn.Year;
        }
    }
}
