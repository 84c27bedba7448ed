/*
 * Two fixation kinds: NewJoin is stored as 0, SalaryIncrement as 1.
 */
namespace ZalroTor.Module.BusinessObjects.Payroll
{
    public enum eFixationType { NewJoin, SalaryIncrement }
}
