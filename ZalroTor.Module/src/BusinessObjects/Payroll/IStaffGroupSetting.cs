/*
 * One range row of a staff group, holding a FromRange to ToRange band and the percentage for that
 * band.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Security;
using DevExpress.Persistent.Validation;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent, NavigationItem(false), VisibleInReports]
    public interface IStaffGroupSetting
    {
        /// <summary>
        /// Back-reference to the owning group, hidden because the row is edited inside the group's
        /// aggregated list.
        /// </summary>
        [VisibleInDetailView(false), VisibleInListView(false)]
        IStaffGroup StaffGroup { get; set; }
        /// <summary>
        /// FromRange, ToRange and Percentage must each exceed zero on save, so a band starting at 0
        /// is rejected.
        /// </summary>
        [RuleValueComparison("IStaffGroupSetting.FromRange >0 ", DefaultContexts.Save, ValueComparisonType.GreaterThan,0)]
        double FromRange { get; set; }
        [RuleValueComparison("IStaffGroupSetting.ToRange >0 ", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0)]
        double ToRange { get; set; }
        [RuleValueComparison("IStaffGroupSetting.Percentage >0 > 0", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0)]
        double Percentage { get; set; }
    }
}
