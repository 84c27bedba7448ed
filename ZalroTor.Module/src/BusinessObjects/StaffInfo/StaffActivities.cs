/*
 * Records an activity assigned to a staff member for an academic year, with free-text remarks. The
 * staff code and designation are read-only values taken from the chosen staff member. A validation
 * rule allows each pairing of staff member and activity only once, whatever the academic year.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using System.ComponentModel;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp.ConditionalAppearance;

namespace ZalroTor.Module.BusinessObjects.StaffInfo
{
    /// <summary>
    /// The uniqueness rule compares only StaffName and Activity, not AcademicYearId. Because
    /// SkipNullOrEmptyValues is off, empty values also take part in the comparison.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Staff Info")]
    [System.ComponentModel.DisplayName("Staff Activities")]
    [DefaultProperty("StaffName")]
    [RuleCombinationOfPropertiesIsUnique("StaffName+Activity.RuleCombinationOfPropertiesIsUnique", DefaultContexts.Save, "StaffName,Activity", SkipNullOrEmptyValues = false)]
    public class StaffActivities : BaseObject, IAcademicYearDependent
    {
        private StaffMaster objStaffName;
        private ERPMaster objActivities;
        private string strRemarks;

        public StaffActivities(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction(); 
        }

        /// <summary>
        /// Only staff whose Status reference matches both the given constantName and the given
        /// ShortDesc are offered. ImmediatePostData sends the choice back at once so that StaffCode
        /// and Designation refresh in the view.
        /// </summary>
        [RuleRequiredField(DefaultContexts.Save)]
        [ImmediatePostData(true)]
        [DataSourceCriteria("Status.constantName = 35 And Status.ShortDesc = 'A'")]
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
        /// Follows StaffName to its code. When no staff member is selected the alias yields null,
        /// and the property returns an empty string instead.
        /// </summary>
        [PersistentAlias("StaffName.StaffCode")]
        public string StaffCode
        {
            get
            {
                object item = EvaluateAlias("StaffCode");
                if (item != null)
                {
                    return (string)item;
                }
                return string.Empty;
            }
        }

        [PersistentAlias("StaffName.Designation.Description")]
        public string Designation
        {
            get
            {
                object item = EvaluateAlias("Designation");
                if (item != null)
                {
                    return (string)item;
                }
                return string.Empty;
            }
        }

        [RuleRequiredField(DefaultContexts.Save)]
        [DataSourceCriteria("MasterName = 19")]
        public ERPMaster Activity
        {
            get
            {
                return objActivities;
            }
            set
            {
                SetPropertyValue("Activity", ref objActivities, value);
            }
        }

        /// <summary>
        /// Size(-1) maps the column to a text type of unlimited length.
        /// </summary>
        [Size(-1)]
        public string Remarks
        {
            get { return strRemarks; }
            set { SetPropertyValue<string>("Remarks", ref strRemarks, value); }
        }

        [RuleRequiredField(DefaultContexts.Save), VisibleInDetailView(false), VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId { get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); } set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); } }
    }
}
