/*
 * Persistent visitor-book record for the reception desk, stored through XPO and edited through XAF
 * views. When a new instance is built inside an object space, UserInput is set to the UserAccess
 * of the logged-in user. The entry number and staff code are read-only aliases, evaluated from
 * SequentialNumber and from the selected staff member. On save, validation rules require a unique
 * entry number plus academic year, school and data input, and require a staff member only for gate
 * pass type 0. Appearance rules disable the staff fields for any other gate pass type.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Stock;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Scholastic;
using ZalroTor.Module.BusinessObjects.Library;
using ZalroTor.Module.BusinessObjects.Transport;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.Settings;
namespace ZalroTor.Module.BusinessObjects
{
    /// <summary>
    /// Places the class in the Reception navigation group under the name VisitorBook, and makes
    /// VisitorsName the caption whenever an entry is shown as a reference.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Reception")]
    [System.ComponentModel.DisplayName("VisitorBook")]
    [System.ComponentModel.DefaultProperty("VisitorsName")]
    public class GatePassEntry : BasePersistentObject, ISupportSequentialNumber, IAcademicYearDependent, ISchoolDependent, IDataInputDependent
    {

        public GatePassEntry(DevExpress.Xpo.Session session)
            : base(session)
        {
        }
        /// <summary>
        /// Set only in AfterConstruction, which XPO calls for newly created objects, so it stays
        /// null for objects loaded from the database.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            // With no object space there is nothing to query, so UserInput is left empty.
            if (ObjectSpace == null) return;
            // CurrentUserId() is a criteria function returning the logged-in user's id, so this
            // yields the UserAccess whose Oid matches that user, or null if none does.
            UserInput = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
            
        }
        protected override void OnSaving()
        {
            base.OnSaving();
        }
        protected override void OnDeleting()
        {
            base.OnDeleting();
        }
        /// <summary>
        /// Read-only: the value comes from the SequentialNumber alias, must be present on save and
        /// may not repeat across saved gate passes.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for GatePassEntry.EntryNo", DefaultContexts.Save),
        RuleUniqueValue("RuleUniqueValue for GatePassEntry.EntryNo", DefaultContexts.Save)]
        [PersistentAlias("SequentialNumber")]
        public int EntryNo
        {
            get
            {
                object tempObject = EvaluateAlias("EntryNo");
                // A null alias result is reported as 0 rather than being passed to Convert.
                return tempObject != null ? Convert.ToInt32(tempObject) : 0;
            }

        }
        public eGatePassType GatePassType { get; set; }
        public DateTime Date { get; set; }
        public string Purpose { get; set; }
        public ERPMaster Department { get; set; }
        [DisplayName("Visitors Name")]
        public string VisitorsName { get; set; }
        [DisplayName("Recevied Person")]
        public string ReceviedPerson { get; set; }      
        /// <summary>
        /// Required only when GatePassType equals 0 and disabled for any other type. The lookup
        /// lists only staff whose Status has constantName 35 and ShortDesc 'A', and
        /// ImmediatePostData posts the choice at once so StaffCode can refresh.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for GatePassEntry.StaffName", DefaultContexts.Save, TargetCriteria = "GatePassType =0 ")]
        [Appearance("Appearance- GatePassEntry.StaffName", Enabled = false, Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show, Criteria = "GatePassType <> 0 ")]
        [DataSourceCriteria("Status.constantName = 35 And Status.ShortDesc = 'A'")]
        [ImmediatePostData]
        public StaffMaster RefStaffName { get; set; }
        [PersistentAlias("RefStaffName.StaffCode")]
        [Appearance("Appearance- GatePassEntry.StaffCode", Enabled = false, Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show, Criteria = "GatePassType <> 0 ")]
        public string StaffCode
        {
            get
            {
                object tempObject = EvaluateAlias("StaffCode");
                // With no staff member selected the alias yields null, which is returned here as
                // an empty string.
                return tempObject != null ? (string)tempObject : string.Empty;
            }
        }
        public GatePassEntry.eGatePassMode Mode { get; set; }
        public DateTime FormTime { get; set; }
        /// <summary>
        /// Disabled while the appearance criterion Returnable == false holds; the stored value
        /// itself is not cleared.
        /// </summary>
        [Appearance("Appearance- GatePassEntry.ToTime", Enabled = false, Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show, Criteria = "Returnable == false")]
        public DateTime ToTime { get; set; }
        /// <summary>
        /// GetPropertyValue and SetPropertyValue go through XPO change tracking. The field is
        /// required on save but hidden from both views, so it has to be filled in code.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for GatePassEntry.AcademicYearId", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }
        [RuleRequiredField("RuleRequiredField for GatePassEntry.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }
        
        /// <summary>
        /// Required on save but visible only in list views, so a detail view offers no editor for
        /// it.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for GatePassEntry.DataInput", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(true)]
        public DataLocation DataInput
        {
            get { return GetPropertyValue<DataLocation>("DataInput"); }
            set { SetPropertyValue<DataLocation>("DataInput", value); }
        }
        /// <summary>
        /// Filled on construction and shown only in list views; it carries no required rule, so it
        /// may stay null.
        /// </summary>
        [VisibleInDetailView(false), VisibleInListView(true)]
        public UserAccess UserInput
        {
            get { return GetPropertyValue<UserAccess>("UserInput"); }
            set { SetPropertyValue<UserAccess>("UserInput", value); }
        }
        /// <summary>
        /// Values stored in Mode: In is 0 and Out is 1, by declaration order.
        /// </summary>
        public enum eGatePassMode
        {
            In,
            Out
        }
    }

}
