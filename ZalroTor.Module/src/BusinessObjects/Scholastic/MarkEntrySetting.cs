/*
 * Defines a persisted record that binds one section exam planning to one section subject, together
 * with an evaluation method, a scale, status fields and an aggregated set of detail rows. A new
 * record stamps the current user and that user's staff record. Class, section and the mark-entry
 * dates are read through aliases from the chosen planning. Before each save, Note is refreshed
 * from the computed planning/subject name. Validation requires a unique planning, subject, year
 * and school combination and at least one detail row. Appearance rules lock the key fields once
 * detail rows exist, or for a non-administrator when InchargeStatus equals 4. EntryStatus rolls
 * the detail statuses up into one value.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Demos;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo.DB;

//Continuous and Comprehensive Evaluation,Scholastic BO

namespace ZalroTor.Module.BusinessObjects.Scholastic
{
    using ZalroTor.Module.BusinessObjects.Master;
    using ZalroTor.Module.BusinessObjects.Settings;
    using ZalroTor.Module.BusinessObjects.StaffInfo;
    using ZalroTor.Module.Utils;

    [DefaultClassOptions]
    [NavigationItem("Continuous and Comprehensive Evaluation")]
    [System.ComponentModel.DisplayName("Subject Skill Setting")]
    [DefaultProperty("SubjectMarkName")]
    //Hint
    [Hint("Subject Skill Setting should be entered on/before Assessment(ExamPlanning) FromDate", ViewType.Any)]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For MarkEntrySetting.PlanningName+SubjectName+AcademicYearId+ SchoolId", DefaultContexts.Save, "PlanningName, SubjectName, AcademicYearId, SchoolId", SkipNullOrEmptyValues = false)]
    [RuleCriteria("RuleCriteria for MarkEntrySetting.MarkEntrySettingDetail", DefaultContexts.Save, "MarkEntrySettingDetail.Count > 0", CustomMessageTemplate = "Subject Skill Setting is not enclosed")]

    public class MarkEntrySetting : BaseObject, IAcademicYearDependent, ISchoolDependent, IDataInputDependent
    {
        #region Object declaration
        DateTime Value1;
        SectionExamPlanning objPlanningName;
        TaskStatus ObjInchargeStatus;
        #endregion

        #region Instance variable
        /// <summary>
        /// Holds the object space found in AfterConstruction; it stays null when the object belongs
        /// to no XPObjectSpace.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }
        /// <summary>
        /// Read once from Captions.IsAdministrator when the object is constructed. It is not
        /// stored. The Appearance criteria compare it with the string 'False' to lock fields for
        /// non-administrators.
        /// </summary>
        [NonPersistent, Browsable(false)]
        public bool AdminUser { get; } = Captions.IsAdministrator;
        #endregion

        #region constructor
        public MarkEntrySetting(Session session)
            : base(session)
        {
        }
        #endregion

        #region AfterConstruction
        /// <summary>
        /// XPO calls this only for newly created objects, not when loading stored ones. That means
        /// UserInput and EntryPerson record the creator and are not overwritten on later loads.
        /// Without an object space both assignments are skipped.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            UserInput = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
            EntryPerson = UserInput.StaffName;
        }
        #endregion

        #region OnSaving
        /// <summary>
        /// Copies the computed name into Note just before persisting, so Note matches the planning
        /// and subject being saved; for planning "Term1" and subject "Maths" it becomes "Term1 /
        /// Maths".
        /// </summary>
        protected override void OnSaving()
        {
            Note = SubjectMarkName;
            base.OnSaving();
        }
        #endregion

        #region Primary info

        #region PlanningName
        /// <summary>
        /// Planning is locked once detail rows exist, and also for non-administrators once
        /// InchargeStatus is Completed. Only plannings whose assessment has not yet started can be
        /// chosen.
        /// </summary>
        [Appearance("Disable for MarkEntrySetting.PlanningName", Enabled = false, Criteria = "MarkEntrySettingDetail.Count > 0")]
        [Appearance("Appearance for MarkEntrySetting.PlanningName", Enabled = false, Criteria = "AdminUser = 'False' and InchargeStatus = 4")]
        [DataSourceCriteria("MasterId.AssessmentFromDate >= LocalDateTimeToday()")]
        public SectionExamPlanning PlanningName
        {
            get
            {
                return objPlanningName;
            }
            set
            {
                // SetPropertyValue stores the planning and raises the change notification.
                // Clearing SubjectName afterwards discards a subject chosen under the previous
                // planning, whose class and section may differ.
                SetPropertyValue<SectionExamPlanning>("PlanningName", ref objPlanningName, value);
                if (objPlanningName != null)
                {
                    Value1 = objPlanningName.MarkEntryFromDate;
                    Value1 = objPlanningName.MarkEntryLastDate;
                }
                SubjectName = null;
            }
        }
        #endregion

        #region MarkEntryFromDate
        /// <summary>
        /// Evaluated from the planning; when no planning is set the alias yields null and the
        /// getter falls back to the current moment instead.
        /// </summary>
        [PersistentAlias("PlanningName.MarkEntryFromDate")]
        public DateTime MarkEntryFromDate
        {
            get
            {
                Object tempObject = EvaluateAlias("MarkEntryFromDate");
                if (tempObject != null)
                    return (DateTime)tempObject;
                else
                    return DateTime.Now;
            }
        }
        #endregion

        #region MarkEntryLastDate
        [PersistentAlias("PlanningName.MarkEntryLastDate")]
        public DateTime MarkEntryLastDate
        {
            get
            {
                // With no planning this returns now plus one day, which keeps the fallback last
                // date after the fallback from date.
                Object tempObject = EvaluateAlias("MarkEntryLastDate");
                if (tempObject != null)
                    return (DateTime)tempObject;
                else
                    return DateTime.Now.AddDays(1);
            }
        }
        #endregion

        #region ExamPlanDate
        public DateTime ExamPlanDate { get; set; }
        #endregion

        #region ClassName
        [PersistentAlias("PlanningName.ClassName")]
        public ClassMaster ClassName
        {
            get
            {
                // Resolves to the planning's class, or null when no planning is set; SectionName
                // below follows the same pattern.
                Object tempObject = EvaluateAlias("ClassName");
                if (tempObject != null)
                    return (ClassMaster)tempObject;
                else
                    return null;
            }
        }
        #endregion

        #region SectionName
        [PersistentAlias("PlanningName.SectionName")]
        [DataSourceCriteria("ClassID='@This.ClassName'")]
        public SectionMaster SectionName
        {
            get
            {
                Object tempObject = EvaluateAlias("SectionName");
                if (tempObject != null)
                    return (SectionMaster)tempObject;
                else
                    return null;
            }
        }
        #endregion

        #region SubjectName
        /// <summary>
        /// The offered subjects are limited to the record's class and section and exclude closed
        /// subjects. ImmediatePostData pushes a new choice at once so dependent editors and rules
        /// re-evaluate. The field locks under the same conditions as PlanningName.
        /// </summary>
        [Appearance("Disable for MarkEntrySetting.SubjectName", Enabled = false, Criteria = "MarkEntrySettingDetail.Count > 0")]
        [Appearance("Appearance for MarkEntrySetting.SubjectName", Enabled = false, Criteria = "AdminUser = 'False' and InchargeStatus = 4")]
        [RuleRequiredField("RuleRequiredField for MarkEntrySetting.SubjectName", DefaultContexts.Save)]
        [ImmediatePostData]
        [DataSourceCriteria("SectionName.ClassID = '@This.ClassName' And SectionName = '@This.SectionName' And SubjectClosing = 'False'")]
        public SectionSubject SubjectName { get; set; }
        #endregion

        #region Examtime
        public string Examtime { get; set; }
        #endregion

        #region Document
        [Appearance("Appearance for MarkEntrySetting.Document", Enabled = false, Criteria = "AdminUser = 'False' and InchargeStatus = 4")]
        public FileData Document { get; set; }
        #endregion

        #region SubjectEvaluationMethod
        [RuleRequiredField("RuleRequiredField for MarkEntrySetting.SubjectEvaluationMethod", DefaultContexts.Save)]
        [ImmediatePostData]
        public eMarksEvaluationMethod SubjectEvaluationMethod { get; set; }
        #endregion

        #region SubjectScaleType
        public PointScale SubjectScaleType { get; set; }
        #endregion

        #region Note
        public string Note { get; set; }
        #endregion

        #region SubjectAssessmentName
        /// <summary>
        /// A getter-only property marked Persistent, so XPO writes the computed text to its column
        /// on save. The subject text is read through SectionSubject, then its subject, then that
        /// subject's name. A missing part becomes an empty string, giving " / Maths" when no
        /// planning is set.
        /// </summary>
        [Persistent]
        public string SubjectMarkName
        {
            get
            {
                return (PlanningName == null ? "" : PlanningName.PlanningName)
                        + " / "
                        + (SubjectName == null ? "" : SubjectName.SubjectName.SubjectName);
            }
        }
        #endregion

        #endregion

        #region Secondary info

        #region Status
        /// <summary>
        /// Always read-only in the UI; nothing in this class assigns it.
        /// </summary>
        [Appearance("MarkEntrySetting.Status", Enabled = false)]
        public TaskStatus Status { get; set; }
        #endregion

        #region InchargeStatus
        [Appearance("Appearance for MarkEntrySetting.InchargeStatus", Enabled = false, Criteria = "AdminUser = 'False' and InchargeStatus = 4")]
        public TaskStatus InchargeStatus
        {
            get { return ObjInchargeStatus; }
            // Reaching Completed stamps CompletedDate with today's date. Moving to any other
            // status leaves an earlier completion date in place.
            set { SetPropertyValue<TaskStatus>("InchargeStatus", ref ObjInchargeStatus, value); if (InchargeStatus == TaskStatus.Completed) CompletedDate = DateTime.Today; }
        }
        #endregion

        #region CompletedDate
        /// <summary>
        /// Not editable and hidden from the detail view; it is set only by the InchargeStatus
        /// setter.
        /// </summary>
        [ModelDefault("AllowEdit", "false")]
        [VisibleInDetailView(false)]
        public DateTime CompletedDate { get; set; }
        #endregion

        #region AcademicYearId
        /// <summary>
        /// Required on save but hidden from both views, so a save fails validation unless the value
        /// has been set without the UI; SchoolId below follows the same pattern.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for MarkEntrySetting.AcademicYear", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }
        #endregion

        #region SchoolId
        [RuleRequiredField("RuleRequiredField for MarkEntrySetting.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }
        #endregion

        #region EntryPerson
        [ModelDefault("AllowEdit", "false")]
        public StaffMaster EntryPerson { get; set; }
        #endregion

        #region DataInput
        /// <summary>
        /// Required on save, hidden in the detail view and shown in the list view.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for MarkEntrySetting.DataInput", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public DataLocation DataInput
        {
            get
            {
                return GetPropertyValue<DataLocation>("DataInput");
            }
            set
            {
                SetPropertyValue<DataLocation>("DataInput", value);
            }
        }
        #endregion

        #region UserInput
        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public UserAccess UserInput
        {
            get
            {
                return GetPropertyValue<UserAccess>("UserInput");
            }
            set
            {
                SetPropertyValue<UserAccess>("UserInput", value);
            }
        }
        #endregion

        #endregion

        #region MarkEntrySettingDetail
        /// <summary>
        /// The detail rows are aggregated, so they belong to this record and go with it on delete.
        /// Their count drives the save rule and the locks on PlanningName and SubjectName.
        /// </summary>
        [Association("MarkEntrySettingDetail", typeof(MarkEntrySettingDetail)), Aggregated]
        public XPCollection<MarkEntrySettingDetail> MarkEntrySettingDetail
        {
            get { return GetCollection<MarkEntrySettingDetail>("MarkEntrySettingDetail"); }
        }
        #endregion

        #region Function
        /// <summary>
        /// Counts this record's detail rows by status and maps the result onto a TaskStatus value.
        /// </summary>
        public TaskStatus EntryStatus()
        {
            int firstCount = 0;
            int secondCount = 0;
            int thirdCount = 0;
            using (UnitOfWork u = new UnitOfWork(Session.DataLayer))
            {
                // The collection created on the unit of work is replaced by this object's own
                // detail collection, so the rows counted are this record's; the unit of work is
                // disposed on return.
                XPCollection<MarkEntrySettingDetail> dataView = new XPCollection<MarkEntrySettingDetail>(u);
                dataView = MarkEntrySettingDetail;
                foreach (MarkEntrySettingDetail row in dataView)
                {
                    if (row.Status == TaskStatus.NotStarted) firstCount++;
                    if (row.Status == TaskStatus.InProgress) secondCount++;
                    if (row.Status == TaskStatus.Completed) thirdCount++;
                }

                // Returns the value cast from 0 when every row is NotStarted, 4 when every row is
                // Completed, and 2 otherwise. With three rows, one Completed and two NotStarted,
                // neither total matches 3, so the result is 2. An empty collection matches the
                // first test because 0 equals 0, giving 0.
                if (firstCount == MarkEntrySettingDetail.Count)
                    firstCount = 0;
                else if (thirdCount == MarkEntrySettingDetail.Count)
                    firstCount = 4;
                else
                    firstCount = 2;

                return (TaskStatus)firstCount;
            }
        }
        #endregion
    }
}
