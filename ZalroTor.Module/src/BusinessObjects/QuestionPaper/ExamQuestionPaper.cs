/*
 * Defines a saved exam question paper that ties a code and a question pattern to an exam duration,
 * a school and an academic year, and owns a set of detail rows. The pattern feeds three read-only
 * values: pattern code, exam name and assessments, each read through the linked pattern. A
 * school-board value is copied in when an object is built or loaded, and it decides which of exam
 * name and assessments is hidden in views. Saving needs the code, pattern, duration, school,
 * academic year and at least one detail row.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.StudentExam;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp.Model;
using ZalroTor.Module.Utils;
namespace ZalroTor.Module.BusinessObjects.QuestionPaper
{
    /// <summary>
    /// Saving fails unless at least one detail row is attached. The message fills in the pattern's
    /// code through tempPatternCode, which reads empty when no pattern is set.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Question Paper")]
    [System.ComponentModel.DisplayName("Exam Question Paper")]
    [DefaultProperty("QuestionPaperCode")]
    [RuleCriteria("Rule Criteria For Exam Question Paper", DefaultContexts.Save, "ExamQuestionPaperDetail.Count > 0", CustomMessageTemplate = "Exam Question Paper Details not enclosed for the Question Pattern : '{tempPatternCode}'")]
    public class ExamQuestionPaper : BaseObject,ISchoolDependent,IAcademicYearDependent
    {
        /// <summary>
        /// Holds the value of Captions.GlobalSchoolBoardSD, copied both in AfterConstruction and in
        /// OnLoaded. SchoolBoard therefore reflects that setting when the object was built or
        /// fetched, not a stored column.
        /// </summary>
        string Board;
        /// <summary>
        /// Non-persistent and hidden; it exists so the Appearance criteria on ExamName and
        /// Assessments can test the board value.
        /// </summary>
        [NonPersistent, Browsable(false)]
        public string SchoolBoard
        {
            get { return Board; }
        }
        public ExamQuestionPaper(Session session) : base(session) { }
        public override void AfterConstruction() {
            base.AfterConstruction();
            Board = Captions.GlobalSchoolBoardSD;
        }
        protected override void OnLoaded()
        {
            base.OnLoaded();
            Board = Captions.GlobalSchoolBoardSD;
        }
        private string strQuestionPaperCode;
        [RuleRequiredField("RuleRequiredField for ExamQuestionPaper.QuestionPaperNo", DefaultContexts.Save)]
        public string QuestionPaperCode
        {
            get { return strQuestionPaperCode; }
            set { SetPropertyValue("QuestionPaperCode", ref strQuestionPaperCode, value); }
        }

        private QuestionPattern objPatternCode;
        /// <summary>
        /// ImmediatePostData posts a pattern change at once, so views refresh the aliases below
        /// that read through the pattern.
        /// </summary>
        [ImmediatePostData, RuleRequiredField("RuleRequiredField for ExamQuestionPaper.PatternCode", DefaultContexts.Save)]
        public QuestionPattern PatternCode
        {
            get { return objPatternCode; }
            set { SetPropertyValue("PatternCode", ref objPatternCode, value); }
        }

        /// <summary>
        /// Evaluates PatternCode.PatternCode and returns an empty string when no pattern is set, so
        /// the save message never prints null.
        /// </summary>
        [PersistentAlias("PatternCode.PatternCode")]
        [Browsable(false)]
        public String tempPatternCode
        {
            get { object tempObject = EvaluateAlias("tempPatternCode"); if (tempObject != null) { return (String)tempObject; } else { return string.Empty; } }
        }


        /// <summary>
        /// Read through the selected pattern and null when no pattern is set; hidden in views when
        /// the board value is C or MC.
        /// </summary>
        [PersistentAlias("PatternCode.ExamName"),Appearance("Apperance for ExamQuestionPaper.ExamName", Visibility = ViewItemVisibility.Hide, Criteria = "SchoolBoard In ('C','MC')")]
        public ExamMaster ExamName
        {
            get { object tempObject = EvaluateAlias("ExamName"); if (tempObject != null) { return (ExamMaster)tempObject; } else { return null; } }
            
        }

        /// <summary>
        /// Read through the pattern like ExamName, but hidden for boards M or S, so for a given
        /// board at most one of the two is shown.
        /// </summary>
        [PersistentAlias("PatternCode.Assessments"), Appearance("Apperance for ExamQuestionPaper.Assessments", Visibility = ViewItemVisibility.Hide, Criteria = "SchoolBoard In ('M','S')")]
        public ConstantInfo Assessments
        {
            get { object tempObject = EvaluateAlias("Assessments"); if (tempObject != null) { return (ConstantInfo)tempObject; } else { return null; } }

        }

        /// <summary>
        /// The editor mask and display format show only hours and minutes of this DateTime; for
        /// example, a two-and-a-half-hour exam displays as 02:30.
        /// </summary>
        DateTime dblExamHours;
        [ModelDefault("DisplayFormat", "{0: hh:mm}"), ModelDefault("EditMask", "hh:mm"), RuleRequiredField("RuleRequiredField for ExamQuestionPaper.ExamHours", DefaultContexts.Save)]
        public DateTime ExamHours
        {
            get { return dblExamHours; }
            set { SetPropertyValue("ExamHours", ref dblExamHours, value); }
        }

        [RuleRequiredField("RuleRequiredField for ExamQuestionPaper.AcademicYearId", DefaultContexts.Save), VisibleInListView(false), VisibleInDetailView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue("AcademicYearId", value); }
        }

        [RuleRequiredField("RuleRequiredField for ExamQuestionPaper.SchoolId", DefaultContexts.Save), VisibleInListView(false), VisibleInDetailView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue("SchoolId", value); }
        }

        /// <summary>
        /// Aggregated, so detail rows belong to this paper and are deleted with it; the association
        /// name pairs with ExamQuestionPaperDetail.QuestionPaperCode.
        /// </summary>
        [Aggregated,Association("ExamQuestionPaperDetailReferenceExamQuestionPaper", typeof(ExamQuestionPaperDetail))]
        public XPCollection<ExamQuestionPaperDetail> ExamQuestionPaperDetail
        {
            get
            {
                return GetCollection<ExamQuestionPaperDetail>("ExamQuestionPaperDetail");
            }
        }



    }
}
