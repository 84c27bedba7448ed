/*
 * Stores one rubric's mark for a student's MarksEntryAreaGrade. Its SkillMark is one of the values
 * the parent's TotalSkillMark alias sums, and that sum drives the parent's SkillEarned and
 * TotalSkillGrade. The Grade and MarkEarned fields are hidden in both views, and GradePoint reads
 * through the selected Grade.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Demos;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base.General;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.Settings;




namespace ZalroTor.Module.BusinessObjects.Scholastic
{
    [DefaultClassOptions]
    public class MarksEntryRubricsGrade : BaseObject
    {
        public MarksEntryRubricsGrade(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// The association name matches the parent's aggregated MarksEntryRubricsGrade collection,
        /// so this reference places the row in that collection. A parent is required on save.
        /// </summary>
        [Association("MarksEntryRubricsGrade"), ImmediatePostData()]
        [RuleRequiredField("RuleRequiredField for ScholasticStudentSkill.ScholasticStudentGrade", DefaultContexts.Save)]
        public MarksEntryAreaGrade MarksEntryAreaMaster { get; set; }
        public Rubrics RubricsName { get; set; }
        /// <summary>
        /// This value is summed across sibling rows by the parent's TotalSkillMark alias. For
        /// example, rows of 4.5 and 3.25 give the parent a total of 7.8 after rounding.
        /// </summary>
        public double SkillMark { get; set; }
        GradeSetting lblGrade;
        [ImmediatePostData()]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [DataSourceCriteria("Scale = '@This.ScholasticStudentGrade.ScholasticStudentMaster.ScaleType'")]  
        public GradeSetting Grade
        {
            get { return lblGrade; }
            set { SetPropertyValue<GradeSetting>("Grade", ref lblGrade, value); }
        }

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public double MarkEarned
                {
                    get;
                    set;
                }

                /// <summary>
                /// Evaluates to the selected Grade's GradePoint, and to 0 when no Grade is set.
                /// </summary>
                [PersistentAlias("Grade.GradePoint")]
                  public double GradePoint
                {
                    get
                    {
                        object tempObject = EvaluateAlias("GradePoint");
                        return (tempObject != null) ? (double)tempObject : 0;
                    }
                }

    }
}
