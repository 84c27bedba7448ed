/*
 * Holds one staff member's pay figures for a month and year as flat values. Names and codes are
 * strings, and every amount and day count is a double. It also references the employee, the salary
 * process and the attendance record. It has no validation or calculated members, so whatever
 * writes it sets every figure. It is hidden from navigation but available to reports.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Security;
using ZalroTor.Module.Utils;
using System.Web;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent, NavigationItem(false),
    ImageName("BO_Opportunity"), VisibleInReports]
    public interface StaffSalary : ISchoolDependent, IAcademicYearDependent
    {
        /// <summary>
        /// MonthName and Month are separate fields, and nothing here keeps them in step.
        /// </summary>
        string MonthName { get; set; }
        int Month { get; set; }
        int Year { get; set; }
        string StaffName { get; set; }
        string StaffCode { get; set; }
        string SalaryGrade { get; set; }
        string Department { get; set; }
        double ActGross { get; set; }
        double Grosspay { get; set; }
        double LOPDays { get; set; }
        double LOPDeduction { get; set; }
        double Basic { get; set; }
        double GradePay { get; set; }
        double HRA { get; set; }
        double TF { get; set; }
        double OtherAdd { get; set; }
        double PF { get; set; }
        double ESI { get; set; }
        double TDS { get; set; }
        double LoanDed { get; set; }
        double OtherDed { get; set; }
        double NetSalary { get; set; }
        double WA { get; set; }
        double LeaveDays { get; set; }
        /// <summary>
        /// The opening, taken and remaining CL figures are stored independently, not derived from
        /// each other.
        /// </summary>
        double CLOpening { get; set; }
        double CLTaken { get; set; }
        double CLRemaining { get; set; }
        double DA { get; set; }
        double TA { get; set; }
        double FA { get; set; }
        double EA { get; set; }
        double CCA { get; set; }
        double MA { get; set; }
        double SA { get; set; }
        double PT { get; set; }
        double Refreshment { get; set; }
        double Store { get; set; }
        IEmployeeMaster Staff { get; set; }
        ISalaryProcess SalaryProcess { get; set; }
        IManualAttendance Attendance { get; set; }
        double ClassTakenPerDay { get; set; }
    }    
}
