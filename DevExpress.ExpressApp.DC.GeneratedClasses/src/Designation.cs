/*
 * Persists a designation with a name and the departments it is linked to through
 * IDepartment_Positions rows, mirroring Department's positions. Each setter passes through
 * OnChanging before it stores the value, and the after-change hook follows through OnChanged; both
 * hooks are skipped while the object loads. AfterConstruction gives new objects a fresh Guid key
 * and then runs the construction hooks in order; these hooks are empty here.
 */
using System;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
	public class Designation : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IDesignation, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IDesignation>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IDesignation>, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
		string _Name;
		public Designation(Session session) : base(session) {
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
			// Loading guard: values read from storage never reach InvokeAfterChangeLogic.
			if (this.IsLoading) {
				return;
			}
			InvokeAfterChangeLogic(propertyName, oldValue, newValue);
		}
		protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
		}
		public override void AfterConstruction() {
			base.AfterConstruction();
			// The key is set before the remaining hooks, so any logic they run already sees a
			// keyed object.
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
		/// <summary>
		/// The object is its own data holder for IDesignation, so both explicit members return
		/// this.
		/// </summary>
		DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IDesignation> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IDesignation>.PersistentInterfaceData {
			get {
				return this;
			}
		}
		ZalroTor.Module.BusinessObjects.Payroll.IDesignation DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IDesignation>.Instance {
			get {
				return this;
			}
		}
		#endregion
		// Logics
		protected virtual void CreateLogics() {
		}
		#region IDesignation members
		public string Name {
			get {
				return _Name;
			}
			set {
				// The before-change hook runs on every assignment; the after-change hook runs only
				// if SetPropertyValue finds the value changed.
				OnChanging(nameof(Name), value);
				SetPropertyValue(nameof(Name), ref _Name, value);
			}
		}
		/// <summary>
		/// Departments takes each row of IDepartment_Positions_Departments__Links and resolves it
		/// to that row's IDesignation_Departments_Link, which holds a Department.
		/// </summary>
		[ManyToManyAliasAttribute("IDepartment_Positions_Departments__Links", "IDesignation_Departments_Link")]
		public System.Collections.Generic.IList<ZalroTor.Module.BusinessObjects.Payroll.IDepartment> Departments {
			get {
				return GetList<ZalroTor.Module.BusinessObjects.Payroll.IDepartment>(nameof(Departments));
			}
		}
		/// <summary>
		/// Aggregated rows owned by this designation; the association name pairs this list with
		/// IDepartment_Positions.IDepartment_Positions_Link.
		/// </summary>
		[AssociationAttribute("ZalroTor.Module.BusinessObjects.Payroll.IDesignation_Departments")]
		[AggregatedAttribute]
		public System.Collections.Generic.IList<IDepartment_Positions> IDepartment_Positions_Departments__Links {
			get {
				return GetList<IDepartment_Positions>(nameof(IDepartment_Positions_Departments__Links));
			}
		}
		#endregion IDesignation members
	}
}
