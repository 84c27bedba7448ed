/*
 * Stores a stock consolidation header as an XPO persistent object implementing
 * IStockConsolidateValue. The header holds an ID, a FromDate and ToDate pair, and an aggregated
 * list of detail rows. When a new header is created, AfterConstruction assigns a Guid key and then
 * passes the object, with its object space, to StockConsolidateValueLogic.AfterConstruction.
 * Setters route through OnChanging and SetPropertyValue to OnChanged, which skips the empty
 * after-change hook while loading. Detail rows point back to the header through the matching
 * IStockConsolidateValue_Details association on their Master property.
 */
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
	using DCRootNameSpace = System.Object;
	#pragma warning disable 1591, 1573, 219, 168
	public class StockConsolidateValue : DCBaseObject, ZalroTor.Module.Win.Design_Report.Controller.IStockConsolidateValue, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.Win.Design_Report.Controller.IStockConsolidateValue>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.Win.Design_Report.Controller.IStockConsolidateValue>, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
		public StockConsolidateValue(DevExpress.Xpo.Session session)
			: base(session) {
			// This runs for every instance, and AfterConstruction runs it again for new ones, so
			// an override must allow repeated calls.
			CreateLogics();
		}
		void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
			OnChanging(propertyName, newValue);
		}
		protected virtual void OnChanging(string propertyName, object newValue) {
			// This skips the before-change hook while XPO is filling the object from storage.
			if (IsLoading) {
				return;
			}
			InvokeBeforeChangeLogic(propertyName, newValue);
		}
		protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) { }
		void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {
			OnChanged(propertyName, oldValue, newValue);
		}
		protected override void OnChanged(string propertyName, object oldValue, object newValue) {
			// The base notification runs before the loading check, so only the custom hook depends
			// on IsLoading.
			base.OnChanged(propertyName, oldValue, newValue);
			if (IsLoading) {
				return;
			}
			InvokeAfterChangeLogic(propertyName, oldValue, newValue);
		}
		protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) { }
		public override void AfterConstruction() {
			base.AfterConstruction();
			// XPO calls this only for new objects, so loaded headers keep their stored key and
			// never reach the construction logic.
			Oid = System.Guid.NewGuid();
			CreateAggregatedData();
			CreateLogics();
			InitializeDefaultValues();
			InvokeAfterConstructionLogic();
		}
		protected virtual void CreateAggregatedData() { }
		protected virtual void InitializeDefaultValues() { }
		protected virtual void InvokeAfterConstructionLogic() {
			// This runs last in AfterConstruction, after the key is assigned and defaults are
			// initialized, so the logic sees a keyed object.
			ZalroTor.Module.Win.Design_Report.Controller.StockConsolidateValueLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
		}
		protected virtual void CreateLogics() { }

		/// <summary>
		/// Both interface members return this object, so it is its own persistent-interface data.
		/// </summary>
		DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.Win.Design_Report.Controller.IStockConsolidateValue> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.Win.Design_Report.Controller.IStockConsolidateValue>.PersistentInterfaceData {
			get {
				return this;
			}
		}
		ZalroTor.Module.Win.Design_Report.Controller.IStockConsolidateValue DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.Win.Design_Report.Controller.IStockConsolidateValue>.Instance {
			get {
				return this;
			}
		}
		string _ID;

		public string ID {
			get { return _ID; }
			set {
				OnChanging("ID", value);
				SetPropertyValue("ID", ref _ID, value);
			}
		}
		System.DateTime _FromDate;

		public System.DateTime FromDate {
			get { return _FromDate; }
			set {
				OnChanging("FromDate", value);
				SetPropertyValue("FromDate", ref _FromDate, value);
			}
		}
		System.DateTime _ToDate;

		public System.DateTime ToDate {
			get { return _ToDate; }
			set {
				OnChanging("ToDate", value);
				SetPropertyValue("ToDate", ref _ToDate, value);
			}
		}
		/// <summary>
		/// Aggregated makes detail rows part of this header, so they are saved and deleted with it.
		/// GetList returns the collection that XPO keeps for the named association.
		/// </summary>
		[DevExpress.Xpo.AggregatedAttribute]
		[DevExpress.Xpo.Association(@"IStockConsolidateValue_Details", "", "")]
		public System.Collections.Generic.IList<ZalroTor.Module.Win.Design_Report.Controller.IStockConsolidateValueDetail> Details {
			get { return GetList<ZalroTor.Module.Win.Design_Report.Controller.IStockConsolidateValueDetail>("Details"); }
		}
	}
}
	#pragma warning restore 1591, 1573, 219, 168
