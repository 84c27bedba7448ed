/*
 * Internal contract that ties an object to a SectionSubject through SubjectName.
 */
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Utils
{
    interface ISubjectNameDependent
    {
        SectionSubject SubjectName { get; set; }
    }
}
