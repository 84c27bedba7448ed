/*
 * Stores one attendance record as an XPO persistent object that implements IStudentAttendance. The
 * record holds an ID, a Date and an aggregated list of detail rows. Property setters call
 * OnChanging before SetPropertyValue, and the change notification from SetPropertyValue reaches
 * OnChanged, which forwards to InvokeAfterChangeLogic only when the object is not being loaded. A
 * change to Date, and the creation of a new record, each pass the object and its object space to
 * StudentAttendanceValueLogic. Detail rows link back to this record through the matching
 * IStudentAttendance_Details association on their Master property.
 */
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
	using DCRootNameSpace = System.Object;
	#pragma warning disable 1591, 1573, 219, 168
	public class ClassAttendanceStatus : DCBaseObject, ZalroTor.Module.Win.Design_Report.Controller.IStudentAttendance, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.Win.Design_Report.Controller.IStudentAttendance>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.Win.Design_Report.Controller.IStudentAttendance>, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
		public ClassAttendanceStatus(DevExpress.Xpo.Session session)
			: base(session) {
			// This runs for every instance, whether loaded or new. AfterConstruction calls
			// CreateLogics again for new objects, so an override must tolerate being called twice.
			CreateLogics();
		}
		void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
			OnChanging(propertyName, newValue);
		}
		protected virtual void OnChanging(string propertyName, object newValue) {
			// IsLoading is true while XPO fills fields from the database, so before-change logic
			// is skipped for values that are being read rather than edited.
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
			// The base call comes before the loading check, so XPO's own change tracking and
			// notifications still happen during loading; only the custom logic is suppressed.
			base.OnChanged(propertyName, oldValue, newValue);
			if (IsLoading) {
				return;
			}
			InvokeAfterChangeLogic(propertyName, oldValue, newValue);
		}
		protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
			// This is an exact, case-sensitive match, so a change to any other property, such as
			// ID, triggers nothing.
			if (propertyName == "Date") {
				ZalroTor.Module.Win.Design_Report.Controller.StudentAttendanceValueLogic.AfterChange_Date(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
			}
		}
		public override void AfterConstruction() {
			base.AfterConstruction();
			// XPO calls AfterConstruction only for newly created objects, not loaded ones. Each
			// new record therefore gets a fresh Guid key here, before the construction logic runs
			// and can see it.
			Oid = System.Guid.NewGuid();
			CreateAggregatedData();
			CreateLogics();
			InitializeDefaultValues();
			InvokeAfterConstructionLogic();
		}
		protected virtual void CreateAggregatedData() { }
		protected virtual void InitializeDefaultValues() { }
		protected virtual void InvokeAfterConstructionLogic() {
			ZalroTor.Module.Win.Design_Report.Controller.StudentAttendanceValueLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
		}
		protected virtual void CreateLogics() { }

		/// <summary>
		/// Both persistent-interface members return this object, so the interface data lives
		/// directly on it with no separate holder.
		/// </summary>
		DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.Win.Design_Report.Controller.IStudentAttendance> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.Win.Design_Report.Controller.IStudentAttendance>.PersistentInterfaceData {
			get {
				return this;
			}
		}
		ZalroTor.Module.Win.Design_Report.Controller.IStudentAttendance DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.Win.Design_Report.Controller.IStudentAttendance>.Instance {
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
		System.DateTime _Date;

		public System.DateTime Date {
			get { return _Date; }
			set {
				OnChanging("Date", value);
				SetPropertyValue("Date", ref _Date, value);
			}
		}
		/// <summary>
		/// Aggregated makes the detail rows part of this record, so they are saved and deleted with
		/// it. GetList returns the collection that XPO keeps for the named association.
		/// </summary>
		[DevExpress.Xpo.AssociationAttribute("IStudentAttendance_Details", "", "")]
		[DevExpress.Xpo.AggregatedAttribute]

		public System.Collections.Generic.IList<ZalroTor.Module.Win.Design_Report.Controller.IStudentAttendanceDetail> Details {
			get { return GetList<ZalroTor.Module.Win.Design_Report.Controller.IStudentAttendanceDetail>("Details"); }
		}
	}
}
	#pragma warning restore 1591, 1573, 219, 168
