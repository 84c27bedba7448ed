/*
 * Stores one mark configuration for an exam and class pair, and owns a list of per-subject detail
 * rows. The user picks an ExamMaster first. Because ExamName posts immediately, the ClassName
 * lookup is then refreshed to that exam's ClassExam entries. Save-time rules require exam, class,
 * academic year and school, and allow only one setting per exam and class combination. Deletion is
 * refused while any object in the session still references the setting.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Xpo;

namespace ZalroTor.Module.BusinessObjects.StudentExam
{
    [DefaultClassOptions]
    [NavigationItem("Student Exam")]
    [System.ComponentModel.DisplayName("Exam Master Settings")]
    [DefaultProperty("ExamName")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique for ExamMarkSetting.ExamName+ClassName", DefaultContexts.Save, "ExamName,ClassName", SkipNullOrEmptyValues = false)]
    public class ExamMarkSetting : BaseObject, ISchoolDependent, IAcademicYearDependent
    {
        private ExamMaster objExamName;
        private ClassExams objClassName;

        public ExamMarkSetting(Session session)
            : base(session)
        {
            // This constructor is used when an object is loaded from a persistent storage.
            // Do not place any code here.
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Place here your initialization code.

        }
        protected override void OnDeleting()
        {
            base.OnDeleting();
            // CollectReferencingObjects gathers the objects in this session that point at this
            // setting. Any hit aborts the delete by throwing, so nothing is removed.
            if (Session.CollectReferencingObjects(this).Count > 0)
            {
                throw new Exception("Can't be deleted because reference link is in it's child object(s)");
            }
        }
        [RuleRequiredField("RuleRequiredField for ExamMarkSetting.ExamName", DefaultContexts.Save)]
        [ImmediatePostData]
        public ExamMaster ExamName
        {
            get { return objExamName; }
            set { SetPropertyValue("ExamName", ref objExamName, value); }
        }
        /// <summary>
        /// The lookup is fed from the selected ExamName's ClassExam collection. ExamName's
        /// immediate post is what makes changing the exam refresh these choices.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ExamMarkSetting.ClassName", DefaultContexts.Save)]
        [ImmediatePostData]
        [DataSourceProperty("ExamName.ClassExam")]
        public ClassExams ClassName
        {
            get { return objClassName; }
            set { SetPropertyValue("ClassName", ref objClassName, value); }
        }
        /// <summary>
        /// The alias joins the exam and the class with a slash. The getter maps a null evaluation
        /// result to an empty string, so callers always receive a string.
        /// </summary>
        [PersistentAlias("concat(ExamName, '/', ClassName)")]
        public string SettingName
        {
            get
            {
                object tempObject = EvaluateAlias("SettingName");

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
        /// <summary>
        /// This property, like SchoolId below, is hidden from both detail and list views yet
        /// required on save. The code that creates the object therefore has to assign both before
        /// committing.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ExamMarkSetting.AcademicYear", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }
        [RuleRequiredField("RuleRequiredField for ExamMarkSetting.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }
        /// <summary>
        /// The collection is aggregated, so detail rows are edited inside this setting and are
        /// deleted together with it. The other end of the association is
        /// ExamMarkSettingDetail.ExamMarksSetting.
        /// </summary>
        [Association("ExamMarkSettingReferencesDetail", typeof(ExamMarkSettingDetail))]
        [Aggregated]
        public XPCollection<ExamMarkSettingDetail> ExamMarkSettingDetails
        {
            get { return GetCollection<ExamMarkSettingDetail>("ExamMarkSettingDetails"); }
        }
    }
}
