/*
 * Persists how many classes a staff member took in a given month and year against the working
 * days, and exposes their ratio as Average. Each setter calls OnChanging before it stores the
 * value, and the after-change hook follows through OnChanged; both hooks are empty here and are
 * skipped while the object loads. AfterConstruction assigns a new Guid key and runs the
 * construction hooks, which are also empty here.
 */
using System;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
	public class StaffClassTaken : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IStaffClassTaken, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IStaffClassTaken>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IStaffClassTaken>, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
		ZalroTor.Module.BusinessObjects.eMonthName _Month;
		int _Year;
		ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster _StaffName;
		double _ClassTaken;
		double _WorkingDays;
		public StaffClassTaken(DevExpress.Xpo.Session session) : base(session) {
			this.CreateLogics();
		}
		void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue){this.OnChanging(propertyName, newValue);}
		protected virtual void OnChanging(string propertyName, object newValue) {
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
			// Values read from storage skip the after-change hook.
			if (this.IsLoading) {
				return;
			}
			InvokeAfterChangeLogic(propertyName, oldValue, newValue);
		}
		protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
		}
		public override void AfterConstruction() {
			base.AfterConstruction();
			// Only records created in code reach this line; loaded records keep their stored key.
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
		DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IStaffClassTaken> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IStaffClassTaken>.PersistentInterfaceData {
			get {return this;}
		}
		ZalroTor.Module.BusinessObjects.Payroll.IStaffClassTaken DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IStaffClassTaken>.Instance {
			get {return this;}
		}
		#endregion
		// Logics
		protected virtual void CreateLogics() {
		}

		#region IStaffClassTaken members
		public ZalroTor.Module.BusinessObjects.eMonthName Month {
			get {
				return _Month;
			}
			set {
				// Property names here are string literals, so a rename must update both literals,
				// since they identify the property to the change hook and to XPO.
				OnChanging("Month", value);
				SetPropertyValue("Month", ref _Month, value);
			}
		}
		public int Year {
			get {
				return _Year;
			}
			set {
				OnChanging("Year", value);
				SetPropertyValue("Year", ref _Year, value);
			}
		}
		/// <summary>
		/// Holds the employee through its interface type rather than a concrete class.
		/// </summary>
		public ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster StaffName {
			get {
				return _StaffName;
			}
			set {
				OnChanging("StaffName", value);
				SetPropertyValue("StaffName", ref _StaffName, value);
			}
		}
		public double ClassTaken {
			get {
				return _ClassTaken;
			}
			set {
				OnChanging("ClassTaken", value);
				SetPropertyValue("ClassTaken", ref _ClassTaken, value);
			}
		}
		public double WorkingDays {
			get {
				return _WorkingDays;
			}
			set {
				OnChanging("WorkingDays", value);
				SetPropertyValue("WorkingDays", ref _WorkingDays, value);
			}
		}
		/// <summary>
		/// Average is computed from the expression on every read, and because it is an alias,
		/// queries can filter and sort on it; 18 classes over 24 working days gives 18 / 24 = 0.75.
		/// </summary>
		[DevExpress.Xpo.PersistentAliasAttribute("ClassTaken / WorkingDays")]
		public double Average {
			get {
				object tempValue = EvaluateAlias("Average");
				// If the evaluation yields null, Average reads as 0.
				if (tempValue != null) {
					return (double)tempValue;
				}
				return 0;
			}
		}
		#endregion IStaffClassTaken members
	}
}
