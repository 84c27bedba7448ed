/*
 * A domain component that declares one employee's attendance for one day. It covers shift start
 * and end, the first and last punch times with the device and date each came from, late and early
 * durations, permission flags and status text. XAF builds the persistent entity from these
 * declarations. A save rule keeps Date, EmployeeCode, SchoolId and AcademicYearId unique together.
 * Because SkipNullOrEmptyValues is false, rows with empty values in those fields are still checked
 * as duplicates.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Model;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(true, GroupName = "Settings")]
    [XafDefaultProperty("Date")]
    [VisibleInReports]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For DailyManual",
    DefaultContexts.Save, "Date, EmployeeCode, SchoolId, AcademicYearId", SkipNullOrEmptyValues = false)]
    public interface IDailyManual : ISchoolDependent, IAcademicYearDependent    {
        int Year { get; set; }

        eMonthName Month { get; set; }

        string EmployeeCode { get; set; }

        /// <summary>
        /// Shown with a 12-hour clock and an AM/PM marker. Date carries a time part, so two records
        /// on the same day with different times do not count as duplicates under the uniqueness
        /// rule.
        /// </summary>
        [ModelDefault("EditMask", "dd/MM/yyyy hh:mm:ss tt")]
        DateTime Date { get; set; }

        string FDeviceName { get; set; }

        string EDeviceName { get; set; }

        [ModelDefault("EditMask", "dd/MM/yyyy hh:mm:ss tt")]
        DateTime FPunchDate { get; set; }

        [ModelDefault("EditMask", "dd/MM/yyyy hh:mm:ss tt")]
        DateTime EPunchDate { get; set; }

        /// <summary>
        /// Set when the punches were entered by hand.
        /// </summary>
        bool ManualPunch { get; set; }
        
        TimeSpan StartShift { get; set; }
        
        TimeSpan EndShift { get; set; }

        TimeSpan FirstPunch { get; set; }

        TimeSpan SecondPunch { get; set; }

        string AttendanceStatus { get; set; }

        bool LPermit { get; set; }

        bool EPermit { get; set; }

        IEmployeeMaster EmployeeName { get; set; }

        string DailyStatus { get; set; }

        TimeSpan Lateduration { get; set; }

        TimeSpan Earlyduration { get; set; }

        int Perduration { get; set; }

        string FPunch { get; set; }

        string LPunch { get; set; }

        string SShift { get; set; }

        string EShift { get; set; }
        
        string Permission { get; set; }

        string LCPermission { get; set; }
        
        bool LCPerManual { get; set;  }
    }
}
