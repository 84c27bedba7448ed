/*
 * Persistent link between an Eligibility and a category chosen from ERPMaster records whose
 * MasterName is 13; both references are required when the row is saved.
 */
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp;

namespace ZalroTor.Module.BusinessObjects.Library
{
    public class EligibilityCategory : BaseObject
    {
        private Eligibility ObjStudentEligiblity;
        private ZalroTor.Module.BusinessObjects.Master.ERPMaster objCategory;
        
        public EligibilityCategory(Session session):base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        /// <summary>
        /// The association name has to match the name used on the Eligibility side for XPO to pair
        /// the two ends.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for EligibilityCategory.Eligiblity", DefaultContexts.Save)]
        [Association("ReferenceTransferEligibilty")]
        public Eligibility Eligiblity
        {
            get
            {
                return ObjStudentEligiblity;
            }
            set
            {

                // SetPropertyValue stores the new value and raises a change notification only when
                // the value differs from the current one.
                SetPropertyValue("Eligiblity", ref ObjStudentEligiblity, value);
            }
        }
        /// <summary>
        /// DataSourceCriteria only filters the lookup list. The save rule checks that a category is
        /// present, not that it has MasterName 13.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for EligibilityCategory.Category", DefaultContexts.Save)]
        [DataSourceCriteria("MasterName=13")]
        public ZalroTor.Module.BusinessObjects.Master.ERPMaster Category
        {
            get
            {
                return objCategory;
            }
            set
            {
                SetPropertyValue("Category", ref objCategory, value);
            }
        }
    }

}
