using System.Collections.Generic;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(true, GroupName = "School Master")]
    public interface ILeaveMaster
    {
        [RuleRequiredField("LeaveNameIsRequired", DefaultContexts.Save, CustomMessageTemplate = "LeaveName Is Required")]
        string LeaveName { get; set; }
        [RuleRequiredField("LeaveShortNameIsRequired", DefaultContexts.Save, CustomMessageTemplate = "ShortName Is Required")]
        string ShortName { get; set; }
        int index { get; set; }
        eConsiderAs ConsiderAs { get; set; }
        eLeavetype LeaveType { get; set; }
        bool IsLeaveCF { get; set; }
        eLeaveCF LeaveCF { get; set; }
        bool IsCompOffLeave { get; set; }
        bool IsLeaveEncashment { get; set; }
        [DevExpress.Xpo.Aggregated]
        IList<IGradeLeaveDays> GradeLeaveDays { get; }
    }
}
