/*
 * Holds one data-entry location record shown under Settings. It has an optional input location
 * picked from ERPMaster records that match the criterion below, and a system name, IP and last
 * access time that the UI shows read-only. It also carries barcode reader settings and several
 * on/off flags. Its caption comes from SystemRef, which prefers the input location's description
 * over the system name.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp.Model;
using System.ComponentModel;
using DevExpress.ExpressApp.ConditionalAppearance;

namespace ZalroTor.Module.BusinessObjects.Settings
{
    [DefaultClassOptions]
    [NavigationItem("Settings")]
    [System.ComponentModel.DisplayName("Data Input Location")]
    [DefaultProperty("SystemRef")]
    public class DataLocation : BaseObject
    {
        public DataLocation(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        [ToolTip("Data Entry Input Location")]
        [DataSourceCriteria("MasterName = 71")]
        public ERPMaster InputLocation { get; set; }
        public string Location { get; set; }

        [ModelDefault("AllowEdit", "false")]
        public string SystemName { get; set; }
        [ModelDefault("AllowEdit", "false")]
        public string IP { get; set; }
        [ModelDefault("AllowEdit", "false")]
        public DateTime LastAccessTime { get; set; }

        /// <summary>
        /// Hidden from both list and detail views, so users cannot see or edit it in these views.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public string LicenseKey { get; set; }
        public string BarcodeReaderRate { get; set; }
        public int BarcodeReaderPort { get; set; }
        public bool TimeTableActive { get; set; }
        public bool HRActive { get; set; }
        public bool Deactive { get; set; }

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public string SystemRef
        {
            get
            {
                // Falls back to SystemName when no input location is chosen; for example, with
                // InputLocation null and SystemName "PC-01" the caption is "PC-01".
                if (InputLocation != null)
                    return InputLocation.Description;
                else
                    return SystemName;
            }
        }

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public string LocalMessage { get; set; }
    }
}
