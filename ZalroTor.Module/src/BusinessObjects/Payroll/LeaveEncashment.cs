/*
 * Computes leave encashment. When an employee is picked on an encashment line, their unused
 * balance of the header's leave for the current year fills LeaveDays and EncashDays, and an amount
 * is priced from their salary. The amount is the basic or gross salary component divided by the
 * header's CalcOnDay, times EncashDays. The balance follows the leave application eligibility
 * count, with the encashment Date standing in for a start date. Header fields are read only when
 * the employee changes, so later header edits do not reprice existing lines.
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
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    /// <summary>
    /// Rule identifiers for the encashment header and its employee lines; each value equals its
    /// constant's name.
    /// </summary>
    public class LeaveEncashmentValidationRules
    {
        public const string LeaveEncashmentCalcOnDayGreaterThanZero = "LeaveEncashmentCalcOnDayGreaterThanZero";
        public const string LeaveEncashmentLeaveNameIsRequired = "LeaveEncashmentLeaveNameIsRequired";
    }

    public class LeaveEncashmentEmployeeValidationRules
    {
        public const string LeaveEncashmentEmployeeNameIsRequired = "LeaveEncashmentEmployeeNameIsRequired";
        public const string LeaveEncashmentEmployeeLeaveDaysGreaterThanZero = "LeaveEncashmentEmployeeLeaveDaysGreaterThanZero";
        public const string LeaveEncashmentEmployeeEncashDaysGreaterThanZero = "LeaveEncashmentEmployeeEncashDaysGreaterThanZero";
        public const string LeaveEncashmentEmployeeEncashDaysGreaterThanZeroLessThanLeaveDays = "LeaveEncashmentEmployeeEncashDaysGreaterThanZeroLessThanLeaveDays";
        public const string LeaveEncashmentEmployeeAmountGreaterThanZero = "LeaveEncashmentEmployeeAmountGreaterThanZero";
    }

    /// <summary>
    /// Binds the header defaults to ILeaveEncashment.
    /// </summary>
    [DomainLogic(typeof(ILeaveEncashment))]
    public class LeaveEncashmentLogic
    {
        public static void AfterConstruction(ILeaveEncashment leaveEncashment, IObjectSpace os)
        {
            leaveEncashment.Date = DateTime.Now.Date;
            // 26 is the default divisor that turns a monthly salary into a daily rate in
            // fnGetEncashmentAmount: 26000 a month gives 1000 a day.
            leaveEncashment.CalcOnDay = 26;
        }
    }

    [DomainLogic(typeof(ILeaveEncashmentEmployee))]
    public class LeaveEncashmentEmployeeLogic
    {
        public static void AfterChange_EmployeeName(ILeaveEncashmentEmployee employee,IObjectSpace os)
        {
            // Uses the year that CurrentYearId() selects, not a year stored on the encashment.
            IGenericYear currentYear = os.FindObject<IGenericYear>(CriteriaOperator.Parse("Oid = CurrentYearId()"));
            double noOfDays = fnGetLeaveDays(employee,os,currentYear);
            employee.LeaveDays = noOfDays;
            // All available days are offered for encashment by default. EncashDays is set before
            // Amount because fnGetEncashmentAmount multiplies by it.
            employee.EncashDays = noOfDays;

            employee.Amount = fnGetEncashmentAmount(employee,os);
        }
        public static decimal fnGetEncashmentAmount(ILeaveEncashmentEmployee employee,IObjectSpace os)
        {
            // The header is read before the EmployeeName null check, so the line must already
            // belong to an encashment.
            eCalculateOn calculateOn = employee.LeaveEncashment.CalculateOn;
            int calcOnDay = employee.LeaveEncashment.CalcOnDay; ;

            // The cast requires an XPO object space; Session.Evaluate runs the aggregate against
            // the data store.
            Session session = ((XPObjectSpace)os).Session;

            // Getting Latest Effective date
            if (employee.EmployeeName == null)
                return 0;
            // Takes the latest salary effective on or before the encashment date. With no such
            // salary, Evaluate yields null and Convert.ToDateTime turns it into DateTime.MinValue,
            // which the next test detects.
            DateTime effDate = Convert.ToDateTime(session.Evaluate<ISalaryMaster>(CriteriaOperator.Parse("Max(EffectiveOn)"), CriteriaOperator.Parse("EmployeeName = ? And EffectiveOn <= ?", employee.EmployeeName,employee.LeaveEncashment.Date)));
            if (effDate == new DateTime(1, 1, 1))
            {
                // Shows a WinForms message box and prices the line at 0.
                MessageBox.Show("Salary Not defined for " + employee.EmployeeName.FullName, "Warning!!!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return 0;
            }

            ISalaryMaster salaryMaster = os.FindObject<ISalaryMaster>(CriteriaOperator.Parse("EmployeeName = ? And EffectiveOn = ?", employee.EmployeeName, effDate));

            // The first detail row flagged for the chosen basis (gross or basic) is read.
            ISalaryDetails salaryDetails = os.FindObject<ISalaryDetails>(CriteriaOperator.Parse("SalaryMaster.EmployeeName = ? And SalaryMaster = ? And " + (calculateOn == eCalculateOn.BasicSalary ? "AllowanceName.IsBasicSalary" : "AllowanceName.IsGrossSalary") + " = True", employee.EmployeeName, salaryMaster));

            if (salaryDetails != null)
            {
                // Only the flag used in the query matters here; the other variable stays 0 unless
                // the row carries both flags.
                decimal grossSalary = salaryDetails.AllowanceName.IsGrossSalary == true ? salaryDetails.Amount : 0;
                decimal basicSalary = salaryDetails.AllowanceName.IsBasicSalary == true ? salaryDetails.Amount : 0;


                if (calculateOn == eCalculateOn.BasicSalary)
                {
                    // Example: basic 26000, CalcOnDay 26 and 10 encash days give (26000 / 26) * 10
                    // = 10000. The result is not rounded.
                    return (basicSalary / Convert.ToDecimal(calcOnDay)) * Convert.ToDecimal(employee.EncashDays);
                }
                else if (calculateOn == eCalculateOn.GrossSalary)
                {
                    return (grossSalary / Convert.ToDecimal(calcOnDay)) * Convert.ToDecimal(employee.EncashDays);
                }
            }
            
            // Reached when no detail row carries the flag, or when CalculateOn is neither basis.
            return 0;
        }
        /// <summary>
        /// Uses the same balance count as LeaveApplicationLogic.Get_LeaveEligible, but has no
        /// unpaid case, takes the year from the caller and uses the encashment Date's month for
        /// monthly leave.
        /// </summary>
        public static double fnGetLeaveDays(ILeaveEncashmentEmployee employee, IObjectSpace os, IGenericYear yearId)
        {
            ILeaveMaster leaveName = employee.LeaveEncashment.LeaveName;
            double noOfDaysEligible = 0;

            double noOfDaysTaken = 0;
              
            if (leaveName == null)
                return 0;

            // Comp-off leave yields 1 day whatever the openings hold.
            if (leaveName.IsCompOffLeave == true)
                return 1;

            ILeaveOpening leaveOpening = os.FindObject<ILeaveOpening>(CriteriaOperator.Parse("EmployeeMaster = ? And LeaveName = ? And YearId = ?", employee.EmployeeName, leaveName, yearId));
            noOfDaysEligible = leaveOpening != null ? leaveOpening.Days : 0;

            IList<ILeaveApplication> leaveTaken;

            // Leave Every Month
            if (leaveName.LeaveType == eLeavetype.EveryMonth)
            {
                leaveTaken = os.GetObjects<ILeaveApplication>(CriteriaOperator.Parse("LeaveName = ? And EmployeeName = ? And GetMonth(StartDate) = ? And Status = ? And YearId = ?", leaveName, employee.EmployeeName, employee.LeaveEncashment.Date.Month, eLeaveStatus.Grant, yearId));
            }
            else
            {
                leaveTaken = os.GetObjects<ILeaveApplication>(CriteriaOperator.Parse("LeaveName = ? And EmployeeName = ? And Status = ? And YearId = ?", leaveName, employee.EmployeeName, eLeaveStatus.Grant, yearId));
            }

            foreach (ILeaveApplication la in leaveTaken)
            {
                noOfDaysTaken += la.LeaveDays;
            }
            // Floors at 0: 15 opening days with 6.5 granted leaves 8.5 to encash.
            return (noOfDaysEligible - noOfDaysTaken) > 0 ? (noOfDaysEligible - noOfDaysTaken) : 0;
        }
    }
}
