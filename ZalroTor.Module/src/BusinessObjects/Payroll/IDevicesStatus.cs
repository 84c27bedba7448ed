/*
 * Holds one status entry for a device, with a status text and the time it was recorded.
 */
using System;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Validation;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(false)]
    public interface IDevicesStatus
    {
        /// <summary>
        /// Hidden reference to the owning device; this side pairs with IDevices.DeviceStatus.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        IDevices DeviceId { get; set; }

        string DeviceStatus { get; set; }

        DateTime LastDeviceStatusOn { get; set; }
    }
}
