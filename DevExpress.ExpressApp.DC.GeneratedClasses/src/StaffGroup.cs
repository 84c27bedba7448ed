/*
 * Persists a staff group with a name, a percentage, a date span, a range-wise flag and an owned
 * list of StaffGroupSetting rows. Each setter calls OnChanging before it stores the value, and
 * OnChanged follows through XPO; both hooks are empty here and are skipped during loading.
 * AfterConstruction gives a new group a Guid key and runs the empty hooks. It then passes the
 * group and its object space to StaffGroupLogic.
 */
using System;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
	public class StaffGroup : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IStaffGroup, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IStaffGroup>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IStaffGroup>, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
		string _GroupName;
		double _Percentage;
		System.DateTime _FromDate;
		System.DateTime _ToDate;
		bool _Rangewise;
		public StaffGroup(DevExpress.Xpo.Session session) : base(session) {
			this.CreateLogics();
		}
		void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue){this.OnChanging(propertyName, newValue);}
		protected virtual void OnChanging(string propertyName, object newValue) {
			if (this.IsLoading) {
				// Values read from storage skip the before-change hook.
				return;
			}
			InvokeBeforeChangeLogic(propertyName, newValue);
		}
		protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
		}
		void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue){this.OnChanged(propertyName, oldValue, newValue);}
		protected override void OnChanged(string propertyName, object oldValue, object newValue) {
			base.OnChanged(propertyName, oldValue, newValue);
			if (this.IsLoading) {
				return;
			}
			InvokeAfterChangeLogic(propertyName, oldValue, newValue);
		}
		protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
		}
		public override void AfterConstruction() {
			base.AfterConstruction();
			// The key is set before StaffGroupLogic runs, so that logic sees a keyed object.
			this.Oid = System.Guid.NewGuid();
			this.CreateAggregatedData();
			this.CreateLogics();
			InitializeDefaultValues();
			InvokeAfterConstructionLogic();
		}
		protected virtual void CreateAggregatedData() {
		}
		protected virtual void InitializeDefaultValues() {
		}
		protected virtual void InvokeAfterConstructionLogic() {
			// The object space is looked up from the group itself, so the logic works in the same
			// space that holds the new group.
			ZalroTor.Module.BusinessObjects.Payroll.StaffGroupLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
		}
		#region DomainXafObject members
		DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IStaffGroup> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IStaffGroup>.PersistentInterfaceData {
			get {return this;}
		}
		ZalroTor.Module.BusinessObjects.Payroll.IStaffGroup DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IStaffGroup>.Instance {
			get {return this;}
		}
		#endregion
		// Logics
		protected virtual void CreateLogics() {
		}

		#region IStaffGroup members
		public string GroupName {
			get {
				return _GroupName;
			}
			set {
				// Setter names are string literals and must be renamed together with the property.
				OnChanging("GroupName", value);
				SetPropertyValue("GroupName", ref _GroupName, value);
			}
		}
		public double Percentage {
			get {
				return _Percentage;
			}
			set {
				OnChanging("Percentage", value);
				SetPropertyValue("Percentage", ref _Percentage, value);
			}
		}
		public System.DateTime FromDate {
			get {
				return _FromDate;
			}
			set {
				OnChanging("FromDate", value);
				SetPropertyValue("FromDate", ref _FromDate, value);
			}
		}
		public System.DateTime ToDate {
			get {
				return _ToDate;
			}
			set {
				OnChanging("ToDate", value);
				SetPropertyValue("ToDate", ref _ToDate, value);
			}
		}
		public bool Rangewise {
			get {
				return _Rangewise;
			}
			set {
				OnChanging("Rangewise", value);
				SetPropertyValue("Rangewise", ref _Rangewise, value);
			}
		}
		/// <summary>
		/// Aggregated, so the settings belong to the group and XPO deletes them with it; the
		/// association name matches StaffGroupSetting.StaffGroup, which points back here.
		/// </summary>
		[DevExpress.Xpo.AssociationAttribute("IStaffGroup_GroupSetting")]
		[DevExpress.Xpo.AggregatedAttribute]
		public System.Collections.Generic.IList<ZalroTor.Module.BusinessObjects.Payroll.IStaffGroupSetting> GroupSetting {
			get {
				return GetList<ZalroTor.Module.BusinessObjects.Payroll.IStaffGroupSetting>("GroupSetting");
			}
		}
		#endregion IStaffGroup members
	}
}
