/*
 * Keeps one driving licence record for a staff member as a persisted object linked to StaffMaster.
 * Each property keeps its value in a private field and raises a change notice through
 * SetPropertyValue. On Save, validation checks the required fields, the uniqueness of staff, badge
 * and licence numbers, and that expiry is not earlier than issue.
 */
namespace ZalroTor.Module.BusinessObjects.StaffInfo
{
    using System;
    using System.ComponentModel;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;


    /// <summary>
    /// Driving licence of a staff member. RuleUniqueValue on StaffName allows each staff member
    /// only one licence record.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem(false)]
    [DefaultProperty("StaffName")]
    [RuleCriteria("RuleCriteria for StaffDrivingLicense.DateofExpired", DefaultContexts.Save, "DateofExpired >= DateofIssue", CustomMessageTemplate = "Reverse Date Not Allowed")]
    public class StaffDrivingLicense : BaseObject
    {
        string strBadgeNo, strLicenseNo, strLicenseType, strIssuedBy;
        /// <summary>
        /// Both dates start at DateTime.MinValue, and equal dates satisfy DateofExpired &gt;=
        /// DateofIssue, so two unset dates pass the expiry rule and only the required rules stop
        /// that save.
        /// </summary>
        DateTime dtDateofIssue, dtDateofExpired;
        /// <summary>
        /// The field type is StaffMaster even though the association name says StaffApplication.
        /// </summary>
        StaffMaster objstaff;
        
        public StaffDrivingLicense(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// Only the base call runs here, so a new licence starts with null text fields and MinValue
        /// dates.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// The change is raised under the name "StaffName".
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StaffDrivingLicense.StaffName", DefaultContexts.Save),RuleUniqueValue("RuleUniqueValue for StaffDrivingLicense.StaffName", DefaultContexts.Save),Association("StaffDrivingLicenseReferenceStaffApplication")]
        public StaffMaster StaffName
        {
            get { return objstaff; }
            set { SetPropertyValue<StaffMaster>("StaffName", ref objstaff, value); }
        }


        /// <summary>
        /// The badge number and licence number must each be unique across all licence records.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StaffDrivingLicense.BadgeNo", DefaultContexts.Save),RuleUniqueValue("RuleUniqueValue for StaffDrivingLicense.BadgeNo", DefaultContexts.Save)]
        public string BadgeNo
        {
            get { return strBadgeNo; }
            set { SetPropertyValue<string>("BadgeNo", ref strBadgeNo, value); }
        }


        [RuleRequiredField("RuleRequiredField for StaffDrivingLicense.LicenseNo", DefaultContexts.Save), RuleUniqueValue("RuleUniqueValue for StaffDrivingLicense.LicenseNo", DefaultContexts.Save)]
        public string LicenseNo
        {
            get { return strLicenseNo; }
            set { SetPropertyValue<string>("LicenseNo", ref strLicenseNo, value); }
        }

        /// <summary>
        /// DateTime is a value type, so the required rule only catches the default MinValue.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StaffDrivingLicense.DateofIssue", DefaultContexts.Save)]
        public DateTime DateofIssue
        {
            get { return dtDateofIssue; }
            set { SetPropertyValue("DateofIssue", ref dtDateofIssue, value); }
        }
        /// <summary>
        /// An expiry on the issue day passes the "Reverse Date Not Allowed" rule, while an expiry
        /// one day before issue fails it.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StaffDrivingLicense.DateofExpired",DefaultContexts.Save)]
        public DateTime DateofExpired
        {
            get { return dtDateofExpired; }
            set { SetPropertyValue("DateofExpired", ref dtDateofExpired, value); }
        }
        
        /// <summary>
        /// LicenseType and IssuedBy are optional free text, with no rule checking their content or
        /// uniqueness.
        /// </summary>
        public string LicenseType
        {
            get { return strLicenseType; }
            set { SetPropertyValue<string>("LicenseType", ref strLicenseType, value); }
        }

        public string IssuedBy
        {
            get { return strIssuedBy; }
            set { SetPropertyValue<string>("IssuedBy", ref strIssuedBy, value); }
        }
}
}
