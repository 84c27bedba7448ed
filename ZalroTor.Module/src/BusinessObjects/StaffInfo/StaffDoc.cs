/*
 * Tracks a document handed in by a staff member: its owner, a title picked from a filtered master
 * list, and receipt and return flags with their times. The flag setters stamp dates only on live
 * edits, not while XPO loads or saves. Appearance rules make receipt one-way in the UI and allow a
 * return only after receipt.
 */
using System;
using System.ComponentModel;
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

namespace ZalroTor.Module.BusinessObjects.StaffInfo
{
    [DefaultClassOptions]
    [DevExpress.Persistent.Base.NavigationItem(false)]
    [DefaultProperty("DocumentTitle")]
    public class StaffDoc : BaseObject
    {
        private StaffMaster objstaff;
        private ERPMaster ObjDocumentTitle;
        private bool objReceived;
        private bool objReturned;

        public StaffDoc(Session session)
            : base(session)
        {
        }
        
        public override void AfterConstruction() {
            base.AfterConstruction();
        }

        /// <summary>
        /// Validation rejects a save without a staff record; the association ties each document to
        /// one StaffMaster.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StaffDoc.StaffName", DefaultContexts.Save)]
        [Association("StaffDocReferenceStaffMaster")]
        public StaffMaster StaffName
        {
            get { return objstaff; }
            set { SetPropertyValue("StaffName", ref objstaff, value); }
        }

        /// <summary>
        /// A title is required on save, and the lookup lists only ERPMaster rows that match the
        /// MasterName criterion.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StaffDoc.DocumentTitle", DefaultContexts.Save)]
        [DataSourceCriteria("MasterName = 75")]
        public ERPMaster DocumentTitle
        {
            get { return ObjDocumentTitle; }
            set { SetPropertyValue("DocumentTitle", ref ObjDocumentTitle, value); }
        }

        /// <summary>
        /// Once Received is true its editor is disabled, so receipt cannot be undone from the UI.
        /// </summary>
        [Appearance("Disable StaffDoc Received", Enabled = false, Criteria = "Received = 'True'")]
        public bool Received
        {
            get { return objReceived; }
            set 
            { 
                SetPropertyValue("Received", ref objReceived, value);
                // Skipping this during load or save keeps the stored date when a true value is
                // read back; clearing the flag leaves ReceivedDate as it was.
                if (objReceived && !IsLoading && !IsSaving) 
                    ReceivedDate = DateTime.Now;
            }
        }

        /// <summary>
        /// Read-only in the UI; the shown code sets it only from the Received setter.
        /// </summary>
        [DevExpress.ExpressApp.Model.ModelDefault("AllowEdit", "False")]
        public DateTime ReceivedDate { get; set; }

        /// <summary>
        /// Disabled while Received is false, and it stays editable after being set.
        /// </summary>
        [Appearance("Disable StaffDoc SendReturned", Enabled = false, Criteria = "Received = 'False'")]
        public bool SendReturned
        {
            get { return objReturned; }

            set 
            { 
                SetPropertyValue("SendReturned", ref objReturned, value);
                // Each switch to true outside load and save restamps ReturnedDate, so turning it
                // off and on again moves the date.
                if (objReturned && !IsLoading && !IsSaving) 
                    ReturnedDate = DateTime.Now;
            }
        }

        [DevExpress.ExpressApp.Model.ModelDefault("AllowEdit", "False")]
        public DateTime ReturnedDate { get; set; }

        public string Description { get; set; }

        public FileData ExamDocument { get; set; }
    }
}
