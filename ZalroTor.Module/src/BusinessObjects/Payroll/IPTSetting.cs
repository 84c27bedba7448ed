using System;
using System.Collections.Generic;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(true, GroupName = "Settings")]
    public interface IPTSetting : ISchoolDependent, IRestrictForUserDependent
    {
        DateTime EffectiveDate { get; set; }
        eGender Gender { get; set; }
        [DevExpress.Xpo.Aggregated]
        IList<IPTSettingDetails> PTSettingDetails { get; }
    }
}
