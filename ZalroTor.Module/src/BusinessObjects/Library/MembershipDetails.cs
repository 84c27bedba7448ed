using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.StudentInfo;

namespace ZalroTor.Module.BusinessObjects.Library
{
    /// <summary>
    /// A student's row on a class-and-section membership. Rows are not deleted when the student
    /// leaves the library; Cancel is set instead.
    /// </summary>
    [DefaultProperty("MembershipNo")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique for StudentMembershipD.Membership,StudentName", DefaultContexts.Save, "Membership, StudentName")]
    public class StudentMembershipD : BaseObject
    {
        private Membership objMembership;
        private StudentSection objStudentName;
        private string strMembershipNo;
        private bool boolCancel;
        public StudentMembershipD(Session session) : base(session) { }

        [Association("DetailsReferenceStudentMembership")]
        public Membership Membership
        {
            get { return objMembership; }
            set { SetPropertyValue<Membership>("Membership", ref objMembership, value); }
        }
        [RuleRequiredField("RuleRequiredField for StudentMembershipD.StudentName", DefaultContexts.Save)]
        public StudentSection StudentName
        {
            get { return objStudentName; }
            set { SetPropertyValue<StudentSection>("StudentName", ref objStudentName, value); }
        }
        public string MembershipNo
        {
            get { return strMembershipNo; }
            set { SetPropertyValue<string>("MembershipNo", ref strMembershipNo, value); }
        }
        public bool Cancel
        {
            get { return boolCancel; }
            set { SetPropertyValue<bool>("Cancel", ref boolCancel, value); }
        }
    }

    /// <summary>
    /// A staff member's row on a staff-category membership; like the student rows, it is
    /// cancelled rather than deleted.
    /// </summary>
    [DefaultProperty("MembershipNo")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique for StaffMembershipD.Membership,StaffName", DefaultContexts.Save, "Membership, StaffName")]
    public class StaffMembershipD : BaseObject
    {
        private Membership objMembership;
        private StaffMaster objStaffName;
        private string strMembershipNo;
        private bool boolCancel;
        public StaffMembershipD(Session session) : base(session) { }

        [Association("DetailsReferenceStaffMembership")]
        public Membership Membership
        {
            get { return objMembership; }
            set { SetPropertyValue<Membership>("Membership", ref objMembership, value); }
        }
        [RuleRequiredField("RuleRequiredField for StaffMembershipD.StaffName", DefaultContexts.Save)]
        public StaffMaster StaffName
        {
            get { return objStaffName; }
            set { SetPropertyValue<StaffMaster>("StaffName", ref objStaffName, value); }
        }
        public string MembershipNo
        {
            get { return strMembershipNo; }
            set { SetPropertyValue<string>("MembershipNo", ref strMembershipNo, value); }
        }
        public bool Cancel
        {
            get { return boolCancel; }
            set { SetPropertyValue<bool>("Cancel", ref boolCancel, value); }
        }
    }
}
