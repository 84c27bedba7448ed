/*
 * Declares a persistent mark-list record that XAF picks up through its class attributes. Apart
 * from reading a gender value through an alias, it only stores values that are set elsewhere.
 * Academic year, school and data input go through GetPropertyValue and SetPropertyValue, which
 * raise change notifications. The other fields are plain auto-properties. A save fails validation
 * unless year, school and data input are all set.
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
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp.Security;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using MySql.Data.MySqlClient;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;

namespace ZalroTor.Module.BusinessObjects.Scholastic
{
    /// <summary>
    /// Flat record with one row per student, subject and assessment. Subject, assessment and area
    /// are held as plain strings with their own sort orders, not as references.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem(".")]
    [DefaultProperty("StudentName")]
    public class CBSCMarkList : BasePersistentObject
    {
        protected IObjectSpace ObjectSpace { get; set; }

        public CBSCMarkList(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// XPO calls AfterConstruction only for newly created objects, not for ones loaded from the
        /// database. Because it adds nothing to the base call, a new record starts with null
        /// references and strings and zero numbers.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        public ClassMaster ClassName { get; set; }
        public SectionMaster SectionName { get; set; }
        public StudentSection StudentName { get; set; }
        public string Assessments { get; set; }
        public string SubjectName { get; set; }
        public int SubjectOrder { get; set; }
        public string EvaluationMethod { get;set;}
        public string SubjectType { get; set; }
        public string SubjectCatergory {get;set;}
        public int ScholasticOrder { get; set; }
        public string ScholasticArea { get; set; }
        /// <summary>
        /// Follows StudentName down four levels to the gender description and returns an empty
        /// string if any link is null.
        /// </summary>
        [PersistentAlias("StudentName.StudentName.ApplicationNo.Gender.Description")]
        public string Gender
        {
            get
            {
                // Because the property carries a PersistentAlias, queries and sorting can use the
                // same gender path in the database, while this getter evaluates it in memory on
                // the loaded object.
                object tempObject = EvaluateAlias("Gender");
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
        public string Grade { get; set; }
        /// <summary>
        /// Grade, Mark and GradePoint are stored side by side, and nothing in this class derives
        /// one from another, so whatever fills the record must keep them consistent.
        /// </summary>
        public double Mark { get; set; }
        public double GradePoint { get; set; }

        [RuleRequiredField("RuleRequiredField for CBSCMarkList.AcademicYearId", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get
            {
                // The string key must match the property name exactly, or the value is read from
                // and written to the wrong slot.
                return GetPropertyValue<AcademicYearMaster>("AcademicYearId");
            }
            set
            {
                SetPropertyValue<AcademicYearMaster>("AcademicYearId", value);
            }
        }
        [RuleRequiredField("RuleRequiredField for CBSCMarkList.SchoolId", DefaultContexts.Save)]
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
        /// Required at save and shown in the list view only, unlike the hidden year and school
        /// fields above it.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for CBSCMarkList.DataInput", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(true)]
        public DataLocation DataInput
        {
            get
            {
                // DataInput is required at save, so a record created without it cannot be saved,
                // even though the field is hidden in the detail view.
                return GetPropertyValue<DataLocation>("DataInput");
            }
            set
            {
                SetPropertyValue<DataLocation>("DataInput", value);
            }
        }
    }
}
