/*
 * Domain logic for ILCPermission records. On creation it sets today's date and the next serial
 * number within the academic year. On save it derives Month and Year from AttendanceDate. It keeps
 * Duration in step with FromTime and ToTime and builds a display code from the month and the
 * serial number.
 */
using System;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DevExpress.ExpressApp.DC.DomainLogic(typeof(ILCPermission))]
    public class LCPermissionLogic
    {
        public static void OnSaving(ILCPermission LCPermission, IObjectSpace os)
        {
            if (os == null)
                return;
            LCPermission.Month = (eMonthName)LCPermission.AttendanceDate.Month;
            LCPermission.Year = LCPermission.AttendanceDate.Year;
        }

        public static void AfterConstruction(ILCPermission LCPermission, IObjectSpace os)
        {
            LCPermission.AttendanceDate = System.DateTime.Now.Date;
            Session session = ((XPObjectSpace)os).Session;
            // The max is taken over records with the same AcademicYearId. Convert.ToInt32 turns a
            // null result into 0, so the first record gets 1 and a max of 41 gives 42.
            object objMax = session.Evaluate<ILCPermission>(CriteriaOperator.Parse("Max(SNo)"), CriteriaOperator.Parse("AcademicYearId=?", LCPermission.AcademicYearId));
            LCPermission.SNo = Convert.ToInt32(objMax) + 1;
        }

        public static void AfterChange_Cancel(ILCPermission LCPermission, IObjectSpace os)
        {
            if (LCPermission.Cancel)
                LCPermission.CancelDate = System.DateTime.Now;
        }


        /// <summary>
        /// Builds the code from the attendance month and the serial no
        /// </summary>
        public static string Get_Code(ILCPermission LCPermission)
        {
            // Month 3 and SNo 7 give "03/0007". PadLeft never shortens, so SNo 12345 gives
            // "03/12345".
            string strCode = LCPermission.AttendanceDate.Month.ToString().PadLeft(2, '0') + '/' +
                                LCPermission.SNo.ToString().PadLeft(4, '0');
            return strCode;
        }

        public static void AfterChange_FromTime(ILCPermission LCPermission)
        {
            // For an LC entry, Duration is FromTime itself; for other types it is the difference,
            // so 10:00 to 11:30 gives 1:30.
            if(LCPermission.EntryType == eLCPermission.LC)
            LCPermission.Duration = LCPermission.FromTime;
            else
            LCPermission.Duration = LCPermission.ToTime.Subtract(LCPermission.FromTime);
        }

        public static void AfterChange_ToTime(ILCPermission LCPermission)
        {           
            // This always uses the difference, whatever the EntryType, so changing ToTime on an LC
            // entry replaces the FromTime value. A ToTime earlier than FromTime gives a negative
            // duration.
            LCPermission.Duration = LCPermission.ToTime.Subtract(LCPermission.FromTime);
        }
    } 

    public class LCPermissionValidationRules
    {
        public const string LCEmployeeNameIsRequired = "EmployeeNameIsRequired";


    }


}
