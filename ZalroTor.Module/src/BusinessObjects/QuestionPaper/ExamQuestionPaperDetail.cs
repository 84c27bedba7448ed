/*
 * Defines one line of an exam question paper, linking the owning paper to a question and,
 * optionally, to a title of the question pattern. The question text is not kept on the line itself
 * but read through the linked question whenever it is shown, in a rich-text editor.
 */
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.StudentExam;

namespace ZalroTor.Module.BusinessObjects.QuestionPaper
{
    [DefaultClassOptions, NavigationItem(false)]
    
    public class ExamQuestionPaperDetail : DevExpress.Persistent.BaseImpl.BaseObject
    {
        public ExamQuestionPaperDetail(Session session) : base(session) { }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }

        /// <summary>
        /// Back-reference for the paper's aggregated collection; required on save, so a line cannot
        /// be stored without its paper.
        /// </summary>
        private ExamQuestionPaper objQuestionPaperCode;
        [Association("ExamQuestionPaperDetailReferenceExamQuestionPaper"), RuleRequiredField("RuleRequiredField for ExamQuestionPaperDetail.QuestionPaperCode", DefaultContexts.Save)]
        public ExamQuestionPaper QuestionPaperCode
        {
            get { return objQuestionPaperCode; }
            set { SetPropertyValue("QuestionPaperCode", ref objQuestionPaperCode, value); }
        }

        /// <summary>
        /// Optional link, unlike the paper and the question, since it carries no required-field
        /// rule.
        /// </summary>
        private QuestionPatternDetail objTitleNo;
        public QuestionPatternDetail TitleNo
        {
            get { return objTitleNo; }
            set { SetPropertyValue("TitleNo", ref objTitleNo, value); }
        }

        private QuestionDetail objQuestion;
        [RuleRequiredField("RuleRequiredField for ExamQuestionPaperDetail.QuestionNo", DefaultContexts.Save)]
        public QuestionDetail QuestionNo
        {
            get { return objQuestion; }
            set { SetPropertyValue("QuestionNo", ref objQuestion, value); }
        }

        XPDelayedProperty ExamQuestionPaperDetail_Question = new XPDelayedProperty();
        /// <summary>
        /// Evaluates QuestionNo.Question on each read and returns an empty string when no question
        /// is linked or the linked text is null.
        /// </summary>
        [Delayed("ExamQuestionPaperDetail_Question"), ValueConverter(typeof(StringCompressionConverter)), EditorAlias(EditorAliases.RichTextPropertyEditor)]
        [PersistentAlias("QuestionNo.Question")]
        public string Question
        {
            get { object tempObject = EvaluateAlias("Question"); if (tempObject != null) { return (string)tempObject; } else { return string.Empty; } }
        }
    }
}
