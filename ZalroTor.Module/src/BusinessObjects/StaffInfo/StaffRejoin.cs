/*
 * Records a staff member's return and switches the staff Status between two codes of constant
 * group 35. Saving the record sets strStatus to 'A' and deleting it sets 'R'. Either way,
 * fnUpdateStatus finds the StaffMaster row and the matching ConstantInfo in the owning object
 * space and assigns that status. If the object space, the staff row or the constant cannot be
 * found, the status stays unchanged and no message is shown.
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
    [System.ComponentModel.DisplayName("Staff Rejoin")]
    [DefaultProperty("StaffName")]
    public class StaffRejoin : BasePersistentObject, ISupportSequentialNumber, IAcademicYearDependent
    {
        private StaffMaster objStaffName;
        private DateTime dtpRejoinDate;
        private DateTime dtpPFRenewalDate;
        private string strRemarks;
        /// <summary>
        /// Carries the status code for fnUpdateStatus. Each caller sets it immediately before the
        /// call, so it holds no lasting state.
        /// </summary>
        [Browsable(false)]
        public string strStatus;

        protected IObjectSpace ObjectSpace { get; set; }

        public StaffRejoin(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        protected override void OnSaving()
        {
            base.OnSaving();
            // IsLoading excludes objects being loaded from the database, and the IsDeleted check
            // keeps a deletion from marking the staff 'A'.
            if (!IsLoading && IsSaving && !IsDeleted)
            {
                strStatus = "A";
                fnUpdateStatus();
            }
        }

        protected override void OnDeleting()
        {
            base.OnDeleting();
            strStatus = "R";
            fnUpdateStatus();
        }

        /// <summary>
        /// EntryNo reads the SequentialNumber column and returns 0 when that value is null. The
        /// unique rule rejects a save that repeats an existing number.
        /// </summary>
        [RuleRequiredField()]
        [RuleUniqueValue()]
        [PersistentAlias("SequentialNumber")]
        public int EntryNo
        {
            get
            {
                object obj = EvaluateAlias("EntryNo");
                return obj != null ? Convert.ToInt32(obj) : 0;
            }
        }

        /// <summary>
        /// Only staff whose status code is 'R' can be picked. Once a save has set the staff to 'A',
        /// the Appearance criterion disables the field, so the staff on a saved rejoin cannot be
        /// swapped from the UI.
        /// </summary>
        [RuleRequiredField()]
        [Appearance("StaffName", Enabled = false, Criteria = "StaffName.Status.ShortDesc = 'A'")]
        [DataSourceCriteria("Status.constantName = 35 And Status.ShortDesc = 'R'")]
        [ImmediatePostData()]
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

        [RuleRequiredField()]
        public DateTime RejoinDate
        {
            get { return dtpRejoinDate; }
            set
            {
                SetPropertyValue("RejoinDate", ref dtpRejoinDate, value);
            }
        }

        public DateTime PFRenewalDate
        {
            get { return dtpPFRenewalDate; }
            set
            {
                SetPropertyValue("PFRenewalDate", ref dtpPFRenewalDate, value);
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


        public void fnUpdateStatus()
        {
            ObjectSpace = DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null)
                return;
            // Finds the staff by matching the StaffName text rather than by the referenced object.
            // objStaffName must be set here, because its StaffName is read to build the criterion.
            StaffMaster extField = ObjectSpace.FindObject<StaffMaster>(CriteriaOperator.Parse("StaffName = ?", this.objStaffName.StaffName));
            if (extField == null)
            {
                return;
            }
            else
            {
                // The criterion text is built with string.Format; on save it reads constantName =
                // '35' and ShortDesc = 'A'.
                ConstantInfo consPly = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = '{0}' and ShortDesc = '{1}'", 35, this.strStatus)));
                if (consPly == null)
                {
                    return;
                }
                extField.Status = consPly;
            }
        }
    }
}
