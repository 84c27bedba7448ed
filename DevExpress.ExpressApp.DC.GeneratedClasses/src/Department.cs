/*
 * Persists a department with a name, a code, its employees and the positions linked to it through
 * IDepartment_Positions rows. Each setter calls OnChanging before it stores the value, and XPO's
 * SetPropertyValue then reaches OnChanged, so every change passes a before hook and an after hook.
 * Both hooks stay silent while the object is being loaded. New objects go through
 * AfterConstruction, which gives them a fresh Guid key and then runs the aggregate, logic, default
 * and after-construction hooks in that order; all of these hooks are empty here.
 */
using System;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
	public class Department : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IDepartment, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IDepartment>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IDepartment>, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
		string _Name;
		string _code;
		public Department(Session session) : base(session) {
			// Runs for loaded and new objects alike; for new ones AfterConstruction calls
			// CreateLogics a second time. It is empty here.
			this.CreateLogics();
		}
		void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue){this.OnChanging(propertyName, newValue);}
		protected virtual void OnChanging(string propertyName, object newValue) {
			// While XPO fills the object from storage, stored values must not trigger change
			// logic, so the hook is skipped.
			if (this.IsLoading) {
				return;
			}
			InvokeBeforeChangeLogic(propertyName, newValue);
		}
		protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
		}
		void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue){this.OnChanged(propertyName, oldValue, newValue);}
		protected override void OnChanged(string propertyName, object oldValue, object newValue) {
			// The base call comes before the loading check, so the base class sees every change,
			// including those made while loading.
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
			// AfterConstruction runs only for objects created in code, not for ones read back, so
			// only new departments get a new Guid as their key.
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
		DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IDepartment> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IDepartment>.PersistentInterfaceData {
			get {
				return this;
			}
		}
		ZalroTor.Module.BusinessObjects.Payroll.IDepartment DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IDepartment>.Instance {
			get {
				return this;
			}
		}
		#endregion
		// Logics
		protected virtual void CreateLogics() {
		}
		#region IDepartment members
		public string Name {
			get {
				return _Name;
			}
			set {
				// OnChanging runs before the value is stored, even when the new value equals the
				// old one; the after-change hook follows only when SetPropertyValue sees a real
				// change.
				OnChanging(nameof(Name), value);
				SetPropertyValue(nameof(Name), ref _Name, value);
			}
		}
		public string code {
			get {
				return _code;
			}
			set {
				OnChanging(nameof(code), value);
				SetPropertyValue(nameof(code), ref _code, value);
			}
		}
		/// <summary>
		/// Positions reads through the link rows: for each IDepartment_Positions in
		/// IDepartment_Positions_Positions__Links it takes that row's IDepartment_Positions_Link,
		/// which holds a Designation.
		/// </summary>
		[ManyToManyAliasAttribute("IDepartment_Positions_Positions__Links", "IDepartment_Positions_Link")]
		public System.Collections.Generic.IList<ZalroTor.Module.BusinessObjects.Payroll.IDesignation> Positions {
			get {
				return GetList<ZalroTor.Module.BusinessObjects.Payroll.IDesignation>(nameof(Positions));
			}
		}
		/// <summary>
		/// Aggregated, so the link rows belong to this department; the association name pairs this
		/// list with IDepartment_Positions.IDesignation_Departments_Link, which points back here.
		/// </summary>
		[AssociationAttribute("ZalroTor.Module.BusinessObjects.Payroll.IDepartment_Positions")]
		[AggregatedAttribute]
		public System.Collections.Generic.IList<IDepartment_Positions> IDepartment_Positions_Positions__Links {
			get {
				return GetList<IDepartment_Positions>(nameof(IDepartment_Positions_Positions__Links));
			}
		}
		/// <summary>
		/// The association name must match the one on the employee side so that both ends describe
		/// one relation.
		/// </summary>
		[AssociationAttribute("IDepartment_Employees")]
		public System.Collections.Generic.IList<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster> Employees {
			get {
				return GetList<ZalroTor.Module.BusinessObjects.Payroll.IEmployeeMaster>(nameof(Employees));
			}
		}
		#endregion IDepartment members
	}
}
