/*
 * Holds a persistent XPO record of one class promotion, from a class, section and academic year to
 * a target year, with an aggregated list of per-student detail rows. For a new record,
 * AfterConstruction fills defaults from the current user's school, year, settings and user.
 * Choosing FromAcademicYear or FromClass suggests the target year or class, and choosing
 * FromSection rebuilds the detail rows through fnLoadStudentName, which adds each row through
 * fnInsertClassPromotionDetail. fnInsertStudentSection then turns those rows into target-year
 * StudentSection records and restamps the source-year ones. The ObjectSpace property is shared
 * state: most methods look it up again, but fnInsertClassPromotionDetail uses whatever an earlier
 * call left there.
 */
using System;
using System.Linq;
using System.ComponentModel;
using ZalroTor.Module.BusinessObjects.Scholastic;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Fees;
using Newtonsoft.Json;
using DevExpress.Utils;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Utils.Drawing;
using DevExpress.WebUtils;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp.Xpo;
using DevExpress.XtraSplashScreen;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;


namespace ZalroTor.Module.BusinessObjects.StudentExam
{
     /// <summary>
     /// Three save-time rules apply. The source year must start before the target year. The source
     /// class must have a lower Hierarchy than the target class, unless the source class allows
     /// course completion. The five-property combination must be unique, and because
     /// SkipNullOrEmptyValues is false, empty values also count towards that uniqueness.
     /// </summary>
     [DefaultClassOptions]
     [NavigationItem("Student Exam")]
     [System.ComponentModel.DisplayNameAttribute("Student Class Promotion")]
     [RuleCriteria("RuleCriteria for ClassPromotionYear",DefaultContexts.Save, "FromAcademicYear.StartYear < ToAcademicYear.StartYear", CustomMessageTemplate = "From AcademicYear should be Lesser than To AcademicYear ")]
     [RuleCriteria("RuleCriteria for ClassPromotionClass",DefaultContexts.Save, "FromClass.Hierarchy < ToClass.Hierarchy", CustomMessageTemplate = "From Class should be Lesser than To Class", TargetCriteria = "FromClass.AllowToCourseCompletion='False'")]
     [RuleCombinationOfPropertiesIsUnique("FromClass+ToClass+FromSection+FromAcademicYear+ToAcademicYear.RuleCombinationOfPropertiesIsUnique", DefaultContexts.Save,"FromClass,ToClass,FromSection,FromAcademicYear,ToAcademicYear,", CustomMessageTemplate = "For this class and this Academicyear record is exist", SkipNullOrEmptyValues = false)]
     public class StudentClassPromotion : BaseObject, ISchoolDependent, IAcademicYearDependent,IDataInputDependent
    {
        #region

        /// <summary>
        /// These are backing fields for the properties whose setters call SetPropertyValue, which
        /// raises change notification. Auto-properties such as Status, Remarks or ToSection raise
        /// none.
        /// </summary>
        private DateTime dtEntryDate;
        private AcademicYearMaster strFrmAcadYear;
        private AcademicYearMaster strToAcadYear;
        private ClassMaster objFrmClass;
        private ClassMaster objToClass;
        private SectionMaster objToSection;
        private SectionMaster objFrmSection;
        private EPromotionMode refPromotionMode;

        /// <summary>
        /// AfterConstruction, the FromClass setter, fnLoadStudentName and fnInsertStudentSection
        /// assign it from XPObjectSpace.FindObjectSpaceByObject. It is null for an object not
        /// tracked by an XPObjectSpace.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }

        /// <summary>
        /// The value is read from Captions once per instance. The appearance criteria below use it
        /// to lock fields when Status equals 4 and this is false.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool AdminUser { get; } = Captions.IsAdministrator;
        /// <summary>
        /// The value is read once per instance. It drives the ToSection rules: the section is shown
        /// and required only when this is true.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool ClassPromotionToSection { get; } = Captions.ClassPromotionToSection;

        #endregion

        /// <summary>
        /// XPO calls this constructor for both new and loaded objects. New-object defaults belong
        /// in AfterConstruction, which XPO calls only for new ones.
        /// </summary>
        public StudentClassPromotion(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // With the default General mode, fnLoadStudentName adds every matching student with 0
            // marks and a pass. MarksBased has to be chosen before the section to read progress
            // data.
            PromotionMode = EPromotionMode.General;
            LastUpdate = DateTime.Now;
            
            // When no object space tracks the object, the method returns here. FromAcademicYear,
            // EntryDate, CurrentYearStatus, UserInput and EntryPerson then stay at their defaults.
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            // Both lookups use custom criteria functions in place of literal keys. FindObject
            // returns null when nothing matches.
            AcademicYearMaster CurrentAcademicyear =
                 ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            School CurrentSchoolId = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            // This goes through the property setter, so ToAcademicYear is also filled here. The
            // target is the year whose StartYear equals this year's EndYear: a year with EndYear N
            // picks the year starting at N.
            FromAcademicYear = CurrentAcademicyear;
            EntryDate = DateTime.Today;
            // Settings are matched by school. When no row exists, CurrentYearStatus stays null,
            // and its required rule blocks saving until the user picks a value.
            Settings.Settings StudentClassPromScreenStatus = ObjectSpace.FindObject<Settings.Settings>(CriteriaOperator.Parse("SchoolId = ?", CurrentSchoolId));
            if (StudentClassPromScreenStatus != null)
            {
                CurrentYearStatus = StudentClassPromScreenStatus.PromotionStatusCurrentYear;
            }
            // The user record is found through the current user's Oid. Its StaffName becomes
            // EntryPerson, which the model marks as not editable.
            UserInput = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
            EntryPerson = UserInput.StaffName;
        }
        /// <summary>
        /// Adds nothing to the base save behaviour.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();
        }
        /// <summary>
        /// Runs each time XPO loads the record. LastUpdate gets the load time, and a record with no
        /// Remarks gets the current date-time text as its remarks.
        /// </summary>
        protected override void OnLoaded()
        {
            base.OnLoaded();
            LastUpdate = System.DateTime.Now;
            if (Remarks == null)
                Remarks = System.DateTime.Now.ToString();
        }
        #region

        /// <summary>
        /// Required on save but shown disabled, so its value comes from AfterConstruction (today's
        /// date).
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StuClassPromotion:EtnryDate", DefaultContexts.Save)]
        [Appearance("Appearance for EntryDate", Enabled = false)]
        public DateTime EntryDate
        {
            get { return dtEntryDate; }
            set { SetPropertyValue("EntryDate", ref dtEntryDate, value); }
        }

        /// <summary>
        /// Shown disabled. New records get the current academic year from AfterConstruction.
        /// </summary>
        [Appearance("Appearance for FromAcademicYear", Enabled = false)]
        [RuleRequiredField("RuleRequired for StuClassPromotion:FromAcademicYear", DefaultContexts.Save)]
        public AcademicYearMaster FromAcademicYear
        {
            get { return strFrmAcadYear; }
            set
            {
                SetPropertyValue("FromAcademicYear", ref strFrmAcadYear, value);
                // The suggestion runs only for edits outside loading and saving, and only while
                // ToAcademicYear is empty. A target the user already chose therefore survives a
                // change of source year.
                if (!IsLoading && !IsSaving && ToAcademicYear == null )
                    ToAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("StartYear = ?", FromAcademicYear.EndYear));
            }
        }


        /// <summary>
        /// The picker offers only years starting after the source year, matching the class-level
        /// year rule. The field locks when Status is 4 for non-administrators.
        /// </summary>
        [Appearance("Appearance for StuClassPromotion.ToAcademicYear", Enabled = false, Criteria = "Status == 4 and AdminUser = 'False' ")]
        [RuleRequiredField("RuleRequired for StuClassPromotion:ToAcademicYear", DefaultContexts.Save)]
        [DataSourceCriteria("StartYear > '@This.FromAcademicYear.StartYear'")]
        public AcademicYearMaster ToAcademicYear
        {
            get { return strToAcadYear; }
            set
            {
                SetPropertyValue("ToAcademicYear", ref strToAcadYear, value);
            }
        }

        /// <summary>
        /// ImmediatePostData makes the setter run as soon as the user picks a class. The ToClass
        /// suggestion and the FromSection list then refresh at once. Choices are classes of the
        /// current user's school whose RoomCategory ShortName is 'CR'.
        /// </summary>
        [Appearance("Appearance for StuClassPromotion.FromClass", Enabled = false, Criteria = "Status == 4 and AdminUser = 'False' ")]
        [RuleRequiredField("RuleRequired for StuClassPromotion:FromClass", DefaultContexts.Save)]
        [ImmediatePostData]
        [DataSourceCriteria("SchoolId = CurrentUserSchoolId()  and RoomCategory.ShortName = 'CR'")]
        public ClassMaster FromClass
        {
            get { return objFrmClass; }
            set
            {
                SetPropertyValue("FromClass", ref objFrmClass, value);
            // The object space is fetched again inside the condition, so the suggestion works even
            // if it was missing at construction. The suggestion is the same-school class one
            // Hierarchy step up: Hierarchy 5 suggests 6. If there is none, ToClass is set to null.
            if (!IsLoading && !IsSaving && ToClass == null && (ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this)) != null)
                    ToClass =ObjectSpace.FindObject<ClassMaster>(CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId() and Hierarchy = ?", FromClass.Hierarchy + 1));
            }
        }

        /// <summary>
        /// When the source class allows course completion, this field is hidden and not required.
        /// Otherwise it is required, and its choices are limited to same-school 'CR' classes with a
        /// higher Hierarchy.
        /// </summary>
        [Appearance("Appearance for StuClassPromotion.ToClass Enabled", Enabled = false, Criteria = "Status == 4 and AdminUser = 'False' ")]
        [Appearance("Appearance for StuClassPromotion.ToClass", Visibility = ViewItemVisibility.Hide, Criteria = "FromClass.AllowToCourseCompletion='True'")]
        [RuleRequiredField("RuleRequired for StuClassPromotion:ToClass", DefaultContexts.Save, TargetCriteria = "FromClass.AllowToCourseCompletion='False'")]
        [DataSourceCriteria("Hierarchy > '@This.FromClass.Hierarchy' and SchoolId = CurrentUserSchoolId()  and RoomCategory.ShortName = 'CR'")]
        public ClassMaster ToClass
        {
            get { return objToClass; }
            set
            {
                SetPropertyValue("ToClass", ref objToClass, value);
            }
        }

        /// <summary>
        /// The picker lists only sections whose ClassID is the current FromClass.
        /// </summary>
        [Appearance("Appearance for StuClassPromotion.FromSection", Enabled = false, Criteria = "Status == 4 and AdminUser = 'False' ")]
        [RuleRequiredField("RuleRequired for StuClassPromotion:FromSection", DefaultContexts.Save)]
        [DataSourceCriteria("ClassID='@This.FromClass'")]
        public SectionMaster FromSection
        {
            get { return objFrmSection; }
            set
            {
                SetPropertyValue("FromSection", ref objFrmSection, value);
                // Picking a section with a class set rebuilds the detail rows immediately. The
                // PromotionMode setter itself does not rebuild them.
                if (!IsLoading && !IsSaving && FromClass != null && FromSection != null)
                {
                    fnLoadStudentName();
                }                
            }
        }

        /// <summary>
        /// This is a plain auto-property, so setting it raises no change notification from this
        /// class. The value 4 is what every guarded appearance rule in the class checks.
        /// </summary>
        [Appearance("Appearance for StuClassPromotion.Status", Enabled = false, Criteria = "Status == 4 and AdminUser = 'False' ")]
        public TaskStatus Status { get; set; }

        [Appearance("Appearance for StuClassPromotion.GradeScale", Enabled = false , Criteria = "Status == 4 and AdminUser = 'False' ")]
        public PointScale GradeScale { get; set; }

        public string Remarks { get; set; }

        /// <summary>
        /// Choices are limited to constants of group 34 with ShortDesc 'A' or 'P'.
        /// fnInsertStudentSection looks up its matching constant as StudentCategory, and restamps
        /// source-year records only when that ShortDesc is 'P'.
        /// </summary>
        [RuleRequiredField("RuleRequired for StuClassPromotion:CurrentYearStatus", DefaultContexts.Save)]
        [DataSourceCriteria("constantName=34 and ShortDesc in ('A','P')")]
        [ImmediatePostData(true)]
        public ConstantInfo CurrentYearStatus { get; set; }

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public bool NextYearAllocated { get; set; }

        /// <summary>
        /// The field is shown and required only when ClassPromotionToSection is true.
        /// fnInsertStudentSection uses it only when creating a plain-promotion target record.
        /// </summary>
        [Appearance("Appearance for StuClassPromotion.ToSection", Visibility = ViewItemVisibility.Hide, Criteria = "ClassPromotionToSection = 'False' ")]
        [RuleRequiredField("RuleRequired for StuClassPromotion:ToSection", DefaultContexts.Save, TargetCriteria = "ClassPromotionToSection = 'True'")]
        [DataSourceCriteria("ClassID='@This.ToClass'")]
        public SectionMaster ToSection { get; set; }

        /// <summary>
        /// AfterConstruction sets General. fnLoadStudentName branches on this value, so it should
        /// be set before FromSection.
        /// </summary>
        [RuleRequiredField("RuleRequired for StuClassPromtion:Mode", DefaultContexts.Save)]
        [ImmediatePostData]
        public EPromotionMode PromotionMode
        {
            get { return refPromotionMode; }
            set
            {
                SetPropertyValue("PromotionMode", ref refPromotionMode, value);
            }
        }

        /// <summary>
        /// AfterConstruction fills it from the current user's staff link.
        /// </summary>
        [ModelDefault("AllowEdit", "false")]
        public StaffMaster EntryPerson { get; set; }

        /// <summary>
        /// Stored through XPO's own property storage with no backing field. Nothing in this class
        /// assigns it, yet saving requires it.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StuClassPromotion.DataInput", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public DataLocation DataInput
        {
            get { return GetPropertyValue<DataLocation>("DataInput"); }
            set { SetPropertyValue<DataLocation>("DataInput", value); }
        }

        /// <summary>
        /// The field becomes read-only once any detail row exists, so the recorded user cannot
        /// change after loading students.
        /// </summary>
        [Appearance("Appearance for StuClassPromotion.UserInput", Enabled = false, Criteria = "StuClassPromotionDetails.Count > 0")]
        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public UserAccess UserInput
        {
            get { return GetPropertyValue<UserAccess>("UserInput"); }
            set { SetPropertyValue<UserAccess>("UserInput", value); }
        }

        /// <summary>
        /// Hidden and not assigned in this class. fnLoadStudentName reads SchoolId.Board and passes
        /// both values to the progress-entry lookup, and fnInsertStudentSection copies SchoolId
        /// onto new StudentSection records.
        /// </summary>
        [VisibleInDetailViewAttribute(false)]
        [VisibleInListViewAttribute(false)]
        public AcademicYearMaster AcademicYearId { get; set; }


        [VisibleInDetailViewAttribute(false)]
        [VisibleInListViewAttribute(false)]
        public School SchoolId { get; set; }

        /// <summary>
        /// Stamped in OnLoaded, and private, so views and callers outside the class cannot reach
        /// it.
        /// </summary>
        [ModelDefault("AllowEdit", "false")]
        private DateTime LastUpdate { get; set; }

        /// <summary>
        /// Aggregated makes the detail rows owned by this record: XPO saves and deletes them
        /// together with it. The association name must match the one declared on
        /// StudentClasspromotionDetail.
        /// </summary>
        [Aggregated, Association("StuClassPromotionReferenceDetail", typeof(StudentClasspromotionDetail))]
        public XPCollection<StudentClasspromotionDetail> StuClassPromotionDetails
        {
            get { return GetCollection<StudentClasspromotionDetail>("StuClassPromotionDetails"); }
        }

        #endregion

        /// <summary>
        /// MarksBased takes marks and results from progress data. General treats every loaded
        /// student as passed with 0 marks.
        /// </summary>
        public enum EPromotionMode
        {
            MarksBased, General
        }

        #region  methods
        /// <summary>
        /// Empties the detail list, then adds one row per student of FromClass and FromSection.
        /// MarksBased schools whose board ShortDesc is 'M' read progress reports. Other MarksBased
        /// schools read final-assessment progress entries for active StudentSection records.
        /// General mode adds each active StudentSection with 0 marks and a pass. A wait form is
        /// shown while this runs.
        /// </summary>
        public void fnLoadStudentName()
        {
            if (StuClassPromotionDetails.Count > 0)
            {

                // Each pass deletes the first row and relies on Delete removing it from the
                // collection. Resetting i keeps the loop going until the list is empty: with 3
                // rows, it deletes three times and exits when the count reaches 0.
                for (int i = 0; i <= StuClassPromotionDetails.Count; i++)
                {
                    StuClassPromotionDetails[0].Delete();
                    if (StuClassPromotionDetails.Count == 1 || i < StuClassPromotionDetails.Count)
                    {
                        i = 0;
                    }
                }
            }
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            // The wait form is closed in the catch and again after it.
            SplashScreenManager.ShowForm(typeof(WaitForm1));
            XPCollection<StudentSection> collstusection = null;
            try
            {
                if (PromotionMode == EPromotionMode.MarksBased)
                {                    
                    // Here rows come from ProgressReportDetail, matched only by the report's class
                    // and section with no year filter. The report row goes in as ExamProgressOid,
                    // and no CCE entry is passed.
                    if (SchoolId.Board.ShortDesc == "M")
                    {
                        XPCollection<ProgressReportDetail> ProgressDetailColl =
                        new XPCollection<ProgressReportDetail>(Session,
                            CriteriaOperator.Parse("ProgressReportNo.ClassName = ? And ProgressReportNo.SectionName = ?", objFrmClass, FromSection));
                        if (ProgressDetailColl == null)
                            return;
                        foreach (ProgressReportDetail progitem in ProgressDetailColl)
                        {
                            // The report's own Result constant is used, so its ShortDesc decides
                            // Promote or DisContinue in fnInsertClassPromotionDetail.
                            fnInsertClassPromotionDetail(progitem.StudentName, progitem.TotalMarksEarned, progitem.Result,null, progitem);
                        }
                    }
                    else
                    {
                        ConstantInfo ResultType = Session.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 97 And ShortDesc = 'P'"));
                        // Only students of the source class, section and year, in the current
                        // user's school, whose status ShortDesc is 'A' are loaded.
                        collstusection = new XPCollection<StudentSection>(Session,
                       CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId() and ClassName = ? And SectionName = ? And AcademicYearId = ? and Status.ShortDesc='A'", objFrmClass, FromSection, FromAcademicYear));
                        if (collstusection == null)
                            return;

                        foreach (StudentSection sec in collstusection)
                        {
                            // Only the assessment with ShortDesc 'F' is used. A student with no
                            // matching entry is added with 0 marks and a 'P' result.
                            ProgressEntryDetail ProgressEntryColl = ObjectSpace.FindObject<ProgressEntryDetail>(CriteriaOperator.Parse("ProgressEntry.Assessments.ShortDesc='F' and ProgressEntry.ClassName=? and ProgressEntry.SectionName=? and ProgressEntry.AcademicYearId=? and ProgressEntry.SchoolId=? and StudentName=? ", objFrmClass, FromSection, AcademicYearId, SchoolId, sec));
                            if (ProgressEntryColl != null)
                            {
                                // A grade with ExamResult true gives a 'P' result, otherwise 'F'.
                                // fnInsertClassPromotionDetail then maps 'F' to DisContinue, so
                                // that student is not promoted.
                                if (ProgressEntryColl.Grade.ExamResult)
                                    ResultType = Session.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 97 And ShortDesc = 'P'"));
                                else
                                    ResultType = Session.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 97 And ShortDesc = 'F'"));
                                // The progress entry goes in as CCEProgressOid and is stored on
                                // the row for reference.
                                fnInsertClassPromotionDetail(sec, ProgressEntryColl.TotalMarksEarned, ResultType, ProgressEntryColl, null);
                            }
                            else
                            {
                                fnInsertClassPromotionDetail(sec, 0, Session.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 97 And ShortDesc = 'P'")), null, null);
                            }
                        }
                    }
                    
                }
                else
                {
                    // Every loaded student gets the 'P' constant and 0 marks, so each row starts
                    // as Promote unless an advance-fee transfer overrides it.
                    ConstantInfo ResultType = Session.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 97 And ShortDesc = 'P'"));
                    collstusection = new XPCollection<StudentSection>(Session,
                   CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId() and ClassName = ? And SectionName = ? And AcademicYearId = ? and Status.ShortDesc='A'", objFrmClass, FromSection, FromAcademicYear));
                   if (collstusection==null)
                        return;

                    foreach (StudentSection sec in collstusection)
                    {
                        fnInsertClassPromotionDetail(sec, 0, ResultType, null, null);
                    }
                 }
            }
            catch
            {
                // If an exception occurs, loading stops with the rows added so far kept and no
                // error raised to the caller.
                SplashScreenManager.CloseForm();
            }
            // This runs after the catch too, and does not throw when the form is already closed.
            SplashScreenManager.CloseForm(false);
        }

        /// <summary>
        /// Adds one detail row for a student unless a live row already exists. Defaults come from
        /// the result: 'P' becomes Promote and anything else DisContinue. An advance-fee transfer
        /// for the source year overrides the mode and result and writes a status note. Without a
        /// transfer, an existing target-year placement is noted instead. The row is created through
        /// the ObjectSpace property as left by the caller. Any exception while building the row is
        /// ignored, and no row is added.
        /// </summary>
        public void fnInsertClassPromotionDetail(StudentSection StudentName, double MarkEarned, ConstantInfo FResult,
            ProgressEntryDetail CCEProgressOid = null, ProgressReportDetail ExamProgressOid = null)
        {
            try
            {
                // The lookup is by student within this promotion's rows. A student who
                // already has a detail row here is skipped, so a student never gets two rows.
                StudentClasspromotionDetail objCPromotionDetail = StuClassPromotionDetails.FirstOrDefault(d => !d.IsDeleted && d.StudentName == StudentName);
                if (objCPromotionDetail == null)
                {
                    // The row is created in the same object space as this record, so it commits
                    // with it.
                    objCPromotionDetail = ObjectSpace.CreateObject<StudentClasspromotionDetail>();
                    objCPromotionDetail.StudentName = StudentName;
                    // Percentage starts at 0, and the row is marked to move to the next year by
                    // default.
                    objCPromotionDetail.Percentage = 0;
                    objCPromotionDetail.Mark = MarkEarned;
                    objCPromotionDetail.DoublePromotion = FResult.ShortDesc == "P" ? TransferMode.Promote : TransferMode.DisContinue;
                    objCPromotionDetail.Result = FResult;
                    objCPromotionDetail.MoveToNextYear = true;
                    objCPromotionDetail.CCEProgressOid = CCEProgressOid;

                    // The true argument makes the search include objects not yet committed in the
                    // object space. The match is by student and source year in the current user's
                    // school.
                    StudentTransferForReceipt stuTransForReceipt = ObjectSpace.FindObject<StudentTransferForReceipt>(CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId() and StudentName = ? And AcademicYearId = ?", StudentName.Oid, FromAcademicYear.Oid), true);
                    if (stuTransForReceipt!=null)
                    {
                        ConstantInfo cI = Session.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 97 And ShortDesc = 'P'"));
                        // The transfer's mode replaces the default. Only DePromote gives an 'F'
                        // result: a transfer with DoublePromote keeps 'P' even if the marks
                        // failed.
                        if (stuTransForReceipt.Mode == TransferMode.DePromote)
                            cI = Session.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 97 And ShortDesc = 'F'"));

                        objCPromotionDetail.DoublePromotion = stuTransForReceipt.Mode;
                        objCPromotionDetail.Result = cI;
                        objCPromotionDetail.Status = "Already Advance Fee Transfer : " + stuTransForReceipt.ToClass.ToString() + " " + (stuTransForReceipt.ToSection == null ? "" : stuTransForReceipt.ToSection.ToString())+"/ "+ stuTransForReceipt.Mode;
                    }
                    // StudentName.StudentName is the student behind the StudentSection. This looks
                    // for any placement of that student in the target year.
                    StudentSection stuSection = ObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("StudentName = ? And AcademicYearId = ?", StudentName.StudentName, ToAcademicYear));
                    // The placement note is written only when no transfer note was written, so the
                    // transfer note wins when both exist.
                    if (stuTransForReceipt == null && stuSection!=null)
                    {
                        objCPromotionDetail.Status = "Already Allocated :" + stuSection.ClassName.ToString() + " " + (stuSection.SectionName == null ? "" : stuSection.SectionName.ToString())+"/ "+ stuSection.Status.ToString();
                    }
                    StuClassPromotionDetails.Add(objCPromotionDetail);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Applies every detail row. DisContinue rows only mark an existing target-year record with
        /// the 'R' constant. Other rows, when the source class does not allow course completion,
        /// create or update the target-year record and move the student's CurrentAcademicYear. Each
        /// row then has its source-year record restamped when CurrentYearStatus is 'P'. Source-year
        /// and student changes are saved here, while new target-year records are left for the
        /// object space's commit.
        /// </summary>
        public void fnInsertStudentSection()
        {
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;            
            // The years are re-read through this object space so that records created below
            // reference objects of the same session.
            AcademicYearMaster objToAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid =?", ToAcademicYear.Oid));
            AcademicYearMaster objFrmAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid =?", FromAcademicYear.Oid));
            // The status constants of group 34 are looked up once by ShortDesc: 'T' for new
            // placements and 'A', 'E', 'P', 'B' and 'R' for updates. StudentCategory is the entry
            // matching CurrentYearStatus.
            ConstantInfo StudentNew = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 34 and ShortDesc='T'"));
            ConstantInfo StudentCategory = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = ? and ShortDesc= ?", 34, CurrentYearStatus.ShortDesc));
            ConstantInfo Active = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = '{0}' and ShortDesc= '{1}'", 34, "A")));
            ConstantInfo Expelled = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = '{0}' and ShortDesc= '{1}'", 34, "E")));
            ConstantInfo Promoted = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = '{0}' and ShortDesc= '{1}'", 34, "P")));
            ConstantInfo PromovedDouble = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = '{0}' and ShortDesc= '{1}'", 34, "B")));
            ConstantInfo TC = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = '{0}' and ShortDesc= '{1}'", 34, "R")));

            foreach (StudentClasspromotionDetail item in StuClassPromotionDetails)
            {
                // Finds the student's existing placement in the target year, if any. This decides
                // between creating a record and updating one.
                StudentSection stuSectionToAcademicYear = ObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("StudentName = ? And AcademicYearId = ?", item.StudentName.StudentName, objToAcademicYear));

                // A DisContinue row creates nothing and leaves StudentMaster unchanged. Only an
                // already existing target-year record is changed.
                if (item.DoublePromotion == TransferMode.DisContinue)
                {
                    if (stuSectionToAcademicYear != null)
                    {
                        stuSectionToAcademicYear.Status = TC;//Discontinue is TC
                        stuSectionToAcademicYear.Save();
                    }
                    
                }
                else if (!FromClass.AllowToCourseCompletion)
                {
                    #region

                    // With no target-year record, a new one is created for the student, whether
                    // the student passed or failed.
                    if (stuSectionToAcademicYear == null)
                    {
                        if (item.DoublePromotion != TransferMode.DisContinue)
                        {
                            // For a pass, the class depends on the mode. DoublePromote takes the
                            // class one Hierarchy above ToClass: ToClass 6 gives 7. DePromote
                            // repeats FromClass. Any other mode uses ToClass and ToSection. Only
                            // that last case sets a section.
                            if (item.Result.ShortDesc == "P")
                            {
                                stuSectionToAcademicYear = ObjectSpace.CreateObject<StudentSection>();
                                stuSectionToAcademicYear.StudentName = item.StudentName.StudentName;
                                if (item.DoublePromotion == TransferMode.DoublePromote)
                                {
                                    ClassMaster objFClass = ObjectSpace.FindObject<ClassMaster>(CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId() and Hierarchy = ?", ToClass.Hierarchy + 1));
                                    stuSectionToAcademicYear.ClassName = objFClass;
                                }
                                else if (item.DoublePromotion == TransferMode.DePromote)
                                {
                                    stuSectionToAcademicYear.ClassName = FromClass;
                                }
                                else
                                {
                                    stuSectionToAcademicYear.ClassName = ToClass;
                                    stuSectionToAcademicYear.SectionName = ToSection;
                                }
                                // An optional subject carries over only when the same subject is
                                // still open (SubjectClosing false) in the student's current
                                // section. The first slot stores the subject name, the second the
                                // SectionSubject row itself.
                                if (item.StudentName.OptionalSubject != null)
                                {
                                    SectionSubject sectioSubject = ObjectSpace.FindObject<SectionSubject>(CriteriaOperator.Parse("SubjectName=? and SectionName=? and SubjectClosing = 'False'", item.StudentName.OptionalSubject.SubjectName, item.StudentName.SectionName));
                                    if (sectioSubject != null)
                                        stuSectionToAcademicYear.OptionalSubjectName = sectioSubject.SubjectName;
                                }
                                if (item.StudentName.OptionalSubject1 != null)
                                {
                                    SectionSubject sectioSubject = ObjectSpace.FindObject<SectionSubject>(CriteriaOperator.Parse("SubjectName=? and SectionName=? and SubjectClosing = 'False'", item.StudentName.OptionalSubject1.SubjectName, item.StudentName.SectionName));
                                    if (sectioSubject != null)
                                        stuSectionToAcademicYear.OptionalSubject1 = sectioSubject;
                                }
                                // Every new target-year record gets this promotion's school, the
                                // target year and the 'T' status, whatever its class.
                                stuSectionToAcademicYear.SchoolId = SchoolId;
                                stuSectionToAcademicYear.AcademicYearId = ToAcademicYear;
                                stuSectionToAcademicYear.Status = StudentNew;
                            }
                            else
                            {
                                // A failed student gets a target-year record repeating FromClass
                                // and FromSection.
                                stuSectionToAcademicYear = ObjectSpace.CreateObject<StudentSection>();
                                stuSectionToAcademicYear.StudentName = item.StudentName.StudentName;
                                stuSectionToAcademicYear.ClassName = FromClass;
                                stuSectionToAcademicYear.SectionName = FromSection;
                                if (item.StudentName.OptionalSubject != null)
                                {
                                    SectionSubject sectioSubject = ObjectSpace.FindObject<SectionSubject>(CriteriaOperator.Parse("SubjectName=? and SectionName=? and SubjectClosing = 'False' ", item.StudentName.OptionalSubject.SubjectName, item.StudentName.SectionName));
                                    if (sectioSubject != null)
                                        stuSectionToAcademicYear.OptionalSubjectName = sectioSubject.SubjectName;
                                }
                                if (item.StudentName.OptionalSubject1 != null)
                                {
                                    SectionSubject sectioSubject = ObjectSpace.FindObject<SectionSubject>(CriteriaOperator.Parse("SubjectName=? and SectionName=? and SubjectClosing = 'False'", item.StudentName.OptionalSubject1.SubjectName, item.StudentName.SectionName));
                                    if (sectioSubject != null)
                                        stuSectionToAcademicYear.OptionalSubject1 = sectioSubject;
                                }
                                stuSectionToAcademicYear.SchoolId = SchoolId;
                                stuSectionToAcademicYear.AcademicYearId = ToAcademicYear;
                                stuSectionToAcademicYear.Status = StudentNew;
                            }
                        }
                    }
                    else
                    {
                        // An existing record has its class replaced by the same mode rules as
                        // above, but its section is left as it was.
                        if (item.Result.ShortDesc == "P")
                        {
                            if (item.DoublePromotion == TransferMode.DoublePromote)
                            {
                                ClassMaster objFClass = ObjectSpace.FindObject<ClassMaster>(CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId() and Hierarchy = ?", ToClass.Hierarchy + 1));
                                stuSectionToAcademicYear.ClassName = objFClass;
                            }
                            else if (item.DoublePromotion == TransferMode.DePromote)
                            {
                                stuSectionToAcademicYear.ClassName = FromClass;
                            }
                            else
                            {
                                stuSectionToAcademicYear.ClassName = ToClass;
                            }
                            if (item.StudentName.OptionalSubject != null)
                            {
                                SectionSubject sectioSubject = ObjectSpace.FindObject<SectionSubject>(CriteriaOperator.Parse("SubjectName=? and SectionName=? and SubjectClosing = 'False'", item.StudentName.OptionalSubject.SubjectName, item.StudentName.SectionName));
                                if (sectioSubject != null)
                                    stuSectionToAcademicYear.OptionalSubjectName = sectioSubject.SubjectName;
                            }
                            if (item.StudentName.OptionalSubject1 != null)
                            {
                                SectionSubject sectioSubject = ObjectSpace.FindObject<SectionSubject>(CriteriaOperator.Parse("SubjectName=? and SectionName=? and SubjectClosing = 'False'", item.StudentName.OptionalSubject1.SubjectName, item.StudentName.SectionName));
                                if (sectioSubject != null)
                                    stuSectionToAcademicYear.OptionalSubject1 = sectioSubject;
                            }
                            // The status follows the kept section: a record with a section becomes
                            // 'A', and one without becomes 'T'.
                            if (item.DoublePromotion == TransferMode.DisContinue)
                                stuSectionToAcademicYear.Status = TC;//Discontinue is TC
                            else if(stuSectionToAcademicYear.SectionName!=null)
                                stuSectionToAcademicYear.Status = Active;
                            else
                                stuSectionToAcademicYear.Status = StudentNew;
                        }
                        else
                        {
                            // A failed student's existing target-year record is moved back to the
                            // source class and section. With FromSection set, its status becomes
                            // 'A'.
                            stuSectionToAcademicYear.ClassName = FromClass;
                            stuSectionToAcademicYear.SectionName = FromSection;
                            if (item.StudentName.OptionalSubject != null)
                            {
                                SectionSubject sectioSubject = ObjectSpace.FindObject<SectionSubject>(CriteriaOperator.Parse("SubjectName=? and SectionName=? and SubjectClosing = 'False'", item.StudentName.OptionalSubject.SubjectName, item.StudentName.SectionName));
                                if (sectioSubject != null)
                                    stuSectionToAcademicYear.OptionalSubjectName = sectioSubject.SubjectName;
                            }
                            if (item.StudentName.OptionalSubject1 != null)
                            {
                                SectionSubject sectioSubject = ObjectSpace.FindObject<SectionSubject>(CriteriaOperator.Parse("SubjectName=? and SectionName=? and SubjectClosing = 'False'", item.StudentName.OptionalSubject1.SubjectName, item.StudentName.SectionName));
                                if (sectioSubject != null)
                                    stuSectionToAcademicYear.OptionalSubject1 = sectioSubject;
                            }

                            if (item.DoublePromotion == TransferMode.DisContinue)
                                stuSectionToAcademicYear.Status = TC;//Discontinue is TC
                            else if(stuSectionToAcademicYear.SectionName!=null)
                                stuSectionToAcademicYear.Status = Active;
                            else
                                stuSectionToAcademicYear.Status = StudentNew;
                        }

                    }
                    // The student's CurrentAcademicYear moves to ToAcademicYear and is saved at
                    // once. This happens only for rows that got through the branches above, so
                    // DisContinue rows and course-completion classes skip it.
                    StudentMaster updCurrAcad = ObjectSpace.FindObject<StudentMaster>(CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId() and Oid = ?", stuSectionToAcademicYear.StudentName));
                    if (updCurrAcad != null)
                    {
                        updCurrAcad.CurrentAcademicYear = ToAcademicYear;
                        updCurrAcad.Save();
                    }

                    #endregion
                }
                // Unlike the steps above, this applies to every row, including DisContinue rows
                // and course-completion classes.
                StudentSection stuSectionFromAcadYear = ObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId() and StudentName = ? And AcademicYearId = ?", item.StudentName.StudentName, objFrmAcademicYear));
                if (stuSectionFromAcadYear != null)
                {
                    // Restamping happens only when CurrentYearStatus is 'P' and the source
                    // record's status is 'A', 'P', 'E' or 'B'. Those statuses include the ones set
                    // here, so running again restamps the same records. A pass with Promote turns
                    // 'A' into 'P', DoublePromote gives 'B', DePromote gives 'E', and DisContinue
                    // gives 'A'. A failed result gives 'E'.
                    if ((stuSectionFromAcadYear.Status.ShortDesc == "A" || stuSectionFromAcadYear.Status.ShortDesc == "P" || stuSectionFromAcadYear.Status.ShortDesc == "E" || stuSectionFromAcadYear.Status.ShortDesc == "B") && StudentCategory.ShortDesc == "P")
                    {
                        if (item.Result.ShortDesc == "P")
                        {
                            if (item.DoublePromotion == TransferMode.DisContinue)
                                stuSectionFromAcadYear.Status = Active;
                            else if (item.DoublePromotion == TransferMode.DoublePromote)
                                stuSectionFromAcadYear.Status = PromovedDouble;
                            else if(item.DoublePromotion == TransferMode.DePromote)
                                stuSectionFromAcadYear.Status = Expelled;
                            else
                                stuSectionFromAcadYear.Status = Promoted;
                        }
                        else
                            stuSectionFromAcadYear.Status = Expelled;
                        // The source-year record is saved here, unlike new target-year records,
                        // which wait for the object space's commit.
                        stuSectionFromAcadYear.Save();//Make as Promote
                    }
                }
            }
        }

        #endregion

    }

}
