/*
 * Persistent record of one assessment run for a class and section, owning its per-student detail
 * rows and score and grade collections. On construction it records the current user and their
 * staff entry. On load it caches the pass and fail constants that NoofPass and NoofFail count
 * against. Choosing a PlanningName copies that plan's class and section, and the ClassName and
 * SectionName getters keep following the plan. On save it sets Status for new records and, for a
 * completed entry, marks the linked exam plan as processed through StatusUpdate.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using System.ComponentModel;
using DevExpress.ExpressApp.DC;
using System.Linq;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Editors;
using DevExpress.Data.Filtering;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp.ConditionalAppearance;

namespace ZalroTor.Module.BusinessObjects.Scholastic
{
    [DefaultClassOptions, NavigationItem("Continuous and Comprehensive Evaluation"), System.ComponentModel.DisplayName("Progress Entry")]
    [DefaultProperty("ProgressEntryStatus")]
    public class ProgressEntry : BaseObject, ISchoolDependent, IAcademicYearDependent, IDataInputDependent
    {
        /// <summary>
        /// Filled only in OnLoaded, so on a freshly constructed entry both stay null until it is
        /// reloaded.
        /// </summary>
        private ConstantInfo objPass;
        private ConstantInfo objFail;
        private SectionExamPlanning objPlanningName;
        private ClassMaster objClassName;
        private SectionMaster objSection;
        private TaskStatus ObjInchargeStatus;
        /// <summary>
        /// Read once from Captions.IsAdministrator when the object is created; the Appearance rules
        /// lock fields when it is false and InchargeStatus equals 4.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool Admin { get; } = Captions.IsAdministrator;
        

        /// <summary>
        /// Located via FindObjectSpaceByObject and null when the object belongs to no object space,
        /// which is why each use returns early on null.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }

        public ProgressEntry(Session session)
            : base(session)
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            // Needs a UserAccess whose Oid is the current user id; the next line reads StaffName
            // from it directly.
            UserInput = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
            EntryPerson = UserInput.StaffName;
        }       

        protected override void OnSaving()
        {
            base.OnSaving();
            // Status is set only on the first save. The plan is closed by any save of a completed
            // entry.
            if (base.Session.IsNewObject(this))
            {
                Status = "Generated";
            }
            // Only FASA-type assessments whose description is not "Final" close their exam plan.
            if (Assessments.constantName == ZalroTor.Module.BusinessObjects.Master.ConstantInfo.ConstantName.FASA && Assessments.Description != "Final")
                StatusUpdate();
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            // Both constants come from group 97 and differ only by ShortDesc; detail rows whose
            // Result is one of these are counted by NoofPass or NoofFail.
            objPass = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 97 And ShortDesc = 'P'"));
            objFail = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 97 And ShortDesc = 'F'"));
        }

        [ModelDefault("AllowEdit", "false")]
        public string Status
        {
            get;
            set;
        }

        [RuleRequiredField("RuleRequiredField for ProgressEntry.Assessments", DefaultContexts.Save)]
        [DataSourceCriteria("constantName in (141,121,142)")]
        [ImmediatePostData]
        [Appearance("Appearance for ProgressEntry.Assessments", Criteria = "Admin = 'False' And InchargeStatus = 4", Enabled = false)]

        public ConstantInfo Assessments
        {
            get;
            set;
        }

        [RuleRequiredField("RuleRequiredField for ProgressEntry:PlanningName", DefaultContexts.Save, TargetCriteria = "Assessments.ShortDesc in ('FA1','FA2','FA3','FA4','SA1','SA2')")]
        [DataSourceCriteria("MasterId.Assessments='@This.Assessments' and ProcessCompleted is null")]
        [ImmediatePostData]
        [Appearance("Appearance for ProgressEntry.PlanningName", Enabled = false, Criteria = "Assessments.ShortDesc in ('T1','T2')", Visibility = ViewItemVisibility.Show)]
        [Appearance("Appearance for ProgressEntry.PlanningName  1", Enabled = false, Criteria = "Admin = 'False' And InchargeStatus = 4")]

        public SectionExamPlanning PlanningName
        {
            get { return objPlanningName; }
            set
            {
                // After the value is stored, class and section are copied from the plan; clearing
                // the plan leaves the last copied values in place.
                SetPropertyValue("PlanningName", ref objPlanningName, value);
                if (PlanningName != null)
                {
                    ClassName = PlanningName.ClassName;
                    SectionName = PlanningName.SectionName;
                }
            }
        }

        [Appearance("Appearance for ProgressEntry.ScaleType", Criteria = "Assessments.ShortDesc in ('FA1','FA2','FA3','FA4','SA1','SA2')", Enabled  = false, Visibility = ViewItemVisibility.Show)]
        [Appearance("Appearance for ProgressEntry.ScaleType  1", Enabled = false, Criteria = "Admin = 'False' And InchargeStatus = 4")]
        
        public PointScale ScaleType
        {
            get;
            set;
        }

        [Appearance("Appearance for ProgressEntry.ClassName", Enabled = false)]
        [RuleRequiredField("RuleRequiredField for ProgressEntry:ClassName", DefaultContexts.Save)]
        public ClassMaster ClassName
        {
            get
            {
                // While a plan is set, every read replaces the field with the plan's class, so a
                // value assigned through the setter is ignored.
                if (PlanningName != null) objClassName = PlanningName.ClassName;
                return objClassName;
            }
            set
            {
                objClassName = value;
            }
        }

        [Appearance("Appearance for ProgressEntry.SectionName", Enabled = false)]
        [RuleRequiredField("RuleRequiredField for ProgressEntry:SectionName", DefaultContexts.Save)]
        [DataSourceCriteria("ClassID = '@This.ClassName'")]
        [ImmediatePostData]
        public SectionMaster SectionName
        {
            get
            {
                // Same rule as ClassName: the plan's section wins over any value assigned
                // directly.
                if (PlanningName != null) objSection = PlanningName.SectionName;
                return objSection;
            }
            set
            {
                SetPropertyValue("SectionName", ref objSection, value);
            }
        }

        [Appearance("Appearance for ProgressEntry.InchargeStatus", Criteria = "Admin = 'False' And InchargeStatus = 4", Enabled = false)]
        public TaskStatus InchargeStatus
        {
            get
            {
                return ObjInchargeStatus;
            }
            set
            {
                SetPropertyValue("InchargeStatus", ref ObjInchargeStatus, value);
                // Each assignment of Completed stamps today's date, overwriting an earlier date;
                // other statuses leave CompletedDate unchanged.
                if (InchargeStatus == TaskStatus.Completed)
                    CompletedDate = System.DateTime.Today;
            }
        }

        [VisibleInDetailView(false)]
        [ModelDefault("AllowEdit", "false")]
        public DateTime CompletedDate
        {
            get;
            set;
        }

        public string EvaluateAsperSetting
        {
            get;
            set;
        }

        [VisibleInListView(false), VisibleInDetailView(false)]
        [RuleRequiredField("RuleRequiredField for ProgressEntry.AcademicYear", DefaultContexts.Save)]
        public AcademicYearMaster AcademicYearId
        {
            get
            {
                return GetPropertyValue<AcademicYearMaster>("AcademicYearId");
            }
            set
            {
                SetPropertyValue("AcademicYearId", value);
            }
        }

        [VisibleInListView(false), VisibleInDetailView(false)]
        [RuleRequiredField("RuleRequiredField for ProgressEntry.SchoolId", DefaultContexts.Save)]
        public School SchoolId
        {
            get
            {
                return GetPropertyValue<School>("SchoolId");
            }
            set
            {
                SetPropertyValue("SchoolId", value);
            }
        }

        [ModelDefault("AllowEdit", "false")]
        public StaffMaster EntryPerson
        {
            get;
            set;
        }

        /// <summary>
        /// Counts all detail rows, present or absent; a null result from the alias is reported as
        /// 0.
        /// </summary>
        [PersistentAlias("ProgressEntryDetail.Count()")]
        public int NoofStudent
        {
            get
            {
                object tempObject = EvaluateAlias("NoofStudent");
                if (tempObject != null)
                {
                    return (int)tempObject;
                }
                else
                {
                    return 0;
                }
            }

        }

        [PersistentAlias("ProgressEntryDetail[Absent='False'].Count()")]
        public int? NoofPresent
        {
            get
            {
                object tempObject = EvaluateAlias("NoofPresent");
                if (tempObject != null)
                {
                    return Convert.ToInt32(tempObject);
                }
                else
                {
                    return 0;
                }
            }
        }

        [PersistentAlias("ProgressEntryDetail[Absent='True'].Count()")]
        public int? NoofAbsent
        {
            get
            {
                object tempObject = EvaluateAlias("NoofAbsent");
                if (tempObject != null)
                {
                    return Convert.ToInt32(tempObject);
                }
                else
                {
                    return 0;
                }
            }

        }

        /// <summary>
        /// Runs a Count over ProgressEntryDetail rows that belong to this entry and whose Result
        /// equals the cached pass constant.
        /// </summary>
        public int? NoofPass
        {
            get
            {

                object tempObject = Session.Evaluate<ProgressEntryDetail>(
                    CriteriaOperator.Parse("Count()"),
                    CriteriaOperator.Parse("ProgressEntry=? and Result=?", this, objPass));
                return (int)Convert.ToInt16(tempObject);
            }

        }

        /// <summary>
        /// Example: 30 students with 24 passes give 24 * 100 / 30 = 80. With no students, or if
        /// reading the counts throws, the result is 0.
        /// </summary>
        public double PassPer
        {
            get
            {
                double PassPer = 0;
                try
                {
                    if (NoofStudent > 0)
                        PassPer = (((double)NoofPass.Value) * 100 / (double)NoofStudent);
                }
                catch
                {

                }
                return PassPer;
            }
        }

        public int? NoofFail
        {
            get
            {
                object tempObject = Session.Evaluate<ProgressEntryDetail>(
                    CriteriaOperator.Parse("Count()"),
                    CriteriaOperator.Parse("ProgressEntry=? and Result=?", this, objFail));
                return (int)Convert.ToInt16(tempObject);
            }

        }

        /// <summary>
        /// The alias divides fail count by student count; if evaluation throws or returns null, 0
        /// is returned.
        /// </summary>
        [PersistentAlias("NoofFail*100 / NoofStudent")]
        public double? FailPer
        {
            get
            {
                object fail = null;
                try
                {
                    fail = EvaluateAlias("FailPer");
                }
                catch { }
                return fail == null ? 0 : Convert.ToDouble(fail);
            }
        }

        public string Note
        {
            get;
            set;
        }

        [RuleRequiredField("RuleRequiredField for ProgressEntry.DataInput", DefaultContexts.Save)]
        [VisibleInListView(true), VisibleInDetailView(false)]
        public DataLocation DataInput
        {
            get
            {
                return GetPropertyValue<DataLocation>("DataInput");
            }
            set
            {
                SetPropertyValue("DataInput", value);
            }
        }

        [VisibleInListView(true), VisibleInDetailView(false)]
        public UserAccess UserInput
        {
            get
            {
                return GetPropertyValue<UserAccess>("UserInput");
            }
            set
            {
                SetPropertyValue("UserInput", value);
            }
        }

        /// <summary>
        /// Used as the default display text. Example: plan "Term1" with Status "Generated" gives
        /// "Term1 / Generated"; without a plan the class, section and assessment objects are joined
        /// the same way.
        /// </summary>
        public string ProgressEntryStatus
        {
            get
            {
                if (PlanningName != null)
                    return PlanningName.PlanningName + " / " + Status;
                else
                    return ClassName + " / " + SectionName + " / " + Assessments + " / " + Status;
            }
        }

        /// <summary>
        /// Aggregated, so these detail rows are owned by the entry and are deleted along with it.
        /// </summary>
        [Association("ProgressEntryReferenceDetail", typeof(ProgressEntryDetail)), Aggregated]
        public XPCollection<ProgressEntryDetail> ProgressEntryDetail
        {
            get
            {
                return GetCollection<ProgressEntryDetail>("ProgressEntryDetail");
            }
        }

        [Association("ProgressReportDetailReferenceFinalGrade", typeof(SubjectFinalGrade)), Aggregated]
        public XPCollection<SubjectFinalGrade> SubjectFinalGrade
        {
            get
            {
                return GetCollection<SubjectFinalGrade>("SubjectFinalGrade");
            }
        }

        [Association("ProgressEntryReferenceFinalGrade", typeof(FinalGrade)), Aggregated]
        public XPCollection<FinalGrade> FinalGrade
        {
            get
            {
                return GetCollection<FinalGrade>("FinalGrade");
            }
        }

        [Association("ProgressEntryReferenceSubjectScore", typeof(SubjectScore)), Aggregated]
        public XPCollection<SubjectScore> SubjectScore
        {
            get
            {
                return GetCollection<SubjectScore>("SubjectScore");
            }
        }

        /// <summary>
        /// Does nothing unless InchargeStatus is Completed. The plan is fetched by Oid from this
        /// entry's object space; with no PlanningName the lookup finds nothing and no plan is
        /// touched.
        /// </summary>
        public void StatusUpdate()
        {
            if (InchargeStatus == TaskStatus.Completed)
            {
                ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
                if (ObjectSpace == null) return;
                SectionExamPlanning currentPlanning = ObjectSpace.FindObject<SectionExamPlanning>(CriteriaOperator.Parse("Oid=?", PlanningName));
                if (currentPlanning != null)
                {
                    // Setting ProcessCompleted is what removes the plan from the PlanningName
                    // lookup of other entries.
                    currentPlanning.ProcessCompleted = this;
                    currentPlanning.Save();
                }
            }
        }
    }
}
