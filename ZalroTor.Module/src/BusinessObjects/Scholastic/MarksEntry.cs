/*
 * Holds the header of one subject-mark sheet as a persistent object and keeps its linked choices
 * consistent. On creation it stamps today's date and, when an object space is found, the current
 * user, their staff record and the Marks entry type. Picking a mark setting fills the exam plan,
 * which clears the scholastic area, and picking an area copies its maximum marks into ExamMarks.
 * Term, class, section, subject, scale and the student counts are read-only aliases evaluated
 * through those references. Student rows in MarksEntryAreaGrade drive the appearance rules that
 * lock several fields once any row exists.
 */
using System;
using System.Linq;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Demos;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;
using System.Reflection;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.Settings;

namespace ZalroTor.Module.BusinessObjects.Scholastic
{
    /// <summary>
    /// One subject-mark sheet per exam plan, optional subject, mark setting, scholastic area,
    /// academic year and school. The unique rule also counts nulls, so two entries with the same
    /// empty optional subject still clash.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Continuous and Comprehensive Evaluation")]
    [System.ComponentModel.DisplayName("Subject Marks Entry")]
    [DefaultProperty("SubjectName")]
    [Hint("EventDate Should be between MarkEntryFromDate and MarkEntryLastdate in ExamPlanning(Section)", ViewType.Any)]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For MarksEntry.PlanningName+OptionalSubject+SubjectMarkName+ScholasticArea+AcademicYearId+ SchoolId", DefaultContexts.Save, "PlanningName, OptionalSubject,SubjectMarkName,ScholasticArea, AcademicYearId, SchoolId", SkipNullOrEmptyValues = false)]

    [Appearance("Disable FeeReceipt by TallyStatusReason", TargetItems = "*", Criteria = "Status == 4 and AdminUser = 'False' ", Enabled = false)]
    [RuleCriteria("RuleCriteria for MarksEntry.ScholasticArea", DefaultContexts.Save, "ScholasticArea.MasterId==SubjectMarkName")]
    public class MarksEntry : BaseObject, ISchoolDependent, IAcademicYearDependent, IDataInputDependent
    {
        /// <summary>
        /// Backing fields for the properties whose setters call SetPropertyValue by ref, so the
        /// session sees each change.
        /// </summary>
        private SectionExamPlanning objPlanningName;
        private SectionSubject objOptionalSubject;
        private MarkEntrySetting objSubjectMarkName;

        /// <summary>
        /// Assigned only in AfterConstruction. That method runs for newly created objects, not for
        /// loaded ones, so this stays null on entries read from the database.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }
        /// <summary>
        /// Captured once, at construction, and referenced by name in the appearance criteria.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool AdminUser { get; } = Captions.IsAdministrator;

        /// <summary>
        /// New objects are created through this session, after which AfterConstruction fills the
        /// defaults.
        /// </summary>
        public MarksEntry(Session session) : base(session) { }
        /// <summary>
        /// When the object has no object space the current user, entry person and entry type are
        /// not filled in; only EventDate is set.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // The date only, with no time, so the entry-window comparison in SubjectMarkName's
            // data source compares whole days.
            EventDate = DateTime.Now.Date;
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            // Looks up the UserAccess record whose Oid equals the logged-in user's id, using the
            // CurrentUserId() criteria function.
            UserInput = ((UserAccess)(ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"))));
            // EntryPerson is read-only in views, so the staff member linked to the creating user
            // is the value it keeps.
            EntryPerson = UserInput.StaffName;
            // EntryType is always disabled in the UI and required at save, so this default is what
            // satisfies that rule.
            EntryType = EntryType.Marks;

        }
        /// <summary>
        /// Note is overwritten on every save, so it holds only the time of the latest save. Any
        /// text typed into it is replaced.
        /// </summary>
        protected override void OnSaving()
        {

            // A null Note means no note has been written yet. The first save therefore writes
            // "Mark Entry on" and later saves write "Mark Re-Entry on", each followed by the
            // current time in the current culture's format.
            if (Note == null)
                Note = "Mark Entry on " + DateTime.Now.ToString();
            else
                Note = "Mark Re-Entry on " + DateTime.Now.ToString();

            // Having any student rows moves a NotStarted entry to InProgress; other statuses are
            // left as they are.
            if (MarksEntryAreaGrade.Count > 0 && Status == TaskStatus.NotStarted)
            {
                Status = TaskStatus.InProgress;
            }


            base.OnSaving();
        }
        /// <summary>
        /// Only the base behaviour runs, so nothing such as ObjectSpace is restored when an
        /// existing entry is loaded.
        /// </summary>
        protected override void OnLoaded()
        {
            base.OnLoaded();

        }



        /// <summary>
        /// Locked for non-administrators once student rows exist, because the mark settings offered
        /// depend on this date.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for MarkEntry.EventDate", DefaultContexts.Save)]
        [Appearance("Appearance for MarkEntry.EventDate", Enabled = false, Criteria = "MarksEntryAreaGrade.Count > 0 and AdminUser = 'False'")]
        [ImmediatePostData()]
        public DateTime EventDate { get; set; }


        /// <summary>
        /// Not editable in views. In this class it is filled from the SubjectMarkName setter.
        /// </summary>
        [ModelDefault("AllowEdit", "False")]
        public SectionExamPlanning PlanningName
        {
            get
            {
                return objPlanningName;
            }


            // Changing the plan clears ScholasticArea, since an area chosen under the old plan may
            // not belong to the new one.
            set
            {
                  SetPropertyValue<SectionExamPlanning>("PlanningName", ref objPlanningName, value);
                // This assignment runs on every set, even when the same plan is assigned again.
                ScholasticArea = null;

            }
        }

        /// <summary>
        /// Reads the term through the plan's master record and gives an empty string when the plan
        /// or master is missing.
        /// </summary>
        [PersistentAlias("PlanningName.MasterId.Term")]
        public string Term
        {
            get
            {
                object tempObject = EvaluateAlias("Term");
                if (tempObject != null)
                {
                    return (string)tempObject;
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// Falls back to All when no plan is chosen, so callers never get a null participation
        /// value.
        /// </summary>
        [PersistentAlias("PlanningName.MasterId.Participation")]
        public eParticipation Participation
        {
            get
            {
                object tempObject = EvaluateAlias("Participation");
                if (tempObject != null)
                {
                    return (eParticipation)tempObject;
                }
                else
                {
                    return eParticipation.All;
                }
            }
        }
        /// <summary>
        /// Assessment description from the plan's master, or an empty string when it cannot be
        /// reached.
        /// </summary>
        [PersistentAlias("PlanningName.MasterId.Assessments.Description")]
        public string Assessments
        {
            get
            {
                object tempObject = EvaluateAlias("Assessments");
                if (tempObject != null)
                {
                    return (string)tempObject;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Only mark settings whose plan window contains EventDate are offered. For example, an
        /// EventDate of 10 March lists a setting only when MarkEntryFromDate ≤ 10 March ≤
        /// MarkEntryLastDate. Unlike EventDate, this lock has no administrator exception.
        /// </summary>
        [ImmediatePostData()]
        [RuleRequiredField("RuleRequiredField for MarkEntry.SubjectMarkName", DefaultContexts.Save)]
        [Appearance("Appearance for MarkEntry.SubjectMarkName", Enabled = false, Criteria = "MarksEntryAreaGrade.Count > 0")]
        [DataSourceCriteria("[PlanningName.MarkEntryFromDate] <='@This.EventDate' and [PlanningName.MarkEntryLastDate] >= '@This.EventDate'")]
        public MarkEntrySetting SubjectMarkName
        {


            get
            {
                return objSubjectMarkName;
            }


            // Picking a mark setting also sets PlanningName, which in turn clears ScholasticArea.
            // This is skipped while the object is loading so stored values stay intact.
            set
            {
                SetPropertyValue("SubjectMarkName", ref objSubjectMarkName, value);
                // The IsLoading check keeps a stored plan from being replaced, and its area from
                // being cleared, when the object is read back.
                if (objSubjectMarkName != null && !IsLoading)
                    PlanningName = objSubjectMarkName.PlanningName;

            }
        }


        /// <summary>
        /// ClassName, SectionName and SubjectName all come from the chosen mark setting and are
        /// null until one is picked.
        /// </summary>
        [PersistentAlias("SubjectMarkName.ClassName")]
        public ClassMaster ClassName
        {
            get
            {
                object tempObject = EvaluateAlias("ClassName");
                if (tempObject != null)
                {
                    return (ClassMaster)tempObject;
                }
                else
                {
                    return null;
                }
            }
        }

        [PersistentAlias("SubjectMarkName.SectionName")]
        public SectionMaster SectionName
        {
            get
            {
                object tempObject = EvaluateAlias("SectionName");
                if (tempObject != null)
                {
                    return (SectionMaster)tempObject;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Its nested SubjectName.OptionalGroup flag decides whether OptionalSubject is required,
        /// and which subject SubjectTeacher looks up.
        /// </summary>
        [PersistentAlias("SubjectMarkName.SubjectName")]
        public SectionSubject SubjectName
        {
            get
            {
                object tempObject = EvaluateAlias("SubjectName");
                if (tempObject != null)
                {
                    return (SectionSubject)tempObject;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Required and editable only when the subject belongs to an optional group.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for MarkEntry:OptionalSubject", DefaultContexts.Save, TargetCriteria = "SubjectName.SubjectName.OptionalGroup='True'")]
        [Appearance("MarkEntry.OptionalSubject", Enabled = false, Criteria = "SubjectName.SubjectName.OptionalGroup='False'")]
        [ImmediatePostData()]
        [DataSourceCriteria("[SectionSubjectOptionalFor][[OptionalGroup] = '@This.SubjectName.SubjectName'] and SectionName='@This.SectionName'")]
        public SectionSubject OptionalSubject
        {
            get { return objOptionalSubject; }

            set
            {
                // Changing the optional subject does not reset a SubjectTeacher that is already
                // cached.
                SetPropertyValue<SectionSubject>("OptionalSubject", ref objOptionalSubject, value);

            }
        }
        /// <summary>
        /// Attached file for the entry. Nothing else in this class reads it.
        /// </summary>
        public FileData Document { get; set; }
        /// <summary>
        /// Always disabled in views, and not assigned anywhere in this class.
        /// </summary>
        [Appearance("Appearance for MarkEntry.EvaluationMethod", Enabled = false)]
        public eMarksEvaluationMethod EvaluationMethod { get; set; }


        /// <summary>
        /// Two independent appearance rules. Status 4 locks the field for non-administrators, and a
        /// completed process on the plan locks it for everyone.
        /// </summary>
        [Appearance("Appearance for MarkEntry.Status", Enabled = false, Criteria = "Status == 4 and AdminUser = 'False'")]
        [Appearance("Appearance for MarkEntry.Status Process ", Enabled = false, Criteria = "PlanningName.ProcessCompleted is not null")]
        public TaskStatus Status { get; set; }
        /// <summary>
        /// Set to Marks in AfterConstruction for entries created with an object space.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for MarkEntryEntryType", DefaultContexts.Save)]
        [ImmediatePostData()]
        [Appearance("Appearance for MarkEntry.EntryType", Enabled = false)]
        public EntryType EntryType { get; set; }

        private eScholasticEntryType objScholasticEntryType;
        /// <summary>
        /// Hidden from both views yet required at save, so code must assign it before the entry can
        /// be saved.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [RuleRequiredField("RuleRequiredField for MarkEntryScholasticEntryType", DefaultContexts.Save)]
        [ImmediatePostData()]
        [Appearance("Appearance for MarkEntryScholasticEntryType", Enabled = false)]

        public eScholasticEntryType ScholasticEntryType
        {
            get
            {
                return objScholasticEntryType;
            }
            set
            {
                SetPropertyValue<eScholasticEntryType>("ScholasticEntryType", ref objScholasticEntryType, value);

            }
        }

        private MarkEntrySettingDetail objScholasticArea;

        /// <summary>
        /// Only details belonging to the chosen mark setting are offered, which matches the
        /// class-level rule ScholasticArea.MasterId == SubjectMarkName.
        /// </summary>
        [DataSourceCriteria("MasterId='@This.SubjectMarkName'")]
        [ImmediatePostData(true)]

        public MarkEntrySettingDetail ScholasticArea
        {
            get { return objScholasticArea; }

            // Choosing an area copies its ExamMarks as a default, and the copy can later be
            // edited. It is not copied while loading.
            set
            {
                SetPropertyValue<MarkEntrySettingDetail>("ScholasticArea", ref objScholasticArea, value);
                // Reassigning an area overwrites any ExamMarks value the user typed in by hand.
                if (ScholasticArea != null && !IsLoading) ExamMarks = ScholasticArea.ExamMarks;
            }
        }

        /// <summary>
        /// The scale type of the chosen area, or None without one. Each student row uses it to find
        /// its GradeSetting.
        /// </summary>
        [PersistentAlias("ScholasticArea.ScaleType")]
        public PointScale Scale
        {
            get
            {
                object tempObject = EvaluateAlias("Scale");
                if (tempObject != null)
                {
                    return (PointScale)tempObject;
                }
                else
                {
                    return PointScale.None;
                }
            }
        }

        /// <summary>
        /// The maximum mark is frozen for non-administrators once student rows exist, because each
        /// student's total is checked against it.
        /// </summary>
        [Appearance("Appearance for MarkEntry.ExamMarks", Enabled = false, Criteria = "MarksEntryAreaGrade.Count > 0 and AdminUser = 'False' ")]
        public double ExamMarks { get; set; }
        /// <summary>
        /// Always read-only in views, because OnSaving writes it.
        /// </summary>
        [Appearance("Appearance for MarkEntry.Note", Enabled = false)]
        public string Note { get; set; }
        /// <summary>
        /// Hidden in views but required. It is part of the uniqueness rule and is passed to the
        /// subject teacher lookup.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for MarkEntry.AcademicYear", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            // Stored by property name through XPO, with no backing field.
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }
        /// <summary>
        /// Hidden and required like AcademicYearId, and also part of the uniqueness rule and the
        /// teacher lookup.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for MarkEntry.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }



        /// <summary>
        /// Not editable in views. It is filled from the creating user's staff record.
        /// </summary>
        [ModelDefault("AllowEdit", "false")]
        public StaffMaster EntryPerson { get; set; }

        /// <summary>
        /// Counts every student row, absent or not; 0 when the alias evaluates to null.
        /// </summary>
        [PersistentAlias("MarksEntryAreaGrade.Count()")]
        public int? NoofStudent
        {
            get
            { object tempObject = null;
                tempObject = EvaluateAlias("NoofStudent");
                // The result is never null even though the type is int?.
                return (tempObject == null) ? 0 : (int)tempObject;

            }
        }

        /// <summary>
        /// Counts only rows not marked Absent. For example, 30 rows with 2 absent gives 28.
        /// </summary>
        [PersistentAlias("MarksEntryAreaGrade[Absent='False'].Count()")]
        public int? NoofPresent
        {
            get
            {
                object tempObject = null;
                tempObject = EvaluateAlias("NoofPresent");
                return (tempObject == null) ? 0 : (int)tempObject;
            }
        }


        /// <summary>
        /// Cache for SubjectTeacher. Once a teacher is found it is returned without querying again,
        /// even if the subject later changes.
        /// </summary>
        private StaffClassSubjectHandling objSubjectTeacher;
        /// <summary>
        /// Manual choices are limited to handling records for the same class and section.
        /// </summary>
        [DataSourceCriteria("ClassName = '@This.ClassName' And SectionName = '@This.SectionName'")]
        public StaffClassSubjectHandling SubjectTeacher
        {
            // Resolved lazily and cached in the field. It uses the optional subject when the
            // subject is an optional group, and it does not query during save.
            get
            {
                // While nothing has been found, every read repeats the query.
                if (objSubjectTeacher == null)
                {
                    if (SubjectName != null)
                    {
                        SectionSubject s = SubjectName;
                        // The main subject is used unless it is an optional group and an optional
                        // subject has been picked. An optional group with no pick still searches
                        // by the group subject.
                        if (SubjectName.SubjectName.OptionalGroup && OptionalSubject != null)
                            s = OptionalSubject;

                        // The arguments fill the ? placeholders in order: class, section, the
                        // chosen subject's Oid, academic year and school.
                        if (!IsSaving)
                            objSubjectTeacher = Session.FindObject<StaffClassSubjectHandling>(CriteriaOperator.Parse("ClassName =? and SectionName=? and SubjectName=? and AcademicYearId=? and SchoolId=?", this.ClassName, this.SectionName, s.Oid, this.AcademicYearId, this.SchoolId));
                    }
                }
                return objSubjectTeacher;
            }
            set { SetPropertyValue<StaffClassSubjectHandling>("SubjectName", ref objSubjectTeacher, value); }
        }

        /// <summary>
        /// Required on save. It is shown in list views but hidden in the detail view.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for MarkEntry.DataInput", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public DataLocation DataInput
        {
            // Stored by property name through XPO, like AcademicYearId and SchoolId.
            get { return GetPropertyValue<DataLocation>("DataInput"); }
            set { SetPropertyValue<DataLocation>("DataInput", value); }
        }

        /// <summary>
        /// Locked once student rows exist, with no administrator exception.
        /// </summary>
        [Appearance("Appearance for MarkEntry.UserInput", Enabled = false, Criteria = "MarksEntryAreaGrade.Count > 0")]
        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public UserAccess UserInput
        {
            // Filled in AfterConstruction from the current user when an object space was found.
            get { return GetPropertyValue<UserAccess>("UserInput"); }
            set { SetPropertyValue<UserAccess>("UserInput", value); }
        }

        /// <summary>
        /// Read-only in views, and not set anywhere in this class.
        /// </summary>
        [ModelDefault("AllowEdit", "false")]
        public bool EvalfromPrevExam { get; set; }
        /// <summary>
        /// Read-only in views. This class only holds the reference.
        /// </summary>
        [ModelDefault("AllowEdit", "false")]
        public ProgressEntry ProgressEntry { get; set; }


        /// <summary>
        /// Aggregated, so student rows are deleted with the entry. Users cannot add or remove rows
        /// from the view.
        /// </summary>
        [Association("MarksEntryAreaGrade", typeof(MarksEntryAreaGrade)), Aggregated]
        [CollectionOperationSet(AllowAdd = false, AllowRemove = false)]
        public XPCollection<MarksEntryAreaGrade> MarksEntryAreaGrade
        {
            get
            {
                // Returns the association collection that the appearance rules and the NoofStudent
                // and NoofPresent aliases count.
                return GetCollection<MarksEntryAreaGrade>("MarksEntryAreaGrade");
            }
        }

    }
}
