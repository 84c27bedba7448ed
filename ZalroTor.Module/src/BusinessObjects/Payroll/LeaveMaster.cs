/*
 * Pushes grade-wise leave entitlements into per-employee leave openings and derives the figures
 * shown on each opening. When a grade row of a leave is saved, every grade row of that same leave
 * is walked. Each employee in that grade then either gets a new opening for the current year with
 * the row's days, or has the days of their existing opening overwritten. LeaveOpeningLogic reports
 * whether a leave is yearly, its eligible days and the granted days already used.
 */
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
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    public class LeaveMasterValidationRules
    {
        public const string LeaveNameIsRequired = "LeaveNameIsRequired";
        public const string LeaveShortNameIsRequired = "LeaveShortNameIsRequired";
    }

    /// <summary>
    /// Although named for the leave master, this logic is bound to IGradeLeaveDays and runs when a
    /// grade row is saved.
    /// </summary>
    [DomainLogic(typeof(IGradeLeaveDays))]
    public class LeaveMasterLogic
    {
        public static void OnSaving(IGradeLeaveDays gradeLeaveDays, IObjectSpace os)
        {
            // Without an object space nothing can be looked up, so the save goes ahead with no
            // openings touched.
            if (os == null)
                return;

            ILeaveMaster leaveMaster = gradeLeaveDays.LeaveName;

            // Walks all sibling rows of the saved row's leave, so saving one grade re-applies the
            // days of every grade.
            foreach (IGradeLeaveDays lGrades in leaveMaster.GradeLeaveDays)
            {
                IEMPGrade grade = os.FindObject<IEMPGrade>(CriteriaOperator.Parse("Oid = ?", lGrades.Grade));
                // Openings are created or updated only for the year that CurrentYearId() selects.
                IGenericYear yearId = os.FindObject<IGenericYear>(CriteriaOperator.Parse("Oid = CurrentYearId()"));
                IList<IEmployeeMaster> employees = os.GetObjects<IEmployeeMaster>(CriteriaOperator.Parse("Grade = ?",grade));

                foreach (IEmployeeMaster e in employees)
                {
                    ILeaveOpening leaveOpen = os.FindObject<ILeaveOpening>(CriteriaOperator.Parse("EmployeeMaster = ? And LeaveName = ? And YearId = ?", e, lGrades.LeaveName, yearId));
                    // FindObject picks one match. When one exists its Days are overwritten with
                    // the grade's days, replacing any value entered by hand.
                    if(leaveOpen == null)
                    {
                        ILeaveOpening newLeaveOpen = os.CreateObject<ILeaveOpening>();
                        newLeaveOpen.EmployeeMaster = e;
                        newLeaveOpen.LeaveName = lGrades.LeaveName;
                        newLeaveOpen.Days = lGrades.Days;
                        newLeaveOpen.YearId = yearId;
                        // Adding the new opening to the employee's collection links it to that
                        // employee.
                        e.LeaveOpening.Add(newLeaveOpen);
                    }
                    else
                        leaveOpen.Days = lGrades.Days;
                }

            }
        }
    }

    public class GradeLeaveDaysValidationRules
    {
        public const string LeaveGradeIsRequired = "LeaveGradeIsRequired";
        public const string LeaveDaysIsRequired = "LeaveDaysIsRequired";
        public const string LeaveDaysMustBeGreaterThanZero = "LeaveDaysMustBeGreaterThanZero";
        public const string LeaveDaysMustBeGreaterThanZeroLess365 = "LeaveDaysMustBeGreaterThanZeroLess365";
    }

    [DomainLogic(typeof(ILeaveOpening))]
    public class LeaveOpeningLogic
    {
        public static bool Get_LimitDays(ILeaveOpening leaveOpening)
        {
            // True only for YearlyOnce leave.
            return leaveOpening.LeaveType == eLeavetype.YearlyOnce ? true : false;
        }

        public static int Get_EligibleDays(ILeaveOpening leaveOpening)
        {
            // YearlyOnce openings multiply Days by 12, so 2 days gives 24 eligible. Other types
            // return Days as is.
            return leaveOpening.LeaveType == eLeavetype.YearlyOnce ? leaveOpening.Days * 12 : leaveOpening.Days;
        }
        /// <summary>
        /// Granted leave of this employee, leave and year, half days included.
        /// </summary>
        public static double Get_UtilizedDays(ILeaveOpening leaveOpening, IObjectSpace os)
        {
            double noOfDaysTaken = 0;
            // No month filter applies here, even for monthly leave, unlike the balance in
            // LeaveApplicationLogic.
            foreach (ILeaveApplication la in os.GetObjects<ILeaveApplication>(CriteriaOperator.Parse("LeaveName = ? And EmployeeName = ? And Status = ? And YearId = ?", leaveOpening.LeaveName, leaveOpening.EmployeeMaster, eLeaveStatus.Grant, leaveOpening.YearId)))
                noOfDaysTaken += la.LeaveDays;
            return noOfDaysTaken;
        }
    }
}
