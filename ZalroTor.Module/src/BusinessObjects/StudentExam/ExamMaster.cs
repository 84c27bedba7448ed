/*
 * Defines a named exam, identified by a full name and a short name, scoped to a school and an
 * academic year, and owning the list of classes that sit it. ExamMarkSetting offers this ClassExam
 * collection as its class choices once the exam is picked. Validation on save makes both names
 * mandatory and distinct across stored exams.
 */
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

namespace ZalroTor.Module.BusinessObjects.StudentExam
{
    [DefaultClassOptions]
    [NavigationItem("Student Exam")]
    [System.ComponentModel.DisplayName("Exam Master")]
    [DefaultProperty("ExamName")]
    public class ExamMaster : BaseObject, ISchoolDependent, IAcademicYearDependent
    {
        private string strExamName;
        private string strShortName;
        public ExamMaster(Session session)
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

        /// <summary>
        /// Required, and unique across all stored ExamMaster objects on save. ShortName below
        /// follows the same two rules.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ExamMaster.ExamName", DefaultContexts.Save)]
        [RuleUniqueValue("RuleUniqueField for ExamMaster.ExamName", DefaultContexts.Save)]
        public string ExamName
        {
            get { return strExamName; }
            set { SetPropertyValue("ExamName", ref strExamName, value); }

        }

        [RuleRequiredField("RuleRequiredField for ExamMaster.ShortName", DefaultContexts.Save)]
        [RuleUniqueValue("RuleUniqueField for ExamMaster.ShortName", DefaultContexts.Save)]
        public string ShortName
        {
            get { return strShortName; }
            set { SetPropertyValue("ShortName", ref strShortName, value); }
        }

        /// <summary>
        /// Hidden from both views but required, so the creating code must fill AcademicYearId and
        /// SchoolId before saving.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ExamMaster.AcademicYear", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }

        [RuleRequiredField("RuleRequiredField for ExamMaster.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }

        /// <summary>
        /// The collection is aggregated, so ClassExams rows are edited as part of this exam and
        /// deleted with it.
        /// </summary>
        [Association("ExamMasterReferencesClass", typeof(ClassExams))]
        [Aggregated]
        public XPCollection<ClassExams> ClassExam
        {
            get { return GetCollection<ClassExams>("ClassExam"); }
        }
    }
}
