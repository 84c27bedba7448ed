/*
 * Supplies the domain logic for leave applications: defaults on creation, a month-and-number code,
 * an end date kept in step with the start date and day count, and the leave balance an employee
 * still has. OnSaving stores the session-adjusted day count from Get_LDay in LeaveDays.
 * Get_LeaveEligible sums that stored value over granted applications, so the balance counts only
 * applications already saved. Eligible days come from the leave opening for the same employee,
 * leave and year, records such as those LeaveMasterLogic.OnSaving creates or updates.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Validation;
using DevExpress.Xpo.DB;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects.Master;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    /// <summary>
    /// Rule identifiers for leave applications; each value equals its constant's name.
    /// </summary>
    public class LeaveApplicationValidationRules
    {
        public const string LeaveApplicationEmployeeNameIsRequired = "LeaveApplicationEmployeeNameIsRequired";
        public const string LeaveApplicationNoOfDaysGreaterThanZero = "LeaveApplicationNoOfDaysGreaterThanZero";
        public const string LeaveApplicationLeaveNameIsRequired = "LeaveApplicationLeaveNameIsRequired";
        public const string LeaveApplicationEligiblityCheckRequired = "LeaveApplicationEligiblityCheckRequired";
    }

    /// <summary>
    /// DomainLogic binds these static methods to ILeaveApplication. Under the domain-component
    /// convention, Get_ methods supply computed property values and AfterChange_ methods run after
    /// the named property is set.
    /// </summary>
    [DomainLogic(typeof(ILeaveApplication))]
    public class LeaveApplicationLogic
    {
        /// <summary>
        /// When today equals the year-end date, both date tests run and both set StartDate to
        /// today. Once that date has passed, StartDate is pinned to the year end.
        /// </summary>
        public static void AfterConstruction(ILeaveApplication leaveApplication, IObjectSpace os)
        {
            // AppliedOn takes today's date without time, and Get_Code reads its month.
            leaveApplication.AppliedOn = DateTime.Now.Date;
            // Counted in the year flagged current, as the leave openings are.
            leaveApplication.YearId = os.FindObject<IGenericYear>(CriteriaOperator.Parse("Oid = CurrentYearId()"));

            // Start with current month
            if (Captions.GlobalYearEndDate >= DateTime.Now.Date)
                leaveApplication.StartDate = DateTime.Now.Date;

            // Already past YearEnd, Starting with YearEnd Date
            if (Captions.GlobalYearEndDate <= DateTime.Now.Date)
                leaveApplication.StartDate = Captions.GlobalYearEndDate;

            // A new application defaults to one full day: first half to second half counts as
            // NoOfDays in Get_LDay.
            leaveApplication.NoOfDays = 1;
            leaveApplication.FromSession = eLeaveSession.FirstHalf;
            leaveApplication.ToSession = eLeaveSession.SecondHalf;
        }
        /// <summary>
        /// Choosing a comp-off leave resets NoOfDays to 1, matching the fixed one day
        /// Get_LeaveEligible returns for such leave.
        /// </summary>
        public static void AfterChange_LeaveName(ILeaveApplication leaveApplication)
        {
            if (leaveApplication.LeaveName != null && leaveApplication.LeaveName.IsCompOffLeave == true)
                leaveApplication.NoOfDays = 1;
        }
        public static string Get_Code(ILeaveApplication leaveApplication)
        {
            // Gives the two-digit applied month, a slash and the sequence number padded to four
            // digits: applied in March as number 12 gives "03/0012". PadLeft never truncates, so
            // numbers above 9999 keep all their digits.
            string code = leaveApplication.AppliedOn.Month.ToString().PadLeft(2, '0') + '/' + leaveApplication.SequentialNumber.ToString().PadLeft(4, '0');
            return code;
        }
        public static void AfterChange_StartDate(ILeaveApplication leaveApplication)
        {
            // EndDate is the last day covered: StartDate plus NoOfDays minus one, so a start on
            // the 10th for 3 days ends on the 12th. The half-day sessions do not move EndDate;
            // they matter only in Get_LDay.
            leaveApplication.EndDate = leaveApplication.StartDate.AddDays(leaveApplication.NoOfDays - 1);
        }
        public static void AfterChange_NoOfDays(ILeaveApplication leaveApplication)
        {
            // Uses the same formula as AfterChange_StartDate, so editing either input keeps
            // EndDate consistent.
            leaveApplication.EndDate = leaveApplication.StartDate.AddDays(leaveApplication.NoOfDays - 1);
        }
        public static void AfterChange_Cancel(ILeaveApplication leaveApplication)
        {
            // CancelDate records the moment of cancelling, time of day included. Clearing Cancel
            // leaves the earlier CancelDate in place.
            if (leaveApplication.Cancel)
                leaveApplication.CancelDate = DateTime.Now;
        }
        /// <summary>
        /// Returns the days still available for this application's leave. Comp-off and unpaid leave
        /// return before any opening is looked up.
        /// </summary>
        public static double Get_LeaveEligible(ILeaveApplication leaveApplication, IObjectSpace os)
        {
            IGenericYear currentYear = leaveApplication.YearId;
            double noOfDaysEligible = 0;
            double noOfDaysTaken = 0;

            if (leaveApplication.LeaveName == null)
                return 0;

            // Comp-off Leave, Default 1 Day
            if (leaveApplication.LeaveName.IsCompOffLeave == true)
                return 1;

            // Unpaid leave is bounded only by the length of StartDate's month, and no opening or
            // earlier application is consulted: a start in February 2024 allows 29 days.
            if (leaveApplication.LeaveName.ConsiderAs == eConsiderAs.Unpaid)
                return System.DateTime.DaysInMonth(leaveApplication.StartDate.Year, leaveApplication.StartDate.Month);

            // A missing opening counts as zero eligible days, which the floor at the end turns
            // into a balance of 0.
            ILeaveOpening leaveOpening = os.FindObject<ILeaveOpening>(CriteriaOperator.Parse("EmployeeMaster = ? And LeaveName = ? And YearId = ?", leaveApplication.EmployeeName, leaveApplication.LeaveName, currentYear));
            noOfDaysEligible = leaveOpening != null ? leaveOpening.Days : 0;

            IList<ILeaveApplication> leaveTaken;

            // Leave Every Month
            if (leaveApplication.LeaveName.LeaveType == eLeavetype.EveryMonth)
            {
                // For monthly leave, only granted applications whose StartDate falls in the same
                // month number (within the same year record) are counted. An application spanning
                // a month end counts wholly in its start month.
                leaveTaken = os.GetObjects<ILeaveApplication>(CriteriaOperator.Parse("LeaveName = ? And EmployeeName = ? And GetMonth(StartDate) = ? And Status = ? And YearId = ?", leaveApplication.LeaveName, leaveApplication.EmployeeName, leaveApplication.StartDate.Month, eLeaveStatus.Grant, currentYear));
            }
            else
            {
                leaveTaken = os.GetObjects<ILeaveApplication>(CriteriaOperator.Parse("LeaveName = ? And EmployeeName = ? And Status = ? And YearId = ?", leaveApplication.LeaveName, leaveApplication.EmployeeName, eLeaveStatus.Grant, currentYear));
            }

            // Sums the LeaveDays stored by OnSaving, so half days count as 0.5. The query does not
            // exclude this application, so once it is saved as granted its own days count as
            // taken.
            foreach (ILeaveApplication la in leaveTaken)
            {
                noOfDaysTaken += la.LeaveDays;
            }

            // Negative balances are floored at 0: 12 opening days with 4.5 taken gives 7.5, and
            // with 14.5 taken gives 0.
            return (noOfDaysEligible - noOfDaysTaken) > 0 ? (noOfDaysEligible - noOfDaysTaken) : 0;
        }
        /// <summary>
        /// Mixed sessions take half a day off: 3 days from first half to first half gives 2.5.
        /// Second half to first half takes a half day off at each end: 5 days give 4.
        /// </summary>
        public static double Get_LDay(ILeaveApplication leaveApplication, IObjectSpace os)
        {
            double leaveDays = 0;
            // FirstHalf to SecondHalf covers every day in full, so leaveDays equals NoOfDays. Any
            // pairing not matched by the next test loses half a day.
            if (leaveApplication.FromSession == eLeaveSession.FirstHalf && leaveApplication.ToSession == eLeaveSession.SecondHalf)
                leaveDays = leaveApplication.NoOfDays;
            else if (leaveApplication.FromSession == eLeaveSession.SecondHalf && leaveApplication.ToSession == eLeaveSession.FirstHalf)
                leaveDays = leaveApplication.NoOfDays - 1;
            else
                leaveDays = Convert.ToDouble(leaveApplication.NoOfDays) - 0.5;

            return leaveDays;
        }
        /// <summary>
        /// Stores the day count and the month and year of StartDate, which the eligibility counts read.
        /// </summary>
        public static void OnSaving(ILeaveApplication leaveApplication, IObjectSpace os)
        {
            leaveApplication.LeaveDays = Get_LDay(leaveApplication, os);
            // The cast takes StartDate's month number, 1 to 12, as the eMonthName value.
            leaveApplication.Month = (eMonthName)leaveApplication.StartDate.Month;
            leaveApplication.Year = leaveApplication.StartDate.Year;
        }
        /// <summary>
        /// Unlike Get_LeaveEligible, reads the BalanceDays stored on the opening instead of
        /// counting applications, and has no comp-off or unpaid shortcut. With no opening it
        /// returns 0.
        /// </summary>
        public static double Get_LeaveEligibleforYear(ILeaveApplication leaveApplication, IObjectSpace os)
        {
            if (leaveApplication.LeaveName == null)
                return 0;
            ILeaveOpening leaveOpening = os.FindObject<ILeaveOpening>(CriteriaOperator.Parse("EmployeeMaster = ? And LeaveName = ? And YearId = ?", leaveApplication.EmployeeName, leaveApplication.LeaveName, leaveApplication.YearId));
            return leaveOpening != null ? leaveOpening.BalanceDays : 0;
        }
    }
}
