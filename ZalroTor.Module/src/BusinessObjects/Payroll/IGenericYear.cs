/*
 * Declares a pay year as an XAF domain component whose PayYear caption is rebuilt by YearLogic
 * whenever StartYear or EndYear changes. PayYear, EndYear and both dates are not editable in the
 * UI, so code must set them.
 */
using System;
using DevExpress.Utils;
using DevExpress.Xpo;
using DevExpress.Records;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DevExpress.ExpressApp.DC.DomainComponent]
    [NavigationItem(false)]
    [XafDefaultProperty("PayYear")]
    [VisibleInReports(true)]
    public interface IGenericYear
    {
        /// <summary>
        /// RuleUniqueValue means two years cannot produce the same "StartYear-EndYear" text.
        /// </summary>
        [RuleRequiredField("FinanceYearIsRequired",DefaultContexts.Save)]
        [RuleUniqueValue]
        [ModelDefault("AllowEdit", "false")]
        [Size(150)]
        string PayYear { get; set; }
        [RuleRequiredField("YearValidationRule.StartYearIsRequired", DefaultContexts.Save)]
        int StartYear { get; set; }
        [RuleRequiredField("YearValidationRule.EndYearIsRequired", DefaultContexts.Save)]
        [ModelDefault("AllowEdit", "false")]
        int EndYear { get; set; }
        [RuleRequiredField("StartDateIsRequired", DefaultContexts.Save)]
        [ModelDefault("AllowEdit", "false")]
        DateTime  StartDate { get; set; }
        [RuleRequiredField("EndDateIsRequired", DefaultContexts.Save)]
        [ModelDefault("AllowEdit", "false")]
        DateTime  EndDate { get; set; }
        [RuleRequiredField("StatusIsRequired", DefaultContexts.Save)]
        eStatus Status { get; set; }
    }

    /// <summary>
    /// XAF calls both handlers after their property changes, and both write the same format, so the
    /// order of changes does not matter.
    /// </summary>
    [DomainLogic(typeof(IGenericYear))]
    public class YearLogic
    {
        // PayYear reads "StartYear-EndYear", as the logon creates it.
        public static void AfterChange_StartYear(IGenericYear year)
        {
            // Each part is formatted as it stands. For example, with StartYear 5 set while EndYear
            // is still 0, PayYear reads "5-0" until EndYear is assigned and the second handler
            // rebuilds it as "5-6".
            year.PayYear = String.Format("{0}-{1}", year.StartYear.ToString(), year.EndYear.ToString());
        }
        public static void AfterChange_EndYear(IGenericYear year)
        {
            year.PayYear = String.Format("{0}-{1}", year.StartYear.ToString(), year.EndYear.ToString());
        }
    }
}
