/*
 * Stores one detail row of an attendance record. Its Master, class and section references are
 * persisted, while NoonRoll, Present, Absent and Leave are computed on every read. Each computed
 * getter calls a public virtual _Get_ method, which passes this row and its object space to
 * StudentAttendanceValueDetailLogic and returns the double that comes back. Setters follow the
 * same path as the master record: OnChanging, then SetPropertyValue, then OnChanged, with custom
 * logic skipped while IsLoading is true. No change or construction logic is attached to this
 * class, so those hooks stay empty.
 */
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
	using DCRootNameSpace = System.Object;
	#pragma warning disable 1591, 1573, 219, 168
	public class ClassAttendanceStatusDetail : DCBaseObject, ZalroTor.Module.Win.Design_Report.Controller.IStudentAttendanceDetail, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.Win.Design_Report.Controller.IStudentAttendanceDetail>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.Win.Design_Report.Controller.IStudentAttendanceDetail>, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
		public ClassAttendanceStatusDetail(DevExpress.Xpo.Session session)
			: base(session) {
			// This runs for loaded and new rows alike, and AfterConstruction runs it a second time
			// for new rows, so an override must allow repeated calls.
			CreateLogics();
		}
		void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
			OnChanging(propertyName, newValue);
		}
		protected virtual void OnChanging(string propertyName, object newValue) {
			// This skips the before-change hook while XPO is populating the row from storage.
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
			// XPO's change notification happens before the loading check, so only the custom
			// after-change hook is held back during loading.
			base.OnChanged(propertyName, oldValue, newValue);
			if (IsLoading) {
				return;
			}
			InvokeAfterChangeLogic(propertyName, oldValue, newValue);
		}
		protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) { }
		public override void AfterConstruction() {
			base.AfterConstruction();
			// This runs only for newly created rows. The row gets its Guid key before defaults and
			// construction logic are applied.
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
		/// These methods are public and virtual, so a subclass can replace one computed figure
		/// without changing the property that reads it.
		/// </summary>
		public virtual  double _Get_NoonRoll() {
			// The object space is looked up on every call instead of being kept in a field.
			return ZalroTor.Module.Win.Design_Report.Controller.StudentAttendanceValueDetailLogic.Get_NoonRoll(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
		}

		public virtual  double _Get_Present() {
			return ZalroTor.Module.Win.Design_Report.Controller.StudentAttendanceValueDetailLogic.Get_Present(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
		}

		public virtual  double _Get_Absent() {
			return ZalroTor.Module.Win.Design_Report.Controller.StudentAttendanceValueDetailLogic.Get_Absent(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
		}

		public virtual  double _Get_Leave() {
			return ZalroTor.Module.Win.Design_Report.Controller.StudentAttendanceValueDetailLogic.Get_Leave(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
		}

#pragma warning restore 1591
		protected virtual void CreateLogics() { }

		DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.Win.Design_Report.Controller.IStudentAttendanceDetail> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.Win.Design_Report.Controller.IStudentAttendanceDetail>.PersistentInterfaceData {
			get {

				return this;
			}
		}
		ZalroTor.Module.Win.Design_Report.Controller.IStudentAttendanceDetail DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.Win.Design_Report.Controller.IStudentAttendanceDetail>.Instance {
			get {

				return this;
			}
		}
		ZalroTor.Module.Win.Design_Report.Controller.IStudentAttendance _Master;
		 /// <summary>
		 /// This association name matches the Details list on the attendance class. Setting Master
		 /// here therefore adds this row to that master's Details, and adding the row to Details
		 /// sets this property.
		 /// </summary>
		 [DevExpress.Xpo.Association(@"IStudentAttendance_Details", "", "")]
		public ZalroTor.Module.Win.Design_Report.Controller.IStudentAttendance Master {
			get { return _Master; }
			set {
				OnChanging("Master", value);
				SetPropertyValue("Master", ref _Master, value);
			}
		}
		/// <summary>
		/// This is a plain reference with no association attribute, so the class master record has
		/// no list pointing back to this row. SectionName works the same way.
		/// </summary>
		ZalroTor.Module.BusinessObjects.Master.ClassMaster _ClassName;

		public ZalroTor.Module.BusinessObjects.Master.ClassMaster ClassName {
			get { return _ClassName; }
			set {
				OnChanging("ClassName", value);
				SetPropertyValue("ClassName", ref _ClassName, value);
			}
		}
		ZalroTor.Module.BusinessObjects.Master.SectionMaster _SectionName;

		public ZalroTor.Module.BusinessObjects.Master.SectionMaster SectionName {
			get { return _SectionName; }
			set {
				OnChanging("SectionName", value);
				SetPropertyValue("SectionName", ref _SectionName, value);
			}
		}
		/// <summary>
		/// NonPersistent keeps the value out of the database. Each read runs the logic again, so
		/// reading these properties in a loop repeats the computation every time.
		/// </summary>
		[DevExpress.Xpo.NonPersistentAttribute]
		 public double NoonRoll {
			get {return _Get_NoonRoll();}
		}
		[DevExpress.Xpo.NonPersistentAttribute]
		 public double Present {
			get {return _Get_Present();}
		}
		[DevExpress.Xpo.NonPersistentAttribute]
		 public double Absent {
			get {return _Get_Absent();}
		}
		[DevExpress.Xpo.NonPersistentAttribute]
		 public double Leave {
			get {return _Get_Leave();}
		}
	}
}
	#pragma warning restore 1591, 1573, 219, 168
