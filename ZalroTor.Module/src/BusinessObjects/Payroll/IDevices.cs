/*
 * Defines a school-scoped attendance device: its identity, network settings, direction, type and
 * location, plus a log of status rows it owns. Validation requires name, short name, serial
 * number, IP address and comm key. Name, short name and IP address must be unique across all
 * devices of every school, not just within one school.
 */
using System;
using System.Collections.Generic;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(true, GroupName = "Staff Att'd/Leave/Loan")]
    [XafDefaultProperty("DeviceName")]
    [VisibleInReports()]
    public interface IDevices : ISchoolDependent, IRestrictForUserDependent
    {
        /// <summary>
        /// RuleUniqueValue takes no SchoolId scope, so two schools cannot both name a device the
        /// same.
        /// </summary>
        [RuleRequiredField("DevicesDeviceNameIsRequired", DefaultContexts.Save, CustomMessageTemplate = "Device Name Is Required")]
        [RuleUniqueValue()]
        string DeviceName { get; set; }

        [RuleRequiredField("DevicesShortNameIsRequired", DefaultContexts.Save, CustomMessageTemplate = "Short Name Is Required")]
        [RuleUniqueValue()]
        string ShortName { get; set; }

        [RuleRequiredField("DevicesSerialNumberIsRequired", DefaultContexts.Save, CustomMessageTemplate = "Serial Number Is Required")]
        string SerialNumber { get; set; }

        eDeviceDirection DeviceDirection { get; set; }

        eConnectionType ConnectionType { get; set; }

        IDeviceLocation DeviceLocation { get; set; }

        eDeviceType DeviceType { get; set; }

        /// <summary>
        /// Unique across all devices, so a second device cannot be saved with an IP address already
        /// in use.
        /// </summary>
        [RuleRequiredField("DevicesIPAddressIsRequired", DefaultContexts.Save, CustomMessageTemplate = "IPAddress Is Required")]
        [RuleUniqueValue]
        [XafDisplayName("IP Address")]
        string IPAddress { get; set; }

        [RuleRequiredField("DevicesCommKeyIsRequired", DefaultContexts.Save, CustomMessageTemplate = "CommKey Is Required")]
        string CommKey { get; set; }

        /// <summary>
        /// Hidden from both views, so users cannot set it through the generated views.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        DateTime LastLogDateTime { get; set; }

        [DevExpress.Xpo.Size(DevExpress.Xpo.SizeAttribute.Unlimited)]
        string Comments { get; set; }

        /// <summary>
        /// Aggregated, so status rows are deleted together with their device.
        /// </summary>
        [Aggregated]
        IList<IDevicesStatus> DeviceStatus { get; }
    }
}
