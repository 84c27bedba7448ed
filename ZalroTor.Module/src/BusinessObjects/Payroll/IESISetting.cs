/*
 * Defines a school-scoped ESI setting effective from a date, with a wage limit and the employee
 * and employer contribution percentages. New settings default to today's date.
 */
using System;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(true, GroupName = "Settings")]
    [VisibleInReports()]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For ESISEtting", DefaultContexts.Save, "EffectiveDate, SchoolId", SkipNullOrEmptyValues = false)]
    public interface IESISetting : ISchoolDependent, IRestrictForUserDependent
    {
        DateTime EffectiveDate { get; set; }

        [RuleValueComparison("ESILimitGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0)]
        [XafDisplayName("ESI Limit")]
        decimal ESILimit { get; set; }

        /// <summary>
        /// Must be above 0 and within 0.01–100, so fractional rates such as 0.75 are accepted.
        /// </summary>
        [RuleValueComparison("EmployeesESIGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0)]
        [RuleRange("EmployeesESIGreaterThanZeroEqualTo100", DefaultContexts.Save, 0.01, 100)]
        [XafDisplayName("Employee's Contribution")]
        [VisibleInListView(false)]
        double Employees { get; set; }

        /// <summary>
        /// Same limits as the employee share: above 0 and within 0.01–100.
        /// </summary>
        [RuleValueComparison("EmployersESIGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0)]
        [RuleRange("EmployersESIGreaterThanZeroEqualTo100", DefaultContexts.Save, 0.01, 100)]
        [XafDisplayName("Employer's Contribution")]
        [VisibleInListView(false)]
        double Employers { get; set; }

        [DevExpress.Xpo.Size(DevExpress.Xpo.SizeAttribute.Unlimited)]
        string Comments { get; set; }
    }

    [DomainLogic(typeof(IESISetting))]
    public class ESISettingLogic
    {
        public static void AfterConstruction(IESISetting setting, IObjectSpace os)
        {
            // Date drops the time, so the default effective date is today at midnight.
            setting.EffectiveDate = DateTime.Now.Date;
        }
    }
}
