/*
 * Three holiday options stored as 0 to 2: OverAll, CategoryWise, EmployeeWise.
 */
namespace ZalroTor.Module.BusinessObjects.Payroll
{
    public enum eHoliday { OverAll, CategoryWise, EmployeeWise }
}
