/*
 * Persistent XPO record that ties a class, an assessment and an optional subject to a score grade
 * and a numeric value, for one academic year and one school. Validation runs in the Save context,
 * so class, assessment, academic year and school must all be set before a commit succeeds. Year
 * and school are hidden from both views, so code that creates a record has to fill them in itself
 * or saving fails validation.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.Xpo.DB.Helpers;


namespace ZalroTor.Module.BusinessObjects.Scholastic
{
    /// <summary>
    /// DefaultClassOptions exposes the class in navigation and lists, grouped under the evaluation
    /// item below.
    /// </summary>
    [DefaultClassOptions]
    [System.ComponentModel.DisplayName("Class Subject Score")]
    [NavigationItem("Continuous and Comprehensive Evaluation")]
    [DefaultProperty("ClassName")]
    
    public class ClassSubjectScore : BaseObject
    {
        protected DevExpress.ExpressApp.IObjectSpace ObjectSpace { get; set; }
        /// <summary>
        /// Every instance belongs to the session passed in, and that session loads and saves it.
        /// </summary>
        public ClassSubjectScore(DevExpress.Xpo.Session session)
            : base(session)
        {
        }


        [RuleRequiredField("RuleRequiredField for ClassSubjectScore.ClassName", DefaultContexts.Save)]
        public ClassMaster ClassName { get; set; }
        [RuleRequiredField("RuleRequiredField for ClassSubjectScore.Assessments", DefaultContexts.Save)]
        public ConstantInfo Assessments { get; set; }
        /// <summary>
        /// Subject, Score and Value carry no rules, so a record may save with a null subject and
        /// default score values.
        /// </summary>
        public SubjectMaster Subject { get; set; }
        public eScore Score { get; set; }
        public double Value { get; set; }

        [VisibleInDetailView(false), VisibleInListView(false)]
        [RuleRequiredField("RuleRequiredField for ClassSubjectScore.AcademicYear", DefaultContexts.Save)]
        public AcademicYearMaster AcademicYearId
        {
            // The key string must match the property name, because XPO stores the value under that
            // name.
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            // SetPropertyValue records the change, so the session sees the object as modified and
            // bound views are notified.
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }

        [VisibleInDetailView(false), VisibleInListView(false)]
        [RuleRequiredField("RuleRequiredField for ClassSubjectScore.SchoolId", DefaultContexts.Save)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }
    }
}
