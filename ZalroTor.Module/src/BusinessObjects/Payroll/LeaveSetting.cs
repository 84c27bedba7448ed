/*
 * Leave and permission settings for a school. Each LeaveSetting holds the kind of setting, a grant
 * count and an aggregated list of LeaveSettingDetail rows. Each row gives a from and to count
 * range with the permission hours and days for that range. The DisplayNameAttribute alias picks
 * XPO's attribute, since System.ComponentModel, which is also imported, has one with the same
 * name.
 */
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DisplayNameAttribute = DevExpress.Xpo.DisplayNameAttribute;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.Utils;


namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DefaultClassOptions]
    [NavigationItem("Staff Att'd/Leave/Loan")]
    [DisplayName("LeaveSetting")]
    public class LeaveSetting : BaseObject, ISchoolDependent
    {
        public LeaveSetting(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {

            base.AfterConstruction();
        }

        /// <summary>
        /// Which kind of permission or leave these settings cover; required on save.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for LeaveSettingsDetail.SettingsFor", DefaultContexts.Save)]
        public eLCPermission SettingsFor { get; set; }

        public double GrantCount { get; set; }

        /// <summary>
        /// Required on save but hidden, so it is set by code.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for LeaveSettingsDetail.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }

        /// <summary>
        /// Aggregated, so detail rows are deleted with their setting. ImmediatePostData makes the
        /// UI post changes to this property at once.
        /// </summary>
        [Aggregated, Association("LOPSettingDetailReferenceLopSettings", typeof(LeaveSettingDetail)), ImmediatePostData]
        public XPCollection<LeaveSettingDetail> LeaveSettingDetails
        {
            get
            {
                return GetCollection<LeaveSettingDetail>("LeaveSettingDetails");
            }
        }

    }

    /// <summary>
    /// One range row of a LeaveSetting.
    /// </summary>
    public class LeaveSettingDetail : BaseObject
    {

        public LeaveSettingDetail(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {

            base.AfterConstruction();
        }
        /// <summary>
        /// Back-reference of LeaveSettingDetails, paired with it by the shared association name.
        /// </summary>
        [Association("LOPSettingDetailReferenceLopSettings")]
        public LeaveSetting MasterId { set; get; }

        public double FromCount { set; get; }

        public double ToCount { set; get; }

        public double PermissionHrs { set; get; }

        public double Days { set; get; }

    }
}
