/*
 * Stores Tamil-language forms of a staff member's name, address and city. Each record is linked to
 * one StaffMaster through a required association.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp.ReportsV2;

namespace ZalroTor.Module.BusinessObjects.StaffInfo
{
    public class StaffTamil : BaseObject
    {
        private StaffMaster objStaffid;

        public StaffTamil(Session session)
            : base(session)
        {
        }
        
        public override void AfterConstruction() {
            base.AfterConstruction();
        }

        /// <summary>
        /// Save is rejected until a staff record is chosen; the association lets one StaffMaster
        /// own many of these rows.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StaffTamil.StudentName", DefaultContexts.Save)]
        [Association("StaffTamilReferenceStaffMaster")]
        public StaffMaster StaffName
        {
            get { return objStaffid; }
            set { SetPropertyValue("StaffName", ref objStaffid, value); }
        }

        /// <summary>
        /// Plain auto-properties, so unlike StaffName they do not go through SetPropertyValue and
        /// raise no change notification.
        /// </summary>
        public string TamilStaffName { get; set; }
        public string TamilAddress { get; set; }
        public string TamilCity { get; set; }
    }
}
