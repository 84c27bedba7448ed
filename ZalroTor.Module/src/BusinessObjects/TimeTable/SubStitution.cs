/*
 * Records a substitution on a given date: the staff member on leave, the assigned staff member,
 * the section affected and the number of periods covered. Class and section are not stored
 * separately; both are computed from DivisionID on each read. All other stored fields are hidden
 * or read-only in the UI, so only Description can be edited there, and the rest are filled outside
 * the detail view.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Accounts;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using DisplayNameAttribute = DevExpress.Xpo.DisplayNameAttribute;

namespace ZalroTor.Module.BusinessObjects.TimeTable
{
    [DefaultClassOptions(), NavigationItem(true, GroupName = "Time Table"), DefaultProperty("ID")]
    public class SubStitution : BaseObject, ISchoolDependent, IAcademicYearDependent
    {
        SectionMaster ObjDivision;

        public SubStitution(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }

        [ModelDefault("AllowEdit", "false"), VisibleInDetailView(false), VisibleInListView(false)]
        public string ID { get; set; }

        [ModelDefault("AllowEdit", "false")]
        public DateTime SubStitutionDate { get; set; }

        /// <summary>
        /// Class of the selected section, or null when no section is set.
        /// </summary>
        public ClassMaster ClassName
        {
            get
            {
                if (DivisionID != null) return DivisionID.ClassID;
                else return null;
            }
        }
        /// <summary>
        /// Returns DivisionID unchanged, exposing the section as a visible read-only column.
        /// </summary>
        public SectionMaster Section
        {
            get
            {
                if (DivisionID != null) return DivisionID;
                else return null;
            }
        }

        [VisibleInDetailView(false), VisibleInListView(false)]
        public StaffMaster LeaveStaff { get; set; }

        [VisibleInDetailView(false), VisibleInListView(false)]
        public StaffMaster AssignStaff { get; set; }

        [ModelDefault("AllowEdit", "false")]
        public int NoOfPeriods { get; set; }

        public string Description { get; set; }


        /// <summary>
        /// DisplayName resolves to XPO's attribute through the using alias, because
        /// System.ComponentModel, also imported, defines one with the same name.
        /// </summary>
        [ModelDefault("AllowEdit", "false"), VisibleInDetailView(false), VisibleInListView(false)]
        [DisplayName("[Leave Teacher ID]")]
        public string LeaveID { get; set; }

        [ModelDefault("AllowEdit", "false"), VisibleInDetailView(false), VisibleInListView(false)]
        [DisplayName("[Assign Teacher ID]")]
        public string AssignID { get; set; }

        /// <summary>
        /// Stored section reference behind ClassName and Section; it is hidden itself and shown
        /// only through them.
        /// </summary>
        [ModelDefault("AllowEdit", "false"), VisibleInDetailView(false), VisibleInListView(false)]
        [DisplayName("Section")]
        public SectionMaster DivisionID { get; set; }

        [VisibleInDetailView(false), VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId { get; set; }

        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId { get; set; }

    }
}
