/*
 * Records one speciality held by a staff member, pairing a StaffMaster with an ERPMaster entry and
 * optional remarks. StaffCode and Designation have no setters; they are read through persistent
 * aliases from the linked StaffMaster, so they change whenever StaffName changes. A class-level
 * rule stops two records with the same staff, code and speciality from being saved.
 */
using System.ComponentModel;
using System.Drawing;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StaffInfo;

namespace ZalroTor.Module.BusinessObjects.StaffInfo
{
    /// <summary>
    /// SkipNullOrEmptyValues = false keeps empty values in the uniqueness check, so two records
    /// with the same speciality and no code still clash. StaffCode comes from StaffName, so in
    /// practice one staff member cannot save the same speciality twice.
    /// </summary>
    [DefaultClassOptions]
    [DevExpress.Persistent.Base.NavigationItem(false)]
    [DefaultProperty("StaffName")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For StaffSpeciality.StaffName,StaffCode,Speciality", DefaultContexts.Save, "StaffName,StaffCode,Speciality", SkipNullOrEmptyValues = false)]
    public class StaffSpeciality : BaseObject
    {
        private StaffMaster objStaffName;
        private ERPMaster objSpeciality;
        private string strRemarks;
        public StaffSpeciality(Session session)
            : base(session)
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Save fails while StaffName is null, and a null StaffName would also leave both alias
        /// properties empty.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StaffSpeciality.StaffName", DefaultContexts.Save)]
        [Association("StaffSpecialityReferenceStaffApplication")]
        public StaffMaster StaffName
        {
            get { return objStaffName; }
            set { SetPropertyValue("StaffName", ref objStaffName, value); }
        }

        /// <summary>
        /// The alias lets StaffCode be used in criteria and sorting as if it were a column, while
        /// its value always comes from the linked staff record.
        /// </summary>
        [PersistentAlias("StaffName.StaffCode")]
        public string StaffCode
        {
            get
            {
                // EvaluateAlias gives null when StaffName is unset, and the code then returns an
                // empty string.
                object tempObject = EvaluateAlias("StaffCode");
                if (tempObject != null)
                {
                    return (string)tempObject;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        [PersistentAlias("StaffName.Designation.Description")]
        public string Designation
        {
            get
            {
                // Unlike StaffCode, this returns null rather than an empty string when StaffName
                // or its Designation is unset.
                object tempObject = EvaluateAlias("Designation");
                if (tempObject != null)
                {
                    return (string)tempObject;
                }
                else
                {
                    return null;
                }
            }
        }

        [RuleRequiredField("RuleRequiredField for StaffSpeciality.Speciality", DefaultContexts.Save)]
        [DataSourceCriteria("MasterName = 16")]
        public ERPMaster Speciality
        {
            get { return objSpeciality; }
            set { SetPropertyValue("Speciality", ref objSpeciality, value); }
        }

        /// <summary>
        /// Size(-1) stores the remarks in a column with no length limit.
        /// </summary>
        [DevExpress.Xpo.Size(-1)]
        public string Remarks
        {
            get { return strRemarks; }
            set { SetPropertyValue("Remarks", ref strRemarks, value); }
        }
    }
}
