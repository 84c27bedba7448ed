/*
 * Values for IMonthlyAdjustment.AdjustmentType: EveryMonth is 0, Year is 1.
 */
namespace ZalroTor.Module.BusinessObjects.Payroll
{
    public enum eAdjust { EveryMonth, Year }
}
