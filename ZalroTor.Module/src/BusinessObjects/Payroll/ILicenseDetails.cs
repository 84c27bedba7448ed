using System;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(false)]
    public interface ILicenseDetails
    {
        IEmployeeMaster EmployeeMaster { get; set; }
        DateTime IssueDate { get; set; }
        DateTime ExpiryDate { get; set; }
        [DevExpress.Xpo.Size(DevExpress.Xpo.SizeAttribute.Unlimited)]
        string Comments { get; set; }
    }
}
