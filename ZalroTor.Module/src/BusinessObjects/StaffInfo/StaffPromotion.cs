/*
 * Records the promotion of an active staff member to a new designation and applies it to the
 * StaffMaster row. When a new record is saved, the staff member's current designation is copied
 * into PromotedFrom and then replaced by PromotedTo. When a record is deleted, the old designation
 * is put back, but only if the staff member still holds the promoted one. Both paths look up the
 * object space that owns this record and fetch the staff row from it. If either cannot be found,
 * nothing changes.
 */
using System;
using DevExpress.Xpo;

using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Security;
using DevExpress.Data.Filtering;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.Utils;
using System.Drawing;
using System.ComponentModel;
using DevExpress.ExpressApp.ConditionalAppearance;


namespace ZalroTor.Module.BusinessObjects.StaffInfo
{
    [DefaultClassOptions]
    [NavigationItem("Staff Info")]
    [System.ComponentModel.DisplayName("Staff Promotion")]
    [DefaultProperty("StaffName")]
    [RuleCriteria("RuleCriteriaObject For PromotedTo", DefaultContexts.Save, "PromotedTo.IndexValue <= StaffName.Designation.IndexValue")]
    [RuleCriteria("RuleCriteriaObject For PromotedTo != Designation", DefaultContexts.Save, "PromotedTo != Designation")]
    public class StaffPromotion : BaseObject, IAcademicYearDependent
    {
        private StaffMaster objStaffName;
        private ERPMaster objPromotedDesignation;
        private ERPMaster objPromotedfrom;
        private string strRemarks;
        protected IObjectSpace ObjectSpace { get; set; }

        public StaffPromotion(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// The designation update runs only for a save that is not a deletion. Deleting goes
        /// through OnDeleting instead, which makes the reverse update.
        /// </summary>
        protected override void OnSaving()
        {
            if (!IsDeleted && IsSaving)
            {
                base.OnSaving();
                fnUpdateDesignationOnSaving();
            }
        }

        protected override void OnDeleting()
        {
            base.OnDeleting();
            fnUpdateDesignationOnDelete();
        }

        public DateTime PromotionDate { get; set; }

        /// <summary>
        /// The lookup offers only staff whose Status has constantName 35 and ShortDesc 'A'.
        /// ImmediatePostData posts the choice at once, so StaffCode and Designation refresh.
        /// </summary>
        [RuleRequiredField()]
        [ImmediatePostData]
        [DataSourceCriteria("Status.constantName = 35 And Status.ShortDesc = 'A'")]
        public StaffMaster StaffName
        {
            get { return objStaffName; }
            set
            {
                SetPropertyValue("StaffName", ref objStaffName, value);
            }
        }

        [PersistentAlias("StaffName.StaffCode")]
        public string StaffCode
        {
            get
            {
                object obj = EvaluateAlias("StaffCode");
                return obj != null ? (string)obj : string.Empty;
            }
        }

        [PersistentAlias("StaffName.Designation.Description")]
        public string Designation
        {
            get
            {
                object obj = EvaluateAlias("Designation");
                return obj != null ? (string)obj : string.Empty;
            }
        }
        
        /// <summary>
        /// Read-only in the UI. Its value is filled in by fnUpdateDesignationOnSaving and read back
        /// by fnUpdateDesignationOnDelete.
        /// </summary>
        [DataSourceCriteria("MasterName = 11")]
        [Appearance("PromotedFrom", Enabled = false)]
        public ERPMaster PromotedFrom
        {
            get { return objPromotedfrom; }
            set
            {
                SetPropertyValue("PromotedFrom", ref objPromotedfrom, value);
            }
        }

        [RuleRequiredField()]
        [DataSourceCriteria("MasterName = 11")]
        public ERPMaster PromotedTo
        {
            get { return objPromotedDesignation; }
            set
            {
                SetPropertyValue("PromotedTo", ref objPromotedDesignation, value);
            }
        }

        [Size(-1)]
        public string Remarks
        {
            get { return strRemarks; }
            set
            {
                SetPropertyValue("Remarks", ref strRemarks, value);
            }
        }

        [RuleRequiredField()]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }

        /// <summary>
        /// Nothing changes if there is no object space. The staff row is taken from the referenced
        /// object in this object space.
        /// </summary>
        public void fnUpdateDesignationOnSaving()
        {
            ObjectSpace = DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null)
                return;
            // GetObject brings the referenced staff into this object space, so the designation
            // edit is made on that object space's instance of the staff row.
            StaffMaster extField = ObjectSpace.GetObject(this.objStaffName);
            if (extField == null)
            {
                return;
            }
            else
            {
                // Only a new promotion captures the previous designation. Re-saving an existing
                // record keeps the PromotedFrom recorded the first time but still reapplies
                // PromotedTo. The field is assigned directly rather than through SetPropertyValue,
                // so no change notification is raised for it.
                if (Session.IsNewObject(this))
                    objPromotedfrom = extField.Designation;
                extField.Designation = PromotedTo;
            }
        }

        public void fnUpdateDesignationOnDelete()
        {
            ObjectSpace = DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null)
                return;
            StaffMaster extField = ObjectSpace.GetObject(this.objStaffName);
            if (extField == null)
            {
                return;
            }
            else
            {
                // Restores the old designation only when the staff member still holds this
                // promotion's target. If the designation has since been changed to something else,
                // it is left as it is.
                if (extField.Designation == PromotedTo)
                    extField.Designation = PromotedFrom;

            }
        }
    }
}
