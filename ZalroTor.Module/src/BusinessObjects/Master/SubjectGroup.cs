using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;

namespace ZalroTor.Module.BusinessObjects.Master
{
    /// <summary>
    /// A named set of subjects. A class names its group, and a new section copies the group's
    /// subjects (with their optional-for rows) into its own subject list.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("School Master")]
    [System.ComponentModel.DisplayName("Subject Group")]
    [DefaultProperty("SubjectGroupName")]
    public class SubjectGroup : BaseObject
    {
        private string strSubjectGroupName;
        public SubjectGroup(Session session) : base(session) { }

        [RuleRequiredField("RuleRequiredField for SubjectGroup.SubjectGroupName", DefaultContexts.Save)]
        [RuleUniqueValue("RuleUniqueValue for SubjectGroup.SubjectGroupName", DefaultContexts.Save)]
        public string SubjectGroupName
        {
            get { return strSubjectGroupName; }
            set { SetPropertyValue<string>("SubjectGroupName", ref strSubjectGroupName, value); }
        }

        [Association("SubjectGroupReferencesDetail"), Aggregated]
        public XPCollection<SubjectGroupDetail> Subjects { get { return GetCollection<SubjectGroupDetail>("Subjects"); } }
    }

    /// <summary>
    /// One subject of a subject group, as it is copied into SectionSubject.
    /// </summary>
    [DefaultProperty("SubjectName")]
    [RuleCombinationOfPropertiesIsUnique("SubjectGroupDetail.SubjectName+SubjectGroupName.RuleCombinationOfPropertiesIsUnique", DefaultContexts.Save, "SubjectName, SubjectGroupName")]
    public class SubjectGroupDetail : BaseObject
    {
        public SubjectGroupDetail(Session session) : base(session) { }

        [Association("SubjectGroupReferencesDetail")]
        public SubjectGroup SubjectGroupName
        {
            get { return GetPropertyValue<SubjectGroup>("SubjectGroupName"); }
            set { SetPropertyValue<SubjectGroup>("SubjectGroupName", value); }
        }

        [RuleRequiredField("RuleRequiredField for SubjectGroupDetail.SubjectName", DefaultContexts.Save)]
        public SubjectMaster SubjectName { get; set; }

        [RuleRequiredField("RuleRequiredField for SubjectGroupDetail.SubjectCategory", DefaultContexts.Save)]
        public SubjectCategory SubjectCategory { get; set; }

        public bool Optional { get; set; }

        [Association("OptionalForReferenceSubjectGroupDetail"), Aggregated]
        public XPCollection<SubjectGroupOptionalFor> SubjectGroupOptionalFor { get { return GetCollection<SubjectGroupOptionalFor>("SubjectGroupOptionalFor"); } }
    }

    /// <summary>
    /// An optional group that an optional subject of the group stands for.
    /// </summary>
    [DefaultProperty("OptionalGroup")]
    [RuleCombinationOfPropertiesIsUnique("SubjectGroupOptionalFor.OptionalGroup+MasterId.RuleCombinationOfPropertiesIsUnique", DefaultContexts.Save, "OptionalGroup, MasterId", SkipNullOrEmptyValues = false)]
    public class SubjectGroupOptionalFor : BaseObject
    {
        public SubjectGroupOptionalFor(Session session) : base(session) { }

        [Association("OptionalForReferenceSubjectGroupDetail")]
        public SubjectGroupDetail MasterId
        {
            get { return GetPropertyValue<SubjectGroupDetail>("MasterId"); }
            set { SetPropertyValue<SubjectGroupDetail>("MasterId", value); }
        }

        [RuleRequiredField("RuleRequiredField for SubjectGroupOptionalFor.OptionalGroup", DefaultContexts.Save)]
        [DataSourceCriteria("OptionalGroup='True'")]
        public SubjectMaster OptionalGroup { get; set; }
    }
}
