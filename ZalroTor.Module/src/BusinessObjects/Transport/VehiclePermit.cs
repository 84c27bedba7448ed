/*
 * Persists a permit held by a registered vehicle: its name, fee, expiry date and an attached file.
 * It has no navigation item and is displayed through its vehicle reference. That reference is
 * required before saving.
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
    public class VehiclePermit : BaseObject
    {
        public VehiclePermit(Session session)
            : base(session)
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Backing field for RegistrationNo; SetPropertyValue writes it and raises the change
        /// notification.
        /// </summary>
        private VehicleRegister objVehicleName;
        /// <summary>
        /// The association pairs this reference with the VehicleRegister side declared under the
        /// same name, which gives each vehicle its list of permits.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for VehiclePermit.vehicleName", DefaultContexts.Save)]
        [Association("VehiclePermitReferencesVehicleRegister")]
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

        public string NameofPermit { get; set; }
        public double Fee { get; set; }
        /// <summary>
        /// Non-nullable, so an expiry that was never set holds DateTime.MinValue.
        /// </summary>
        public DateTime ValidTill { get; set; }
        public DevExpress.Persistent.BaseImpl.FileData AttachDocument { get; set; }
    }

}
