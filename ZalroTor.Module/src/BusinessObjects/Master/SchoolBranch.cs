/*
 * Persistent record for one branch of a school. It holds numeric ids, database connection details
 * (server, database name and password), remarks and a main-school flag, and it is tied to an
 * owning School. Most members are auto-implemented properties, so unlike SchoolId they don't go
 * through SetPropertyValue and raise no change notice.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.Utils;
using DevExpress.Data.Filtering;

namespace ZalroTor.Module.BusinessObjects.Master
{
    /// <summary>
    /// On save, the pair of CID and SchoolId must be unique. SkipNullOrEmptyValues is false, so
    /// empty values take part in the check and can clash with each other.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("School Master")]
    [System.ComponentModel.DisplayName("SchoolBranch")]
    [DefaultProperty("SchoolName")]
    [RuleCombinationOfPropertiesIsUniqueAttribute("RuleCombinationOfPropertiesIsUnique for GroupofSchools.LinkId, SchoolId", DefaultContexts.Save, "CID, SchoolId", CustomMessageTemplate = "Class Name Already Exist", SkipNullOrEmptyValues = false)]

    public class SchoolBranch : BaseObject, ISchoolDependent
    {
        public SchoolBranch(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {

            base.AfterConstruction();
        }

        #region Properties
        public string SchoolName { get; set; }

        public int CID { get; set; }

        public int LinkId { get; set; }

        public string ServerName { get; set; }

        /// <summary>
        /// Editors show the value masked, and it is kept out of list and lookup views.
        /// </summary>
        [ModelDefault("IsPassword", "True")]
        [VisibleInListView(false)]
        [VisibleInLookupListView(false)]
        public string SaPwd { get; set; }

        public string DBName { get; set; }

        public string Remarks { get; set; }

        public bool MainSchool { get; set; }

        /// <summary>
        /// Required on save but hidden from detail and list views, so it has to be filled in by
        /// code. The value sits in XPO's own property store and not in a declared field.
        /// </summary>
        [RuleRequiredField]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }
        #endregion
    }

}
