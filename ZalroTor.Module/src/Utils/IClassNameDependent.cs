/*
 * Internal contract that ties an object to a class through its ClassName reference.
 */
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Utils
{
    interface IClassNameDependent
    {
        ClassMaster ClassName { get; set; }
    }
}
