/*
 * Records one asset issued to an employee: which asset type, its model, value, and issue and
 * return dates. It is shown only inside its employee and not in navigation.
 */
using System;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(false)]
    [VisibleInReports()]
    [ImageName("BO_Sale_Item_v92")]
    public interface IAssetsList
    {
        /// <summary>
        /// Back-reference to the owning employee, hidden because the row is always viewed within
        /// that employee.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        IEmployeeMaster EmployeeMaster { get; set; }

        IAsset AssetName { get; set; }

        string ModelNo { get; set; }

        decimal Value { get; set; }

        DateTime IssueDate { get; set; }

        DateTime ReturnDate { get; set; }

        [DevExpress.Xpo.Size(DevExpress.Xpo.SizeAttribute.Unlimited)]
        string Comments { get; set; }
    }
}
