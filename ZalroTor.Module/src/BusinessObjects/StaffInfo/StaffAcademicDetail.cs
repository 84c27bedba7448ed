/*
 * Stores one academic qualification of a staff applicant as a persistent XPO record, linked to a
 * StaffApplication through the AcademicDetailReferenceStaffApplication association. Every property
 * writes through SetPropertyValue, so XPO tracks each change and raises property-changed
 * notifications. The validation attributes are checked by the validation module when the record is
 * saved, not inside the setters.
 */
using DevExpress.Xpo;

using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Security;
using DevExpress.Data.Filtering;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp.ConditionalAppearance;


namespace ZalroTor.Module.BusinessObjects.StaffInfo
{
    /// <summary>
    /// DefaultClassOptions would normally add the class to navigation, and NavigationItem(false)
    /// keeps it out of the navigation menu.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem(false)]
    public class StaffAcademicDetail : BaseObject
    {
        private StaffApplication objStaffName;
        private ERPMaster objDegree;
        private string strMajor;
        private SubjectMaster objPrimary;
        private SubjectMaster objSecondary;
        private string strInstitution;
        private string strUniversity;
        private double dblPercentage;
        private string strYear;

        public StaffAcademicDetail(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Required on save, so a detail cannot be stored without its owning staff application. The
        /// association name has to match the one declared on the other end of the relation.
        /// </summary>
        [RuleRequiredField]
        [Association("AcademicDetailReferenceStaffApplication")]
        public StaffApplication StaffName
        {
            get { return objStaffName; }
            set
            {
                SetPropertyValue("StaffName", ref objStaffName, value);
            }
        }

        /// <summary>
        /// The lookup offers only ERPMaster rows whose MasterName equals 12, which limits the
        /// choices to one group of the shared master table.
        /// </summary>
        [RuleRequiredField()]
        [DataSourceCriteria("MasterName = 12")]
        public ERPMaster Degree
        {
            get { return objDegree; }
            set
            {
                SetPropertyValue("Degree", ref objDegree, value);
            }
        }

        [RuleRequiredField()]
        public string Major
        {
            get { return strMajor; }
            set
            {
                SetPropertyValue("Major", ref strMajor, value);
            }
        }

        /// <summary>
        /// This field has no required rule, unlike most of the surrounding fields, so either
        /// subject may stay null.
        /// </summary>
        public SubjectMaster PrimarySubject
        {
            get { return objPrimary; }
            set
            {
                SetPropertyValue("PrimarySubject", ref objPrimary, value);
            }
        }

        public SubjectMaster SecondarySubject
        {
            get { return objSecondary; }
            set
            {
                SetPropertyValue("SecondarySubject", ref objSecondary, value);
            }
        }
                
        [RuleRequiredField()]
        public string Institution
        {
            get { return strInstitution; }
            set
            {
                SetPropertyValue("Institution", ref strInstitution, value);
            }
        }

        [RuleRequiredField()]
        public string University
        {
            get { return strUniversity; }
            set
            {
                SetPropertyValue("University", ref strUniversity, value);
            }
        }

        /// <summary>
        /// No range check is applied, so any double is accepted, including values above 100 or
        /// below 0.
        /// </summary>
        [RuleRequiredField()]
        public double Percentage
        {
            get { return dblPercentage; }
            set
            {
                SetPropertyValue("Percentage", ref dblPercentage, value);
            }
        }

        /// <summary>
        /// Year is free text, so its format is not checked.
        /// </summary>
        [RuleRequiredField()]
        public string Year
        {
            get { return strYear; }
            set
            {
                SetPropertyValue("Year", ref strYear, value);
            }
        }
    }
}
