/*
 * Holds the validation rule ids for a shift and the calculated properties of IShiftMaster. Each
 * duration getter subtracts a start time from an end time and formats the hours and minutes as
 * "HH:MM". The total-minutes getters turn the time-of-day part of LCTime, MPTime and EPTime into
 * minutes past midnight. OnSaving is an empty hook.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Validation;
using System;
using DevExpress.ExpressApp.Validation;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    /// <summary>
    /// These string constants are rule ids, so the rule and anything referring to it must use the
    /// same text.
    /// </summary>
    public class ShiftMasterValidationRules
    {
        public const string ShiftNameIsRequired = "ShiftNameIsRequired";
        public const string ShiftStartTimeIsRequired = "ShiftStartTimeIsRequired";
        public const string ShiftEndTimeIsRequired = "ShiftEndTimeIsRequired";
        public const string HalfDayStartTimeIsRequired = "HalfDayStartTimeIsRequired";
        public const string HalfDayEndTimeIsRequired = "HalfDayEndTimeIsRequired";
    }

    [DomainLogic(typeof(IShiftMaster))]
    public class ShiftMasterLogic
    {
        public static string Get_Duration(IShiftMaster shiftMaster)
        {
            // Only the Hours and Minutes parts of the span are formatted, each padded to two
            // digits, so a shift from 09:00 to 17:30 gives "08:30".
            TimeSpan duration = shiftMaster.EndTime - shiftMaster.StartTime;
            return duration.Hours.ToString().PadLeft(2, '0') + ':' + duration.Minutes.ToString().PadLeft(2,'0');
        }

        public static string Get_BreakIDuration(IShiftMaster shiftMaster)
        {
            TimeSpan duration = shiftMaster.BreakIEndTime - shiftMaster.BreakIStartTime;
            return duration.Hours.ToString().PadLeft(2, '0') + ':' + duration.Minutes.ToString().PadLeft(2, '0');
        }

        public static string Get_BreakIIDuration(IShiftMaster shiftMaster)
        {
            TimeSpan duration = shiftMaster.BreakIIEndTime - shiftMaster.BreakIIStartTime;
            return duration.Hours.ToString().PadLeft(2, '0') + ':' + duration.Minutes.ToString().PadLeft(2, '0');
        }

        public static string Get_BreakIIIDuration(IShiftMaster shiftMaster)
        {
            TimeSpan duration = shiftMaster.BreakIIIEndTime - shiftMaster.BreakIIIStartTime;
            return duration.Hours.ToString().PadLeft(2, '0') + ':' + duration.Minutes.ToString().PadLeft(2, '0');
        }

        public static string Get_HalfDayDuration(IShiftMaster shiftMaster)
        {
            TimeSpan duration = shiftMaster.HalfDayEndTime - shiftMaster.HalfDayStartTime;
            return duration.Hours.ToString().PadLeft(2, '0') + ':' + duration.Minutes.ToString().PadLeft(2, '0');
        }

        public static double Get_LCTotalMinutes(IShiftMaster shiftMaster)
        {
            // The date part is ignored, so an LCTime of 09:15 gives 555 on any date.
            return shiftMaster.LCTime.TimeOfDay.TotalMinutes;
        }

        public static double Get_MPTotalMinutes(IShiftMaster shiftMaster)
        {
            return shiftMaster.MPTime.TimeOfDay.TotalMinutes;
        }

        public static double Get_EPTotalMinutes(IShiftMaster shiftMaster)
        {
            return shiftMaster.EPTime.TimeOfDay.TotalMinutes;
        }

        /// <summary>
        /// Called by the generated class before each save; it has nothing to adjust.
        /// </summary>
        public static void OnSaving(IShiftMaster shiftMaster)
        {
        }
    }
}
