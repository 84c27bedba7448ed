/*
 * Holds one employee's manual attendance for a month as a persistent XPO object. It stores the
 * period (month, year, start and end dates), the employee and payment type, thirty-one string
 * slots for the days, and a set of numeric totals. Every setter calls OnChanging and then
 * SetPropertyValue, which stores the value and, through XPO, raises OnChanged, so before-change
 * and after-change hooks surround each edit. Both hooks return early while the object is loading,
 * so values read from the database trigger no custom logic. New objects pass through
 * AfterConstruction, which assigns an Oid and then hands the object, with its object space, to the
 * school, user-restriction and academic-year logic classes.
 */
using System;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Payroll;

namespace DevExpress.ExpressApp.DC.GeneratedClasses {
	/// <summary>
	/// Serves as its own persistent-interface data: both explicit IPersistentInterface members
	/// return this, so code holding IManualAttendance works on the same instance XPO stores. It
	/// also takes change notifications through IPropertyChangeNotificationReceiver and routes them
	/// into the same hooks its setters use.
	/// </summary>
	public class ManualAttendance : DCBaseObject, ZalroTor.Module.BusinessObjects.Payroll.IManualAttendance, DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IManualAttendance>, DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IManualAttendance>, ZalroTor.Module.Utils.ISchoolDependent, ZalroTor.Module.BusinessObjects.Payroll.IRestrictForUserDependent, ZalroTor.Module.Utils.IAcademicYearDependent, DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver {
		/// <summary>
		/// Backing fields are written only through SetPropertyValue in the matching setters;
		/// assigning one directly would skip OnChanging, OnChanged and the change tracking XPO
		/// performs inside SetPropertyValue.
		/// </summary>
		private ConstantInfo _MonthName;
		private eMonthName _Month;
		private Int32 _Year;
		private DateTime _StartDate;
		private DateTime _EndDate;
		private IEmployeeMaster _EmployeeName;
		private ePaymenyType _PaymentType;
		/// <summary>
		/// Day slots One to ThirtyOne hold free text per day; this class applies no format check to
		/// them and keeps no link between them and StartDate, EndDate or the totals.
		/// </summary>
		private String _One;
		private String _Two;
		private String _Three;
		private String _Four;
		private String _Five;
		private String _Six;
		private String _Seven;
		private String _Eight;
		private String _Nine;
		private String _Ten;
		private String _Eleven;
		private String _Twelve;
		private String _Thirteen;
		private String _Fouteen;
		private String _Fifteen;
		private String _Sixteen;
		private String _Seventeen;
		private String _Eighteen;
		private String _Nineteen;
		private String _Twenty;
		private String _TwentyOne;
		private String _TwentyTwo;
		private String _TwentyThree;
		private String _TwentyFour;
		private String _TwentyFive;
		private String _TwentySix;
		private String _TwentySeven;
		private String _TwentyEight;
		private String _TwentyNine;
		private String _Thirty;
		private String _ThirtyOne;
		/// <summary>
		/// Totals are plain stored doubles; nothing in this class derives them from the day slots,
		/// so each one holds whatever was last assigned to it.
		/// </summary>
		private double _TotalDays;
		private double _TotalPresent;
		private double _PresentDays;
		private double _WeekOff;
		private double _Holiday;
		private double _Leave;
		private double _LeaveAdj;
		private double _LeaveAct;
		private double _LOP;
		private double _LOPAct;
		private double _LOPAdj;
		private double _Permission;
		private double _PerAdj;
		private double _LC;
		private double _LateComing;
		private double _EarlyGoing;
		private double _LOPMin;
		private double _LeaveBalance;
		private double _ExtraDays;
		/// <summary>
		/// These three fields back the ISchoolDependent, IRestrictForUserDependent and
		/// IAcademicYearDependent interfaces, whose logic classes receive this object in
		/// InvokeAfterConstructionLogic.
		/// </summary>
		private School _SchoolId;
		private Boolean _RestrictForUser;
		private AcademicYearMaster _AcademicYearId;
		/// <summary>
		/// Runs for new objects and for objects loaded from the database alike, so it only calls
		/// CreateLogics; the Oid and the dependent logic are set in AfterConstruction, which XPO
		/// calls only for newly created objects.
		/// </summary>
		public ManualAttendance(DevExpress.Xpo.Session session) : 
				base(session) {
			CreateLogics();
		}
		/// <summary>
		/// Routes outside change notifications to OnChanging, so they and setter-driven changes
		/// share the same IsLoading guard and hook.
		/// </summary>
		void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanging(string propertyName, object newValue) {
			OnChanging(propertyName,newValue);
		}
		/// <summary>
		/// Called before the field is assigned, with the proposed value; because setters call it
		/// before SetPropertyValue compares old and new, it fires even when the new value equals
		/// the current one.
		/// </summary>
		protected virtual void OnChanging(string propertyName, object newValue) {
			if (this.IsLoading)
				return;
			// InvokeBeforeChangeLogic is empty here; an override is where a value can be inspected
			// before it is stored.
			InvokeBeforeChangeLogic(propertyName, newValue);
		}
		protected virtual void InvokeBeforeChangeLogic(string propertyName, object newValue) {
		}
		/// <summary>
		/// Forwards to OnChanged, so an outside notification also runs XPO's base change handling,
		/// not just the after-change hook.
		/// </summary>
		void DevExpress.ExpressApp.DC.ClassGeneration.IPropertyChangeNotificationReceiver.PropertyChanged(string propertyName, object oldValue, object newValue) {
			OnChanged(propertyName, oldValue, newValue);
		}
		/// <summary>
		/// Reached from the receiver above and from SetPropertyValue whenever a stored value
		/// changes.
		/// </summary>
		protected override void OnChanged(string propertyName, object oldValue, object newValue) {
			// The base call comes before the IsLoading check, so XPO's own change handling runs
			// even during loading; only the custom after-change logic is skipped.
			base.OnChanged(propertyName, oldValue, newValue);
			if (this.IsLoading)
				return;
			InvokeAfterChangeLogic(propertyName, oldValue, newValue);
		}
		/// <summary>
		/// Empty here; an override receives the property name with its old and new values after the
		/// value is stored.
		/// </summary>
		protected virtual void InvokeAfterChangeLogic(string propertyName, object oldValue, object newValue) {
		}
		/// <summary>
		/// Steps run in a fixed order: base setup, a fresh Oid, aggregated data, logics, default
		/// values and finally the dependent logic, so the logic classes see an object whose key and
		/// defaults are already set.
		/// </summary>
		public override void AfterConstruction() {
			base.AfterConstruction();
			// Each new object gets a new random Guid, assigned before any hook runs so every later
			// step works with the object's final key.
			this.Oid = Guid.NewGuid();
			CreateAggregatedData();
			// CreateLogics also runs in the constructor, so on a new object it runs twice; any
			// override must tolerate being called twice.
			CreateLogics();
			// Runs before InvokeAfterConstructionLogic, so a value the dependent logic assigns
			// overwrites any default set here for the same property.
			InitializeDefaultValues();
			InvokeAfterConstructionLogic();
		}
		protected virtual void CreateAggregatedData() {
		}
		protected virtual void InitializeDefaultValues() {
		}
		protected virtual void InvokeAfterConstructionLogic() {
			// IsLoading is false at this point, so any property the logic classes set passes
			// through OnChanging and OnChanged. The three calls run in order (school, then user
			// restriction, then academic year), and each looks up the owning object space again.
			ZalroTor.Module.Utils.SchoolDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
			ZalroTor.Module.BusinessObjects.Payroll.RestrictForUserDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
			ZalroTor.Module.Utils.AcademicYearDependentLogic.AfterConstruction(this, DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this));
		}
		protected virtual void CreateLogics() {
		}
		/// <summary>
		/// Returns this: the object is both the persistent interface and its own data holder.
		/// </summary>
		DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IManualAttendance> DevExpress.Xpo.Helpers.IPersistentInterface<ZalroTor.Module.BusinessObjects.Payroll.IManualAttendance>.PersistentInterfaceData {
			get {
				return this;
			}
		}
		/// <summary>
		/// Also returns this, so going through either interface yields the same object.
		/// </summary>
		ZalroTor.Module.BusinessObjects.Payroll.IManualAttendance DevExpress.Xpo.Helpers.IPersistentInterfaceData<ZalroTor.Module.BusinessObjects.Payroll.IManualAttendance>.Instance {
			get {
				return this;
			}
		}
		/// <summary>
		/// MonthName holds a ConstantInfo reference while Month holds an eMonthName value; they are
		/// stored separately and neither setter updates the other.
		/// </summary>
		public ConstantInfo MonthName {
			get {
				return _MonthName;
			}
			set {
				// The string passed here and to SetPropertyValue must match the property name,
				// since it is the name the hooks and XPO's change tracking receive.
				OnChanging("MonthName", value);
				SetPropertyValue<ConstantInfo>("MonthName", ref _MonthName, value );
			}
		}
		public eMonthName Month {
			get {
				return _Month;
			}
			set {
				OnChanging("Month",value);
				SetPropertyValue<eMonthName>("Month", ref _Month, value );
			}
		}
		public Int32 Year {
			get {
				return _Year;
			}
			set {
				OnChanging("Year",value);
				SetPropertyValue<Int32>("Year", ref _Year, value );
			}
		}
		public DateTime StartDate {
			get {
				return _StartDate;
			}
			set {
				OnChanging("StartDate",value);
				SetPropertyValue<DateTime>("StartDate", ref _StartDate, value );
			}
		}
		public DateTime EndDate {
			get {
				return _EndDate;
			}
			set {
				OnChanging("EndDate",value);
				SetPropertyValue<DateTime>("EndDate", ref _EndDate, value );
			}
		}
		public IEmployeeMaster EmployeeName {
			get {
				return _EmployeeName;
			}
			set {
				OnChanging("EmployeeName", value);
				SetPropertyValue<IEmployeeMaster>("EmployeeName", ref _EmployeeName, value );
			}
		}
		public ePaymenyType PaymentType {
			get {
				return _PaymentType;
			}
			set {
				OnChanging("PaymentType",value);
				SetPropertyValue<ePaymenyType>("PaymentType", ref _PaymentType, value );
			}
		}
		/// <summary>
		/// One through ThirtyOne all follow this pattern; their names, Fouteen included, are the
		/// strings passed to SetPropertyValue and the hooks, so a rename must change the property
		/// and both strings together.
		/// </summary>
		public String One {
			get {
				return _One;
			}
			set {
				OnChanging("One", value);
				SetPropertyValue<String>("One", ref _One, value );
			}
		}
		public String Two {
			get {
				return _Two;
			}
			set {
				OnChanging("Two", value);
				SetPropertyValue<String>("Two", ref _Two, value );
			}
		}
		public String Three {
			get {
				return _Three;
			}
			set {
				OnChanging("Three", value);
				SetPropertyValue<String>("Three", ref _Three, value );
			}
		}
		public String Four {
			get {
				return _Four;
			}
			set {
				OnChanging("Four", value);
				SetPropertyValue<String>("Four", ref _Four, value );
			}
		}
		public String Five {
			get {
				return _Five;
			}
			set {
				OnChanging("Five", value);
				SetPropertyValue<String>("Five", ref _Five, value );
			}
		}
		public String Six {
			get {
				return _Six;
			}
			set {
				OnChanging("Six", value);
				SetPropertyValue<String>("Six", ref _Six, value );
			}
		}
		public String Seven {
			get {
				return _Seven;
			}
			set {
				OnChanging("Seven", value);
				SetPropertyValue<String>("Seven", ref _Seven, value );
			}
		}
		public String Eight {
			get {
				return _Eight;
			}
			set {
				OnChanging("Eight", value);
				SetPropertyValue<String>("Eight", ref _Eight, value );
			}
		}
		public String Nine {
			get {
				return _Nine;
			}
			set {
				OnChanging("Nine", value);
				SetPropertyValue<String>("Nine", ref _Nine, value );
			}
		}
		public String Ten {
			get {
				return _Ten;
			}
			set {
				OnChanging("Ten", value);
				SetPropertyValue<String>("Ten", ref _Ten, value );
			}
		}
		public String Eleven {
			get {
				return _Eleven;
			}
			set {
				OnChanging("Eleven", value);
				SetPropertyValue<String>("Eleven", ref _Eleven, value );
			}
		}
		public String Twelve {
			get {
				return _Twelve;
			}
			set {
				OnChanging("Twelve", value);
				SetPropertyValue<String>("Twelve", ref _Twelve, value );
			}
		}
		public String Thirteen {
			get {
				return _Thirteen;
			}
			set {
				OnChanging("Thirteen", value);
				SetPropertyValue<String>("Thirteen", ref _Thirteen, value );
			}
		}
		public String Fouteen {
			get {
				return _Fouteen;
			}
			set {
				OnChanging("Fouteen", value);
				SetPropertyValue<String>("Fouteen", ref _Fouteen, value );
			}
		}
		public String Fifteen {
			get {
				return _Fifteen;
			}
			set {
				OnChanging("Fifteen", value);
				SetPropertyValue<String>("Fifteen", ref _Fifteen, value );
			}
		}
		public String Sixteen {
			get {
				return _Sixteen;
			}
			set {
				OnChanging("Sixteen", value);
				SetPropertyValue<String>("Sixteen", ref _Sixteen, value );
			}
		}
		public String Seventeen {
			get {
				return _Seventeen;
			}
			set {
				OnChanging("Seventeen", value);
				SetPropertyValue<String>("Seventeen", ref _Seventeen, value );
			}
		}
		public String Eighteen {
			get {
				return _Eighteen;
			}
			set {
				OnChanging("Eighteen", value);
				SetPropertyValue<String>("Eighteen", ref _Eighteen, value );
			}
		}
		public String Nineteen {
			get {
				return _Nineteen;
			}
			set {
				OnChanging("Nineteen", value);
				SetPropertyValue<String>("Nineteen", ref _Nineteen, value );
			}
		}
		public String Twenty {
			get {
				return _Twenty;
			}
			set {
				OnChanging("Twenty", value);
				SetPropertyValue<String>("Twenty", ref _Twenty, value );
			}
		}
		public String TwentyOne {
			get {
				return _TwentyOne;
			}
			set {
				OnChanging("TwentyOne", value);
				SetPropertyValue<String>("TwentyOne", ref _TwentyOne, value );
			}
		}
		public String TwentyTwo {
			get {
				return _TwentyTwo;
			}
			set {
				OnChanging("TwentyTwo", value);
				SetPropertyValue<String>("TwentyTwo", ref _TwentyTwo, value );
			}
		}
		public String TwentyThree {
			get {
				return _TwentyThree;
			}
			set {
				OnChanging("TwentyThree", value);
				SetPropertyValue<String>("TwentyThree", ref _TwentyThree, value );
			}
		}
		public String TwentyFour {
			get {
				return _TwentyFour;
			}
			set {
				OnChanging("TwentyFour", value);
				SetPropertyValue<String>("TwentyFour", ref _TwentyFour, value );
			}
		}
		public String TwentyFive {
			get {
				return _TwentyFive;
			}
			set {
				OnChanging("TwentyFive", value);
				SetPropertyValue<String>("TwentyFive", ref _TwentyFive, value );
			}
		}
		public String TwentySix {
			get {
				return _TwentySix;
			}
			set {
				OnChanging("TwentySix", value);
				SetPropertyValue<String>("TwentySix", ref _TwentySix, value );
			}
		}
		public String TwentySeven {
			get {
				return _TwentySeven;
			}
			set {
				OnChanging("TwentySeven", value);
				SetPropertyValue<String>("TwentySeven", ref _TwentySeven, value );
			}
		}
		public String TwentyEight {
			get {
				return _TwentyEight;
			}
			set {
				OnChanging("TwentyEight", value);
				SetPropertyValue<String>("TwentyEight", ref _TwentyEight, value );
			}
		}
		public String TwentyNine {
			get {
				return _TwentyNine;
			}
			set {
				OnChanging("TwentyNine", value);
				SetPropertyValue<String>("TwentyNine", ref _TwentyNine, value );
			}
		}
		public String Thirty {
			get {
				return _Thirty;
			}
			set {
				OnChanging("Thirty", value);
				SetPropertyValue<String>("Thirty", ref _Thirty, value );
			}
		}
		public String ThirtyOne {
			get {
				return _ThirtyOne;
			}
			set {
				OnChanging("ThirtyOne", value);
				SetPropertyValue<String>("ThirtyOne", ref _ThirtyOne, value );
			}
		}
		/// <summary>
		/// TotalDays and the other doubles accept any value, including negative or fractional ones;
		/// no setter clamps or validates them.
		/// </summary>
		public double TotalDays {
			get {
				return _TotalDays;
			}
			set {
				OnChanging("TotalDays",value);
				SetPropertyValue<double>("TotalDays", ref _TotalDays, value );
			}
		}
		public double TotalPresent {
			get {
				return _TotalPresent;
			}
			set {
				OnChanging("TotalPresent",value);
				SetPropertyValue<double>("TotalPresent", ref _TotalPresent, value );
			}
		}
		public double PresentDays {
			get {
				return _PresentDays;
			}
			set {
				OnChanging("PresentDays",value);
				SetPropertyValue<double>("PresentDays", ref _PresentDays, value );
			}
		}
		public double WeekOff {
			get {
				return _WeekOff;
			}
			set {
				OnChanging("WeekOff",value);
				SetPropertyValue<double>("WeekOff", ref _WeekOff, value );
			}
		}
		public double Holiday {
			get {
				return _Holiday;
			}
			set {
				OnChanging("Holiday",value);
				SetPropertyValue<double>("Holiday", ref _Holiday, value );
			}
		}
		public double Leave {
			get {
				return _Leave;
			}
			set {
				OnChanging("Leave",value);
				SetPropertyValue<double>("Leave", ref _Leave, value );
			}
		}
		public double LeaveAdj {
			get {
				return _LeaveAdj;
			}
			set {
				OnChanging("LeaveAdj",value);
				SetPropertyValue<double>("LeaveAdj", ref _LeaveAdj, value );
			}
		}
		public double LeaveAct {
			get {
				return _LeaveAct;
			}
			set {
				OnChanging("LeaveAct",value);
				SetPropertyValue<double>("LeaveAct", ref _LeaveAct, value );
			}
		}
		public double LOP {
			get {
				return _LOP;
			}
			set {
				OnChanging("LOP",value);
				SetPropertyValue<double>("LOP", ref _LOP, value );
			}
		}
		public double LOPAct {
			get {
				return _LOPAct;
			}
			set {
				OnChanging("LOPAct",value);
				SetPropertyValue<double>("LOPAct", ref _LOPAct, value );
			}
		}
		public double LOPAdj {
			get {
				return _LOPAdj;
			}
			set {
				OnChanging("LOPAdj",value);
				SetPropertyValue<double>("LOPAdj", ref _LOPAdj, value );
			}
		}
		public double Permission {
			get {
				return _Permission;
			}
			set {
				OnChanging("Permission",value);
				SetPropertyValue<double>("Permission", ref _Permission, value );
			}
		}
		public double PerAdj {
			get {
				return _PerAdj;
			}
			set {
				OnChanging("PerAdj",value);
				SetPropertyValue<double>("PerAdj", ref _PerAdj, value );
			}
		}
		public double LC {
			get {
				return _LC;
			}
			set {
				OnChanging("LC",value);
				SetPropertyValue<double>("LC", ref _LC, value );
			}
		}
		public double LateComing {
			get {
				return _LateComing;
			}
			set {
				OnChanging("LateComing",value);
				SetPropertyValue<double>("LateComing", ref _LateComing, value );
			}
		}
		public double EarlyGoing {
			get {
				return _EarlyGoing;
			}
			set {
				OnChanging("EarlyGoing",value);
				SetPropertyValue<double>("EarlyGoing", ref _EarlyGoing, value );
			}
		}
		public double LOPMin {
			get {
				return _LOPMin;
			}
			set {
				OnChanging("LOPMin",value);
				SetPropertyValue<double>("LOPMin", ref _LOPMin, value );
			}
		}
		public double LeaveBalance {
			get {
				return _LeaveBalance;
			}
			set {
				OnChanging("LeaveBalance",value);
				SetPropertyValue<double>("LeaveBalance", ref _LeaveBalance, value );
			}
		}
		public double ExtraDays {
			get {
				return _ExtraDays;
			}
			set {
				OnChanging("ExtraDays",value);
				SetPropertyValue<double>("ExtraDays", ref _ExtraDays, value );
			}
		}
		/// <summary>
		/// SchoolId and AcademicYearId reference other persistent objects; the setter accepts null,
		/// which clears the reference.
		/// </summary>
		public School SchoolId {
			get {
				return _SchoolId;
			}
			set {
				OnChanging("SchoolId", value);
				SetPropertyValue<School>("SchoolId", ref _SchoolId, value );
			}
		}
		/// <summary>
		/// A new object keeps the bool default of false unless RestrictForUserDependentLogic
		/// assigns it during construction.
		/// </summary>
		public Boolean RestrictForUser {
			get {
				return _RestrictForUser;
			}
			set {
				OnChanging("RestrictForUser",value);
				SetPropertyValue<Boolean>("RestrictForUser", ref _RestrictForUser, value );
			}
		}
		public AcademicYearMaster AcademicYearId {
			get {
				return _AcademicYearId;
			}
			set {
				OnChanging("AcademicYearId", value);
				// As with every setter here, a change made while IsLoading is true still reaches
				// SetPropertyValue; only the custom before-change and after-change logic is
				// skipped.
				SetPropertyValue<AcademicYearMaster>("AcademicYearId", ref _AcademicYearId, value );
			}
		}
	}
}
