/*
 * Defines a question master, the header that groups questions for a class, subject, optional
 * subject type and syllabus within a school and academic year. Its display number is built from a
 * sequential number and a prefix from the base class, padded to four digits. QType joins that
 * number with the grouping fields. Questions form an aggregated collection whose rows number
 * themselves within this master.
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
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.QuestionPaper
{
  [DefaultClassOptions, NavigationItem("Question Paper"), System.ComponentModel.DisplayName("Question Master"), DefaultProperty("QuestionNo")]

    public class QuestionMaster : ZalroTor.Module.Utils.BasePersistentObject,ISupportSequentialNumber,ISchoolDependent,IAcademicYearDependent
  {
    /// <summary>
    /// Alias over SequentialNumber. The getter prepends PrefixCode's result for this class and
    /// left-pads the number with zeros to four digits.
    /// </summary>
    [PersistentAlias("SequentialNumber"), RuleRequiredField("RuleRequiredField for QuestionMaster.QuestionNo", DefaultContexts.Save)]
        public string QuestionNo
        {
            get
            {
                String tempPrefix = PrefixCode(ClassInfo, "");
                // Convert.ToString turns a null value into an empty string, which then pads to
                // 0000.
                String tempNumber = Convert.ToString(EvaluateAlias("QuestionNo"));
                // Example: with prefix P, number 7 gives P0007, while 12345 is longer than four
                // digits and stays P12345.
                tempNumber = tempPrefix + tempNumber.PadLeft(4, '0');
                return tempNumber;
            }
        }

        public String QType
        {
            // Each unset part adds nothing, leaving empty slots between slashes; for example, with
            // no subject type the result looks like N/C/S//Y.
            get { return QuestionNo + "/" + ClassName + "/" + SubjectName + "/" + SubjectType + "/" + SyllabusName; }
        }

        public QuestionMaster(Session session) : base(session) { }
    public override void AfterConstruction() {
      base.AfterConstruction(); 
    }

    private ClassMaster objClass;
    [RuleRequiredField("RuleRequiredField for QuestionMaster.ClassName", DefaultContexts.Save)]
    public ClassMaster ClassName {
      get { return objClass; }
      set { SetPropertyValue("ClassName", ref objClass, value); }
    }

    private SubjectMaster objSubject;
    [RuleRequiredField("RuleRequiredField for QuestionMaster.SubjectName", DefaultContexts.Save)]
    public SubjectMaster SubjectName 
    {
      get { return objSubject; }
      set { SetPropertyValue("SubjectName", ref objSubject, value); }
    }

    private ERPMaster objSubjectType;
    /// <summary>
    /// Optional, unlike the required class, subject and syllabus.
    /// </summary>
    [DataSourceCriteria("MasterName = 20")]
    public ERPMaster SubjectType {
      get { return objSubjectType; }
      set { SetPropertyValue("SubjectType", ref objSubjectType, value); }
    }

    private ERPMaster objSyllabusName;
    /// <summary>
    /// Uses the same filter as QuestionPatternSyllabus.Syllabus, so both choose from one set of
    /// ERPMaster rows.
    /// </summary>
    [DataSourceCriteria("MasterName = 26"), RuleRequiredField("RuleRequiredField for QuestionMaster.SyllabusName", DefaultContexts.Save)]
    public ERPMaster SyllabusName {
      get { return objSyllabusName; }
      set { SetPropertyValue("SyllabusName", ref objSyllabusName, value); }
    }

    public DevExpress.Persistent.BaseImpl.FileData Document { get; set; }

    [RuleRequiredField("RuleRequiredField for QuestionMaster.AcademicYearId", DefaultContexts.Save), VisibleInListView(false), VisibleInDetailView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue("AcademicYearId", value); }
        }
        [RuleRequiredField("RuleRequiredField for QuestionMaster.SchoolId", DefaultContexts.Save), VisibleInListView(false), VisibleInDetailView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue("SchoolId", value); }
        }

        /// <summary>
        /// Aggregated, so questions are deleted with their master. The association pairs with
        /// QuestionDetail.QMasterID, whose next-number query is scoped to this master.
        /// </summary>
        [Aggregated, Association("QuestionMaster_Detail", typeof(QuestionDetail))]
        public XPCollection<QuestionDetail> QuestionDetails
        {
            get
            {
                return GetCollection<QuestionDetail>("QuestionDetails");
            }
        }
    }
}
