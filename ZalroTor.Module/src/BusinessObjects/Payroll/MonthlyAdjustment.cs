/*
 * Domain logic for the IMonthlyAdjustment and IStaffGroup domain components, plus names of
 * validation rules for monthly adjustments. By XAF's convention, AfterConstruction runs when a new
 * object is created, and each Get_X method computes the property X. A monthly adjustment gets
 * today's date and the next serial number in its academic year, and its month, year and code are
 * derived from these.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.DC;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    /// <summary>
    /// Identifier strings for the monthly adjustment validation rules.
    /// </summary>
    public class MonthlyAdjustmentValidationRules
    {
        public const string MonthlyAdjustmentEmployeeNameIsRequired = "MonthlyAdjustmentEmployeeNameIsRequired";
        public const string MonthlyAdjustmentIncentiveNameIsRequired = "MonthlyAdjustmentIncentiveNameIsRequired";
        public const string MonthlyAdjustmentAmountMustBeGreaterThanZero = "MonthlyAdjustmentAmountMustBeGreaterThanZero";
    }
    [DomainLogic(typeof(IMonthlyAdjustment))]
    public class MonthlyAdjustmentLogic
    {
        /// <summary>
        /// The object space must be an XPObjectSpace, or the cast throws InvalidCastException.
        /// </summary>
        public static void AfterConstruction(IMonthlyAdjustment MonthlyAdj, IObjectSpace os)
        {
            MonthlyAdj.Date = DateTime.Now.Date;
            Session ses = (((XPObjectSpace)(os)).Session);
            // Highest SNo among monthly adjustments of the same academic year. AcademicYearId must
            // already be set when this runs.
            object ss = ses.Evaluate<IMonthlyAdjustment>(CriteriaOperator.Parse("Max(SNo)"), CriteriaOperator.Parse("AcademicYearId=?", MonthlyAdj.AcademicYearId));
            // With no rows yet, Max gives null, Convert.ToInt32 gives 0, and the first number is
            // 1; a maximum of 41 gives 42.
            MonthlyAdj.SNo = Convert.ToInt32(ss) + 1;

        }
        public static int Get_Month(IMonthlyAdjustment MonthlyAdj)
        {
            return MonthlyAdj.Date.Month;
        }

        public static int Get_Year(IMonthlyAdjustment MonthlyAdj)
        {
            return MonthlyAdj.Date.Year;
        }
        /// <summary>
        /// The serial number is padded to four digits: SNo 7 gives "MA/0007". Longer numbers are
        /// not cut, so 12345 gives "MA/12345".
        /// </summary>
        public static string Get_Code(IMonthlyAdjustment MonthlyAdj)
        {
            return "MA" + '/' + MonthlyAdj.SNo.ToString().PadLeft(4, '0');
        }
    }

    [DomainLogic(typeof(IStaffGroup))]
    public class StaffGroupLogic
    {
        public static void AfterConstruction(IStaffGroup staffgroup, IObjectSpace os)
        {
            // A new staff group's ToDate defaults to today, with no time part.
            staffgroup.ToDate = DateTime.Now.Date;
        }
    }
}
