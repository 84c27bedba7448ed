/*
 * Two choices: PreviousMonth is stored as 0, CurrentMonth as 1.
 */
namespace ZalroTor.Module.BusinessObjects.Payroll
{
    public enum eSEDate { PreviousMonth, CurrentMonth }
}
