/*
 * Holds one student's attendance for a month as 31 day checkboxes, linked to an attendance
 * register detail row and a student section. Both links are required before save. Appearance rules
 * control editing: every day is disabled while Admin, which reads Captions.EditReceiptPayable, is
 * false. Days 29 to 31 are also disabled when DaysinMonth is below their number. ImmediatePostData
 * on each day sends a tick to the object at once, so the view re-applies its rules after every
 * change. AfterConstruction and OnLoaded only call the base class.
 */
using System.ComponentModel;
using System.ComponentModel;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.Settings;
using DevExpress.XtraReports.UI;
using DevExpress.ExpressApp.Win;
using DisplayNameAttribute = DevExpress.Xpo.DisplayNameAttribute;

namespace ZalroTor.Module.BusinessObjects.StudentAttendance
{
    /// <summary>
    /// DefaultClassOptions makes the class available to views and reports, while
    /// NavigationItem(false) keeps it out of the navigation menu. DefaultProperty makes StudentName
    /// the text shown for an instance in lookups and captions.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem(false)]
    [DefaultProperty("StudentName")]
    public class AttendanceSMS : BaseObject
    {
        protected IObjectSpace ObjectSpace { get; set; }
        public AttendanceSMS(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        protected override void OnLoaded()
        {
            base.OnLoaded();
        }

        private AttendanceRegisterDet ObjAttDetID;
        /// <summary>
        /// Validation rejects the save while no register detail row is set; the check runs only in
        /// the Save context.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for AttendanceRegisterD.OID", DefaultContexts.Save)]
        public AttendanceRegisterDet AttDetID
        { 
            get { return ObjAttDetID; }
            set { SetPropertyValue<AttendanceRegisterDet>("Oid", ref ObjAttDetID, value); }
        }

        private StudentSection objStudentName;
        /// <summary>
        /// Required on save in the same way as AttDetID. Its setter goes through SetPropertyValue,
        /// so the change is reported under the name StudentName.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for AttendanceRegisterD.StudentName", DefaultContexts.Save)]
        public StudentSection StudentName { get { return objStudentName; } set { SetPropertyValue<StudentSection>("StudentName", ref objStudentName, value); } }

        private SectionMaster objSection;

        private ClassMaster objClass;
        /// <summary>
        /// Admin reads Captions.EditReceiptPayable each time it is evaluated, whether the instance
        /// was created or loaded, so the appearance rules below see the current value. It is not
        /// stored and not shown in views.
        /// </summary>
        [NonPersistent, Browsable(false)]
        public bool Admin { get { return Captions.EditReceiptPayable; } }
        private bool Manual = Captions.Attend;
        /// <summary>
        /// Day 1, captioned "1" through the Xpo DisplayName alias. The rule disables the editor
        /// whenever Admin evaluates to false, so only while Captions.EditReceiptPayable is true can
        /// the box be changed. D2 to D28 repeat this pattern with their own number. These are
        /// auto-properties, so their setters write the compiler-made field directly rather than
        /// going through SetPropertyValue as the reference properties above do.
        /// </summary>
        [DisplayName("1"), ImmediatePostData]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D1", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D1 { set; get; }
        [DisplayName("2"), ImmediatePostData]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D2", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D2 { set; get; }
        [DisplayName("3"), ImmediatePostData]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D3", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D3 { set; get; }
        [DisplayName("4"), ImmediatePostData]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D4", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D4 { set; get; }
        [DisplayName("5"), ImmediatePostData]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D5", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D5 { set; get; }
        [DisplayName("6"), ImmediatePostData]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D6", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D6 { set; get; }
        [DisplayName("7"), ImmediatePostData]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D7", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D7 { set; get; }
        [DisplayName("8"), ImmediatePostData]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D8", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D8 { set; get; }
        [DisplayName("9"), ImmediatePostData]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D9", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D9 { set; get; }
        [DisplayName("10"), ImmediatePostData]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D10", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D10 { set; get; }
        [DisplayName("11"), ImmediatePostData]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D11", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D11 { set; get; }
        [DisplayName("12"), ImmediatePostData]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D12", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D12 { set; get; }
        [DisplayName("13"), ImmediatePostData]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D13", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D13 { set; get; }
        [DisplayName("14"), ImmediatePostData]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D14", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D14 { set; get; }
        [DisplayName("15"), ImmediatePostData]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D15", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D15 { set; get; }
        [DisplayName("16"), ImmediatePostData]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D16", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D16 { set; get; }
        [DisplayName("17"), ImmediatePostData]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D17", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D17 { set; get; }
        [DisplayName("18"), ImmediatePostData]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D18", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D18 { set; get; }
        [DisplayName("19"), ImmediatePostData]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D19", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D19 { set; get; }
        [DisplayName("20"), ImmediatePostData]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D20", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D20 { set; get; }
        [DisplayName("21"), ImmediatePostData]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D21", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D21 { set; get; }
        [DisplayName("22"), ImmediatePostData]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D22", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D22 { set; get; }
        [DisplayName("23"), ImmediatePostData]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D23", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D23 { set; get; }
        [DisplayName("24"), ImmediatePostData]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D24", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D24 { set; get; }
        [DisplayName("25"), ImmediatePostData]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D25", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D25 { set; get; }
        [DisplayName("26"), ImmediatePostData]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D26", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D26 { set; get; }
        [DisplayName("27"), ImmediatePostData]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D27", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D27 { set; get; }
        [DisplayName("28"), ImmediatePostData]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D28", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D28 { set; get; }

        /// <summary>
        /// Carries two disabling rules, and either one matching is enough to disable the editor.
        /// The first compares DaysinMonth with 29, so in a 28-day month the box stays locked even
        /// when Admin is true.
        /// </summary>
        [DisplayName("29"), ImmediatePostData]
        [AppearanceAttribute("AttendanceRegisterD.D29 A", Criteria = "DaysinMonth<29", Enabled = false)]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D29", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D29 { set; get; }
        /// <summary>
        /// Locked when DaysinMonth is under 30. For a 29-day month, 29&lt;29 is false but 29&lt;30
        /// holds, so D29 stays editable for an admin while D30 and D31 lock.
        /// </summary>
        [DisplayName("30"), ImmediatePostData]
        [AppearanceAttribute("AttendanceRegisterD.D30", Criteria = "DaysinMonth<30", Enabled = false)]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D30", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D30 { set; get; }
        /// <summary>
        /// Locked only when DaysinMonth is under 31. A 30-day month passes the D29 and D30 checks
        /// (30&lt;29 and 30&lt;30 are both false), but 30&lt;31 holds, so only this day locks. A
        /// 31-day month leaves all 31 days to the Admin rule alone.
        /// </summary>
        [DisplayName("31"), ImmediatePostData]
        [AppearanceAttribute("AttendanceRegisterD.D31", Criteria = "DaysinMonth<31", Enabled = false)]
        [AppearanceAttribute("Disable AttendanceRegisterDet.D31", Enabled = false, Criteria = "Admin= 'False'")]
        public bool D31 { set; get; }
    }
}
