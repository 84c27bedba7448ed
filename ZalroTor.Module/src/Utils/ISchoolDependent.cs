/*
 * A non-persistent domain component that gives an object a SchoolId reference. The reference is
 * hidden from both detail and list views, so users cannot edit it there. IShiftMaster's name
 * uniqueness is checked together with this value.
 */
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;

namespace ZalroTor.Module.Utils
{
    [DomainComponent, NonPersistentDc]
    public interface ISchoolDependent
    {
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        School SchoolId { get; set; }
    }
}
