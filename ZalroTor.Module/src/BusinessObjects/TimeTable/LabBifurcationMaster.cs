/*
 * Header record for a lab bifurcation of a class section, holding the class, section, number of
 * continuous periods, total periods and a description, with aggregated LabBifurcationDetail rows
 * beneath it. Every header field is read-only in the UI, and the division, school and academic
 * year are also hidden, so these values are filled outside the detail view.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Accounts;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.TimeTable
{
    [DefaultClassOptions(), NavigationItem(true, GroupName = "Time Table"), DefaultProperty("Division")]
    public class LabBifurcationMaster : BaseObject, ISchoolDependent, IAcademicYearDependent
    {
        public LabBifurcationMaster(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }

        [VisibleInDetailView(false), VisibleInListView(false), ModelDefault("AllowEdit", "false")]
        public string ID { get; set; }
         
        [ModelDefault("AllowEdit", "false")]
        public ClassMaster ClassName { get; set; }

        [ModelDefault("AllowEdit", "false"), VisibleInDetailView(false), VisibleInListView(false)]
        public SectionMaster Division { get; set; }

        [ModelDefault("AllowEdit", "false")]
        public int ContinousPeriods { get; set; }

        [ModelDefault("AllowEdit", "false")]
        public int NoOfPeriods { get; set; }

        [ModelDefault("AllowEdit", "false")]
        public string Description { get; set; }

        /// <summary>
        /// Unlike DaySettings, school and academic year carry no required-field rule here, so a
        /// header can be saved without them.
        /// </summary>
        [VisibleInDetailView(false), VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId { get; set; }

        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId { get; set; }

        /// <summary>
        /// Aggregated: the detail rows are owned by this header and deleted with it.
        /// </summary>
        [Aggregated, Association("LabBifurcationMasterReferenceLabBifurcationDetail")]
        public XPCollection<LabBifurcationDetail> BifurcationDetail { get { return GetCollection<LabBifurcationDetail>("BifurcationDetail"); } }
    }
}
