/*
 * Defines a single question in the question bank, owned by a question master and numbered within
 * it. A new question takes the next number after the highest one saved under the same master. Its
 * display code joins the master's number, its own number, its type and the master's class,
 * subject, subject type and syllabus. Question, options and answer are large rich-text values
 * fetched only when first read, and the four options are hidden when the question is not
 * objective. Saving checks the number and a mark between 1 and 100.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.ComponentModel;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.QuestionPaper
{
  [DefaultClassOptions, NavigationItem("Question Paper"), System.ComponentModel.DisplayName("Question Master"), DefaultProperty("QuestionCode")]

    public class QuestionDetail : ZalroTor.Module.Utils.BasePersistentObject
   {
    public QuestionDetail(Session session) : base(session) { }
    /// <summary>
    /// Every newly built question starts active; loaded questions keep their stored flag.
    /// </summary>
    public override void AfterConstruction() {
      base.AfterConstruction();
            Active = true;
    }

    private QuestionMaster objQMasterID;
    /// <summary>
    /// ImmediatePostData posts a change of master at once, so views refresh the number and code
    /// derived from it.
    /// </summary>
    [Association("QuestionMaster_Detail"), ImmediatePostData]
    public QuestionMaster QMasterID {
      get { return objQMasterID; }
      set { SetPropertyValue("QMasterID", ref objQMasterID, value); }
    }

    private int strQNo;
    [RuleRequiredField("RuleRequiredField for QuestionDetail.QNo", DefaultContexts.Save)]
    public int QNo
    {
        get
        {
            // While the object is unsaved, the number comes from the database: the highest QNo
            // among questions with the same master, plus one. For example, saved numbers 1, 2 and
            // 5 give 6.
            if (this.Session.IsNewObject(this))
            {
                Object obj = this.Session.Evaluate(typeof(QuestionDetail), CriteriaOperator.Parse("Max(QNo)"), CriteriaOperator.Parse("QMasterID=?", QMasterID));
                // Evaluate yields null when no question has this master, hence the start at 1. The
                // field is written directly, so no change notification is raised.
                strQNo = obj == null ? 1 : Convert.ToInt16(obj) + 1;
            }
            return strQNo;
        }
        set { SetPropertyValue("QNo", ref strQNo, value); }
    }
    public String QuestionCode
        {
        get { String tempCode;
        // Example: "Q0007/2/MCQ(Class/Subject/Type/Syllabus)". Each segment in brackets appears
        // only when set. A question without a master has no code.
        if (QMasterID == null)
        {
        return null;
        }
        // Reading QNo here runs the next-number query when the question is still unsaved.
        tempCode = QMasterID.QuestionNo + @"/" + QNo + @"/" + QuestionType + "(";
        if (QMasterID.ClassName != null)
        {
        tempCode += QMasterID.ClassName + @"/";
        }
        if (QMasterID.SubjectName != null)
        {
        tempCode += QMasterID.SubjectName + @"/";
        }
        if (QMasterID.SubjectType != null)
        {
        tempCode += QMasterID.SubjectType + @"/";
        }
    if (QMasterID.SyllabusName != null)
    {
      tempCode += QMasterID.SyllabusName + @")";
    }
        return tempCode;
        }
        }

        /// <summary>
        /// Plain auto-property with no change notification; the Appearance rules on the four
        /// options read it and hide them when it is false.
        /// </summary>
        public bool ObjectiveType { get; set; }

        private ERPMaster objQuestionType;
    /// <summary>
    /// Choices are limited to ERPMaster rows matching this filter; Level below draws from the same
    /// class under another filter.
    /// </summary>
    [DataSourceCriteria("MasterName = 23")]
    public ERPMaster QuestionType {
      get { return objQuestionType; }
      set { SetPropertyValue("QuestionType", ref objQuestionType, value); }
    }

    private ERPMaster objLevel;
    [DataSourceCriteria("MasterName = 24")]
    public ERPMaster Level {
      get { return objLevel; }
      set { SetPropertyValue("Level", ref objLevel, value); }
    }

    /// <summary>
    /// Size(-1) makes the column unlimited. Delayed means the text is fetched only when the getter
    /// first reads it, so views that don't show it avoid loading it.
    /// </summary>
    XPDelayedProperty _Question = new XPDelayedProperty();
    [VisibleInListView(true), Size(-1), Delayed("_Question"), ValueConverter(typeof(StringCompressionConverter)), EditorAlias(EditorAliases.RichTextPropertyEditor)]
    public string Question {
      get { return (string)_Question.Value; }
      // The value lives in the delayed holder rather than a field passed to SetPropertyValue, so
      // the setter raises OnChanged itself to mark the object changed.
      set
      { _Question.Value = value;
        OnChanged("Question");
      }
    }

    XPDelayedProperty _OptionA = new XPDelayedProperty();
    /// <summary>
    /// Hidden whenever ObjectiveType is false; options B to D below follow the same rule.
    /// </summary>
    [Appearance("Appearance for QuestionDetail.OptionA", Visibility = ViewItemVisibility.Hide, Criteria = "ObjectiveType= 'False'"), VisibleInListView(true), Size(-1), Delayed("_OptionA"), ValueConverter(typeof(StringCompressionConverter)), EditorAlias(EditorAliases.RichTextPropertyEditor)]
    public string OptionA{
      get { return (string)_OptionA.Value; }
      set
      { _OptionA.Value = value;
        OnChanged("OptionA");
      }
    }

    XPDelayedProperty _OptionB = new XPDelayedProperty();
    [Appearance("Appearance for QuestionDetail.OptionB", Visibility = ViewItemVisibility.Hide, Criteria = "ObjectiveType= 'False'"), VisibleInListView(true), Size(-1), Delayed("_OptionB"), ValueConverter(typeof(StringCompressionConverter)), EditorAlias(EditorAliases.RichTextPropertyEditor)]
    public string OptionB{
      get { return (string)_OptionB.Value; }
      set
      { _OptionB.Value = value;
        OnChanged("OptionB");
      }
    }

    XPDelayedProperty _OptionC = new XPDelayedProperty();
    [Appearance("Appearance for QuestionDetail.OptionC", Visibility = ViewItemVisibility.Hide, Criteria = "ObjectiveType= 'False'"), VisibleInListView(true), Size(-1), Delayed("_OptionC"), ValueConverter(typeof(StringCompressionConverter)), EditorAlias(EditorAliases.RichTextPropertyEditor)]
    public string OptionC{
      get { return (string)_OptionC.Value; }
      set
      { _OptionC.Value = value;
        OnChanged("OptionC");
      }
    }

    XPDelayedProperty _OptionD = new XPDelayedProperty();
    [Appearance("Appearance for QuestionDetail.OptionD", Visibility = ViewItemVisibility.Hide, Criteria = "ObjectiveType= 'False'"), VisibleInListView(true), Size(-1), Delayed("_OptionD"), ValueConverter(typeof(StringCompressionConverter)), EditorAlias(EditorAliases.RichTextPropertyEditor)]
    public string OptionD{
      get { return (string)_OptionD.Value; }
      set
      { _OptionD.Value = value;
        OnChanged("OptionD");
      }
    }

    XPDelayedProperty _Answer = new XPDelayedProperty();
    /// <summary>
    /// Stored like Question, with no Appearance rule, so it stays visible whatever ObjectiveType
    /// is.
    /// </summary>
    [VisibleInListView(true), Size(-1), Delayed("_Answer"), ValueConverter(typeof(StringCompressionConverter)), EditorAlias(EditorAliases.RichTextPropertyEditor)]
    public string Answer {
      get { return (string)_Answer.Value; }
      set
      { _Answer.Value = value;
        OnChanged("Answer");
      }
    }

    private double dblMark;
    /// <summary>
    /// Saving fails for marks outside 1 to 100, so a new question with the default of 0 must be
    /// given a mark first.
    /// </summary>
    [RuleRange("RuleRange for QuestionMarks.Mark", DefaultContexts.Save,1,100)]
    public double Mark
    {
        get { return dblMark; }
        set { SetPropertyValue("Mark", ref dblMark, value); }
    }

    /// <summary>
    /// Backing field for Active, set to true in AfterConstruction.
    /// </summary>
    private bool boolInactive;
    public bool Active
    {
        get { return boolInactive; }
        set { SetPropertyValue("Active", ref boolInactive, value); }
    }
  }
}
