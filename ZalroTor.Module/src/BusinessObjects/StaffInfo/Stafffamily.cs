/*
 * Persistent record of a staff member's child, holding the name, education and school, linked to a
 * StaffMaster and listed under "Staff Info". StaffCode is read through the staff link and is not
 * stored on this row. The save rules require the staff member and the child name, and reject a
 * repeated combination of staff code, child name and education.
 */
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using System.ComponentModel;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.BaseImpl;


namespace ZalroTor.Module.BusinessObjects.StaffInfo
{
    [DefaultClassOptions]
    [NavigationItem("Staff Info"),System.ComponentModel.DisplayName("Staff family")]
    [DefaultProperty("ChildName")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For Stafffamily.StaffName,StaffCode,ChildName", DefaultContexts.Save, "StaffCode,ChildName,Education", SkipNullOrEmptyValues = false)]
    public class Stafffamily : BaseObject
    {
        private StaffMaster objStaffName;
        private ZalroTor.Module.BusinessObjects.Master.ERPMaster objSpeciality;

        private string strSchool;
        private string strEducation;
        private string objChildName;

        public Stafffamily(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        [RuleRequiredField("RuleRequiredField for Stafffamily.StaffName", DefaultContexts.Save)]
        [Association("StafffamilyReferenceStaffApplication")]
        public StaffMaster StaffName
        {
            get
            {
                return objStaffName;
            }
            set
            {
                SetPropertyValue("StaffName", ref objStaffName, value);
            }
        }


        /// <summary>
        /// PersistentAlias makes StaffCode an expression evaluated through StaffName, so it can be
        /// used in criteria and in the uniqueness rule; it has no setter.
        /// </summary>
        [PersistentAlias("StaffName.StaffCode")]
        public string StaffCode
        {
            get
            {
                // Without a StaffName the alias evaluates to null, and the getter returns an empty
                // string instead.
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

        [RuleRequiredField("RuleRequiredField for Stafffamily.ChildName", DefaultContexts.Save)]
        public string ChildName
        {
            get { return objChildName; }
            set { SetPropertyValue<string>("ChildName", ref objChildName, value); }
        }


        /// <summary>
        /// Education is part of the uniqueness key, so the same child can be stored again with a
        /// different Education value.
        /// </summary>
        public string Education
        {
            get { return strEducation; }
            set { SetPropertyValue<string>("Education", ref strEducation, value); }
        }


        public string School
        {
            get { return strSchool; }
            set { SetPropertyValue<string>("School", ref strSchool, value); }
        }
    }
    

}
