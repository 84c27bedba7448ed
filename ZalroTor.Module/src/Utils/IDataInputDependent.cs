/*
 * Contract for objects that record where their data came from as a DataLocation.
 */
using ZalroTor.Module.BusinessObjects.Settings;

namespace ZalroTor.Module.Utils
{
    public interface IDataInputDependent
    {
        DataLocation DataInput { get; set; }
    }
}
