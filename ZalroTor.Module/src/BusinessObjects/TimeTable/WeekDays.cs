/*
 * Reference list of weekdays, each with a numeric ID, a full name and a short name, all required
 * on save. DaySettings.fnLoadDays reads these rows to build its detail rows, copying ID into DayNo
 * and giving 0 periods to days whose short name upper-cases to SAT or SUN.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.TimeTable
{    
   [DefaultClassOptions(), NavigationItem(true, GroupName = "Time Table"), DefaultProperty("WeekName")]
    public class WeekDays : BasePersistentObject
    {
        public WeekDays(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }

        [RuleRequiredField("RuleRequired for WeekDays.Id", DefaultContexts.Save)] 
        public int ID { get; set; }

        [RuleRequiredField("RuleRequired for WeekDays.WeekName", DefaultContexts.Save)]
        public string WeekName { get; set; }

        [RuleRequiredField("RuleRequired for WeekDays.WeekShortName", DefaultContexts.Save)]
        public string WeekShortName { get; set; }

    }
}
