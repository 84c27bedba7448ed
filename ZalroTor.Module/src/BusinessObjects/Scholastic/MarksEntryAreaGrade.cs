/*
 * Holds one student's marks for one MarksEntry, with one child row per rubric. The rubric rows'
 * SkillMark values are summed into TotalSkillMark. That total is scaled by the master's ExamMarks
 * and a GradeSetting's ConversionMark to give SkillEarned. TotalSkillGrade then finds the grade
 * band containing the scaled value. A save rule keeps the total within the master's ExamMarks.
 */
using System;
using System.Linq;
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
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using DevExpress.ExpressApp;



namespace ZalroTor.Module.BusinessObjects.Scholastic
{
    [DefaultClassOptions]
    [NavigationItem(".")]
    [RuleCriteria("RuleCriteria for MarksEntryAreaGrade.MarksEntryAreaGrade", DefaultContexts.Save, "TotalSkillMark <= MarksEntryMaster.ExamMarks")]
    public class MarksEntryAreaGrade : BaseObject
    {
        
        public MarksEntryAreaGrade(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// The association name pairs this reference with the MarksEntry collection whose Count
        /// decides whether a not-started entry becomes InProgress.
        /// </summary>
        [Association("MarksEntryAreaGrade"), ImmediatePostData()]
        [RuleRequiredField("RuleRequiredField for ScholasticStudentGrade.ScholasticStudentMaster", DefaultContexts.Save)]
        public MarksEntry MarksEntryMaster { get; set; }

        [RuleRequiredField("RuleRequiredField for ScholasticStudentGrade.StudentName", DefaultContexts.Save)]
        public StudentSection StudentName { get; set; }

        public bool Absent { get; set; }

        /// <summary>
        /// The alias sums SkillMark over the child rubric rows. A null result is read as 0, and the
        /// value is rounded to one decimal; for example, 4.5 + 3.25 = 7.75 gives 7.8 under
        /// Math.Round's default midpoint-to-even rounding.
        /// </summary>
        [PersistentAlias("MarksEntryRubricsGrade.Sum(SkillMark)")]
        public double TotalSkillMark
        {
            get
            {
                object tempObject = EvaluateAlias("TotalSkillMark");
                return Math.Round((tempObject != null) ? (double)tempObject : 0, 1);
            }
        }

        [Appearance("SkillEarned", Enabled =false)]
        public double SkillEarned
        {
            get
            {
                double v = 0;
                if (MarksEntryMaster == null)
                    return v;

                // The first GradeSetting with the master's Scale and the CCE pattern supplies the
                // ConversionMark. Each read of this property runs this query again.
                GradeSetting gradeSettingObject = Session.FindObject<GradeSetting>(CriteriaOperator.Parse("Scale =? and Pattern=?", MarksEntryMaster.Scale,Captions.CCEPattern));
                
                    
                   
                

                // The value stays 0 when no setting matches or the total is over ExamMarks.
                // Otherwise, for example, a total of 18 out of ExamMarks 25 with ConversionMark 10
                // gives 18 / 25 × 10 = 7.2.
                if (gradeSettingObject != null && TotalSkillMark <= MarksEntryMaster.ExamMarks)
                    v = Math.Round((TotalSkillMark / MarksEntryMaster.ExamMarks) * gradeSettingObject.ConversionMark, 1);
                return v;
            }
        }

        /// <summary>
        /// Because the rule's result type is Warning, a missing grade is reported on save as a
        /// warning rather than an error.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ScholasticStudentGrade.TotalSkillGrade", DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public GradeSetting TotalSkillGrade
        {
            get
            {
                GradeSetting g = null;
                if (MarksEntryMaster!=null)
                {
                    GradeSetting gradeSettingObject = Session.FindObject<GradeSetting>(CriteriaOperator.Parse("Scale =? and Pattern=?", MarksEntryMaster.Scale, Captions.CCEPattern));
                    if (gradeSettingObject != null && TotalSkillMark <= MarksEntryMaster.ExamMarks)
                    {
                        // This is the same scaling used by SkillEarned: 18 out of 25 with
                        // ConversionMark 10 gives 7.2.
                        double temp = Math.Round((TotalSkillMark / MarksEntryMaster.ExamMarks) * gradeSettingObject.ConversionMark, 1);

                        // A grade whose FromRange–ToRange band contains the scaled value is
                        // chosen, so 7.2 matches a band such as 7.1 to 8.0. If no band contains
                        // it, the result is null.
                        g = Session.FindObject<GradeSetting>(CriteriaOperator.Parse("Scale =? and FromRange<= ? and ToRange>=? and Pattern=?", MarksEntryMaster.Scale, temp, temp, Captions.CCEPattern));


                    }
                    else
                        g = null;
                    
                }

                return g;


            }
        }

        /// <summary>
        /// Hidden in both views, and disabled when Absent is true.
        /// </summary>
        [Appearance("MarkEarned", Enabled = false, Criteria = "Absent = 'True'")]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public double MarkEarned { get; set; }

        GradeSetting lblGrade;
        [ImmediatePostData()]
        [Appearance("FinalGrade", Enabled = false, Criteria = "Absent = 'True'")]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [DataSourceCriteria("Scale = '@This.ScholasticStudentMaster.ScaleType'")]      
         public GradeSetting FinalGrade
        {
            get { return lblGrade; }
            set { SetPropertyValue<GradeSetting>("FinalGrade", ref lblGrade, value); }
        }

        /// <summary>
        /// This reads the selected final grade's GradePoint, or 0 when no final grade is set.
        /// </summary>
        [PersistentAlias("FinalGrade.GradePoint")]
        public double GradePoint
        {
            get
            {
                object tempObject = EvaluateAlias("GradePoint");
                return (tempObject!=null)?(double) tempObject:0;
            }
        }
        /// <summary>
        /// Aggregated rows are saved and deleted together with this grade record. Users cannot add
        /// or remove rubric rows through the collection editor.
        /// </summary>
        [Association("MarksEntryRubricsGrade", typeof(MarksEntryRubricsGrade)), Aggregated]
        [CollectionOperationSet(AllowAdd = false, AllowRemove = false)]
        public XPCollection<MarksEntryRubricsGrade> MarksEntryRubricsGrade
        {
            get
            {
                return GetCollection<MarksEntryRubricsGrade>("MarksEntryRubricsGrade");
            }
        }

    }
}
