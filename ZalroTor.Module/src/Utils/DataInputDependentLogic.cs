using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects;

namespace ZalroTor.Module.Utils
{
    [DomainLogic(typeof(IDataInputDependent))]
    public class DataInputDependentLogic
    {
        public static void AfterConstruction(IDataInputDependent datainput, IObjectSpace os)
        {
            // Stamps new records with the DataLocation that CurrentDataInput() returns.
            datainput.DataInput = os.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
        }
    }
}
