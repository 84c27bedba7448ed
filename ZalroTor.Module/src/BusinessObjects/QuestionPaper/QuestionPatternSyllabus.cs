/*
 * Defines one syllabus line under a question pattern title, stating how many questions to take
 * from that syllabus. It reads the title's count of questions given through an alias. Saving needs
 * the title, the syllabus and a count between 1 and 100.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp.Editors;
using ZalroTor.Module.Utils;
namespace ZalroTor.Module.BusinessObjects.QuestionPaper
{
    [DefaultClassOptions, NavigationItem(false)]
    public class QuestionPatternSyllabus : DevExpress.Persistent.BaseImpl.BaseObject
    {
        public QuestionPatternSyllabus(Session session) : base(session) { }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }

        private QuestionPatternDetail objTitleNo;
        /// <summary>
        /// Back-reference for the title's syllabus collection; required on save, so a line cannot
        /// be stored without its title.
        /// </summary>
        [Association("QuestionPatternSyllabusReferenceQuestionPatternDetail"), RuleRequiredField("RuleRequiredField for QuestionPatternSyllabus.TitleNo", DefaultContexts.Save)]
        public QuestionPatternDetail TitleNo { 
            get { return objTitleNo; }
            set { SetPropertyValue("TitleNo", ref objTitleNo, value); }
        }

        [PersistentAlias("TitleNo.QuestionGiven")]
    public int QuestionGiven
    {
        // Evaluates TitleNo.QuestionGiven and returns 0 when no title is set, so callers never see
        // null.
        get { object tempObject = EvaluateAlias("QuestionGiven"); if (tempObject != null) {  return (int)tempObject; } else { return Convert.ToInt32(0); } }
    }


    private ERPMaster objSyllabus;
    /// <summary>
    /// Same filter as QuestionMaster.SyllabusName, so patterns and question masters pick syllabi
    /// from one set of rows.
    /// </summary>
    [DataSourceCriteria("MasterName = 26"), RuleRequiredField("RuleRequiredField for QuestionPatternSyllabus.Syllabus", DefaultContexts.Save)]
    public ERPMaster Syllabus
    {
        get { return objSyllabus; }
        set { SetPropertyValue("Syllabus", ref objSyllabus, value); }
    }

    private int intNoofQuestions;
    /// <summary>
    /// The range rule rejects 0, so a new line with the default count fails on save until a count
    /// from 1 to 100 is entered.
    /// </summary>
    [RuleRange("RuleRange for QuestionPatternSyllabus.NoofQuestions", DefaultContexts.Save, 1, 100), RuleRequiredField("RuleRequiredField for QuestionPatternSyllabus.NoofQuestions", DefaultContexts.Save)]
    public int NoofQuestions
    {
      get { return intNoofQuestions; }
      set { SetPropertyValue("NoofQuestions", ref intNoofQuestions, value); }
    }
  }

}
