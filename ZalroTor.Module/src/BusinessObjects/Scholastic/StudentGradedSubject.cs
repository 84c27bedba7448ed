/*
 * A persistent record that ties one StudentSelf to a term, a subject from the ERPMaster list and a
 * free-text value. Saving requires both the student reference and the term. The term and subject
 * lookups are narrowed by fixed criteria.
 */
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Web.Editors.ASPx;
using DevExpress.Web;
using DevExpress.ExpressApp.Web;
using ZalroTor.Module.Win;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.ExpressApp.SystemModule;
using System.Web.UI;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.Utils;
using DevExpress.Persistent.Base.Reports;
using DevExpress.ExpressApp.PivotChart;
using System.Web.UI.WebControls;
using DevExpress.Xpo.DB;
using System.Data.SqlClient;
using DevExpress.Xpo.DB.Helpers;
using DevExpress.XtraPrinting;
using DevExpress.Dashboard.Native;

namespace ZalroTor.Module.BusinessObjects.Scholastic
{
    [DefaultClassOptions]
    public class StudentGradedSubject : BasePersistentObject
    {
        /// <summary>
        /// Backing field for GradedId. It is written only through SetPropertyValue, so XPO sees the
        /// change.
        /// </summary>
        StudentSelf ObjGradedId;
        CCEPattern Pattern = Captions.CCEPattern;
        public StudentGradedSubject(DevExpress.Xpo.Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// XPO pairs this reference with the opposite end that carries the same association name. A
        /// null value fails validation on save.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StudentGradedSubject.SubscriptionId", DefaultContexts.Save)]
        [Association("ReferenceGradedSubject")]
        public StudentSelf GradedId
        {
            get { return ObjGradedId; }
            set { SetPropertyValue("GradedId", ref ObjGradedId, value); }
        }

        /// <summary>
        /// The editor lookup offers only ConstantInfo rows that match this criteria.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StudentGradedSubject.Term", DefaultContexts.Save)]
        [DataSourceCriteria("constantName = 141 and Pattern = 1")]
        public ConstantInfo Term { get; set; }

        [DataSourceCriteria("MasterName = 80")]
        public ERPMaster GradedSubjectName { get; set; }

        /// <summary>
        /// Free text with no validation or length rule of its own.
        /// </summary>
        public string Value { get; set; }
    }
}
