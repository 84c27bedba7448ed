/*
 * Defines a school-scoped attendance setting that pairs an attendance status with pay terms, plus
 * free-text comments; it has no validation or logic of its own.
 */
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(true, GroupName = "Payroll Structure")]
    [VisibleInReports()]
    public interface IAttendanceSetting : ISchoolDependent, IRestrictForUserDependent
    {
        eAttendanceStatus AttendanceStatus { get; set; }
        ePayTerms PayTerms { get; set; }

        [DevExpress.Xpo.Size(DevExpress.Xpo.SizeAttribute.Unlimited)]
        string Comments { get; set; }
    }
}
