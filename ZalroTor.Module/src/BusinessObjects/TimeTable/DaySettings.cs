/*
 * Holds, per class, the number of periods taught on each weekday: a header owning one aggregated
 * DaySettingsDetail row per WeekDays record. Choosing a class on a new, unsaved header calls
 * fnLoadDays, which deletes any existing rows and creates fresh ones from the WeekDays records
 * returned by its query. TotalPeriods sums the rows' NoOfPeriods, and SubjectPeriodSetting reads
 * that total to check its subject periods against it.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Accounts;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.TimeTable
{
    [DefaultClassOptions(), NavigationItem(true, GroupName = "Time Table"), DefaultProperty("ClassName")]
    public class DaySettings : BaseObject, ISchoolDependent, IAcademicYearDependent
    {
        public DaySettings(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }

        ClassMaster ObjClassName;
        [RuleRequiredField("RuleRequiredField for DaySettings.ClassName", DefaultContexts.Save),
        ImmediatePostData()]
        public ClassMaster ClassName { get
        {
            return ObjClassName;
        }
            
            // Auto-loading runs only when a class is set on a new object. It is skipped while XPO
            // loads or saves the object and when the class is cleared, so stored headers keep
            // their edited rows.
            set 
            {
                SetPropertyValue("ClassName", ref ObjClassName, value);
                if (!IsLoading && !IsSaving && Session.IsNewObject(this) && ObjClassName != null)
                    fnLoadDays(); 
            } 
        }

        /// <summary>
        /// Summed in the query layer over the detail rows. When the alias evaluates to null, the
        /// getter returns 0, so the result is never null.
        /// </summary>
        [PersistentAlias("DaySettingDetails.Sum(NoOfPeriods)")]
        public int? TotalPeriods
        {
            get
            {
                object tempObject = EvaluateAlias("TotalPeriods");
                return (tempObject != null) ? (int)tempObject : 0;
            }
        }

        [RuleRequiredField("RuleRequiredField for DaySettings.AcademicYearId", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }
        [RuleRequiredField("RuleRequiredField for DaySettings.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }

        [Aggregated, Association("DaySettingsReferenceDaySettingsDetail")]
        public XPCollection<DaySettingsDetail> DaySettingDetails { get { return GetCollection<DaySettingsDetail>("DaySettingDetails"); } }

        /// <summary>
        /// Needs an object space to create detail rows; a header not attached to one is left
        /// unchanged.
        /// </summary>
        public void fnLoadDays()
        {
            IObjectSpace os = XPObjectSpace.FindObjectSpaceByObject(this);
            if (os == null) return;

            // Existing rows are deleted by repeatedly removing the first one before the rows are
            // regenerated.
            if (DaySettingDetails.Count > 0)
            {
                for (int i = 0; i <=DaySettingDetails.Count; i++)
                {
                    DaySettingDetails[0].Delete();
                    if (DaySettingDetails.Count == 1 || i >= DaySettingDetails.Count) i = 0;
                }
            }

            IList<WeekDays> objQuery = os.GetObjects<WeekDays>(CriteriaOperator.Parse("WeekName != ''"));
            foreach (WeekDays Week in objQuery)
            {
                DaySettingsDetail ObjDaySettingsDetail = os.CreateObject<DaySettingsDetail>();
                // DayNo copies the weekday's ID, so the rows keep the weekday numbering.
                ObjDaySettingsDetail.DayNo =  Week.ID;
                ObjDaySettingsDetail.WeekDays = Week;
                // A day whose short name upper-cases to SAT or SUN gets 0 periods and every other
                // day gets 8, so five other days plus Saturday and Sunday give TotalPeriods 5 × 8
                // = 40.
                if((Week.WeekShortName).ToString().ToUpper() == "SAT" || (Week.WeekShortName).ToString().ToUpper() == "SUN")
                    ObjDaySettingsDetail.NoOfPeriods = 0;
                else
                    ObjDaySettingsDetail.NoOfPeriods = 8;

                DaySettingDetails.Add(ObjDaySettingsDetail);
            }
        }

    }
}
