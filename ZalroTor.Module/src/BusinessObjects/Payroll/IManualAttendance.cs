using System;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(true, GroupName = "Staff Att'd/Leave/Loan")]
    public interface IManualAttendance : ISchoolDependent, IRestrictForUserDependent, IAcademicYearDependent
    {
        ConstantInfo MonthName { get; set; }
        eMonthName Month { get; set; }
        int Year { get; set; }
        DateTime StartDate { get; set; }
        DateTime EndDate { get; set; }
        IEmployeeMaster EmployeeName { get; set; }
        ePaymenyType PaymentType { get; set; }
        string One { get; set; }
        string Two { get; set; }
        string Three { get; set; }
        string Four { get; set; }
        string Five { get; set; }
        string Six { get; set; }
        string Seven { get; set; }
        string Eight { get; set; }
        string Nine { get; set; }
        string Ten { get; set; }
        string Eleven { get; set; }
        string Twelve { get; set; }
        string Thirteen { get; set; }
        string Fouteen { get; set; }
        string Fifteen { get; set; }
        string Sixteen { get; set; }
        string Seventeen { get; set; }
        string Eighteen { get; set; }
        string Nineteen { get; set; }
        string Twenty { get; set; }
        string TwentyOne { get; set; }
        string TwentyTwo { get; set; }
        string TwentyThree { get; set; }
        string TwentyFour { get; set; }
        string TwentyFive { get; set; }
        string TwentySix { get; set; }
        string TwentySeven { get; set; }
        string TwentyEight { get; set; }
        string TwentyNine { get; set; }
        string Thirty { get; set; }
        string ThirtyOne { get; set; }
        double TotalDays { get; set; }
        double TotalPresent { get; set; }
        double PresentDays { get; set; }
        double WeekOff { get; set; }
        double Holiday { get; set; }
        double Leave { get; set; }
        double LeaveAdj { get; set; }
        double LeaveAct { get; set; }
        double LOP { get; set; }
        double LOPAct { get; set; }
        double LOPAdj { get; set; }
        double Permission { get; set; }
        double PerAdj { get; set; }
        double LC { get; set; }
        double LateComing { get; set; }
        double EarlyGoing { get; set; }
        double LOPMin { get; set; }
        double LeaveBalance { get; set; }
        double ExtraDays { get; set; }
    }
}
