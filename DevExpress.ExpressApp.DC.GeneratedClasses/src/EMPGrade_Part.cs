/*
 * Persists a pay grade with its salary figures, its school and a user restriction flag. Each
 * setter routes through OnChanging, and once XPO's SetPropertyValue stores a real change it also
 * goes through OnChanged, where only IsBasicOnGross is handed to GradeMasterLogic; both hooks are
 * silent during loading. AfterConstruction keys a new grade with a Guid and creates its aggregated
 * user-friendly-id data object. It then hands the grade and its object space to the school logic
 * and the user restriction logic. The read-only Code and SNo are computed on every read rather
 * than stored.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
	public partial class EMPGrade : ZalroTor.Module.Utils.BasePersistentObject, ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade>, ZalroTor.Module.Utils.ISchoolDependent, ZalroTor.Module.BusinessObjects.Payroll.IRestrictForUserDependent, ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent>, ZalroTor.Module.Utils.ISupportSequentialNumber, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
		#region definition of aggregated LogicInterface properties
		#region definition of IUserFriendlyIdDomainComponent_Data
		/// <summary>
		/// Persisted and aggregated, so the data object lives and is deleted with the grade;
		/// CreateAggregatedData builds it for new grades.
		/// </summary>
		[PersistentAttribute(null), AggregatedAttribute()]
		private IUserFriendlyIdDomainComponent_Data_EMPGrade IUserFriendlyIdDomainComponent_Data;
		#endregion definition of IUserFriendlyIdDomainComponent_Data

		#endregion definition of aggregated LogicInterface properties
		string _Name;
		string _Description;
		string _Level;
		decimal _GovtMinBasic;
		bool _IsBasicOnGross;
		decimal _BasicSalary;
		double _PerBasic;
		ZalroTor.Module.BusinessObjects.Master.School _SchoolId;
		bool _RestrictForUser;
		public EMPGrade(Session session) : base(session) {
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
			if (this.IsLoading) {
				return;
			}
			InvokeAfterChangeLogic(propertyName, oldValue, newValue);
		}
		protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
			// The property name is matched as a literal string, so renaming IsBasicOnGross means
			// changing it here too; no other property triggers after-change logic.
			if(propertyName == "IsBasicOnGross") {
				ZalroTor.Module.BusinessObjects.Payroll.GradeMasterLogic.AfterChange_IsBasicOnGross(this);
			}
		}
		public override void AfterConstruction() {
			base.AfterConstruction();
			this.Oid = System.Guid.NewGuid();
			// The aggregated data object is created before InvokeAfterConstructionLogic, so the
			// logic calls that follow already find it in place.
			this.CreateAggregatedData();
			this.CreateLogics();
			InitializeDefaultValues();
			InvokeAfterConstructionLogic();
		}
		protected virtual void CreateAggregatedData() {
			this.IUserFriendlyIdDomainComponent_Data = new IUserFriendlyIdDomainComponent_Data_EMPGrade(this);
		}
		protected virtual void InitializeDefaultValues() {
		}
		protected virtual void InvokeAfterConstructionLogic() {
			// Each call looks up the object space holding this grade and passes it along with the
			// grade; the school logic runs before the user restriction logic.
			ZalroTor.Module.Utils.SchoolDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
			ZalroTor.Module.BusinessObjects.Payroll.RestrictForUserDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
		}
		#region DomainXafObject members
		DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade>.PersistentInterfaceData {
			get { 
				return this;
			}
		}
		ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IEMPGrade>.Instance {
			get { 
				return this;
			}
		}
		#endregion
		// Logics
		#region IUserFriendlyIdDomainComponent implementation
		public virtual string _Get_Code() {
			// GradeMasterLogic produces the code each time it is asked for; nothing is cached
			// here.
			return ZalroTor.Module.BusinessObjects.Payroll.GradeMasterLogic.Get_Code(this);
		}

		#endregion
		protected virtual void CreateLogics() {
		}
		#region DomainXafObject members
		DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IUserFriendlyIdDomainComponent>.PersistentInterfaceData {
			get { 
				// Unlike IEMPGrade, whose data holder is the grade itself, this interface's data
				// is the separate aggregated object.
				return IUserFriendlyIdDomainComponent_Data;
			}
		}
		#endregion
		#region IEMPGrade members
		/// <summary>
		/// SNo is evaluated from the alias on each read, and queries can also filter and sort on
		/// it; for example, a SequentialNumber that converts to 12 gives 12, and a null evaluation
		/// gives 0.
		/// </summary>
		[DevExpress.Xpo.PersistentAliasAttribute("ToInt(SequentialNumber)")]
		public int SNo {
			get {
				object tempValue = EvaluateAlias(nameof(SNo));
				if (tempValue != null) {
					return (int)tempValue;
				}
				return 0;
			}
		}
		public string Name {
			get {
				return _Name;
			}
			set {
				OnChanging(nameof(Name), value);
				SetPropertyValue(nameof(Name), ref _Name, value);
			}
		}
		/// <summary>
		/// Size Unlimited stores the description in a column with no length limit.
		/// </summary>
		[DevExpress.Xpo.SizeAttribute(DevExpress.Xpo.SizeAttribute.Unlimited)]
		public string Description {
			get {
				return _Description;
			}
			set {
				OnChanging(nameof(Description), value);
				SetPropertyValue(nameof(Description), ref _Description, value);
			}
		}
		public string Level {
			get {
				return _Level;
			}
			set {
				OnChanging(nameof(Level), value);
				SetPropertyValue(nameof(Level), ref _Level, value);
			}
		}
		public decimal GovtMinBasic {
			get {
				return _GovtMinBasic;
			}
			set {
				OnChanging(nameof(GovtMinBasic), value);
				SetPropertyValue(nameof(GovtMinBasic), ref _GovtMinBasic, value);
			}
		}
		/// <summary>
		/// Changing this flag outside loading is the one change that reaches
		/// GradeMasterLogic.AfterChange_IsBasicOnGross.
		/// </summary>
		public bool IsBasicOnGross {
			get {
				return _IsBasicOnGross;
			}
			set {
				OnChanging(nameof(IsBasicOnGross), value);
				SetPropertyValue(nameof(IsBasicOnGross), ref _IsBasicOnGross, value);
			}
		}
		public decimal BasicSalary {
			get {
				return _BasicSalary;
			}
			set {
				OnChanging(nameof(BasicSalary), value);
				SetPropertyValue(nameof(BasicSalary), ref _BasicSalary, value);
			}
		}
		public double PerBasic {
			get {
				return _PerBasic;
			}
			set {
				OnChanging(nameof(PerBasic), value);
				SetPropertyValue(nameof(PerBasic), ref _PerBasic, value);
			}
		}
		public ZalroTor.Module.BusinessObjects.Master.School SchoolId {
			get {
				return _SchoolId;
			}
			set {
				OnChanging(nameof(SchoolId), value);
				SetPropertyValue(nameof(SchoolId), ref _SchoolId, value);
			}
		}
		public bool RestrictForUser {
			get {
				return _RestrictForUser;
			}
			set {
				OnChanging(nameof(RestrictForUser), value);
				SetPropertyValue(nameof(RestrictForUser), ref _RestrictForUser, value);
			}
		}
		/// <summary>
		/// Not stored: each read calls _Get_Code, which is virtual and so can be overridden.
		/// </summary>
		[NonPersistentAttribute]
		public string Code {
			get {
				return _Get_Code();
			}
		}
		#endregion IEMPGrade members
	}
}
