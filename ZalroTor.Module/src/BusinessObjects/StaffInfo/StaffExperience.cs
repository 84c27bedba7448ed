/*
 * Stores one previous job held by an applicant as a child row of StaffApplication. The StaffName
 * association places the row in the application's aggregated StaffExperience collection.
 * Organisation, designation, period and monthly salary are plain fields, and only the owner and
 * the designation are required on save.
 */
namespace ZalroTor.Module.BusinessObjects.StaffInfo
{    
    using System;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;
    using ZalroTor.Module.BusinessObjects.Master;
    
    
    [DefaultClassOptions]
    [NavigationItem(false)]
    public class StaffExperience : BaseObject
    {
        string strOrganisation,strDesignation;
        StaffApplication objstaff;
        DateTime dtFromdate,dtTodate;
        int intSalaryDrawn;

        public StaffExperience(Session session)
            : base(session)
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        /// <summary>
        /// The change is raised under the name "StaffName".
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StaffExperience.StaffName", DefaultContexts.Save),Association("ExperienceReferenceStaffApplication")]
        public StaffApplication StaffName
        {
            get { return objstaff; }
            set { SetPropertyValue<StaffApplication>("StaffName", ref objstaff, value); }
        }


        /// <summary>
        /// The same organisation may appear on any number of applications and jobs.
        /// </summary>
        public string OrganisationName
        {
            get { return strOrganisation; }
            set { SetPropertyValue<string>("OrganisationName", ref strOrganisation, value); }
        }


        /// <summary>
        /// Required on save. It is stored as free text, not as a master lookup.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StaffExperience.AppliedFor", DefaultContexts.Save), DataSourceCriteria("MasterName=11")]
        public string Designation
        {
            get { return strDesignation; }
            set { SetPropertyValue<string>("Designation", ref strDesignation, value); }
        }
        /// <summary>
        /// FromDate and ToDate are set independently, and an unset one holds DateTime.MinValue.
        /// </summary>
        public DateTime FromDate
        {
            get { return dtFromdate; }
            set { SetPropertyValue("FromDate", ref dtFromdate, value); }
        }

        public DateTime ToDate
        {
            get { return dtTodate; }
            set { SetPropertyValue("ToDate", ref dtTodate, value); }
        }

        /// <summary>
        /// The change is raised under the name "SalaryDrawn".
        /// </summary>
        public int SalaryDrawnPerMonth
        {
            get { return intSalaryDrawn; }
            set { SetPropertyValue("SalaryDrawn", ref intSalaryDrawn, value); }
        }
    }
}
