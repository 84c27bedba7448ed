/*
 * Records a tool or item carried by a registered vehicle, with its quantity and remarks. The item
 * lookup is filtered by the chosen ItemType, and the item code is read through the selected item
 * rather than stored here. Both the vehicle and the item are required on save.
 */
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
using ZalroTor.Module.BusinessObjects.Master;


namespace ZalroTor.Module.BusinessObjects.Transport
{
    [DefaultClassOptions]
    [NavigationItem(false)]
    [DefaultProperty("RegistrationNo")]
    public class VehicleTools : BaseObject
    {
        public VehicleTools(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Backing field for RegistrationNo, written through SetPropertyValue so the change is
        /// tracked.
        /// </summary>
        private VehicleRegister objVehicleName;
        /// <summary>
        /// Pairs with the VehicleRegister side under the same association name, linking each
        /// vehicle to its tools.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for VehicleTools.vehicleName", DefaultContexts.Save)]
        [Association("VehicleToolsReferencesVehicleRegister")]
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

        public eItemType ItemType { get; set; }

        /// <summary>
        /// DataSourceCriteria limits the lookup to items whose ItemType equals this record's
        /// ItemType. ImmediatePostData sends a new choice to the object at once, so ItemCode
        /// refreshes in the view.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for VehicleTools.ItemName", DefaultContexts.Save)]
        [DataSourceCriteria("ItemType = '@This.ItemType'")]
        [ImmediatePostData]
        public ZalroTor.Module.BusinessObjects.Stock.ItemMaster ItemName { get; set; }

        /// <summary>
        /// Computed through the ItemName.ItemCode alias. It returns an empty string when no item is
        /// selected or the item's code is null.
        /// </summary>
        [PersistentAlias("ItemName.ItemCode")]
        public string ItemCode
        {
            get
            {
                object tempObject = EvaluateAlias("ItemCode");
                if (tempObject != null)
                {
                    return (string)tempObject;
                }
                return "";
            }
        }

        public double Quanity { get; set; }

        public string Remarks { get; set; }
    }

}
