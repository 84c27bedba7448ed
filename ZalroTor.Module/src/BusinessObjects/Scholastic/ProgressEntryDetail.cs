/*
 * Holds one student's marks line inside a ProgressEntry. Most mark fields share one appearance
 * rule that disables them once the parent's InchargeStatus is 4 and Admin is false. Admin is taken
 * from Captions.IsAdministrator when the object is built and is never stored. Saving requires the
 * student, the marks, the percentage and the rank, and it requires Grade only when Absent is
 * false. GradePoint is not stored here; it is read through the chosen Grade.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Validation;
using Student = ZalroTor.Module.BusinessObjects.StudentInfo.StudentSection;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;

namespace ZalroTor.Module.BusinessObjects.Scholastic
{
    [DefaultClassOptions]
    [NavigationItem(false)]
    public class ProgressEntryDetail : BaseObject
    {

        public ProgressEntryDetail(Session session) : base(session) { }
        /// <summary>
        /// Only calls the base class, so a new line starts with zero marks, Absent false and no
        /// references set.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        private ProgressEntry objProgressEntry;
        /// <summary>
        /// The association name pairs this reference with the collection end on ProgressEntry, so
        /// both ends must use the same name.
        /// </summary>
        [Association("ProgressEntryReferenceDetail")]
        public ProgressEntry ProgressEntry
        {
            get { return objProgressEntry; }
            set
            {
                SetPropertyValue("ProgressEntry", ref objProgressEntry, value);
            }
        }
        /// <summary>
        /// The initializer runs each time an instance is built, including when it is loaded. An
        /// object already in memory keeps the old flag if Captions.IsAdministrator later changes.
        /// The appearance criteria compare it against 'False'.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool Admin { get; } = Captions.IsAdministrator;

        Student objStudentName;
        /// <summary>
        /// Locks the field when the user is not an administrator and the parent entry's
        /// InchargeStatus is Completed. The same criteria is repeated on every editable mark field.
        /// </summary>
        [Appearance("Appearance for ProgressEntrytdetail.StudentName", Enabled = false, Criteria = "Admin = 'False' And ProgressEntry.InchargeStatus = 4")]
        [RuleRequiredField("Rulerequired for ProgressEntrydetail:StudentName", DefaultContexts.Save)]
        public Student StudentName
        {
            get { return objStudentName; }
            set { SetPropertyValue("StudentName", ref objStudentName, value); }
        }

        /// <summary>
        /// Set through SetPropertyValue, so XPO gets a change notification when it is set.
        /// </summary>
        bool blnAbsent;
        /// <summary>
        /// No appearance rule applies here, so Absent stays editable after the parent is locked.
        /// Its value decides whether Grade is required.
        /// </summary>
        public bool Absent
        {
            get { return blnAbsent; }
            set { SetPropertyValue("Absent", ref blnAbsent, value); }
        }

        private double dblTotalMarksEarned;
        [Appearance("Appearance for ProgressEntrytdetail.TotalMarksEarned", Enabled = false, Criteria = "Admin = 'False' And ProgressEntry.InchargeStatus = 4")]
        [RuleRequiredField("Rulerequired for ProgressEntrytdetail:TotalMarksEarned", DefaultContexts.Save)]
        [ModelDefault("EditMask", "{0:f}")]
        public double TotalMarksEarned
        {
            get { return dblTotalMarksEarned; }
            set { SetPropertyValue("TotalMarksEarned", ref dblTotalMarksEarned, value); }
        }

        double dblTotalExamMarks;
        [Appearance("Appearance for ProgressEntrytdetail.TotalExamMarks", Enabled = false, Criteria = "Admin = 'False' And ProgressEntry.InchargeStatus = 4")]
        [RuleRequiredField("Rulerequired for ProgressEntrytdetail:TotalExammarks", DefaultContexts.Save)]
        [ModelDefault("EditMask", "{0:f}")]
        public double TotalExamMarks
        {
            get { return dblTotalExamMarks; }
            set { SetPropertyValue("TotalExamMarks", ref dblTotalExamMarks, value); }
        }

        double dblPercentage;
        [Appearance("Appearance for ProgressEntrytdetail.Percentage", Enabled = false, Criteria = "Admin = 'False' And ProgressEntry.InchargeStatus = 4")]
        [RuleRequiredField("Rulerequired for ProgressEntrytdetail:Percentage", DefaultContexts.Save)]
        [ModelDefault("EditMask", "{0:f}")]
        public double Percentage
        {
            get { return dblPercentage; }
            set { SetPropertyValue("Percentage", ref dblPercentage, value); }
        }

        GradeSetting objGrade;
        [Appearance("Appearance for ProgressEntrytdetail.Grade", Enabled = false, Criteria = "Admin = 'False' And ProgressEntry.InchargeStatus = 4")]
        [RuleRequiredField("Rulerequired for ProgressEntrytdetail:Grade", DefaultContexts.Save,TargetCriteria = "Absent='False'")]
        [ModelDefault("EditMask", "{0:f}")]
        public GradeSetting Grade
        {
            get { return objGrade; }
            set { SetPropertyValue("Grade", ref objGrade, value); }
        }


        [PersistentAlias("Grade.GradePoint")]
        public double GradePoint
        {
            // When Grade is null the alias evaluates to null and 0.0 is returned; an absent
            // student with no grade reads a GradePoint of 0.
            get { var tempValue = EvaluateAlias("GradePoint"); if (tempValue != null) return (double)tempValue; else return 0.0; }
        }

        ConstantInfo objResult;
        [VisibleInDetailView(false)]
        [Appearance("Appearance for ProgressEntrytdetail.Result", Enabled = false, Criteria = "Admin = 'False' And ProgressEntry.InchargeStatus = 4")]
        [DataSourceCriteria("constantName = 97")]
        public ConstantInfo Result
        {
            get { return objResult; }
            set { SetPropertyValue("Result", ref objResult, value); }
        }

       

        int intRank;
        [Appearance("Appearance for ProgressEntrytdetail.Rank", Enabled = false, Criteria = "Admin = 'False' And ProgressEntry.InchargeStatus = 4")]
        [RuleRequiredField("Rulerequired for ProgressEntrytdetail:Rank", DefaultContexts.Save)]
        public int Rank
        {
            get { return intRank; }
            set { SetPropertyValue("Rank", ref intRank, value); }
        }

		
        string strComments;
        /// <summary>
        /// Comments has no appearance rule, so it stays editable after the parent entry is locked.
        /// </summary>
        public string Comments
        {
            get { return strComments; }
            set { SetPropertyValue("Comments", ref strComments, value); }
        }

        /// <summary>
        /// Set through SetPropertyValue, like Rank. It is locked by the same criteria but carries no
        /// required rule.
        /// </summary>
        int intClassRank;
        /// <summary>
        /// Stored like Rank, but a zero value is never rejected on save.
        /// </summary>
        [Appearance("Appearance for ProgressEntrytdetail.ClassRank", Enabled = false, Criteria = "Admin = 'False' And ProgressEntry.InchargeStatus = 4")]
        public int ClassRank
        {
            get { return intClassRank; }
            set { SetPropertyValue("ClassRank", ref intClassRank, value); }
        }

      

    }
}
