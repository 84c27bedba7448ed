/*
 * Persists a pollution test record for a registered vehicle: the testing centre, test date, fee,
 * end of validity and an attached document. It has no navigation item and is displayed through its
 * vehicle reference. The record cannot be saved without that reference.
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
    public class VehiclePollutionControl : BaseObject
    {
        public VehiclePollutionControl(Session session)
            : base(session)
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Backing field for RegistrationNo, written only through SetPropertyValue so changes are
        /// tracked.
        /// </summary>
        private VehicleRegister objVehicleName;
        /// <summary>
        /// Pairs with the VehicleRegister side that uses the same association name, linking each
        /// vehicle to its pollution test records.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for VehiclePollutionControl.vehicleName", DefaultContexts.Save)]
        [Association("VehiclePollutionControlReferencesVehicleRegister")]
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

        public string TestingCentreName { get; set; }
        /// <summary>
        /// TestingDate and ValidTill are non-nullable, so either one holds DateTime.MinValue until
        /// it is set.
        /// </summary>
        public DateTime TestingDate { get; set; }
        public double Fee { get; set; }
        public DateTime ValidTill { get; set; }
        public DevExpress.Persistent.BaseImpl.FileData AttachDocument { get; set; }
    }

}
