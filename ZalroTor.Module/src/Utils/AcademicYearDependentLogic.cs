using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Utils
{
    [DomainLogic(typeof(IAcademicYearDependent))]
    public class AcademicYearDependentLogic
    {

        public static void AfterConstruction(IAcademicYearDependent acdemicYear, IObjectSpace os)
        {
            // Stamps new records with the AcademicYearMaster that CurrentAcademicYearId() returns.
            acdemicYear.AcademicYearId = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
        }

    }
}
