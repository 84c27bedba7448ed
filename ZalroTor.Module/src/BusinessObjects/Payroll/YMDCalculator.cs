/*
 * Splits the span between two dates into whole years, months and days held in three public fields.
 * Either constructor runs Count at once, so a new instance already holds a result. Count
 * overwrites the fields and returns the same instance, so it can be called again. Only the year,
 * month and day parts are read, never the time of day.
 */
using System;
using System.Security.Cryptography;
using DevExpress.Xpo;

using DevExpress.ExpressApp;

using DevExpress.Data.Filtering;
using MySql.Data.MySqlClient;
using ZalroTor.Module.BusinessObjects;
using DevExpress.ExpressApp.Validation;
using DevExpress.ExpressApp.Utils;

using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;

using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Utils;
using Newtonsoft.Json;
using ZalroTor.Module.BusinessObjects.Payroll;
namespace ZalroTor.Module.BusinessObjects.Payroll
{
    public class YMDCalculator
    {
        public int Years;
        public int Months;
        public int Days;

        public YMDCalculator(DateTime startDate)
        {
            Count(startDate);
        }
        public YMDCalculator(DateTime startDate, DateTime endDate)
        {
            Count(startDate, endDate);
        }

        /// <summary>
        /// Measures up to DateTime.Today, so the result depends on the day it runs.
        /// </summary>
        public YMDCalculator Count(DateTime startDate)
        {
            return Count(startDate, DateTime.Today);
        }
        public YMDCalculator Count(DateTime startDate, DateTime endDate)
        {
            // Accepts a start on or before the end, comparing year, then month, then day; equal
            // dates pass and give 0, 0, 0.
            if (endDate.Year - startDate.Year > 0 ||
                (endDate.Year - startDate.Year == 0 &&
                (startDate.Month < endDate.Month ||
                (startDate.Month == endDate.Month && startDate.Day <= endDate.Day))))
            {
                // Days left in the start month plus the end day; the start month's length is also
                // the divisor used below.
                int extraDays = DateTime.DaysInMonth(startDate.Year, startDate.Month) - startDate.Day;

                extraDays += endDate.Day;

                // Example: 2020-01-15 to 2021-03-10 gives extraDays 16 + 10 = 26 in a 31-day
                // January, so Years is 1, Months is 3 - 2 + 26 / 31 = 1 and Days is 26 % 31 = 26.
                if (endDate.Month > startDate.Month)
                {
                    this.Years = endDate.Year - startDate.Year;
                    this.Months = endDate.Month - (startDate.Month + 1) + (Math.Abs(extraDays / DateTime.DaysInMonth(startDate.Year, startDate.Month)));
                    this.Days = (extraDays % DateTime.DaysInMonth(startDate.Year, startDate.Month) +
                            DateTime.DaysInMonth(startDate.Year, startDate.Month)) % DateTime.DaysInMonth(startDate.Year, startDate.Month);
                }
                else if (endDate.Month == startDate.Month)
                {
                    if (endDate.Day >= startDate.Day)
                    {
                        this.Years = endDate.Year - startDate.Year;
                        this.Months = 0;
                        this.Days = endDate.Day - startDate.Day;
                    }
                    else
                    {
                        // Same month with the end day earlier, e.g. 2020-05-20 to 2021-05-10:
                        // Years 0, Months 11, Days 31 - 10 = 21.
                        this.Years = (endDate.Year - 1) - startDate.Year;
                        this.Months = 11;
                        this.Days = DateTime.DaysInMonth(startDate.Year, startDate.Month) - (startDate.Day - endDate.Day);
                    }
                }
                else
                {
                    // End month earlier in the year: one year is borrowed and the months wrap from
                    // after the start month to the end month.
                    this.Years = (endDate.Year - 1) - startDate.Year;
                    this.Months = endDate.Month + (11 - startDate.Month) + (Math.Abs(extraDays / DateTime.DaysInMonth(startDate.Year, startDate.Month)));
                    this.Days = (extraDays % DateTime.DaysInMonth(startDate.Year, startDate.Month) +
                            DateTime.DaysInMonth(startDate.Year, startDate.Month)) % DateTime.DaysInMonth(startDate.Year, startDate.Month);
                }
            }
            else
            {
                throw new ArgumentException("Start date must be earlier than end date");
            }
            return this;
        }
    }

}
