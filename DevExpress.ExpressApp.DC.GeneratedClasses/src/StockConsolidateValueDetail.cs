/*
 * Stores one row of a stock consolidation. Its Master header, an item type and a title enum value
 * are persisted, and Value is computed on each read. Reading Value calls the public virtual
 * _Get_Value, which passes this row and its object space to
 * StockConsolidateValueDetailLogic.Get_Value. Setters follow OnChanging, SetPropertyValue and
 * OnChanged. No change or construction logic is attached, so those hooks stay empty.
 */
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
	using DCRootNameSpace = System.Object;
	#pragma warning disable 1591, 1573, 219, 168
	public class StockConsolidateValueDetail : DCBaseObject, ZalroTor.Module.Win.Design_Report.Controller.IStockConsolidateValueDetail, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.Win.Design_Report.Controller.IStockConsolidateValueDetail>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.Win.Design_Report.Controller.IStockConsolidateValueDetail>, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
		public StockConsolidateValueDetail(DevExpress.Xpo.Session session)
			: base(session) {
			// This runs for loaded and new rows alike, and AfterConstruction runs it again for new
			// rows, so an override must allow repeated calls.
			CreateLogics();
		}
		void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
			OnChanging(propertyName, newValue);
		}
		protected virtual void OnChanging(string propertyName, object newValue) {
			// This keeps the before-change hook quiet while the row is being read from the
			// database.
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
			// The base notification comes before the loading check, so XPO's change tracking is
			// unaffected by IsLoading.
			base.OnChanged(propertyName, oldValue, newValue);
			if (IsLoading) {
				return;
			}
			InvokeAfterChangeLogic(propertyName, oldValue, newValue);
		}
		protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) { }
		public override void AfterConstruction() {
			base.AfterConstruction();
			// Only newly created rows get a fresh Guid key here. Loaded rows keep the key they
			// were stored with.
			Oid = System.Guid.NewGuid();
			CreateAggregatedData();
			CreateLogics();
			InitializeDefaultValues();
			InvokeAfterConstructionLogic();
		}
		protected virtual void CreateAggregatedData() { }
		protected virtual void InitializeDefaultValues() { }
		protected virtual void InvokeAfterConstructionLogic() { }
#pragma warning disable 1591
		/// <summary>
		/// This method is public and virtual, so a subclass can supply a different Value without
		/// changing the property. The object space is looked up on every call rather than cached.
		/// </summary>
		public virtual  double _Get_Value() {
			return ZalroTor.Module.Win.Design_Report.Controller.StockConsolidateValueDetailLogic.Get_Value(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
		}

#pragma warning restore 1591
		protected virtual void CreateLogics() { }

		DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.Win.Design_Report.Controller.IStockConsolidateValueDetail> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.Win.Design_Report.Controller.IStockConsolidateValueDetail>.PersistentInterfaceData {
			get {

				return this;
			}
		}
		ZalroTor.Module.Win.Design_Report.Controller.IStockConsolidateValueDetail DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.Win.Design_Report.Controller.IStockConsolidateValueDetail>.Instance {
			get {

				return this;
			}
		}
		ZalroTor.Module.Win.Design_Report.Controller.IStockConsolidateValue _Master;
		 /// <summary>
		 /// This association name matches the Details list on the consolidation header. Setting
		 /// Master here adds this row to that header's Details, and adding the row to Details sets
		 /// this property.
		 /// </summary>
		 [DevExpress.Xpo.Association(@"IStockConsolidateValue_Details", "", "")]
		public ZalroTor.Module.Win.Design_Report.Controller.IStockConsolidateValue Master {
			get { return _Master; }
			set {
				OnChanging("Master", value);
				SetPropertyValue("Master", ref _Master, value);
			}
		}
		/// <summary>
		/// ItemType and Title are stored enum values. Unlike Master, they have no association.
		/// </summary>
		ZalroTor.Module.BusinessObjects.eItemType _ItemType;

		public ZalroTor.Module.BusinessObjects.eItemType ItemType {
			get { return _ItemType; }
			set {
				OnChanging("ItemType", value);
				SetPropertyValue("ItemType", ref _ItemType, value);
			}
		}
		ZalroTor.Module.Win.Design_Report.Controller.eheaderTitle _Title;

		public ZalroTor.Module.Win.Design_Report.Controller.eheaderTitle Title {
			get { return _Title; }
			set {
				OnChanging("Title", value);
				SetPropertyValue("Title", ref _Title, value);
			}
		}
		/// <summary>
		/// NonPersistent keeps Value out of the database. Each read runs the logic again, so
		/// repeated reads repeat the computation.
		/// </summary>
		[DevExpress.Xpo.NonPersistentAttribute]
		public double Value {
			get {
				return _Get_Value();
			}
		}
	}
}
	#pragma warning restore 1591, 1573, 219, 168
