/*
 * Sets, per class, the maximum number of periods for each subject: a header with aggregated
 * SubjectPeriodSettingDetail rows. TotalPeriods sums the rows' maxima. TotalDaySettingPeriods
 * looks up the DaySettings for the same class, academic year and school to get the periods
 * available in the week. The Appearance rule compares the two and turns every item red when the
 * subjects need more periods than the week provides.
 */
using System.Linq;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Accounts;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Xpo;

namespace ZalroTor.Module.BusinessObjects.TimeTable
{
   /// <summary>
   /// Example: if the matching DaySettings totals 40 and the subject rows sum to 42, then 42 &gt;
   /// 40 and all items turn red. With no matching DaySettings the available total is 0, so any
   /// positive subject total turns red.
   /// </summary>
   [DefaultClassOptions(), NavigationItem(true, GroupName = "Time Table"), DefaultProperty("ClassName"),
    Appearance("SubjectPeriodSetting TotalPeriods ", TargetItems = "*", Criteria = "TotalPeriods > TotalDaySettingPeriods", FontColor = "Red")]
    public class SubjectPeriodSetting : BaseObject
    {
        public SubjectPeriodSetting(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        ClassMaster ObjClassName;
        public ClassMaster ClassName
        {
            get { return ObjClassName; }
            set { SetPropertyValue("ClassName", ref ObjClassName, value); }
        }
        [PersistentAlias("SubjectPeriodSettingDetails.Sum(MaxNoOfPeriods)")]
        public int? TotalPeriods
        {
            get
            {
                object tempObject = EvaluateAlias("TotalPeriods");
                return (tempObject != null) ? (int)tempObject : 0;
            }
        }

        [VisibleInDetailView(false), VisibleInListView(false)]
        public int? TotalDaySettingPeriods
        {
            get
            {
                int intTotalPeriods = 0;

                // Without an object space the lookup cannot run, and 0 is returned.
                IObjectSpace os = XPObjectSpace.FindObjectSpaceByObject(this);
                if ( os == null) return intTotalPeriods;

                // Matches on all three of class, academic year and school, and FindObject yields a
                // single header. Its TotalPeriods getter maps a null sum to 0, so Value always has
                // a number to return.
                DaySettings obj = os.FindObject<DaySettings>(CriteriaOperator.Parse("ClassName=? and AcademicYearId=? and SchoolId=?", ClassName, AcademicYearId, SchoolId));
                if (obj != null)
                    intTotalPeriods = obj.TotalPeriods.Value;

                return intTotalPeriods;
            }
        }

        [RuleRequiredField("RuleRequiredField for SubjectPeriodSetting.AcademicYearId", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }

        [RuleRequiredField("RuleRequiredField for SubjectPeriodSetting.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }

        [Aggregated, Association("SubjectPeriodSettingReferenceSubjectPeriodSettingDetail")]
        public XPCollection<SubjectPeriodSettingDetail> SubjectPeriodSettingDetails { get { return GetCollection<SubjectPeriodSettingDetail>("SubjectPeriodSettingDetails"); } }

    }

    /// <summary>
    /// One subject row of a SubjectPeriodSetting. Its ClassName property is the link to the parent
    /// header, not a ClassMaster.
    /// </summary>
    public class SubjectPeriodSettingDetail : BaseObject
    {
        public SubjectPeriodSettingDetail(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }

        [Association("SubjectPeriodSettingReferenceSubjectPeriodSettingDetail")]
        public SubjectPeriodSetting ClassName { get; set; }

        SubjectMaster ObjSubjectName;
        public SubjectMaster SubjectName
        {
            get { return ObjSubjectName; }
            set { SetPropertyValue("SubjectName", ref ObjSubjectName, value); }
        }

        int intNoOfPeriods;
        /// <summary>
        /// Summed into the parent's TotalPeriods and stored in the field intNoOfPeriods.
        /// </summary>
        public int MaxNoOfPeriods
        {
            get { return intNoOfPeriods; }
            set { SetPropertyValue("MaxNoOfPeriods", ref intNoOfPeriods, value); }
        }
    }

}
