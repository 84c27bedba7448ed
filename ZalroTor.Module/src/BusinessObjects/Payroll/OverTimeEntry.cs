/*
 * Prices overtime entries from the employee's salary. The components the grade marks as counting
 * toward overtime are summed from the latest salary and divided by the days in the overtime month.
 * That daily rate is then multiplied by days, or by hours at eight hours a day. The amount is
 * recomputed whenever Day or Hours changes.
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
using System.Linq;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    public class OverTimeEntryValidationRules
    {
        public const string OTEmployeeNameIsRequired = "OTEmployeeNameIsRequired";
        public const string OTDayMustBeGreaterThanZero = "OTDayMustBeGreaterThanZero";
        public const string OTHourMustBeGreaterThanZero = "OTHourMustBeGreaterThanZero";
        public const string OTAmountMustBeGreaterThanZero = "OTAmountMustBeGreaterThanZero";
    }

    [DomainLogic(typeof(IOverTimeEntry))]
    public class OverTimeEntryLogic
    {
        public static void AfterConstruction(IOverTimeEntry OTEntry, IObjectSpace os)
        {
            OTEntry.OTDate = DateTime.Now.Date;
        }
        /// <summary>
        /// Writes OTAmount only for the Day and Hour types; any other OTType leaves it unchanged.
        /// </summary>
        public static void fnGetOTAmount(IOverTimeEntry OTEntry, IObjectSpace os)
        {
            Session session = ((XPObjectSpace)os).Session;

            // Keeps the grade's items flagged EffectInOverTime, each item once even when several
            // grade rows name it.
            var effectInOT = (from row
                              in os.GetObjects<IAllowanceDeductionGradeDetails>(CriteriaOperator.Parse("Grade = ?", OTEntry.Grade)).AsEnumerable<IAllowanceDeductionGradeDetails>()
                              select new { row.AllowDeduct }).Where(row => row.AllowDeduct.EffectInOverTime == true).
                              Distinct();

            // Takes the latest salary for the employee with no date limit. With no salary this
            // becomes DateTime.MinValue, and every sum below then comes to 0.
            DateTime effDate = Convert.ToDateTime(session.Evaluate<ISalaryMaster>(CriteriaOperator.Parse("Max(EffectiveOn)"), CriteriaOperator.Parse("EmployeeName = ?", OTEntry.EmployeeName)));

            decimal totalAmount = 0 ;
            foreach (var effInOT in effectInOT)
            {
                // Sums all rows of each component in that salary; a component missing from it adds
                // 0.
                totalAmount += Convert.ToDecimal(session.Evaluate<ISalaryDetails>(CriteriaOperator.Parse("Sum(Amount)"), CriteriaOperator.Parse("AllowanceName = ? And SalaryMaster.EffectiveOn = ? And SalaryMaster.EmployeeName = ?", effInOT.AllowDeduct, effDate, OTEntry.EmployeeName)));
            }

            // Amount = Amount For Total OT-Month day / Days in Month / 8 Hours;

            if (OTEntry.OTType == eOtType.Day)
            {
                decimal amountForSalMonth = totalAmount / System.DateTime.DaysInMonth(OTEntry.OTDate.Year, OTEntry.OTDate.Month);
                // Example: 31000 over a 31-day month is 1000 a day, so 2 days gives 2000.
                // Math.Round rounds to a whole amount, with halves going to the even number.
                OTEntry.OTAmount = Math.Round(amountForSalMonth * OTEntry.Day);
            }
            else if (OTEntry.OTType == eOtType.Hour)
            {
                decimal amountPerDay = totalAmount / System.DateTime.DaysInMonth(OTEntry.OTDate.Year, OTEntry.OTDate.Month);
                decimal amountPerHour = amountPerDay / 8;
                // Example: 1000 a day is 125 an hour, so 3 hours gives 375.
                OTEntry.OTAmount = Math.Round(amountPerHour * OTEntry.Hours);
            }
        }
        /// <summary>
        /// Both changes recompute using the Grade, EmployeeName and OTDate already set on the
        /// entry.
        /// </summary>
        public static void AfterChange_Day(IOverTimeEntry OTEntry, IObjectSpace os)
        {
            fnGetOTAmount(OTEntry,os);
        }
        public static void AfterChange_Hours(IOverTimeEntry OTEntry, IObjectSpace os)
        {
            fnGetOTAmount(OTEntry,os);
        }
    }
}
