/*
 * Records how many classes a staff member took in a month against the working days, and exposes
 * the ratio as Average.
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
    [DomainComponent,
    NavigationItem("Staff Advance/Salary"),
    ImageName("BO_State"), VisibleInReports]
    public interface IStaffClassTaken
    {
        eMonthName Month { get; set; }
        int Year { get; set; }
        IEmployeeMaster StaffName { get; set; }
        [RuleValueComparison("IStaffClassTaken.ClassTaken >=0 ", DefaultContexts.Save, ValueComparisonType.GreaterThanOrEqual, 0)]
        double ClassTaken { get; set; }
        [RuleRequiredField("RuleRequired for IStaffGroup.WorkingDays", DefaultContexts.Save, "WorkingDays is Required")]
        [RuleValueComparison("IStaffClassTaken.WorkingDays >=0 ", DefaultContexts.Save, ValueComparisonType.GreaterThan,0)]
        double WorkingDays { get; set; }
        /// <summary>
        /// Computed on read as ClassTaken divided by WorkingDays, so 18 classes over 24 days gives
        /// 0.75. Saving with WorkingDays of zero fails, so saved rows have a nonzero divisor.
        /// </summary>
        [CalculatedAttribute("ClassTaken / WorkingDays")]
         double Average { get; }
    }
}
