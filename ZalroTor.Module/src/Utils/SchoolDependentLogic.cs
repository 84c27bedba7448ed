using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Utils
{
    [DomainLogic(typeof(ISchoolDependent))]
    public class SchoolDependentLogic
    {
        public static void AfterConstruction(ISchoolDependent school,IObjectSpace os)
        {
            // Stamps new records with the School that CurrentUserSchoolId() returns.
            school.SchoolId = os.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
        }
    }
}
