using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Utils
{
    [DomainLogic(typeof(IFinanceYearDependent))]
    public class FinanceYearDependentLogic
    {

        public static void AfterConstruction(IFinanceYearDependent financeYear, IObjectSpace os)
        {
            // Stamps new records with the FinanceYearMaster that CurrentFinanceYearId() returns.
            financeYear.FinanceYearId
                = os.FindObject<FinanceYearMaster>(CriteriaOperator.Parse("Oid = CurrentFinanceYearId()"));
        }
    }
}
