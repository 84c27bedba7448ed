/*
 * One weekday row of a DaySettings header, created by fnLoadDays. Its weekday and day number are
 * fixed in the UI, and its period count stays open to editing.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Accounts;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.TimeTable
{
    [DefaultClassOptions(),NavigationItem(false)]
    public class DaySettingsDetail : BaseObject
    {
        public DaySettingsDetail(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }

        DaySettings ObjDaySettings;
        [Association("DaySettingsReferenceDaySettingsDetail")]
        public DaySettings DaySetting
        {
            get { return ObjDaySettings; }
            set { SetPropertyValue("DaySetting", ref ObjDaySettings, value); }
        }

        /// <summary>
        /// Copied from WeekDays.ID and read-only in the UI.
        /// </summary>
        [ModelDefault("AllowEdit", "false")]
        public int DayNo { get; set; }

        [ModelDefault("AllowEdit", "false")]
        public WeekDays WeekDays { get; set; }

        /// <summary>
        /// Reads the short name from the linked WeekDays in the query layer; it is null when no
        /// weekday is linked.
        /// </summary>
        [PersistentAlias("WeekDays.WeekShortName")]
        public string DayCode
        {
            get
            {
                object tempObject = EvaluateAlias("DayCode");
                return (string)tempObject;
            }
        }

        string ObjDays;

        string ObjDayCode;

        int intNoOfPeriods;
        /// <summary>
        /// Summed into the parent's TotalPeriods; fnLoadDays sets it to 0 for SAT and SUN and to 8
        /// otherwise.
        /// </summary>
        public int NoOfPeriods
        {
            get { return intNoOfPeriods; }
            set { SetPropertyValue("NoOfPeriods", ref intNoOfPeriods, value); }
        }
    }
}
