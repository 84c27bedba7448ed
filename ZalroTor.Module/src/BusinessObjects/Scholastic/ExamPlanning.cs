/*
 * Models an exam plan for one assessment, class, academic year and school, and owns one
 * SectionExamPlanning row per section. Picking a class, once both mark-entry dates are set,
 * deletes the plan's section rows and creates one per active section of that class. Each section
 * row reads its class and mark-entry window from the parent through aliases. A section row's
 * Status comes from today's date against the window start and its own last date.
 * ExamPlanning.EntryStatus rolls the section rows' MarkEntryStatus up to one TaskStatus, and
 * SectionExamPlanning.EntryStatus does the same over committed MarkEntrySetting rows.
 */
using System;
using System.Linq;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Actions;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Gesture;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Settings;
using System.ComponentModel;

namespace ZalroTor.Module.BusinessObjects.Scholastic
{
    /// <summary>
    /// Save rules: the assessment, class, year and school combination must be unique, with empty
    /// values counted as values. At least one section row is required, and each date range must not
    /// be reversed, with equal dates allowed.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Continuous and Comprehensive Evaluation"), System.ComponentModel.DisplayName("ExamPlanning")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For ExamPlanning.Assessments+ClassName+AcademicYearId+ SchoolId", DefaultContexts.Save, "Assessments, ClassName, AcademicYearId, SchoolId", SkipNullOrEmptyValues = false)]
    [RuleCriteria("RuleCriteria for ExamPlanning.SectionExamPlanning", DefaultContexts.Save, "SectionExamPlanning.Count > 0", "Section Planning is not enclosed")]
    [RuleCriteria("RuleCriteria for ExamPlanning.SectionExamPlanning.MarkEntryDate", DefaultContexts.Save, "MarkEntryToDate>=MarkEntryFromDate", "MarkEntryToDate should be greater than MarkEntryFromDate")]
    [RuleCriteria("RuleCriteria for ExamPlanning.SectionExamPlanning.AssessmentDate", DefaultContexts.Save, "AssessmentToDate>=AssessmentFromDate", "AssessmentToDate should be greater than AssessmentFromDate")]
    public class ExamPlanning : BaseObject, IAcademicYearDependent, ISchoolDependent, IDataInputDependent, IClassNameDependent
    {
        public ExamPlanning(Session session)
            : base(session)
        {

        }
        /// <summary>
        /// Set in AfterConstruction and again in LoadSection, because the object space is looked up
        /// from the object each time.
        /// </summary>
        protected IObjectSpace objectSpace { get; set; }
        /// <summary>
        /// Backing field for ClassName, so the setter can run LoadSection after storing the value.
        /// </summary>
        ClassMaster objClassName;
        TaskStatus TS;
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public CCEPattern Pattern { get; } = Captions.CCEPattern;
        /// <summary>
        /// Runs for new objects only. Without an object space it returns early, leaving UserInput
        /// and EntryPerson unset.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            objectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (objectSpace == null)
                return;
            // Finds the UserAccess whose Oid is the current user, then copies that user's staff
            // record into EntryPerson.
            UserInput = objectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
            EntryPerson = UserInput.StaffName;
        }
        protected override void OnSaving()
        {
            base.OnSaving();
         
        }
       
        [RuleRequiredField("RuleRequiredField for ExamPlanning.Participation", DefaultContexts.Save)]
        public eParticipation Participation { get; set; }

        /// <summary>
        /// The lookup lists only ConstantInfo rows with constantName 141 whose Pattern matches this
        /// object's Pattern. Immediate posting refreshes Term at once.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ExamPlanning.Assessments", DefaultContexts.Save)]
        [ImmediatePostData, DataSourceCriteria("constantName = 141 and Pattern = '@This.Pattern'")]
        public ConstantInfo Assessments { get; set; }
        /// <summary>
        /// Follows Assessments to its Term's Description and returns an empty string when any link
        /// in that chain is null.
        /// </summary>
        [PersistentAlias("Assessments.Term.Description")]
        public string Term
        {
            get
            {
                object tempObject = EvaluateAlias("Term");
                if (tempObject != null)
                    return (string)tempObject;
                else
                    return "";
            }
        }

       
        /// <summary>
        /// The editor is disabled once a class is set. The setter rebuilds section rows only on
        /// edits, not while the object is loading or saving.
        /// </summary>
        [Appearance("ExamPlanning.ClassName", Enabled = false, Criteria = "ClassName !=null")]
        [RuleRequiredField("RuleRequiredField for ExamPlanning.ClassName", DefaultContexts.Save)]
        [ImmediatePostData]
        public ClassMaster ClassName
        {
            get { return objClassName; }
            set
            {
                SetPropertyValue("ClassName", ref objClassName, value);
                if (!IsLoading && !IsSaving)
                {
                    LoadSection();
                }
            }
        }

        /// <summary>
        /// The four mark-entry and assessment dates post immediately. Both mark-entry dates must be
        /// set before a class is chosen, or LoadSection clears the class again.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ExamPlanning.AssessmentFromDate", DefaultContexts.Save)]
        [ImmediatePostData]
        public DateTime AssessmentFromDate { get; set; }


        [RuleRequiredField("RuleRequiredField for ExamPlanning.AssessmentToDate", DefaultContexts.Save)]
        [ImmediatePostData]
        public DateTime AssessmentToDate { get; set; }

        [RuleRequiredField("RuleRequiredField for ExamPlanning.MarkEntryFromDate", DefaultContexts.Save)]
        [ImmediatePostData]
        public DateTime MarkEntryFromDate { get; set; }


        [RuleRequiredField("RuleRequiredField for ExamPlanning.MarkEntryToDate", DefaultContexts.Save)]
        [ImmediatePostData]
        public DateTime MarkEntryToDate { get; set; }

        [Appearance("ExamPlanning.MarkEntryStatus", Enabled = false)]
        public TaskStatus MarkEntryStatus { get; set; }

        /// <summary>
        /// Hidden from both views but required on save, so some other code has to fill it.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ScholaticPlanning.AcademicYear", DefaultContexts.Save), VisibleInDetailView(false), VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }
        [RuleRequiredField("RuleRequiredField for ScholaticPlanning.SchoolId", DefaultContexts.Save), VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }


        public FileData Document { get; set; }


        /// <summary>
        /// Read-only in the UI and filled from the current user in AfterConstruction.
        /// </summary>
        [ModelDefault("AllowEdit", "false")]
        public StaffMaster EntryPerson { get; set; }

        /// <summary>
        /// Shown only in list views but required on save.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for SectionExamPlanning.DataInput", DefaultContexts.Save), VisibleInDetailView(false), VisibleInListView(true)]
        public DataLocation DataInput
        {
            get { return GetPropertyValue<DataLocation>("DataInput"); }
            set { SetPropertyValue<DataLocation>("DataInput", value); }
        }

        [VisibleInDetailView(false), VisibleInListView(true)]
        public UserAccess UserInput
        {
            get { return GetPropertyValue<UserAccess>("UserInput"); }
            set { SetPropertyValue<UserAccess>("UserInput", value); }
        }

        /// <summary>
        /// Finds the chosen class in the object space, then fetches its sections whose DeActive is
        /// false. Returns without change if either lookup is empty. If the mark-entry window is
        /// reversed, existing rows are kept. Otherwise the plan's rows are deleted and one row is
        /// made per active section.
        /// </summary>
        private void LoadSection()
        {
            objectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (objectSpace == null)
                return;
            ClassMaster Class = objectSpace.FindObject<ClassMaster>(CriteriaOperator.Parse("Oid = ? ", ClassName));
            if (Class == null)
                return;
            var Sections = objectSpace.GetObjects<SectionMaster>(CriteriaOperator.Parse("DeActive = 'false' and ClassID = ? ", Class.Oid));
            if (Sections == null)
                return;
            // A year of 1 means the date was never set. Clearing ClassName re-enters the setter,
            // and that nested LoadSection stops at the null class lookup.
            if (MarkEntryFromDate.Year == 1 || MarkEntryToDate.Year == 1)
            {
                ClassName=null;
            }
            else
            {
                if (MarkEntryToDate < MarkEntryFromDate)
                    return;
                
                // Each pass deletes the first row. j is reset to 0 when one row is left or j
                // reaches the count. Trace with 3 rows, as deleted rows drop out: count goes 2,
                // then 1, then 0, and the loop ends with j at 1.
                if (SectionExamPlanning.Count > 0)
                {
                    for (var j = 0; j <= SectionExamPlanning.Count; j++)
                    {
                        SectionExamPlanning[0].Delete(); if (SectionExamPlanning.Count == 1 || j >= SectionExamPlanning.Count)
                            j = 0;
                    }
                }
                // Looks for a row that already links this plan to the section before creating one.
                // A new row starts with the plan's MarkEntryToDate as its last date.
                foreach (var section in Sections)
                {

                    SectionExamPlanning Planning = objectSpace.FindObject<SectionExamPlanning>(CriteriaOperator.Parse(
                        "MasterId = ?  And SectionName = ?", this, section));
                    if (Planning == null)
                    {
                        Planning = objectSpace.CreateObject<SectionExamPlanning>();
                        Planning.MasterId = this;
                        Planning.SectionName = section;
                        Planning.MarkEntryLastDate = MarkEntryToDate;
                        SectionExamPlanning.Add(Planning);
                    }
                }
            }
        }

        /// <summary>
        /// Aggregated, so section rows belong to the plan and are deleted along with it.
        /// </summary>
        [Aggregated, Association("SectionExamPlanning")]
        public XPCollection<SectionExamPlanning> SectionExamPlanning
        {
            get
            {
                return GetCollection<SectionExamPlanning>("SectionExamPlanning");
            }
        }
        /// <summary>
        /// Counts this plan's section rows by MarkEntryStatus. All NotStarted gives NotStarted, all
        /// Completed gives Completed, and any mix gives WaitingForSomeoneElse. With no rows, both
        /// counts equal zero and the first branch returns NotStarted.
        /// </summary>
        public TaskStatus EntryStatus()
        {
            int NotStarted = 0;
            int PartlyEntered = 0;
            int Completed = 0;
            using (UnitOfWork uow1 = new UnitOfWork(Session.DataLayer))
            {
                XPCollection<SectionExamPlanning> SectionPlannings = new XPCollection<SectionExamPlanning>(uow1);
                // The collection built on uow1 is replaced here, so the loop reads this object's
                // own SectionExamPlanning rows.
                SectionPlannings = SectionExamPlanning;
                foreach (SectionExamPlanning Planning in SectionPlannings)
                {
                    if (Planning.MarkEntryStatus == TaskStatus.NotStarted)
                        NotStarted = NotStarted + 1;
                    if (Planning.MarkEntryStatus == TaskStatus.WaitingForSomeoneElse)
                        PartlyEntered = PartlyEntered + 1;
                    if (Planning.MarkEntryStatus == TaskStatus.Completed)
                        Completed = Completed + 1;
                }
                // NotStarted is reused to hold the result. Example: 2 Completed and 1 NotStarted
                // out of 3 matches neither total, so the result is WaitingForSomeoneElse.
                if (NotStarted == SectionExamPlanning.Count)
                    NotStarted = (int)TaskStatus.NotStarted;
                else if (Completed == SectionExamPlanning.Count)
                    NotStarted = (int)TaskStatus.Completed;
                else
                    NotStarted = (int)TaskStatus.WaitingForSomeoneElse;
                return (TaskStatus)NotStarted;
            }
        }
    }
    /// <summary>
    /// A plan may hold only one row for each class and section pair, with empty values counted as
    /// values.
    /// </summary>
    [DefaultProperty("PlanningName"), RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For SectionExamPlanning.MasterId+ClassName+SectionName", DefaultContexts.Save, "MasterId, ClassName, SectionName", SkipNullOrEmptyValues = false)]
    public class SectionExamPlanning : BaseObject
    {
        protected IObjectSpace ObjectSpace { get; set; }
        /// <summary>
        /// Taken from Captions.IsAdministrator when the object is created; the Appearance rules
        /// below use it to lock fields for non-administrators.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool AdminUser { get; } = Captions.IsAdministrator;
        public SectionExamPlanning(Session session)
            : base(session)
        {

        }
        protected override void OnLoaded()
        {
            base.OnLoaded();
            if (!IsLoading)
                CurrentStatus();
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        protected override void OnSaving()
        {
            base.OnSaving();   
            if (!IsLoading)
                CurrentStatus();
        }
        [Association("SectionExamPlanning")]
        public ExamPlanning MasterId { get; set; }

        /// <summary>
        /// Stored, but recomputed from related objects on each read. Missing parts become empty
        /// strings; for example, with no parent, class "5" and section "A" give "5 / A".
        /// </summary>
        [Persistent]
        public string PlanningName
        {
            get
            {
                if (MasterId != null)
                    return (MasterId.Assessments == null ? "" : MasterId.Assessments.ShortDesc) + " / " + (ClassName == null ? "" : ClassName.ClassName) + " / " + (SectionName == null ? "" : SectionName.SectionName);
                else
                    return (ClassName == null ? "" : ClassName.ClassName) + " / " + (SectionName == null ? "" : SectionName.SectionName);
            }
        }


        /// <summary>
        /// Lists only the sections whose ClassID matches this row's class, which comes from the
        /// parent.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for SectionExamPlanning.SectionName", DefaultContexts.Save), ImmediatePostData, DataSourceCriteria("ClassID='@This.ClassName'")]
        public SectionMaster SectionName { get; set; }

        /// <summary>
        /// Reads the parent's class and returns null when the row has no parent.
        /// </summary>
        [PersistentAlias("MasterId.ClassName")]
        public ClassMaster ClassName
        {
            get
            {
                object tempObject = EvaluateAlias("ClassName");
                if (tempObject != null)
                    return (ClassMaster)tempObject;
                else
                    return null;
            }
        }
        public FileData Document { get; set; }

        /// <summary>
        /// Both window dates come from the parent and fall back to the current time when there is
        /// none. In that case CurrentStatus sees a start of today, so only MarkEntryLastDate
        /// decides the status.
        /// </summary>
        [PersistentAlias("MasterId.MarkEntryFromDate")]
        public DateTime MarkEntryFromDate
        {
            get
            {
                object tempObject = EvaluateAlias("MarkEntryFromDate");
                if (tempObject != null)
                    return (DateTime)tempObject;
                else
                    return DateTime.Now;
            }
        }
        [PersistentAlias("MasterId.MarkEntryToDate")]
        public DateTime MarkEntryToDate
        {
            get
            {
                object tempObject = EvaluateAlias("MarkEntryToDate");
                if (tempObject != null)
                    return (DateTime)tempObject;
                else
                    return DateTime.Now;
            }
        }        
        
        /// <summary>
        /// Starts as the parent's MarkEntryToDate when LoadSection creates the row, and can then
        /// differ per section.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for SectionExamPlanning.MarkEntryLastDate", DefaultContexts.Save), ImmediatePostData]
        public DateTime MarkEntryLastDate { get; set; }


        /// <summary>
        /// Not stored; each read recomputes it from CurrentStatus and the current date.
        /// </summary>
        [Appearance("Appearance for SectionExamPlanning.Status", Enabled = false)]
        public eScholasticStatus Status
        {
            get
            {
                return (eScholasticStatus)CurrentStatus();
            }
        }

        [Appearance("SectionExamPlanning.MarkEntryStatus", Enabled = false)]
        public TaskStatus MarkEntryStatus { get; set; }

        TaskStatus ObjInchargeStatus;
        /// <summary>
        /// Disabled for non-administrators when the value matches the Appearance criteria. Setting
        /// Completed stamps CompletedDate with today's date, and setting it again later re-stamps
        /// it; other values leave the date unchanged.
        /// </summary>
        [Appearance("Appearance for SectionExamPlanning.InchargeStatus", Enabled = false, Criteria = "AdminUser = 'False' and InchargeStatus = 4")]
        public TaskStatus InchargeStatus
        {
            get { return ObjInchargeStatus; }
            set
            {
                SetPropertyValue("InchargeStatus", ref ObjInchargeStatus, value);
                if (InchargeStatus == TaskStatus.Completed)
                    CompletedDate = System.DateTime.Today;
            }
        }
        [ModelDefault("AllowEdit", "false"), VisibleInDetailView(false)]
        public DateTime CompletedDate { get; set; }
        /// <summary>
        /// Disabled for non-administrators while no ProgressEntry is linked.
        /// </summary>
        [Appearance("Appearance for SectionExamPlanning.ProcessCompleted", Enabled = false, Criteria = "AdminUser = 'False' and ProcessCompleted is null"), VisibleInDetailView(true)]
        public ProgressEntry ProcessCompleted { get; set; }
        /// <summary>
        /// Uses the same roll-up as ExamPlanning.EntryStatus, but over MarkEntrySetting rows whose
        /// PlanningName is this row's Oid. They are read through a separate UnitOfWork on the same
        /// data layer, so only saved rows count. With no rows it returns NotStarted.
        /// </summary>
        public TaskStatus EntryStatus()
        {
            int NotStarted = 0;
            int PartlyEntered = 0;
            int Completed = 0;
            using (UnitOfWork uow1 = new UnitOfWork(Session.DataLayer))
            {
                XPCollection<MarkEntrySetting> MarkEntrySettings = new XPCollection<MarkEntrySetting>(uow1, CriteriaOperator.Parse("PlanningName=?", Oid));
                foreach (MarkEntrySetting MarkEntry in MarkEntrySettings)
                {
                    if (MarkEntry.Status == TaskStatus.NotStarted)
                        NotStarted = NotStarted + 1;
                    if (MarkEntry.Status == TaskStatus.WaitingForSomeoneElse)
                        PartlyEntered = PartlyEntered + 1;
                    if (MarkEntry.Status == TaskStatus.Completed)
                        Completed = Completed + 1;
                }
                if (NotStarted == MarkEntrySettings.Count)
                    NotStarted = (int)TaskStatus.NotStarted;
                else if (Completed == MarkEntrySettings.Count)
                    NotStarted = (int)TaskStatus.Completed;
                else
                    NotStarted = (int)TaskStatus.WaitingForSomeoneElse;
                return (TaskStatus)NotStarted;
            }
        }
        /// <summary>
        /// Compares date parts only. Before the window start it returns InVisible, from the start
        /// through MarkEntryLastDate inclusive it returns Visible, and after the last date it
        /// returns DeActivate. Example: start on the 10th and last date the 20th give Visible on
        /// the 15th and DeActivate on the 21st. The enum is returned as an int, which Status casts
        /// back.
        /// </summary>
        public int CurrentStatus()
        {
            eScholasticStatus status = eScholasticStatus.InVisible;
            if (MarkEntryFromDate.Date > DateTime.Now.Date)
            {
                status = eScholasticStatus.InVisible;
            }
            else if (MarkEntryFromDate.Date <= DateTime.Now.Date && MarkEntryLastDate.Date >= DateTime.Now.Date)
            {
                status = eScholasticStatus.Visible;
            }
            else if (MarkEntryLastDate.Date < DateTime.Now.Date)
            {
                status = eScholasticStatus.DeActivate;
            }
            return (int)status;
        }
    }
}
