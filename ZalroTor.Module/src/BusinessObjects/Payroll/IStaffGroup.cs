/*
 * Defines a named staff group with a percentage, a required date window and a list of range
 * settings owned by the group.
 */
using System;
using System.Collections.Generic;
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
    NavigationItem("School Master"),
    ImageName("BO_State"), VisibleInReports]
    public interface IStaffGroup
    {
        /// <summary>
        /// GroupName must be present and unique across all groups.
        /// </summary>
        [RuleRequiredField("RuleRequired for IStaffGroup.Groupname", DefaultContexts.Save, "Groupname is Required"), RuleUniqueValue]
        string GroupName { get; set; }
        double Percentage { get; set; }
        [RuleRequiredField("RuleRequired for IStaffGroup.Fromdate", DefaultContexts.Save, "Fromdate is Required")]
        DateTime FromDate { get; set; }
        [RuleRequiredField("RuleRequired for IStaffGroup.Todate", DefaultContexts.Save, "Todate is Required")]
        DateTime ToDate { get; set; }
        /// <summary>
        /// Rangewise is a plain flag, and no rule here links it to GroupSetting.
        /// </summary>
        bool Rangewise { get; set; }
        /// <summary>
        /// Aggregated means the settings belong to this group and are edited and deleted together
        /// with it.
        /// </summary>
        [ Aggregated]
        IList<IStaffGroupSetting> GroupSetting { get; }
    }
}
