/*
 * Stores one lab division row of a LabBifurcationMaster: the section, subject and staff member,
 * plus a free description. The row is linked to its master through the shared association name,
 * and the master aggregates it, so deleting the master deletes its rows. Only Description can be
 * edited in the UI; the other fields are read-only or hidden, and the section serves as the row's
 * display text.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Accounts;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.StaffInfo;

namespace ZalroTor.Module.BusinessObjects.TimeTable
{
    [DefaultClassOptions(), NavigationItem(false), DefaultProperty("LabDivision")]
    public class LabBifurcationDetail : BaseObject
    {
        public LabBifurcationDetail(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }

        LabBifurcationMaster ObjLabBifurcationMaster;
        [Association("LabBifurcationMasterReferenceLabBifurcationDetail")]
        public LabBifurcationMaster LabBifurcationMaster
        {
            get { return ObjLabBifurcationMaster; }
            set { SetPropertyValue("LabBifurcationMaster", ref ObjLabBifurcationMaster, value); }
        }

        /// <summary>
        /// ID and LMID are hidden, read-only strings that the UI never shows.
        /// </summary>
        [VisibleInDetailView(false), VisibleInListView(false), ModelDefault("AllowEdit", "false")]
        public string ID { get; set; }

        [VisibleInDetailView(false), VisibleInListView(false), ModelDefault("AllowEdit", "false")]
        public string LMID { get; set; }

        [ModelDefault("AllowEdit", "false")]
        public SectionMaster LabDivision { get; set; }

        [ModelDefault("AllowEdit", "false")]
        public SubjectMaster SubjectName { get; set; }

        [ModelDefault("AllowEdit", "false")]
        public StaffMaster StaffName { get; set; }

        public string Description { get; set; }
    }
}
