/*
 * Domain logic for a daily shift change. On creation it stamps the date, and when Cancel is
 * switched on it stamps the cancel time. It copies start, end, half-day end and shift type into
 * the Change* fields from whichever shift applies. Changing the employee copies that employee's
 * regular shift and changing ChangeShift copies that shift; loading and saving copy ChangeShift
 * again unless NoChangeShift is set, so the last of these steps decides the values. Saving also
 * fills Month and Year.
 */
using System;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;


namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DevExpress.ExpressApp.DC.DomainLogicAttribute(typeof(IDailyShiftChange))]
    public class IDailyShiftChangeLogic
    {
        /// <summary>
        /// Clearing Cancel leaves an earlier CancelDate in place.
        /// </summary>
        public static void AfterChange_Cancel(IDailyShiftChange shiftChange, IObjectSpace os)
        {
            if (shiftChange.Cancel)
                shiftChange.CancelDate = System.DateTime.Now;
        }

        public static void AfterConstruction(IDailyShiftChange shiftChange, IObjectSpace os)
        {
            // Only the date part is stored; the time of day is zero.
            shiftChange.Date = System.DateTime.Now.Date;
            
        }

        /// <summary>
        /// Copying on load means that later edits to a shift's times appear in existing records.
        /// Setting NoChangeShift keeps the values already stored.
        /// </summary>
        public static void OnLoaded(IDailyShiftChange shiftChange)
        {
            if (shiftChange.ChangeShift != null && !shiftChange.NoChangeShift)
            {
                shiftChange.ChangeStartTime = shiftChange.ChangeShift.StartTime;
                shiftChange.ChangeEndTime = shiftChange.ChangeShift.EndTime;
                shiftChange.ChangeHalfTime = shiftChange.ChangeShift.HalfDayEndTime;
                shiftChange.ChangeShiftType = shiftChange.ChangeShift.ShiftType;
            }
        }

        /// <summary>
        /// When no object space is passed, the method returns before anything is copied or derived.
        /// </summary>
        public static void OnSaving(IDailyShiftChange shiftChange, IObjectSpace os)
        {
            if (os == null)
                return;

            if (shiftChange.ChangeShift != null && !shiftChange.NoChangeShift)
            {
                shiftChange.ChangeStartTime = shiftChange.ChangeShift.StartTime;
                shiftChange.ChangeEndTime = shiftChange.ChangeShift.EndTime;
                shiftChange.ChangeHalfTime = shiftChange.ChangeShift.HalfDayEndTime;
                shiftChange.ChangeShiftType = shiftChange.ChangeShift.ShiftType;
                // eMonthName starts with None = 0, so the month itself casts to its name (March gives Mar).
                // Month and Year are only set when a change shift applies.
                shiftChange.Month = (eMonthName)shiftChange.Date.Month;
                shiftChange.Year = shiftChange.Date.Year;
            }
        }

        public static void AfterChange_EmployeeName(IDailyShiftChange shiftChange, IObjectSpace os)
        {
            // If either reference is null, the method leaves the Change* fields as they were.
            if (shiftChange.EmployeeName == null || shiftChange.EmployeeName.Shift == null)
                return;
            shiftChange.ChangeStartTime = shiftChange.EmployeeName.Shift.StartTime;
            shiftChange.ChangeEndTime = shiftChange.EmployeeName.Shift.EndTime;
            shiftChange.ChangeHalfTime = shiftChange.EmployeeName.Shift.HalfDayEndTime;
            shiftChange.ChangeShiftType = shiftChange.EmployeeName.Shift.ShiftType;
        }

        /// <summary>
        /// Unlike load and save, this handler does not check NoChangeShift, so choosing a shift
        /// copies its times even when that flag is set.
        /// </summary>
        public static void AfterChange_ChangeShift(IDailyShiftChange shiftChange, IObjectSpace os)
        {
            if (shiftChange.ChangeShift == null)
                return;
            shiftChange.ChangeStartTime = shiftChange.ChangeShift.StartTime;
            shiftChange.ChangeEndTime = shiftChange.ChangeShift.EndTime;
            shiftChange.ChangeHalfTime = shiftChange.ChangeShift.HalfDayEndTime;
            shiftChange.ChangeShiftType = shiftChange.ChangeShift.ShiftType;

        }
    }

    /// <summary>
    /// Rule id strings are kept as constants so that every reference uses one spelling.
    /// </summary>
    public class ShiftChangeValidationRules
    {
        public const string ShiftChangeIsRequiredEmployeeName = "ShiftChangeIsRequired EmployeeName";
        public const string ShiftChangeIsRequiredCategory = "ShiftChangeIsRequired Category";
        public const string ShiftChangeIsRequiredShift = "ShiftChangeIsRequired RegularShift";
    }

}
