/*
 * Defines a question pattern for an exam or assessment, tied to a class, subject, school and
 * academic year and made of at least one QuestionPatternDetail row. A Board code, read from
 * Captions.GlobalSchoolBoardSD on construction and on every load, decides through the rule and
 * appearance criteria whether ExamName or Assessments is shown and required. PatternNo is the
 * stored sequential number with a prefix and zero padding. PatternCode joins class, subject, exam
 * or assessment, marks and PatternNo into one text that XPO evaluates.
 */
using System;
using System.Data;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Data;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Editors;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentExam;
using DevExpress.ExpressApp.ConditionalAppearance;

namespace ZalroTor.Module.BusinessObjects.QuestionPaper
{
    /// <summary>
    /// Save fails unless the pattern has at least one detail row; the message names the pattern
    /// through its default property, PatternNo.
    /// </summary>
    [DefaultClassOptions]
    [System.ComponentModel.DefaultProperty("PatternNo")]
    [DevExpress.Persistent.Validation.RuleCriteriaAttribute("Rule Criteria For Question Pattern", DevExpress.Persistent.Validation.DefaultContexts.Save, "QuestionPatternDetails.Count > 0", CustomMessageTemplate = "Question Pattern Details not enclosed for the Question Pattern : '{TargetObject}'")]
    [NavigationItem("Question Paper")]
    [System.ComponentModel.DisplayName("Question Pattern")]
    public class QuestionPattern : BasePersistentObject, ISupportSequentialNumber, IAcademicYearDependent, ISchoolDependent
    {
        private ZalroTor.Module.BusinessObjects.Master.ClassMaster objClass;
        private double dblTotalMarks;
        private SubjectMaster objSubject;
        private ERPMaster objSubjectType;
        private ZalroTor.Module.BusinessObjects.StudentExam.ExamMaster objExamName;
        private double dblMarksPerQuestion;
        /// <summary>
        /// A plain field refilled from the global setting in both AfterConstruction and OnLoaded,
        /// so a pattern always follows the board currently in Captions rather than the one in force
        /// when it was saved.
        /// </summary>
        private string Board;

        public QuestionPattern(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            this.Board = ZalroTor.Module.BusinessObjects.Master.Captions.GlobalSchoolBoardSD;
        }
        protected override void OnLoaded()
        {
            base.OnLoaded();
            this.Board = ZalroTor.Module.BusinessObjects.Master.Captions.GlobalSchoolBoardSD;
        }

        /// <summary>
        /// The alias maps PatternNo to the SequentialNumber value, so EvaluateAlias returns that
        /// raw number, not the formatted text this getter builds.
        /// </summary>
        [DevExpress.Xpo.PersistentAlias("SequentialNumber")]
        [RuleRequiredField("RuleRequiredField for QuestionPattern.PatternNo", DefaultContexts.Save)]
        public string PatternNo
        {
            get
            {
                // The number is padded to four digits and prefixed: 7 gives the prefix followed by
                // "0007", a missing number gives the prefix plus "0000", and numbers of five or
                // more digits are kept whole.
                string myPrefix = PrefixCode(ClassInfo);
                string sequentialnumber = Convert.ToString(EvaluateAlias("PatternNo"));
                sequentialnumber = myPrefix + sequentialnumber.PadLeft(4, '0');
                return sequentialnumber;
            }
        }

        /// <summary>
        /// The assessment's ShortDesc is used when Assessments is set, otherwise the exam's
        /// ShortName. A 100-mark pattern therefore reads class, subject, assessment or exam, 100
        /// and the pattern number, separated by slashes.
        /// </summary>
        [PersistentAlias("concat(ClassName, '/', SubjectName.ShortName, '/', iif(Assessments==null, ExamName.ShortName, Assessments.ShortDesc) ,'/' , TotalMarks , '/', PatternNo)")]
        public string PatternCode
        {
            get
            {
                object tempObject = EvaluateAlias("PatternCode");
                // A null alias result becomes an empty string.
                if (tempObject != null)
                {
                    return (string)tempObject;
                }
                else
                {
                    return string.Empty;
                }
            }
        } 

        #region--RuleRequiredField for QuestionPattern.ClassName
        [RuleRequiredField("RuleRequiredField for QuestionPattern.ClassName", DefaultContexts.Save)]
        [ImmediatePostData]
        #endregion--RuleRequiredField for QuestionPattern.ClassName

        public ZalroTor.Module.BusinessObjects.Master.ClassMaster ClassName
        {
            get
            {
                return objClass;
            }
            set
            {
                SetPropertyValue<ZalroTor.Module.BusinessObjects.Master.ClassMaster>("ClassName", ref objClass, value);
            }
        }

        #region--RuleRequiredField & Appearance for QuestionPattern.ExamName
        /// <summary>
        /// ExamName is required and visible only for boards 'M' and 'S' and hidden for 'C' and
        /// 'MC'. Assessments below uses the reverse pair, so for those four codes exactly one of
        /// the two is in use; for any other Board value both stay visible and neither is required.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for QuestionPattern.ExamName", DefaultContexts.Save, TargetCriteria = "'@This.Board' In ('M','S')")]
        [ImmediatePostData]
        [Appearance("Apperance for QuestionPattern.ExamName", Criteria = "'@This.Board' In ('C','MC')", Visibility = ViewItemVisibility.Hide)]
        #endregion--RuleRequiredField & Appearance for QuestionPattern.ExamName

        public ZalroTor.Module.BusinessObjects.StudentExam.ExamMaster ExamName
        {
            get
            {
                return objExamName;
            }
            set
            {
                SetPropertyValue<ZalroTor.Module.BusinessObjects.StudentExam.ExamMaster>("ExamName", ref objExamName, value);
            }
        }

        #region--RuleRequiredField & Appearance for QuestionPattern.Assessments
        [RuleRequiredField("RuleRequiredField for QuestionPattern.Assessments", DefaultContexts.Save, TargetCriteria = "'@This.Board' In ('C','MC')")]
        [ImmediatePostData]
        [Appearance("Apperance for QuestionPattern.Assessments", Criteria = "'@This.Board' In ('M','S')", Visibility = ViewItemVisibility.Hide)]
        [DataSourceCriteria("constantName = 141")]
        #endregion--RuleRequiredField & Appearance for QuestionPattern.Assessments

        public ZalroTor.Module.BusinessObjects.Master.ConstantInfo Assessments
        {
            // Backed by the XPO property store, so changes are notified through SetPropertyValue like
            // the other references.
            get
            {
                return GetPropertyValue<ZalroTor.Module.BusinessObjects.Master.ConstantInfo>("Assessments");
            }
            set
            {
                SetPropertyValue<ZalroTor.Module.BusinessObjects.Master.ConstantInfo>("Assessments", value);
            }
        }

        #region--RuleRequiredField for QuestionPattern.SubjectName
        [RuleRequiredField("RuleRequiredField for QuestionPattern.SubjectName", DefaultContexts.Save)]
        [ImmediatePostData]
        #endregion--RuleRequiredField for QuestionPattern.SubjectName

        public SubjectMaster SubjectName
        {
            get
            {
                return objSubject;
            }
            set
            {
                SetPropertyValue<SubjectMaster>("SubjectName", ref objSubject, value);
            }
        }

        #region--RuleRequiredField for QuestionPattern.SubjectType
        [RuleRequiredField("RuleRequiredField for QuestionPattern.SubjectType", DefaultContexts.Save)]
        [DataSourceCriteria("MasterName = 20")]
        #endregion--RuleRequiredField for QuestionPattern.SubjectType

        public ERPMaster SubjectType
        {
            get
            {
                return objSubjectType;
            }
            set
            {
                SetPropertyValue<ERPMaster>("SubjectType", ref objSubjectType, value);
            }
        }

        #region--RuleRangeObject and RuleRequiredField for QuestionPattern.TotalMarks
        /// <summary>
        /// TotalMarks must be between 1 and 200 on save; it also appears in the PatternCode text.
        /// </summary>
        [RuleRange("RuleRange for QuestionPattern.TotalMarks", DefaultContexts.Save, 1, 200)]
        [RuleRequiredField("RuleRequiredField for QuestionPattern.TotalMarks", DefaultContexts.Save)]
        [ImmediatePostData]
        #endregion--RuleRangeObject and RuleRequiredField for QuestionPattern.TotalMarks

        public double TotalMarks
        {
            get
            {
                return dblTotalMarks;
            }
            set
            {
                SetPropertyValue<double>("TotalMarks", ref dblTotalMarks, value);
            }
        }

        #region--RuleRequiredField for QuestionPattern.AcademicYearId
        /// <summary>
        /// Hidden from both views, so code has to assign it before saving or the required rule
        /// fails; SchoolId below works the same way.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for QuestionPattern.AcademicYearId", DefaultContexts.Save)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        #endregion--RuleRequiredField for QuestionPattern.AcademicYearId

        public AcademicYearMaster AcademicYearId
        {
            get
            {
                return GetPropertyValue<AcademicYearMaster>("AcademicYearId");
            }
            set
            {
                SetPropertyValue<AcademicYearMaster>("AcademicYearId", value);
            }
        }

        #region--RuleRequiredField for QuestionPattern.SchoolId
        [RuleRequiredField("RuleRequiredField for QuestionPattern.SchoolId", DefaultContexts.Save)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        #endregion--RuleRequiredField for QuestionPattern.SchoolId

        public School SchoolId
        {
            get
            {
                return GetPropertyValue<School>("SchoolId");
            }
            set
            {
                SetPropertyValue<School>("SchoolId", value);
            }
        }

        /// <summary>
        /// The details are aggregated, so they are edited with the pattern and deleted with it; the
        /// association name must match the one on QuestionPatternDetail.QuestionPatternNo.
        /// </summary>
        [Aggregated, Association("QuestionPatternDetailReferenceQuestionPattern", typeof(QuestionPatternDetail))]
        public XPCollection<QuestionPatternDetail> QuestionPatternDetails
        {
            get
            {
                return GetCollection<QuestionPatternDetail>("QuestionPatternDetails");
            }
        }
    }
}
