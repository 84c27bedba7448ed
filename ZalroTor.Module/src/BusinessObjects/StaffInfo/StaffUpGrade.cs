/*
 * Persistent record of a change in a staff member's role or classes, tied to a StaffMaster through
 * a required association and kept out of the navigation.
 */
using System;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Reports;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.BaseImpl;

namespace ZalroTor.Module.BusinessObjects.StaffInfo
{
    [DefaultClassOptions]
    [NavigationItem(false)]
    public class StaffUpGrade : BaseObject
    {
        private StaffMaster objstaff;
        private string strOrganisation;
        private string strDesignation;
        private DateTime dtFromdate, dtTodate;
        private int intSalaryDrawn;

        public StaffUpGrade(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        /// <summary>
        /// The association name has to match the StaffMaster side so that the staff member's
        /// collection lists these rows.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StaffUpGrade.StaffName", DefaultContexts.Save)]
        [Association("StaffUpGradeReferenceStaffApplication")]
        public StaffMaster StaffName
        {
            get
            {
                return objstaff;
            }
            set
            {
                SetPropertyValue("StaffName", ref objstaff, value);
            }
        }
        
        /// <summary>
        /// These auto-properties store values without calling SetPropertyValue, so setting them
        /// raises no property-change notification.
        /// </summary>
        public DateTime ChangeDate { get; set; }
        public string ClassHandling { get; set; }
        public string Upgradation { get; set; }
        public string ChangeofClass { get; set; }
        
    }


}
