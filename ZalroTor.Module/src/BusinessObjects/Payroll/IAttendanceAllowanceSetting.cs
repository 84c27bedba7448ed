/*
 * Defines a dated, school-scoped attendance-allowance setting that owns its list of percentage
 * bands, and defaults its effective date to today when a setting is created.
 */
using System;
using System.Collections.Generic;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Editors;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(true, GroupName = "Settings")]
    [VisibleInReports()]
    public interface IAttendanceAllowanceSetting : ISchoolDependent, IRestrictForUserDependent
    {
        DateTime EffectiveDate { get; set; }

        /// <summary>
        /// Aggregated, so the bands are edited inside the setting and deleted with it.
        /// </summary>
        [Aggregated]
        IList<IAttendanceAllowanceDetails> AttendanceAllowanceSettings { get; }
    }

    [DomainLogic(typeof(IAttendanceAllowanceSetting))]
    public class AttendanceAllowanceSettingLogic
    {
        public static void AfterConstruction(IAttendanceAllowanceSetting setting, IObjectSpace os)
        {
            // Date drops the time part, so new settings start on today's date at midnight.
            setting.EffectiveDate = DateTime.Now.Date;
        }
    }
}
