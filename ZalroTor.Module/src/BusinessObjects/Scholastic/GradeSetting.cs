/*
 * Defines one row of a grading scale: a mark range mapped to a grade, a grade point, a description
 * and a colour, plus the exam bounds that FinalGrade shows. Rows are grouped by Scale and Pattern.
 * The Hint text only shows users how the term and assessment weights add up, and nothing here
 * computes with it.
 */
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Demos;
using System.ComponentModel;
namespace ZalroTor.Module.BusinessObjects.Scholastic
{
    /// <summary>
    /// Each row maps a mark range [FromRange, ToRange] to a grade; both ends are inclusive and
    /// FromRange may equal ToRange.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Continuous and Comprehensive Evaluation"), System.ComponentModel.DisplayName("Grading Scale Setting")]
    [RuleCriteria("RuleCriteria for GradeSetting.FromRange", DefaultContexts.Save, "FromRange<=ToRange")]
    [Hint(" << Scholastic and Co-Scholastic Domain >>\r\nFirst Term              : FA1 (10 %) + FA2 (10 %) + SA1 (30 %)                  = 50 %            \r\nSecond Term             : FA3 (10 %) + FA4 (10 %) + SA2 (30 %)                  = 50 % \r\nFormative Assessment    : FA1 (10 %) + FA2 (10 %) + FA3 (10 %) + FA4 (10 %)     = 40 %\r\nSummative Assessment    : SA1 (30 %) + SA2 (30 %)                               = 60 %", DevExpress.ExpressApp.ViewType.Any)]
    [DefaultProperty("Grade")]
    public class GradeSetting : BaseObject
    {
        public GradeSetting(Session session) : base(session) { }
        public PointScale Scale { get; set; }
        /// <summary>
        /// Lower bound of the range; the class save rule rejects a row whose FromRange exceeds
        /// ToRange, for example 91 to 90.
        /// </summary>
        public double FromRange { get; set; }
        public double ToRange { get; set; }
        public string Grade { get; set; }
        public double GradePoint { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// FinalGrade.MaxMark shows this value as the maximum for main subjects.
        /// </summary>
        public double ConversionMark { get; set; }
        public double ExamMinMark { get; set; }
        public bool ExamResult { get; set; }

        /// <summary>
        /// Backing integer for GradeColor, hidden from every view and from the property grid.
        /// </summary>
        [VisibleInDetailView(false), VisibleInListView(false), Browsable(false)]
        public int PersistentColor { get; set; }
        /// <summary>
        /// Stored as an ARGB integer because Color has no persistent mapping; 0 reads back as
        /// transparent black.
        /// </summary>
        [NonPersistent]
        public System.Drawing.Color GradeColor { get { return System.Drawing.Color.FromArgb(PersistentColor); } set { PersistentColor = value.ToArgb(); } }
        public string GradeDescription { get; set; }
        /// <summary>
        /// FinalGrade shows ExamMaxGrade and ExamMinGrade as the bounds for graded subjects.
        /// </summary>
        public string ExamMaxGrade { get; set; }
        public string ExamMinGrade { get; set; }
        public CCEPattern Pattern { get; set; }
    }   
}
