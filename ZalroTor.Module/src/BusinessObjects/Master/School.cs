using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;

namespace ZalroTor.Module.BusinessObjects.Master
{
    /// <summary>
    /// A school (branch) of the institution. Users belong to one school, and most records carry
    /// the school they were entered in. The receipt screens and item types the school works with
    /// limit the fee and stock lists.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("School Master")]
    [System.ComponentModel.DisplayName("School")]
    [DefaultProperty("Name")]
    public class School : BaseObject
    {
        private string strName;
        private string strFullName;
        private string strDisplayName;
        private ConstantInfo objBoard;
        private int intWorkingDays;
        private BaseAddress objAddress1;
        private string strEducationalDistrict;
        private string strRevenueDistrict;
        private string strZone;
        private string strTamilSchoolName;
        private string strTamilEducationalDistrict;
        private string strTamilRevenueDistrict;
        private string strTamilZone;
        private string strlinkID;
        private JProduct objProductType;
        private FeeReceiptScreenType objReceiptScreens;
        private eItemType objItemTypes;
        public School(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        [RuleRequiredField("RuleRequiredField for School.Name", DefaultContexts.Save)]
        [RuleUniqueValue("RuleUniqueValue for School.Name", DefaultContexts.Save)]
        [Size(50)]
        public string Name
        {
            get { return strName; }
            set { SetPropertyValue<string>("Name", ref strName, value); }
        }
        [RuleRequiredField("RuleRequiredField for School.FullName", DefaultContexts.Save)]
        [Size(250)]
        public string FullName
        {
            get { return strFullName; }
            set { SetPropertyValue<string>("FullName", ref strFullName, value); }
        }
        /// <summary>
        /// The name printed on certificates and reports.
        /// </summary>
        [Size(250)]
        public string DisplayName
        {
            get { return strDisplayName; }
            set { SetPropertyValue<string>("DisplayName", ref strDisplayName, value); }
        }
        public ConstantInfo Board
        {
            get { return objBoard; }
            set { SetPropertyValue<ConstantInfo>("Board", ref objBoard, value); }
        }
        /// <summary>
        /// Working days a week; 0 is taken as 6 at logon.
        /// </summary>
        public int WorkingDays
        {
            get { return intWorkingDays; }
            set { SetPropertyValue<int>("WorkingDays", ref intWorkingDays, value); }
        }
        [ExpandObjectMembers(ExpandObjectMembers.InDetailView)]
        [Aggregated]
        public BaseAddress Address1
        {
            get { return objAddress1; }
            set { SetPropertyValue<BaseAddress>("Address1", ref objAddress1, value); }
        }
        [ValueConverter(typeof(ImageValueConverter))]
        public Image ISOLogo
        {
            get { return GetPropertyValue<Image>("ISOLogo"); }
            set { SetPropertyValue<Image>("ISOLogo", value); }
        }
        [ValueConverter(typeof(ImageValueConverter))]
        public Image Photo
        {
            get { return GetPropertyValue<Image>("Photo"); }
            set { SetPropertyValue<Image>("Photo", value); }
        }
        public string EducationalDistrict
        {
            get { return strEducationalDistrict; }
            set { SetPropertyValue<string>("EducationalDistrict", ref strEducationalDistrict, value); }
        }
        public string RevenueDistrict
        {
            get { return strRevenueDistrict; }
            set { SetPropertyValue<string>("RevenueDistrict", ref strRevenueDistrict, value); }
        }
        public string Zone
        {
            get { return strZone; }
            set { SetPropertyValue<string>("Zone", ref strZone, value); }
        }
        [Size(250)]
        public string TamilSchoolName
        {
            get { return strTamilSchoolName; }
            set { SetPropertyValue<string>("TamilSchoolName", ref strTamilSchoolName, value); }
        }
        public string TamilEducationalDistrict
        {
            get { return strTamilEducationalDistrict; }
            set { SetPropertyValue<string>("TamilEducationalDistrict", ref strTamilEducationalDistrict, value); }
        }
        public string TamilRevenueDistrict
        {
            get { return strTamilRevenueDistrict; }
            set { SetPropertyValue<string>("TamilRevenueDistrict", ref strTamilRevenueDistrict, value); }
        }
        public string TamilZone
        {
            get { return strTamilZone; }
            set { SetPropertyValue<string>("TamilZone", ref strTamilZone, value); }
        }
        /// <summary>
        /// Key of this school in the branch list (SchoolBranch.LinkId).
        /// </summary>
        public string linkID
        {
            get { return strlinkID; }
            set { SetPropertyValue<string>("linkID", ref strlinkID, value); }
        }
        [VisibleInDetailView(false), VisibleInListView(false)]
        public JProduct ProductType
        {
            get { return objProductType; }
            set { SetPropertyValue<JProduct>("ProductType", ref objProductType, value); }
        }
        /// <summary>
        /// The receipt screens this school uses (flags).
        /// </summary>
        public FeeReceiptScreenType ReceiptScreens
        {
            get { return objReceiptScreens; }
            set { SetPropertyValue<FeeReceiptScreenType>("ReceiptScreens", ref objReceiptScreens, value); }
        }
        /// <summary>
        /// The item types this school stocks (flags).
        /// </summary>
        public eItemType ItemTypes
        {
            get { return objItemTypes; }
            set { SetPropertyValue<eItemType>("ItemTypes", ref objItemTypes, value); }
        }
        /// <summary>
        /// Names of the receipt screens, e.g. { "TuitionFeeReceipt", "HostelReceipt" }, for In
        /// criteria on CollectOn.
        /// </summary>
        [Browsable(false)]
        public string[] ShowReceipt
        {
            get { return Names(ReceiptScreens); }
        }
        /// <summary>
        /// The same names quoted for a criteria text: 'TuitionFeeReceipt','HostelReceipt'.
        /// </summary>
        [Browsable(false)]
        public string ShowReceiptString
        {
            get { return string.Join(",", ShowReceipt.Select(x => "'" + x + "'")); }
        }
        [Browsable(false)]
        public string[] ShowItem
        {
            get { return Names(ItemTypes); }
        }
        [Browsable(false)]
        public string ShowItemString
        {
            get { return string.Join(",", ShowItem.Select(x => "'" + x + "'")); }
        }
        private static string[] Names(Enum flags)
        {
            if (Convert.ToInt64(flags) == 0) return new string[0];
            return flags.ToString().Split(',').Select(x => x.Trim()).ToArray();
        }

        [Association("SchoolReferenceUsers")]
        public XPCollection<UserAccess> Users { get { return GetCollection<UserAccess>("Users"); } }
    }
}
