/*
 * Persists one setting row of a staff group: a from–to range, the percentage tied to it and a
 * reference back to the owning group. Each setter calls OnChanging before it stores the value, and
 * XPO's OnChanged follows on a real change; both hooks are empty here and are skipped while
 * loading. AfterConstruction gives the row a Guid key and runs the construction hooks in order;
 * these are empty too.
 */
using System;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
	public class StaffGroupSetting : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IStaffGroupSetting, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IStaffGroupSetting>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IStaffGroupSetting>, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
		ZalroTor.Module.BusinessObjects.Payroll.IStaffGroup _StaffGroup;
		double _FromRange;
		double _ToRange;
		double _Percentage;
		public StaffGroupSetting(DevExpress.Xpo.Session session) : base(session) {
			this.CreateLogics();
		}
		void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue){this.OnChanging(propertyName, newValue);}
		protected virtual void OnChanging(string propertyName, object newValue) {
			// Values loaded from storage bypass the before-change hook.
			if (this.IsLoading) {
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
			// Runs only for rows created in code, not for rows read back.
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
		}
		#region DomainXafObject members
		DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IStaffGroupSetting> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IStaffGroupSetting>.PersistentInterfaceData {
			get {return this;}
		}
		ZalroTor.Module.BusinessObjects.Payroll.IStaffGroupSetting DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IStaffGroupSetting>.Instance {
			get {return this;}
		}
		#endregion
		// Logics
		protected virtual void CreateLogics() {
		}

		#region IStaffGroupSetting members
		/// <summary>
		/// This is the single-object end of the IStaffGroup_GroupSetting association; setting it
		/// places the row in that group's GroupSetting list.
		/// </summary>
		[DevExpress.Xpo.AssociationAttribute("IStaffGroup_GroupSetting")]
		public ZalroTor.Module.BusinessObjects.Payroll.IStaffGroup StaffGroup {
			get {
				return _StaffGroup;
			}
			set {
				OnChanging("StaffGroup", value);
				SetPropertyValue("StaffGroup", ref _StaffGroup, value);
			}
		}
		/// <summary>
		/// FromRange and ToRange are stored exactly as given; this class keeps no ordering between
		/// them.
		/// </summary>
		public double FromRange {
			get {
				return _FromRange;
			}
			set {
				OnChanging("FromRange", value);
				SetPropertyValue("FromRange", ref _FromRange, value);
			}
		}
		public double ToRange {
			get {
				return _ToRange;
			}
			set {
				OnChanging("ToRange", value);
				SetPropertyValue("ToRange", ref _ToRange, value);
			}
		}
		/// <summary>
		/// The row has its own Percentage, separate from the Percentage field on the group.
		/// </summary>
		public double Percentage {
			get {
				return _Percentage;
			}
			set {
				OnChanging("Percentage", value);
				SetPropertyValue("Percentage", ref _Percentage, value);
			}
		}
		#endregion IStaffGroupSetting members
	}
}
