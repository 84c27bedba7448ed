/*
 * Contract for objects that belong to a financial year through FinanceYearId.
 */
using ZalroTor.Module.BusinessObjects.Master;


namespace ZalroTor.Module.Utils
{
    public interface IFinanceYearDependent
    {
        FinanceYearMaster FinanceYearId { get; set; }
    }
}
