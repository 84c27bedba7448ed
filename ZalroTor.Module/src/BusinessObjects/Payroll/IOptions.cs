using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using ZalroTor.Module.Utils;
using System.Drawing;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(true, GroupName = "Settings")]
    public interface IOptions : ISchoolDependent, IRestrictForUserDependent
    {
        string FontName { get; set; }
        FontStyle Bold { get; set; }
        float FontSize { get; set; }
        eAlign ImageAlign { get; set; }
        UserAccounts LeaveApproval { get; set; }
        bool IsCompOffLeaveApplicable { get; set; }
        int CompOffLeaveAvailWithDays { get; set; }
        double MaxPer { get; set; }
        bool RestrictPer { get; set; }
        bool LateRepaymentCharge { get; set; }
        eChargeBy LateChargeBy { get; set; }
        double LatePerAmount { get; set; }
        bool InterestApplicable { get; set; }
        bool PartialPrePayment { get; set; }
        eChargeBy PartialPreChargeBy { get; set; }
        double PartialPreAmount { get; set; }
        bool LoanForeCloseCharge { get; set; }
        eChargeBy LoanForeCloseChargeBy { get; set; }
        double LoanForeCloseAmount { get; set; }
    }
}
