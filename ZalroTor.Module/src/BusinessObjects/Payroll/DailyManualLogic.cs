/*
 * On save, copies the month and year of a daily manual entry's Date into its Month and Year fields
 * so they always match the date; nothing is done when no object space is passed.
 */
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.Xpo;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DevExpress.ExpressApp.DC.DomainLogic(typeof(IDailyManual))]
    public class DailyManualLogic
    {
        public static void OnSaving(IDailyManual dailyManual, IObjectSpace os)
        {
            if (os == null)
                return;

            dailyManual.Month = (eMonthName)dailyManual.Date.Month;
            dailyManual.Year = dailyManual.Date.Year;
        }
    }
}
