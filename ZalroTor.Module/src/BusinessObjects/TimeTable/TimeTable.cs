/*
 * Defines a persistent timetable entry that stores a section, subject, teacher, weekday and
 * optional lab group, allotment, combined class or lab split as object references. Hidden text ID
 * columns are stored beside those references. Almost every property is marked read-only in the UI,
 * so entries are expected to be filled in by code rather than typed in by a user. School and
 * academic year are kept on each entry, as on the other timetable objects. No validation rules are
 * declared, so any field may be saved empty.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Accounts;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StaffInfo;

namespace ZalroTor.Module.BusinessObjects.TimeTable
{
    /// <summary>
    /// One scheduled entry: a subject and teacher for a section on a weekday, optionally tied to a
    /// lab split or combined class.
    /// </summary>
    [DefaultClassOptions(), NavigationItem(true, GroupName = "Time Table"), DefaultProperty("ID")]
    public class TimeTable : BaseObject, ISchoolDependent, IAcademicYearDependent
    {
        /// <summary>
        /// The session is passed to the base class so the entry is loaded and saved through that
        /// XPO session.
        /// </summary>
        public TimeTable(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }

        /// <summary>
        /// Hidden and read-only, yet DefaultProperty makes it the text shown for this entry in
        /// lookups and captions.
        /// </summary>
        [ModelDefault("AllowEdit", "false"), VisibleInDetailView(false), VisibleInListView(false)]
        public string ID { get; set; }

        [ModelDefault("AllowEdit", "false")]
        public Allotment Allotment { get; set; }
        [ModelDefault("AllowEdit", "false")]
        public SectionMaster Division { get; set; }
        [ModelDefault("AllowEdit", "false")]
        public SubjectMaster SubjectName { get; set; }
        [ModelDefault("AllowEdit", "false")]
        public StaffMaster StaffName { get; set; }
         /// <summary>
         /// Lab group used when the section is split; LabDivision_id carries its ID as text.
         /// </summary>
         [ModelDefault("AllowEdit", "false")]
        public SectionMaster labdivision { get; set; }
        /// <summary>
        /// Text ID columns kept next to the object references, hidden and read-only.
        /// </summary>
        [ModelDefault("AllowEdit", "false"), VisibleInDetailView(false), VisibleInListView(false)]
        public string Division_id { get; set; }
        [ModelDefault("AllowEdit", "false"), VisibleInDetailView(false), VisibleInListView(false)]
        public string Subject_id { get; set; }
        [ModelDefault("AllowEdit", "false"), VisibleInDetailView(false), VisibleInListView(false)]
        public string teacher_Id { get; set; }
        [ModelDefault("AllowEdit", "false"), VisibleInDetailView(false), VisibleInListView(false)]
        public string LabDivision_id { get; set; }
        /// <summary>
        /// The weekday this entry falls on, stored as a reference to the same WeekDays list that
        /// DaySettings uses for its rows.
        /// </summary>
        [ModelDefault("AllowEdit", "false")]
        public WeekDays WeekName { get; set; }
        [ModelDefault("AllowEdit", "false")]
        public CombinedclassMaster CombinedMaster { get; set; }
        [ModelDefault("AllowEdit", "false")]
        public LabBifurcationMaster BifurcationMaster { get; set; }
        
        [ModelDefault("AllowEdit", "false"), VisibleInDetailView(false), VisibleInListView(false)]
        public string Allotment_id { get; set; }

        [ModelDefault("AllowEdit", "false"), VisibleInDetailView(false), VisibleInListView(false)]
        public string Days_Dd { get; set; }

        [ModelDefault("AllowEdit", "false"), VisibleInDetailView(false), VisibleInListView(false)]
        public string CombMast { get; set; }

        [ModelDefault("AllowEdit", "false"), VisibleInDetailView(false), VisibleInListView(false)]
        public string bifMast { get; set; }

        /// <summary>
        /// No range is enforced here, so a new entry starts at 0 periods until code sets a value.
        /// </summary>
        [ModelDefault("AllowEdit", "false")]
        public int NoOfPeriods { get; set; }

        /// <summary>
        /// Flags shown read-only here.
        /// </summary>
        [ModelDefault("AllowEdit", "false")]
        public bool block { get; set; }

        [ModelDefault("AllowEdit", "false")]
        public bool Lock { get; set; }

        /// <summary>
        /// The only property that is both visible and editable in the UI; every other visible
        /// property carries AllowEdit false.
        /// </summary>
        public string description { get; set; }

        /// <summary>
        /// Unlike DaySettings, these carry no required-field rule, so an entry saves even when
        /// either is null.
        /// </summary>
        [VisibleInDetailView(false), VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId { get; set; }

        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId { get; set; }
    }
}
