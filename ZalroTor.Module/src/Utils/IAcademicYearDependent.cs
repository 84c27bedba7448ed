/*
 * A non-persistent domain component that ties an object to an academic year through
 * AcademicYearId. Implementing types supply the stored reference.
 */
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;

namespace ZalroTor.Module.Utils
{
    [DomainComponent, NonPersistentDc]
    public interface IAcademicYearDependent
    {
        AcademicYearMaster AcademicYearId { get; set; }
    }
}
