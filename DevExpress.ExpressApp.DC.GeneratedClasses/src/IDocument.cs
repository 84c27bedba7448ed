/*
 * Stores a document with a title, a description and an attached file, and derives a DocumentId
 * from a sequential number. Unlike the other persistent classes in this set, it derives from
 * BasePersistentObject and implements ISupportSequentialNumber. It attaches no change or
 * construction logic. Setters go through OnChanging and SetPropertyValue, and OnChanged skips the
 * empty custom hook while the object is loading.
 */
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
	using DCRootNameSpace = System.Object;
	#pragma warning disable 1591, 1573, 219, 168
	public class IDocument : ZalroTor.Module.Utils.BasePersistentObject, ZalroTor.Module.Win.Design_Report.Controller.IDocument, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.Win.Design_Report.Controller.IDocument>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.Win.Design_Report.Controller.IDocument>, ZalroTor.Module.Utils.ISupportSequentialNumber, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
		public IDocument(DevExpress.Xpo.Session session)
			: base(session) {
			// This runs for every instance and again from AfterConstruction for new ones, so an
			// override must allow repeated calls.
			CreateLogics();
		}
		void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
			OnChanging(propertyName, newValue);
		}
		protected virtual void OnChanging(string propertyName, object newValue) {
			// This skips the before-change hook for values assigned while the document is being
			// loaded.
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
			// The base notification comes before the loading check, so XPO still records the
			// change during loading.
			base.OnChanged(propertyName, oldValue, newValue);
			if (IsLoading) {
				return;
			}
			InvokeAfterChangeLogic(propertyName, oldValue, newValue);
		}
		protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) { }
		public override void AfterConstruction() {
			base.AfterConstruction();
			// This runs only for new documents. The Guid key is assigned before any defaults or
			// construction logic.
			Oid = System.Guid.NewGuid();
			CreateAggregatedData();
			CreateLogics();
			InitializeDefaultValues();
			InvokeAfterConstructionLogic();
		}
		protected virtual void CreateAggregatedData() { }
		protected virtual void InitializeDefaultValues() { }
		protected virtual void InvokeAfterConstructionLogic() { }
		protected virtual void CreateLogics() { }

		DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.Win.Design_Report.Controller.IDocument> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.Win.Design_Report.Controller.IDocument>.PersistentInterfaceData {
			get {
				return this;
			}
		}
		ZalroTor.Module.Win.Design_Report.Controller.IDocument DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.Win.Design_Report.Controller.IDocument>.Instance {
			get {
				return this;
			}
		}
		/// <summary>
		/// DocumentId is not stored. EvaluateAlias computes it from the alias expression, which
		/// puts 'D' in front of SequentialNumber converted to text, so a SequentialNumber of 42
		/// gives "D42". Because the value is an alias, the same expression can also be used in
		/// query criteria.
		/// </summary>
		[DevExpress.Xpo.PersistentAlias("concat('D', ToStr(SequentialNumber))")]
		public string DocumentId {
			get { return (string)EvaluateAlias("DocumentId"); }
		}
		string _Title;
		/// <summary>
		/// This limits the Title column to 255 characters.
		/// </summary>
		[DevExpress.Xpo.SizeAttribute(255)]

		public string Title {
			get { return _Title; }
			set {
				OnChanging("Title", value);
				SetPropertyValue("Title", ref _Title, value);
			}
		}
		/// <summary>
		/// This is a reference to a FileData object that holds the attached file. Assigning it goes
		/// through the same change path as the text properties.
		/// </summary>
		DevExpress.Persistent.BaseImpl.FileData _DocumentFileName;

		public DevExpress.Persistent.BaseImpl.FileData DocumentFileName {
			get { return _DocumentFileName; }
			set {
				OnChanging("DocumentFileName", value);
				SetPropertyValue("DocumentFileName", ref _DocumentFileName, value);
			}
		}
		string _Description;

		public string Description {
			get { return _Description; }
			set {
				OnChanging("Description", value);
				SetPropertyValue("Description", ref _Description, value);
			}
		}
	}
}
	#pragma warning restore 1591, 1573, 219, 168
