/*
 * Stores one student's result for one subject inside a progress entry: raw, converted, subject and
 * overall marks and grades, the section's highest, lowest and average, and ordering fields for
 * display. The subject's category is read through SubjectName, and the linked GradeSetting
 * supplies the bounds that MaxMark and MinMark show, so both depend on GradeOid being set.
 * MarkGrade chooses between the grade text and a formatted mark by the ScholasticArea description.
 * Admin is read from Captions.IsAdministrator on every access and feeds the appearance rule that
 * locks Absent.
 */
using System;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Xpo;
using System.Data.SqlClient;
using DevExpress.Persistent.BaseImpl;
using System.ComponentModel;

namespace ZalroTor.Module.BusinessObjects.Scholastic
{
    [DefaultClassOptions, NavigationItem("."), DefaultProperty("StudentName")]
    public class FinalGrade : BasePersistentObject
    {
        protected IObjectSpace ObjectSpace { get; set; }
        public FinalGrade(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        /// <summary>
        /// XPO pairs the two ends of an association by this name, so the ProgressEntry side must
        /// use ProgressEntryReferenceFinalGrade as well.
        /// </summary>
        [Association("ProgressEntryReferenceFinalGrade")]
        public ProgressEntry ProgressEntry { get; set; }

        
        public StudentSection StudentName { get; set; }
        public SectionSubject SubjectName { get; set; }
        /// <summary>
        /// Yields the enum default when there is no subject.
        /// </summary>
        [PersistentAlias("SubjectName.SubjectCategory")]
        public SubjectCategory SubjectCategory { get { object tempObject = EvaluateAlias("SubjectCategory"); return tempObject != null ? (SubjectCategory)tempObject : default(SubjectCategory); } }
        /// <summary>
        /// Not stored and hidden from every view; it exists so that appearance criteria, such as
        /// the one on Absent, can test the current user's role.
        /// </summary>
        [NonPersistent, VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        public bool Admin { get { return Captions.IsAdministrator; } }
        /// <summary>
        /// Non-administrators cannot change Absent once the owning progress entry's InchargeStatus
        /// is 4, while administrators always can.
        /// </summary>
        [Appearance("Appearance for FinalGrade.Absent", Enabled = false, Criteria = "Admin = 'False' And ProgressEntry.InchargeStatus = 4")]
        public bool Absent { get; set; }
        /// <summary>
        /// Only ERPMaster rows with MasterName 68 are offered, and MarkGrade compares the chosen
        /// row's Description with "Grade".
        /// </summary>
        [DataSourceCriteria("MasterName=68")]
        public ERPMaster ScholasticArea { get; set; }
        public string Grade { get; set; }
        public string SubjectGrade { get; set; }
        public string OverAllGrade { get; set; }
        [ModelDefault("EditMask", "{0:f}")]
        public double EntryMark { get; set; }
        [ModelDefault("EditMask", "{0:f}")]
        public double Mark { get; set; }
        [ModelDefault("EditMask", "{0:f}")]
        public double SubjectMark { get; set; }
        [ModelDefault("EditMask", "{0:f}")]
        public double OverAllMark { get; set; }
        public MarksEntryAreaGrade EntryRef { get; set; }
        public string AreaName { get; set; }
        public int ScholasticOrder { get; set; }
        public int SubjectOrder { get; set; }
        [ModelDefault("EditMask", "{0:f}")]
        public double SecSubjectHighest { get; set; }
        [ModelDefault("EditMask", "{0:f}")]
        public double SecSubjectLowest { get; set; }
        [ModelDefault("EditMask", "{0:f}")]
        public double SecSubjectAverage { get; set; }
        /// <summary>
        /// Hidden from views; MaxMark and MinMark read their bounds from it and return an empty
        /// string when it is null.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false)]
        public GradeSetting GradeOid { get; set; }
        [VisibleInListView(false), VisibleInDetailView(false)]
        public TotType TotalHide { get; set; }

        public ProgressEntryDetail ProgressEntryDetail { get; set; }

        /// <summary>
        /// Graded subjects show the grade text and main subjects show the conversion mark; any
        /// other category, or a missing grade setting, gives an empty string because the exception
        /// is swallowed.
        /// </summary>
        public string MaxMark 
        {
            get 
            {
                string Max = "";
                try
                {
                    // For example, a graded subject with ExamMaxGrade "A1" gives "A1", and a main
                    // subject with ConversionMark 80 gives "80"; with a null GradeOid either
                    // branch throws inside the try and Max stays empty.
                    if (this.SubjectCategory == SubjectCategory.GradedSubjects)
                        Max = GradeOid.ExamMaxGrade;
                    else if (this.SubjectCategory == SubjectCategory.MainSubjects)
                        Max = GradeOid.ConversionMark.ToString();
                }
                catch { }
                return Max; 
            } 
        }
        /// <summary>
        /// The same rules as MaxMark, using the minimum grade or minimum mark.
        /// </summary>
        public string MinMark
        {
            get { string Min = "";
            try
            {
                // ExamMinMark 33 gives "33" for a main subject, and any other category skips both
                // branches and returns an empty string.
                if (this.SubjectCategory == SubjectCategory.GradedSubjects)
                    Min = GradeOid.ExamMinGrade;
                else if (this.SubjectCategory == SubjectCategory.MainSubjects)
                    Min = GradeOid.ExamMinMark.ToString();
            }
            catch { } return Min; }
        }

        /// <summary>
        /// Shows the subject grade when the area is graded; otherwise the mark with one decimal,
        /// where "#.0" prints 0 as ".0" and 7.25 as "7.3". Shows the mark if ScholasticArea is null.
        /// </summary>
        public string MarkGrade 
        { 
            get 
            {
                return ScholasticArea != null && ScholasticArea.Description=="Grade"? SubjectGrade: Convert.ToString(Mark.ToString("#.0"));
            } 
        }
    }

    
}
