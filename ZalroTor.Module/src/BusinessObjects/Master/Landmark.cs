/*
 * Persistent bus-stop landmark, shown under the School Master navigation group. It is identified
 * by its landmark name, and each landmark hangs from one main bus stop record through a two-way
 * XPO association.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;

namespace ZalroTor.Module.BusinessObjects.Master
{
    [NavigationItem("School Master")]
    [System.ComponentModel.DisplayName("Bus Stop Landmark")]
    [DefaultProperty("LandmarkName")]
    public class Landmark : BaseObject
    {
        public Landmark(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        private ERPMaster objMainBusStop;

        /// <summary>
        /// A save fails validation when no main bus stop is set. The association name pairs this
        /// reference with the collection on the other side that declares the same name.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for Landmark.ERPMaster", DefaultContexts.Save)]
        [Association("ERPMasterReferencesLandmark")]
        [VisibleInListView(false)]
        public ERPMaster MainBusStop
        {
            get { return objMainBusStop; }
            set { SetPropertyValue<ERPMaster>("MainBusStop", ref objMainBusStop, value); }
        }

        private string objLandmark;

        /// <summary>
        /// Required on save, and unique among landmarks. The change notice is raised as
        /// "LandmarkName" even though the backing field is objLandmark.
        /// </summary>
        [RuleRequiredField]
        [RuleUniqueValue]
        public string LandmarkName
        {
            get { return objLandmark; }
            set { SetPropertyValue<string>("LandmarkName", ref objLandmark, value); }
        }



    }
}
