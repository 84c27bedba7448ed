/*
 * Records each optional group that a section subject is offered for, with one row per optional
 * group and subject pair enforced on save. SectionMaster.fnLoadSubjects creates these rows from
 * the subject group's optional-for entries, and SectionSubject holds them in an aggregated
 * collection that is shown only for optional subjects.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Web;
using DevExpress.ExpressApp.Web.Controls;
using DevExpress.ExpressApp.Web.Editors.ASPx;
using DevExpress.ExpressApp.Web.Editors.ASPx.TreeList;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.PivotChart;

namespace ZalroTor.Module.BusinessObjects.Master
{
    [DefaultProperty("OptionalGroup")]
    [RuleCombinationOfPropertiesIsUnique("SectionSubjectOptionalFor.OptionalGroup+MasterId.RuleCombinationOfPropertiesIsUnique", DefaultContexts.Save, "OptionalGroup, MasterId", SkipNullOrEmptyValues = false)]
    public class SectionSubjectOptionalFor : BaseObject
    {
        public SectionSubjectOptionalFor(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// The parent SectionSubject whose optional-for list holds this row.
        /// </summary>
        [Association("OptionalForReferenceSectionSubject")]
        public SectionSubject MasterId { get; set; }

        /// <summary>
        /// Required, and the chooser lists only subjects whose OptionalGroup flag is set in
        /// SubjectMaster.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for SectionSubjectOptionalFor.OptionalGroup", DefaultContexts.Save)]
        [DataSourceCriteria("OptionalGroup='True'")]
        public SubjectMaster OptionalGroup { get; set; }
        
    }
}
