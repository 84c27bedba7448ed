using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.Transport
{
    /// <summary>
    /// A vehicle of the school, known by its registration number, with its fitness certificates,
    /// permits, pollution and speed-governor checks and tools.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Transport")]
    [System.ComponentModel.DisplayName("Vehicle Register")]
    [DefaultProperty("RegistrationNo")]
    public class VehicleRegister : BaseObject
    {
        private string strRegistrationNo;
        public VehicleRegister(Session session) : base(session) { }

        [RuleRequiredField("RuleRequiredField for VehicleRegister.RegistrationNo", DefaultContexts.Save)]
        [RuleUniqueValue("RuleUniqueValue for VehicleRegister.RegistrationNo", DefaultContexts.Save)]
        public string RegistrationNo
        {
            get { return strRegistrationNo; }
            set { SetPropertyValue<string>("RegistrationNo", ref strRegistrationNo, value); }
        }
        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }

        [Association("FCDetailReferencesVehicleRegister"), Aggregated]
        public XPCollection<FCDetails> FCDetails { get { return GetCollection<FCDetails>("FCDetails"); } }
        [Association("VehiclePermitReferencesVehicleRegister"), Aggregated]
        public XPCollection<VehiclePermit> VehiclePermits { get { return GetCollection<VehiclePermit>("VehiclePermits"); } }
        [Association("VehiclePollutionControlReferencesVehicleRegister"), Aggregated]
        public XPCollection<VehiclePollutionControl> VehiclePollutionControls { get { return GetCollection<VehiclePollutionControl>("VehiclePollutionControls"); } }
        [Association("VehicleSpeedGovernorReferencesVehicleRegister"), Aggregated]
        public XPCollection<VehicleSpeedGovernor> VehicleSpeedGovernors { get { return GetCollection<VehicleSpeedGovernor>("VehicleSpeedGovernors"); } }
        [Association("VehicleToolsReferencesVehicleRegister"), Aggregated]
        public XPCollection<VehicleTools> VehicleTools { get { return GetCollection<VehicleTools>("VehicleTools"); } }
    }

    /// <summary>
    /// A bus route that trips are allocated to.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Transport")]
    [System.ComponentModel.DisplayName("Vehicle Route")]
    [DefaultProperty("RouteCode")]
    public class VehicleRouteMaster : BaseObject
    {
        private string strRouteCode;
        public VehicleRouteMaster(Session session) : base(session) { }

        [RuleRequiredField("RuleRequiredField for VehicleRouteMaster.RouteCode", DefaultContexts.Save)]
        [RuleUniqueValue("RuleUniqueValue for VehicleRouteMaster.RouteCode", DefaultContexts.Save)]
        public string RouteCode
        {
            get { return strRouteCode; }
            set { SetPropertyValue<string>("RouteCode", ref strRouteCode, value); }
        }
        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }
    }
}
