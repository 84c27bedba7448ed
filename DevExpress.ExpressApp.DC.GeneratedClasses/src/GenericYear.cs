/*
 * Holds a year period as an XPO persistent object implementing IGenericYear. The period has a
 * PayYear label, start and end year numbers, start and end dates, and a status. Setters call
 * OnChanging and then SetPropertyValue, whose change notification reaches OnChanged and, outside
 * loading, InvokeAfterChangeLogic. Edits to StartYear or EndYear are handed to YearLogic, which
 * receives only the object and, unlike the attendance logic, no object space. New instances get a
 * Guid key in AfterConstruction before any other setup runs.
 */
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
	using DCRootNameSpace = System.Object;
	#pragma warning disable 1591, 1573, 219, 168
	public class GenericYear : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IGenericYear, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IGenericYear>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IGenericYear>, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
		public GenericYear(DevExpress.Xpo.Session session)
			: base(session) {
			// This runs for every instance, and runs again from AfterConstruction for new ones, so
			// an override should allow repeated calls.
			CreateLogics();
		}
		void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
			OnChanging(propertyName, newValue);
		}
		protected virtual void OnChanging(string propertyName, object newValue) {
			// This keeps the before-change hook from firing while field values are being read from
			// the database.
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
			// The base notification runs first, even during loading, so only the YearLogic
			// dispatch depends on IsLoading.
			base.OnChanged(propertyName, oldValue, newValue);
			if (IsLoading) {
				return;
			}
			InvokeAfterChangeLogic(propertyName, oldValue, newValue);
		}
		protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
			// Each branch returns after its call, so one change runs at most one YearLogic method.
			// Changes to PayYear, the dates or Status fall through and trigger nothing. For
			// example, setting StartYear from 2023 to 2024 calls AfterChange_StartYear once, with
			// 2024 already stored in the field.
			if (propertyName == "StartYear") {
				ZalroTor.Module.BusinessObjects.Payroll.YearLogic.AfterChange_StartYear(this);
				return;
			}
			if (propertyName == "EndYear") {
				ZalroTor.Module.BusinessObjects.Payroll.YearLogic.AfterChange_EndYear(this);
				return;
			}
		}
		public override void AfterConstruction() {
			base.AfterConstruction();
			// Only new objects reach this point, so records loaded from storage keep their
			// existing key.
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

		/// <summary>
		/// Both interface members return this object, so it serves as its own persistent-interface
		/// data.
		/// </summary>
		DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IGenericYear> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IGenericYear>.PersistentInterfaceData {
			get {
				return this;
			}
		}
		ZalroTor.Module.BusinessObjects.Payroll.IGenericYear DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IGenericYear>.Instance {
			get {
				return this;
			}
		}
		string _PayYear;
		/// <summary>
		/// This limits the PayYear column to 150 characters.
		/// </summary>
		[DevExpress.Xpo.SizeAttribute(150)]

		public string PayYear {
			get { return _PayYear; }
			set {
				OnChanging("PayYear", value);
				SetPropertyValue("PayYear", ref _PayYear, value);
			}
		}
		int _StartYear;

		public int StartYear {
			get { return _StartYear; }
			set {
				OnChanging("StartYear", value);
				SetPropertyValue("StartYear", ref _StartYear, value);
			}
		}
		int _EndYear;

		public int EndYear {
			get { return _EndYear; }
			set {
				OnChanging("EndYear", value);
				SetPropertyValue("EndYear", ref _EndYear, value);
			}
		}
		System.DateTime _StartDate;

		public System.DateTime StartDate {
			get { return _StartDate; }
			set {
				OnChanging("StartDate", value);
				SetPropertyValue("StartDate", ref _StartDate, value);
			}
		}
		System.DateTime _EndDate;

		public System.DateTime EndDate {
			get { return _EndDate; }
			set {
				OnChanging("EndDate", value);
				SetPropertyValue("EndDate", ref _EndDate, value);
			}
		}
		ZalroTor.Module.BusinessObjects.Payroll.eStatus _Status;

		public ZalroTor.Module.BusinessObjects.Payroll.eStatus Status {
			get { return _Status; }
			set {
				OnChanging("Status", value);
				SetPropertyValue("Status", ref _Status, value);
			}
		}
	}
}
	#pragma warning restore 1591, 1573, 219, 168
