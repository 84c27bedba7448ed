/*
 * Describes one section of a question pattern: its order, title, question type, how many questions
 * are given, how many must be answered and the marks for each. Each row belongs to a
 * QuestionPattern through the shared association and must carry at least one
 * QuestionPatternSyllabus entry. Its Total is TobeAnswer times MarksPerQuestion, worked out by XPO
 * from the alias.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.BusinessObjects.StudentExam;

namespace ZalroTor.Module.BusinessObjects.QuestionPaper
{
    /// <summary>
    /// OrderNo must be unique within a pattern. Because SkipNullOrEmptyValues is false, rows with
    /// empty values in these properties are compared too, so two rows of one pattern with the same
    /// OrderNo fail the save.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem(false)]
    [RuleCriteria("Rule Criteria For QuestionQuestionPatternDetail", DefaultContexts.Save, "QuestionPatternSyllabus.Count > 0", CustomMessageTemplate = "Question Pattern Syllabus not enclosed for the Question Pattern Detail: '{TargetObject}'"), RuleCombinationOfPropertiesIsUnique("QuestionPatternNo+OrderNo.RuleCombinationOfPropertiesIsUnique", DefaultContexts.Save, "QuestionPatternNo,OrderNo", SkipNullOrEmptyValues = false)]
    public class QuestionPatternDetail : BaseObject
    {
        private QuestionPattern objPatternNo;
        private string strTitleNo;
        private string strTitleName;
        private ERPMaster objQuestionType;
        private int intQuestionGiven;
        private int intTobeAnswer;
        private double dblMarksPerQuestion;
        public QuestionPatternDetail(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        #region-RuleRequiredField for QuestionPatternDetail.QuestionPatternNo
        /// <summary>
        /// Setting this links the row into the parent's QuestionPatternDetails collection through
        /// the named association; the required rule stops a row from being saved without a pattern.
        /// </summary>
        [Association("QuestionPatternDetailReferenceQuestionPattern"), RuleRequiredField("RuleRequiredField for QuestionPatternDetail.QuestionPatternNo", DefaultContexts.Save)]

        #endregion-RuleRequiredField for QuestionPatternDetail.QuestionPatternNo
        public QuestionPattern QuestionPatternNo
        {
            get
            {
                return objPatternNo;
            }
            set
            {
                SetPropertyValue<QuestionPattern>("QuestionPatternNo", ref objPatternNo, value);
            }
        }

        #region-RuleRequiredField for QuestionPatternDetail.OrderNo
        /// <summary>
        /// OrderNo is an auto-property, so changes to it raise no change notification, unlike the
        /// properties that use SetPropertyValue.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for QuestionPatternDetail.OrderNo", DefaultContexts.Save)]
        #endregion-RuleRequiredField for QuestionPatternDetail.OrderNo
        public int OrderNo
        {
            get;
            set;
        }

        #region-RuleRequiredField for QuestionPatternDetail.TitleNo
        [RuleRequiredField("RuleRequiredField for QuestionPatternDetail.TitleNo", DefaultContexts.Save)]
        #endregion-RuleRequiredField for QuestionPatternDetail.TitleNo
        public string TitleNo
        {
            get
            {
                return strTitleNo;
            }
            set
            {
                SetPropertyValue<string>("TitleNo", ref strTitleNo, value);
            }
        }

        #region-RuleRequiredField for QuestionPatternDetail.TitleName
        [RuleRequiredField("RuleRequiredField for QuestionPatternDetail.TitleName", DefaultContexts.Save)]
        #endregion-RuleRequiredField for QuestionPatternDetail.TitleName
        public string TitleName
        {
            get
            {
                return strTitleName;
            }
            set
            {
                SetPropertyValue<string>("TitleName", ref strTitleName, value);
            }
        }

        #region-RuleRequiredField for QuestionPatternDetail.QuestionType
        [RuleRequiredField("RuleRequiredField for QuestionPatternDetail.QuestionType", DefaultContexts.Save)]
        [DataSourceCriteria("MasterName=23")]
        #endregion-RuleRequiredField for QuestionPatternDetail.QuestionType
        public ERPMaster QuestionType
        {
            get
            {
                return objQuestionType;
            }
            set
            {
                SetPropertyValue<ERPMaster>("QuestionType", ref objQuestionType, value);
            }
        }

        #region-RuleRangeObject and RuleRequiredField for QuestionPatternDetail.QuestionGiven
        /// <summary>
        /// QuestionGiven, like TobeAnswer below, accepts 1 to 50 on save.
        /// </summary>
        [RuleRange("RuleRange for QuestionPatternDetail.QuestionGiven", DefaultContexts.Save, 1, 50)]
        [RuleRequiredField("RuleRequiredField for QuestionPatternDetail.QuestionGiven", DefaultContexts.Save)]
        #endregion-RuleRangeObject and RuleRequiredField for QuestionPatternDetail.QuestionGiven
        public int QuestionGiven
        {
            get
            {
                return intQuestionGiven;
            }
            set
            {
                SetPropertyValue<int>("QuestionGiven", ref intQuestionGiven, value);
            }
        }

        #region-RuleRangeObject and RuleRequiredField for QuestionPatternDetail.TobeAnswer
        [RuleRange("RuleRange for QuestionPatternDetail.TobeAnswer", DefaultContexts.Save, 1, 50)]
        [RuleRequiredField("RuleRequiredField for QuestionPatternDetail.TobeAnswer", DefaultContexts.Save)]
        [ImmediatePostData]
        #endregion-RuleRangeObject and RuleRequiredField for QuestionPatternDetail.TobeAnswer
        public int TobeAnswer
        {
            get
            {
                return intTobeAnswer;
            }
            set
            {
                SetPropertyValue<int>("TobeAnser", ref intTobeAnswer, value);
            }
        }

        #region-RuleRangeObject and RuleRequiredField for QuestionPatternDetail.MarksPerQuestion
        /// <summary>
        /// MarksPerQuestion accepts 0.5 to 100, so half-mark questions are allowed.
        /// </summary>
        [RuleRange("RuleRange for QuestionPatternDetail.MarksPerQuestion", DefaultContexts.Save, 0.50, 100)]
        [RuleRequiredField("RuleRequiredField for QuestionPatternDetail.MarksPerQuestion", DefaultContexts.Save)]
        [ImmediatePostData]
        #endregion-RuleRangeObject and RuleRequiredField for QuestionPatternDetail.MarksPerQuestion
        public double MarksPerQuestion
        {
            get
            {
                return dblMarksPerQuestion;
            }
            set
            {
                SetPropertyValue<double>("MarksPerQuestion", ref dblMarksPerQuestion, value);
            }
        }
        /// <summary>
        /// XPO computes the alias, so Total is not stored and follows its two inputs: TobeAnswer 5
        /// and MarksPerQuestion 2.5 give 12.5. Both inputs post immediately, so the displayed Total
        /// updates as they are edited.
        /// </summary>
        [PersistentAlias("TobeAnswer * MarksPerQuestion")]
        public double Total
        {
            get
            {
                object tempObject = EvaluateAlias("Total");
                // A null alias result is returned as 0.
                if (tempObject != null)
                {
                    return (double)tempObject;
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Syllabus rows are aggregated, so they belong to this detail and are deleted with it; the
        /// class-level save rule needs at least one of them.
        /// </summary>
        [Aggregated, Association("QuestionPatternSyllabusReferenceQuestionPatternDetail", typeof(QuestionPatternSyllabus))]
        public XPCollection<QuestionPatternSyllabus> QuestionPatternSyllabus
        {
            get
            {
                return GetCollection<QuestionPatternSyllabus>("QuestionPatternSyllabus");
            }
        }
    }
}
