/*
 * Defines an assessment setting and its percentage rows. An AssessmentSetting picks an assessment
 * constant and an optional subject category for one academic year and school, and it owns a set of
 * AssessmentSettingDetail rows, each naming an assessment and a percentage. Both classes show the
 * assessment's term description as a read-only alias. Save rules require the header's assessment,
 * year and school, require each row's assessment, and keep each row's percentage within 1 to 100.
 */
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.ComponentModel;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Helpers;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Security.Strategy;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using MySql.Data.MySqlClient;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Xpo;

namespace ZalroTor.Module.BusinessObjects.Scholastic
{
    /// <summary>
    /// Save is refused when another setting has the same assessment, subject category, year and
    /// school. SkipNullOrEmptyValues is false, so two settings that both leave SubjectCategory
    /// empty also count as duplicates.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Continuous and Comprehensive Evaluation")]
    [System.ComponentModel.DisplayName("Assessment Setting")]
    [RuleCombinationOfPropertiesIsUnique("Assessments+SubjectCategory+AcademicYear+School.RuleCombinationOfPropertiesIsUnique", DefaultContexts.Save, "Assessments,SubjectCategory,AcademicYearId,SchoolId", SkipNullOrEmptyValues = false)]
    public class AssessmentSetting : BaseObject, IAcademicYearDependent, ISchoolDependent
    {
        public AssessmentSetting(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// ImmediatePostData posts a new choice at once, so Term refreshes. The lookup lists only
        /// ConstantInfo rows whose constantName is 141 or 121.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ExamSetting.Assessments", DefaultContexts.Save)]
        [ImmediatePostData]
        [DataSourceCriteria("constantName in (141,121)")]
        public ConstantInfo Assessments { get; set; }
        public SubjectCategory SubjectCategory { get; set; }
        public string Description { get; set; }
        [PersistentAlias("Assessments.Term.Description")]
        public string Term
        {
            get
            {
                // The alias path yields null when Assessments or its Term is unset, and that case
                // returns an empty string instead.
                object tempObject = EvaluateAlias("Term");
                if (tempObject != null)
                {
                    return (string)tempObject;
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// This is required on save yet hidden in both the detail and list views, so it has to be
        /// assigned in code rather than entered by the user. SchoolId below follows the same
        /// pattern.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ExamSetting.AcademicYear", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(false)]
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
        [RuleRequiredField("RuleRequiredField for ExamSetting.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(false)]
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
        /// Aggregated makes the detail rows owned by this setting, so they are edited inside it and
        /// deleted with it. The association name pairs this collection with
        /// AssessmentSettingDetail.MasterId.
        /// </summary>
        [Association("AssessmentSettingDetails", typeof(AssessmentSettingDetail)), Aggregated]
        public XPCollection<AssessmentSettingDetail> AssessmentSettingDetail
        {
            get
            {
                return GetCollection<AssessmentSettingDetail>("AssessmentSettingDetail");
            }
        }
    }

    public class AssessmentSettingDetail : BaseObject
    {
        protected IObjectSpace ObjectSpace { get; set; }
        public AssessmentSettingDetail(Session session)
            : base(session)
        {
        }

        [Association("AssessmentSettingDetails")]
        public AssessmentSetting MasterId { get;set; }
        /// <summary>
        /// This lookup is narrower than the header's: only constantName 141 is offered here.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for AssessmentSettingDetail.Assessments", DefaultContexts.Save)]
        [ImmediatePostData]
        [DataSourceCriteria("constantName = 141")]
        public ConstantInfo Assessments { get; set; }
        [PersistentAlias("Assessments.Term.Description")]
        public string Term
        {
            get
            {
                object tempObject = EvaluateAlias("Term");
                if (tempObject != null)
                {
                    return (string)tempObject;
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// The range is checked on save only. A new row starts at 0, which fails the rule, so each
        /// row needs a value from 1 to 100 before it can be saved.
        /// </summary>
        [RuleRange("RuleRange for QuestionMarks.Percetage", DefaultContexts.Save, 1, 100)]
        [XafDisplayName("Percentage")]
        public double Percetage { get; set; }
    }        
}
