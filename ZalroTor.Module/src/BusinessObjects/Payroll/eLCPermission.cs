/*
 * ILCPermission.EntryType values, whose rules test 0 None, 1 Permission and 4 OnDuty.
 */
namespace ZalroTor.Module.BusinessObjects.Payroll
{
    public enum eLCPermission { None,Permission,PhoneLeave,LC, OnDuty }
}
