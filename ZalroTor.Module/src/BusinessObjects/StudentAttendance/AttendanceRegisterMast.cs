/*
 * Defines the persistent attendance register for one class section in one month. YearMonth holds
 * the month, and saving copies it into the Month, AMonth and Year fields. The section picker only
 * offers sections of the chosen class. School, academic year and data location are required on
 * save but hidden from the detail view. Month, class and section stay read-only unless the user is
 * an administrator.
 */
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.Utils;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
namespace ZalroTor.Module.BusinessObjects.StudentAttendance
{
    [DefaultClassOptions]
    [NavigationItem("Student Attendance")]
    [System.ComponentModel.DisplayName("AttendanceRegister")]

    public class AttendanceRegisterMast : BasePersistentObject, ISupportSequentialNumber, ISchoolDependent, IAcademicYearDependent , IDataInputDependent
    {
        private ClassMaster objClass;
        private SectionMaster objSection;
        eMonth objDT;
        /// <summary>
        /// This field initializer runs once per instance, so the flag is read when the object is
        /// constructed. A later change to Captions.IsAdministrator does not affect an object that
        /// already exists.
        /// </summary>
        bool Admin = Captions.IsAdministrator;
        /// <summary>
        /// This exposes the flag to the Appearance criteria "IsAdmin = False". It is non-persistent
        /// and hidden, so it is neither stored nor shown.
        /// </summary>
        [NonPersistent, Browsable(false)]
        public bool IsAdmin { get { return Admin; } }
        protected IObjectSpace ObjectSpace
        {
            get;
            set;
        }
        public AttendanceRegisterMast(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// The derived month fields are rebuilt from YearMonth on every save, so they cannot drift
        /// from it.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();
            // Enum.TryParse accepts a numeric string. For a YearMonth in March, "3" becomes the
            // eMonth whose underlying value is 3.
            Enum.TryParse(YearMonth.Month.ToString(), out objDT);
            Month = objDT;
            // This fetches the ConstantInfo in group 69 whose IndexValue equals the month number.
            // That is the same group the AMonth picker is filtered to. If no row matches, AMonth
            // is saved as null.
            ConstantInfo iAMonth = Session.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName =69 and IndexValue = ?", YearMonth.Month));
            AMonth = iAMonth;
            Year = YearMonth.Year;
        }
        [Appearance("Disable AttendanceRegisterMast.AMonth", Enabled = false)]
        [DataSourceCriteria("constantName in (69)")]
        public ConstantInfo AMonth { get; set; }
        [Appearance("Disable AttendanceRegisterMast.Month", Enabled = false)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public eMonth Month { get; set; }
        [Appearance("Disable AttendanceRegisterMast.Year", Enabled = false)]
        public int Year { get; set; }
        /// <summary>
        /// The display format and edit mask show only month and year, but the full date is still
        /// stored.
        /// </summary>
        [ModelDefault("DisplayFormat", "MMM/yyyy")]
        [ModelDefault("EditMask", "MMM/yyyy")]
        [Appearance("Disable AttendanceRegisterMast.YearMonth", Enabled = false, Criteria = "IsAdmin = False")]
        [ImmediatePostData]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public DateTime YearMonth { get; set; }
        public int TotalWorkingDays { get; set; }
        [RuleRequiredField("RuleRequiredField for AttendanceRegisterM.Class", DefaultContexts.Save)]
        [Appearance("Disable AttendanceRegisterMast.ClassName", Enabled = false, Criteria = "IsAdmin = False")]
        [ImmediatePostData]
        public ClassMaster ClassName
        {
            get
            {
                return objClass;
            }
            set
            {
                SetPropertyValue("Class", ref objClass, value);
            }
        }
        [RuleRequiredField("RuleRequiredField for AttendanceRegisterM.Section", DefaultContexts.Save)]
        [DataSourceProperty("ClassName.Sections")]
        [Appearance("Disable AttendanceRegisterMast.SectionName", Enabled = false, Criteria = "IsAdmin = False")]
        [ImmediatePostData]
        public SectionMaster SectionName
        {
            get
            {
                return objSection;
            }
            set
            {
                SetPropertyValue("Section", ref objSection, value);
            }
        }

        [RuleRequiredField("RuleRequiredField for AttendanceRegisterM.AcademicYear",DefaultContexts.Save )]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }
        [RuleRequiredField("RuleRequiredField for AttendanceRegisterM.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }
        [RuleRequiredField("RuleRequired for AttendanceRegisterM.DataInput", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(true)]
        public DataLocation DataInput
        {
            get { return GetPropertyValue<DataLocation>("DataInput"); }
            set { SetPropertyValue<DataLocation>("DataInput", value); }
        }
        [VisibleInDetailView(false), VisibleInListView(false)]
        public int DaysinMonth
        {
            // This is computed from YearMonth on each read. For February 2024 it returns 29.
            get
            {
                return DateTime.DaysInMonth(YearMonth.Year, YearMonth.Month);
            }
        }
        /// <summary>
        /// Because the collection is aggregated, the detail rows are owned by this register and are
        /// handled together with it.
        /// </summary>
        [Aggregated, Association("AttendanceDetReferenceAttendanceMast", typeof(AttendanceRegisterDet))]
        public XPCollection<AttendanceRegisterDet> AttendanceRegisterDets
        {
            get
            {
                return GetCollection<AttendanceRegisterDet>("AttendanceRegisterDets");
            }
        }
    }
}
