/*
 * Internal contract that ties an object to a section through SectionName.
 */
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Utils
{
    interface ISectionNameDependent
    {
        SectionMaster SectionName { get; set; }
    }
}
