/*
 * Persists speed governor details for a registered vehicle: whether a device is installed, the
 * dealer and amount paid, and whether the certificate was renewed along with the distributor and
 * renewal amount. It also holds issue and renewal dates and a document. It is kept out of
 * navigation, is displayed through its vehicle reference and needs that reference to save.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.Transport
{
    [DefaultClassOptions]
    [NavigationItem(false)]
    [DefaultProperty("RegistrationNo")]
    public class VehicleSpeedGovernor : BaseObject
    {
        public VehicleSpeedGovernor(Session session)
            : base(session)
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Backing field for RegistrationNo, assigned through SetPropertyValue so XPO sees the
        /// change.
        /// </summary>
        private VehicleRegister objVehicleName;
        /// <summary>
        /// The association name ties this reference to the matching VehicleRegister side, so each
        /// vehicle lists its speed governor records.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for VehicleSpeedGovernor.vehicleName", DefaultContexts.Save)]
        [Association("VehicleSpeedGovernorReferencesVehicleRegister")]
        public VehicleRegister RegistrationNo
        {
            get
            {
                return objVehicleName;
            }
            set
            {
                SetPropertyValue<VehicleRegister>("RegistrationNo", ref objVehicleName, value);
            }
        }

        public bool DeviceInstallation { get; set; }

        public string DealerName { get; set; }

        public double AmountPaid { get; set; }

        public bool CertificateRenewed { get; set; }

        public string DistributerName { get; set; }

        public double AmountPaidforRenewal { get; set; }

        /// <summary>
        /// IssueDate and RenewalDate are non-nullable and hold DateTime.MinValue until assigned.
        /// </summary>
        public DateTime IssueDate { get; set; }

        public DateTime RenewalDate { get; set; }
        public DevExpress.Persistent.BaseImpl.FileData Document { get; set; }
    }

}
