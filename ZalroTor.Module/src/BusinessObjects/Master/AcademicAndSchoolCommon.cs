/*
 * Defines persistent XPO business objects for a DevExpress XAF application. The first group covers
 * user rights and grading, and the second covers timetable planning. UserAccess extends the
 * built-in permission user with a school link, a set of feature flags, mail settings and three
 * aggregated child collections of department, report and version-2 report rights. Each department
 * right can own its own academic rows. Each right row marks itself Active on its first save.
 * GradeMaster holds percentage bands per class category. The timetable types link a combined-class
 * master to its detail rows, and Allotment derives its class, section and lab class from the two
 * SectionMaster references it holds.
 */
#region Using Directives
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using System.ComponentModel;

using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.MasterDetail;
using DevExpress.ExpressApp.Model.NodeGenerators;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl.PermissionPolicy;
using DevExpress.Xpo.DB;
using DevExpress.ExpressApp.ConditionalAppearance;

using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.TimeTable;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.StaffInfo;
#endregion Using Directives

namespace ZalroTor.Module.BusinessObjects.Master
{
    /// <summary>
    /// Login user type shown in navigation as "Users". It inherits name, password and role handling
    /// from PermissionPolicyUser and adds school-specific rights on top.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Default")]
    [System.ComponentModel.DisplayName("Users")]
    public class UserAccess : PermissionPolicyUser
    {
        //Properties

        public UserAccess(DevExpress.Xpo.Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        protected override void OnLoaded()
        {
            base.OnLoaded();
        }
        /// <summary>
        /// Calls the base save logic first, then clears HRUpdate. As a result, every save of a user
        /// leaves HRUpdate false, whatever the editor set.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();
            HRUpdate = false;
        }

        //Properties
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool AlertMessageOn { get; } = Captions.AlertMessageOn;

        protected IObjectSpace ObjectSpace { get; set; }
        /// <summary>
        /// Every user except the one named 'admin' must be linked to a staff record before saving,
        /// because the rule's TargetCriteria excludes that user name.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for UserAccess.StaffName", DefaultContexts.Save, TargetCriteria = "UserName <> 'admin'")]
        public StaffMaster StaffName { get; set; }
        /// <summary>
        /// Backing field for ResetUserDeptRight, written through SetPropertyValue so that XPO
        /// tracks the change and raises notifications.
        /// </summary>
        private bool RUDR;
        /// <summary>
        /// Hidden for the 'admin' user. ImmediatePostData refreshes the view as soon as the box is
        /// toggled, so the appearance rules on the three rights collections below re-evaluate at
        /// once.
        /// </summary>
        [Appearance("Appearance for  UserAcces ResetUserDeptRight", AppearanceItemType = "ViewItem", Visibility = ViewItemVisibility.Hide, Criteria = "UserName = 'admin'")]
        [ImmediatePostData]
        public bool ResetUserDeptRight
        {
            get
            {
                return RUDR;
            }
            set
            {
                SetPropertyValue<bool>("ResetUserDeptRight", ref RUDR, value);
            }
        }
        private School school;
        /// <summary>
        /// One side of the School-to-users association. Assigning a school here also puts this user
        /// into that school's collection.
        /// </summary>
        [Association("SchoolReferenceUsers", typeof(School))]
        public School School
        {
            get { return school; }
            set { SetPropertyValue<School>("School", ref school, value); }
        }
        /// <summary>
        /// Plain auto-property flags that switch individual screens and actions on or off for this
        /// user. They do not go through SetPropertyValue.
        /// </summary>
        public bool StaffEMAil { get; set; }
        public bool StaffSMS { get; set; }
        public bool StudentEmail { get; set; }
        public bool StudentSMS { get; set; }
        public bool SubjectSkillPerformance { get; set; }
        public bool DailyFeeCollection { get; set; }
        public bool ShowFeeDueList { get; set; }
        public bool ShowTodayFeeCollection { get; set; }
        public bool ShowTodayFeePending { get; set; }
        public bool ShowPhotoGallery { get; set; }
        public bool BackupRestore { get; set; }
        public bool EditReceiptPayable { get; set; }
        public bool DateEdit { get; set; }
        public bool BookReader { get; set; }
        public bool ExamProgressGenerate { get; set; }
        public bool StaffPerformanceReport { get; set; }
        public bool Rescoring { get; set; }
        /// <summary>
        /// Hidden whenever AlertMessageOn is false. AlertMessageOn is read from Captions when the
        /// object is constructed and is not stored, so every user sees the same visibility for the
        /// alert options.
        /// </summary>
        [Appearance("Appearance for  UserAcces AlertPOOn", AppearanceItemType = "ViewItem", Visibility = ViewItemVisibility.Hide, Criteria = "AlertMessageOn = 'false'")]
        public bool AlertPOOn { get; set; }
        [Appearance("Appearance for  UserAcces AlertStudentBirthdayOn", AppearanceItemType = "ViewItem", Visibility = ViewItemVisibility.Hide, Criteria = "AlertMessageOn = 'false'")]
        public bool AlertStudentBirthdayOn { get; set; }
        [Appearance("Appearance for  UserAcces AlertStaffOn", AppearanceItemType = "ViewItem", Visibility = ViewItemVisibility.Hide, Criteria = "AlertMessageOn = 'false'")]
        public bool AlertStaffBirthdayOn { get; set; }
        [Appearance("Appearance for  UserAcces AlertHoildayOn", AppearanceItemType = "ViewItem", Visibility = ViewItemVisibility.Hide, Criteria = "AlertMessageOn = 'false'")]
        public bool AlertHoildayOn { get; set; }
        public bool AlertStudentsDueOn { get; set; }
        public bool PhotoBulkUpload { get; set; }
        /// <summary>
        /// Hidden from both the detail view and the list view, so it can only be changed from code.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public bool ColumnChooserHide { get; set; }
        public bool ImportExportHide { get; set; }
        public bool InventroyItem { get; set; }
        public bool MessItem { get; set; }
        public bool LibraryBook { get; set; }
        public bool OtherItem { get; set; }
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public bool PermententRemove { get; set; }
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public bool EditPromotionResult { get; set; }
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public bool Report { get; set; }
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public bool Settings { get; set; }
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public bool Accounts { get; set; }
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public bool Payroll { get; set; }
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public bool TimeTable { get; set; }
        /// <summary>
        /// Enum setting, hidden from both views, that selects which fee receipt screen the user
        /// gets.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public FeeReceiptScreenType Receipt { get; set; }
        /// <summary>
        /// Enum setting, hidden from both views, that selects which kind of store items is
        /// displayed.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public eItemType DisplayStoreItems { get; set; }
        /// <summary>
        /// Shown only in list views. OnSaving resets it to false on every save, so a true value
        /// lasts only until the object is saved again.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public bool HRUpdate { get; set; }
        /// <summary>
        /// The lookup offers only ERPMaster rows whose MasterName equals 65. The field is hidden
        /// from both views.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]

        [DataSourceCriteria("MasterName = 65")]
        public ERPMaster SMTP { get; set; }
        /// <summary>
        /// The mail account settings are plain strings hidden from both views. The port number is
        /// also held as a string.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public string EMailID { get; set; }
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public string PassWord { get; set; }
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public string PortNo { get; set; }

        /// <summary>
        /// Hidden for 'admin' and while ResetUserDeptRight is false. This makes the reset flag the
        /// switch that exposes the rights editors.
        /// </summary>
        [Appearance("Appearance for  UserAcces UserRightDept", AppearanceItemType = "ViewItem", Visibility = ViewItemVisibility.Hide, Criteria = "UserName = 'admin' or ResetUserDeptRight = false")]
        [Aggregated, Association("DeptReferenceUsers", typeof(UserRightDept))]
        public XPCollection<UserRightDept> UserDepts
        {
            // The name passed here must match the property name, because XPO uses it to find the
            // association collection.
            get { return GetCollection<UserRightDept>("UserDepts"); }
        }
        /// <summary>
        /// Report rights follow the same visibility and ownership rules as the department rows
        /// above.
        /// </summary>
        [Appearance("Appearance for  UserAcces UserRightReport", AppearanceItemType = "ViewItem", Visibility = ViewItemVisibility.Hide, Criteria = "UserName = 'admin' or ResetUserDeptRight = false")]
        [Aggregated, Association("ReportReferenceUsers", typeof(UserRightReport))]
        public XPCollection<UserRightReport> UserReports
        {
            get { return GetCollection<UserRightReport>("UserReports"); }
        }
        /// <summary>
        /// Version-2 report rights sit in a separate association but use the same visibility
        /// criteria as the other two collections.
        /// </summary>
        [Appearance("Appearance for  UserAcces UserRightReport V2", AppearanceItemType = "ViewItem", Visibility = ViewItemVisibility.Hide, Criteria = "UserName = 'admin' or ResetUserDeptRight = false")]
        [Aggregated, Association("ReportV2ReferenceUsers", typeof(UserRightReportV2))]
        public XPCollection<UserRightReportV2> UserReportsV2
        {
            get { return GetCollection<UserRightReportV2>("UserReportsV2"); }
        }
    }
    /// <summary>
    /// Grants one user access to one department. Each row can carry its own class, section and
    /// subject rights in UserDeptAcademic.
    /// </summary>
    public class UserRightDept : BaseObject
    {
        // Constructors
        public UserRightDept(DevExpress.Xpo.Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        protected override void OnLoaded()
        {
            base.OnLoaded();
        }
        protected override void OnSaving()
        {
            // Active is set to true only on the object's first save and before the base save runs.
            // Later saves leave it alone, so a row can be switched off afterwards.
            if (Session.IsNewObject(this)) Active = true;
            base.OnSaving();
        }
        //Properties
        private UserAccess objUserAccess;
        /// <summary>
        /// A department right row cannot be saved without the owning user.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for UserDept.UserAccess", DefaultContexts.Save)]
        [Association("DeptReferenceUsers")]
        public UserAccess UserAccess
        {
            get { return objUserAccess; }
            set { SetPropertyValue<UserAccess>("UserAccess", ref objUserAccess, value); }
        }

        private ERPMaster SDept;
        /// <summary>
        /// The lookup lists only ERPMaster rows with MasterName 14 whose Description is one of the
        /// eight named departments. ImmediatePostData makes the academic-rights visibility below
        /// update as soon as a department is picked.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for UserDept.Department", DefaultContexts.Save)]
        [DataSourceCriteria("MasterName=14 and Description in ('Store','Library','Kitchen','Admin','Academic','Account','Purchase','Transport')"),ImmediatePostData]
        public ERPMaster Department
        {
            get { return SDept; }
            set { SetPropertyValue<ERPMaster>("Department", ref SDept, value); }
        }
        /// <summary>
        /// WorkingDept and Active are plain flags with no change notification.
        /// </summary>
        public bool WorkingDept { get; set; }
        public bool Active { get; set; }
        /// <summary>
        /// In detail views the academic rows are shown only when the chosen department's
        /// DepartmentType is 4 or 6. In every other case they are hidden.
        /// </summary>
        [Appearance("UserRightDept UserDeptAcademic", AppearanceItemType = "ViewItem", Visibility = ViewItemVisibility.Hide, Criteria = "Not Department.DepartmentType in(4,6)", Context = "DetailView")]
        [Aggregated, Association("AcademicReferenceDept", typeof(UserRightAcademic))]
        public XPCollection<UserRightAcademic> UserDeptAcademic
        {
            get { return GetCollection<UserRightAcademic>("UserDeptAcademic"); }
        }

    }

    /// <summary>
    /// One academic right under a department right. It narrows access to a class, an optional
    /// section of that class and a subject of that section.
    /// </summary>
    public class UserRightAcademic : BaseObject
    {
        // Constructors
        public UserRightAcademic(DevExpress.Xpo.Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        protected override void OnLoaded()
        {
            base.OnLoaded();
        }
        protected override void OnSaving()
        {
            // Same first-save rule as the other right rows: a new row starts Active.
            if (Session.IsNewObject(this)) Active = true;
            base.OnSaving();
        }
        //Properties
        private UserRightDept objUserRightDept;
        /// <summary>
        /// An academic right row cannot be saved without its parent department row.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for UserRightAcademic.UserRightDept", DefaultContexts.Save)]
        [Association("AcademicReferenceDept")]
        public UserRightDept  UserRightDept
        {
            get { return objUserRightDept; }
            set { SetPropertyValue<UserRightDept>("UserRightDept", ref objUserRightDept, value); }
        }
        private ClassMaster Class;
        [ImmediatePostData]
        public ClassMaster ClassName
        {
            get { return Class; }
            set
            {
                SetPropertyValue<ClassMaster>("ClassName", ref Class, value);
            }
        }
        private SectionMaster Section;
        /// <summary>
        /// Sections are offered only when their ClassID matches the class chosen above. With no
        /// class chosen, the filter compares against a null value.
        /// </summary>
        [DataSourceCriteria("ClassID = '@This.ClassName'")]
        public SectionMaster SectionName
        {
            get { return Section; }
            set
            {
                SetPropertyValue<SectionMaster>("SectionName", ref Section, value);
            }
        }
        private SectionSubject Subject;
        /// <summary>
        /// The subject lookup is chained to the chosen section in the same way as the section
        /// lookup is chained to the class.
        /// </summary>
        [DataSourceCriteria("SectionName = '@This.SectionName'")]
        public SectionSubject SubjectName
        {
            get { return Subject; }
            set
            {
                SetPropertyValue<SectionSubject>("SubjectName", ref Subject, value);
            }
        }
        /// <summary>
        /// Incharge and Active are plain auto-properties.
        /// </summary>
        public bool Incharge { get; set; }
        public bool Active { get; set; }
    }

    /// <summary>
    /// Grants one user access to one report from ReportData. A new row becomes Active on its first
    /// save.
    /// </summary>
    public class UserRightReport : BaseObject
    {
        // Constructors
        public UserRightReport(DevExpress.Xpo.Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        protected override void OnLoaded()
        {
            base.OnLoaded();
        }
        protected override void OnSaving()
        {
            if (Session.IsNewObject(this)) Active = true;
            base.OnSaving();
        }
        //Properties
        private UserAccess objUserAccess;
        [RuleRequiredField("RuleRequiredField for UserRightReport.UserAccess", DefaultContexts.Save)]
        [Association("ReportReferenceUsers")]
        public UserAccess UserAccess
        {
            get { return objUserAccess; }
            set { SetPropertyValue<UserAccess>("UserAccess", ref objUserAccess, value); }
        }

        private ReportData objReportData;
        /// <summary>
        /// A report right row cannot be saved without a report selected.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for UserRightReport.ReportData", DefaultContexts.Save)]
        public ReportData ReportName
        {
            get { return objReportData; }
            set { SetPropertyValue<ReportData>("ReportName", ref objReportData, value); }
        }
        public bool Active { get; set; }
    }

    // Begin Code for Version2 Reports

    public class UserRightReportV2 : BaseObject
    {
        // Constructors
        public UserRightReportV2(DevExpress.Xpo.Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        protected override void OnLoaded()
        {
            base.OnLoaded();
        }
        protected override void OnSaving()
        {
            if (Session.IsNewObject(this)) Active = true;
            base.OnSaving();
        }
        //Properties
        private UserAccess objUserAccess;
        /// <summary>
        /// Version-2 counterpart of the user link. It uses its own rule name and the
        /// ReportV2ReferenceUsers association, so V2 rows never show up among the version-1 report
        /// rights.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for UserRightReport.UserAccess V2", DefaultContexts.Save)]
        [Association("ReportV2ReferenceUsers")]
        public UserAccess UserAccess
        {
            get { return objUserAccess; }
            set { SetPropertyValue<UserAccess>("UserAccess", ref objUserAccess, value); }
        }

        /// <summary>
        /// Points to ReportDataV2 rather than ReportData and is likewise required on save.
        /// </summary>
        private ReportDataV2 objReportData;
        [RuleRequiredField("RuleRequiredField for UserRightReport.ReportDataV2", DefaultContexts.Save)]
        public ReportDataV2 ReportName
        {
            get { return objReportData; }
            set { SetPropertyValue<ReportDataV2>("ReportName", ref objReportData, value); }
        }
        public bool Active { get; set; }
    }
    // End Code for Version2 Reports
    // End Extended class for Users actions (S,U,D) options with School privilege

    //Exam



    [DefaultClassOptions]
    [NavigationItem("Student Exam")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For Category,Grade", DefaultContexts.Save, "Category, Grade", SkipNullOrEmptyValues = false)]
    [DefaultProperty("Grade")]
    [System.ComponentModel.DisplayName("Grade Master")]
    public class GradeMaster : BaseObject
    {
        public GradeMaster(DevExpress.Xpo.Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        //Properties
        private eClassCategory objCategory;
        /// <summary>
        /// Category and Grade together must be unique: the class-level rule with
        /// SkipNullOrEmptyValues false checks every combination, including empty ones. For example,
        /// grade "A" may exist once per category.
        /// </summary>
        public eClassCategory Category
        {
            get { return objCategory; }
            set { SetPropertyValue<eClassCategory>("Category", ref objCategory, value); }
        }

        private String strGrade;
        [RuleRequiredField("RuleRequiredField for GradeMaster:Grade", DefaultContexts.Save)]
        public String Grade
        {
            get { return strGrade; }
            set { SetPropertyValue<String>("Grade", ref strGrade, value); }
        }

        /// <summary>
        /// FromPercentage and ToPercentage bound the band that maps a percentage to this grade.
        /// Both are doubles, and neither setter compares them with the other.
        /// </summary>
        private Double dblFromPercentage;
        [RuleRequiredField("RuleRequiredField for GradeMaster:FromPercentage", DefaultContexts.Save)]
        public Double FromPercentage
        {
            get { return dblFromPercentage; }
            set { SetPropertyValue<Double>("FromPercentage", ref dblFromPercentage, value); }
        }

        private Double dblToPercentage;
        [RuleRequiredField("RuleRequiredField for GradeMaster:ToPercentage", DefaultContexts.Save)]
        public Double ToPercentage
        {
            get { return dblToPercentage; }
            set { SetPropertyValue<Double>("ToPercentage", ref dblToPercentage, value); }
        }
        /// <summary>
        /// Required, yet hidden from both views, so code must assign the school before the record
        /// is saved.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for GradeMaster.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public School SchoolId
        {
            get
            {
                // There is no backing field. XPO keeps the value in its own property store under
                // the name "SchoolId", and that name must match in both the getter and the setter.
                return GetPropertyValue<School>("SchoolId");
            }
            set
            {
                SetPropertyValue<School>("SchoolId", value);
            }
        }
    }
}

namespace ZalroTor.Module.BusinessObjects.TimeTable
{
    /// <summary>
    /// Header of a combined class: a class plus a period count. Its detail rows list the subject,
    /// staff and section that share the combined slot. AcademicYearId and SchoolId are hidden
    /// properties that tie the record to a year and a school.
    /// </summary>
    [DefaultClassOptions]
    [DefaultProperty("CombinedMasterNo")]
    [NavigationItem(true, GroupName = "Time Table")]

    public class CombinedclassMaster : BaseObject, ISchoolDependent, IAcademicYearDependent
    {

        public CombinedclassMaster(DevExpress.Xpo.Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        //Properties

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [ModelDefault("AllowEdit", "false")]
        public string ID { get; set; }

        /// <summary>
        /// ClassName and NoOfPeriods are read-only in the UI through ModelDefault, so code is
        /// expected to fill them.
        /// </summary>
        [ModelDefault("AllowEdit", "false")]
        public ClassMaster ClassName { get; set; }
        [ModelDefault("AllowEdit", "false")]
        public int NoOfPeriods { get; set; }

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId { get; set; }

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public School SchoolId { get; set; }

        /// <summary>
        /// Aggregated, so the detail rows are owned by this master and deleted together with it.
        /// </summary>
        [Aggregated, Association("CombinedMasterReferenceCombinedDetail")]
        public XPCollection<CombinedclassDetail> CombinedDetail
        {
            get { return GetCollection<CombinedclassDetail>("CombinedDetail"); }
        }


    }
    /// <summary>
    /// One line of a combined class. It is hidden from navigation and reached through its master.
    /// </summary>
    [DefaultClassOptions]
    [DefaultProperty("ClassName")]
    [NavigationItem(false)]
    public class CombinedclassDetail : BaseObject
    {
        /// <summary>
        /// Backing field for CombinedMaster, which goes through SetPropertyValue so that both sides
        /// of the association stay in step.
        /// </summary>
        private CombinedclassMaster ObjCombinedclassMaster;
        public CombinedclassDetail(DevExpress.Xpo.Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        //Properties
        [Association("CombinedMasterReferenceCombinedDetail")]
        public CombinedclassMaster CombinedMaster
        {
            get { return ObjCombinedclassMaster; }
            set { SetPropertyValue<CombinedclassMaster>("CombinedMaster", ref ObjCombinedclassMaster, value); }
        }

        /// <summary>
        /// ID and CMID are hidden, read-only strings that only code sets.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [ModelDefault("AllowEdit", "false")]
        public string ID { get; set; }

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [ModelDefault("AllowEdit", "false")]
        public string CMID { get; set; }

        [ModelDefault("AllowEdit", "false")]
        public SubjectMaster SubjectName { get; set; }
        [ModelDefault("AllowEdit", "false")]
        public StaffMaster StaffName { get; set; }
        [ModelDefault("AllowEdit", "false")]
        public SectionMaster Division { get; set; }
        /// <summary>
        /// Computed and not stored because it has no setter. It returns the section's
        /// ClassSectionName, or null when no Division is set.
        /// </summary>
        public string DivisionName
        {
            get
            {
                if (Division != null)
                    return Division.ClassSectionName;
                else
                    return null;

            }

        }

        public string Description { get; set; }
    }


    /// <summary>
    /// One teaching allotment: a subject and staff member for a section or a lab section, with
    /// period counts. It can optionally link to a combined-class detail and a lab bifurcation
    /// detail.
    /// </summary>
    [DefaultClassOptions]
    [DefaultProperty("ID")]
    [NavigationItem(true, GroupName = "Time Table")]
    public class Allotment : BaseObject, ISchoolDependent, IAcademicYearDependent
    {
        /// <summary>
        /// Holds the Division reference. ClassName and Section are computed from it on each read.
        /// </summary>
        private SectionMaster ObjDivision;
        public Allotment(DevExpress.Xpo.Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        //Properties
        [ModelDefault("AllowEdit", "false")]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public string ID { get; set; }


        /// <summary>
        /// Read-only and not stored. It returns the class of Division, or null when Division is
        /// empty.
        /// </summary>
        public ClassMaster ClassName
        {
            get
            {
                if (ObjDivision != null)
                    return ObjDivision.ClassID;
                else
                    return null;
            }
        }


        /// <summary>
        /// Returns Division only when no lab section is set. For example, with Division set and
        /// LabDivision null it returns Division, but once LabDivision is set it returns null while
        /// ClassName still shows Division's class.
        /// </summary>
        public SectionMaster Section
        {
            get
            {
                if (ObjDivision != null && LabDivision == null)
                    return ObjDivision;
                else
                    return null;
            }
        }
        /// <summary>
        /// Hidden and not editable in the UI. Code sets it through SetPropertyValue.
        /// </summary>
        [ModelDefault("AllowEdit", "false")]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public SectionMaster Division
        {
            get { return ObjDivision; }
            set { SetPropertyValue<SectionMaster>("Division", ref ObjDivision, value); }
        }

        [ModelDefault("AllowEdit", "false")]
        public SubjectMaster SubjectName { get; set; }
        [ModelDefault("AllowEdit", "false")]
        public StaffMaster StaffName { get; set; }
        [ModelDefault("AllowEdit", "false")]
        public int NoOfPeriods { get; set; }
        /// <summary>
        /// NoOfPeriods, RemainingPeriods and InCharge are read-only in the UI and are set by code.
        /// </summary>
        [ModelDefault("AllowEdit", "false")]
        public int RemainingPeriods { get; set; }
        [ModelDefault("AllowEdit", "false")]
        public bool InCharge { get; set; }


        /// <summary>
        /// Link to the combined-class line this allotment comes from, if any.
        /// </summary>
        [ModelDefault("AllowEdit", "false")]
        public CombinedclassDetail CombinedDetail { get; set; }


        /// <summary>
        /// Hidden string that is stored next to the CombinedDetail reference.
        /// </summary>
        [ModelDefault("AllowEdit", "false")]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public string CombDetail { get; set; }

        /// <summary>
        /// Mirrors ClassName for the lab side: it is the class of LabDivision, or null when no lab
        /// section is set.
        /// </summary>
        public ClassMaster LabName
        {
            get
            {
                if (LabDivision != null)
                    return LabDivision.ClassID;
                else
                    return null;
            }

        }
        [ModelDefault("AllowEdit", "false")]
        [DevExpress.Xpo.DisplayName("Lab Section")]
        public SectionMaster LabDivision { get; set; }

        /// <summary>
        /// BifurcationDetail and the hidden LBDetail string hold the lab-split link, in the same
        /// way as CombinedDetail and CombDetail.
        /// </summary>
        [ModelDefault("AllowEdit", "false")]
        public LabBifurcationDetail BifurcationDetail { get; set; }
        [ModelDefault("AllowEdit", "false")]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public string LBDetail { get; set; }

        [ModelDefault("AllowEdit", "false")]
        public int ContinousPeriods { get; set; }

        public string Description { get; set; }
        /// <summary>
        /// Hidden link to a StaffClassSubjectHandling record, set only from code.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public StaffClassSubjectHandling SubjectHandling { get; set; }

        /// <summary>
        /// AcademicYearId and SchoolId are hidden, so code must assign them.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId { get; set; }

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public School SchoolId { get; set; }
    }
}
