using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;

using ZalroTor.Module.BusinessObjects.Master;


namespace ZalroTor.Module.Utils
{
    /// <summary>
    /// One counter row per model or type name, per school and per academic or financial year, as
    /// queried by BasePersistentObject.
    /// </summary>
    public class Sequence : BaseObject, ISchoolDependent
    {
        string strModelName;
        /// <summary>
        /// Holds the full name of the topmost persistent class, which PrefixCode matches against.
        /// </summary>
        string typeName;
        School strSchool;
        AcademicYearMaster strAcademicYear;
        FinanceYearMaster strFinanceYear;
        long nextSequence;
        long CnextSequence;
        string prefixcodel, objChallanPreFix;
        public Sequence(Session session) : base(session) { }

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [Size(1024)]
        public string TypeName
        {
            get { return typeName; }
            set { SetPropertyValue<string>("TypeName", ref typeName, value); }
        }
        [ModelDefault("AllowEdit", "False")]
        public string ModelName
        {
            get { return strModelName; }
            set { SetPropertyValue<string>("ModelName", ref strModelName, value); }
        }
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public School School
        {
            get { return strSchool; }
            set { SetPropertyValue<School>("School", ref strSchool, value); }
        }
        [ModelDefault("AllowEdit", "False")]
        public AcademicYearMaster AcademicYear
        {
            get { return strAcademicYear; }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYear", ref strAcademicYear, value); }
        }
        [ModelDefault("AllowEdit", "False")]
        public FinanceYearMaster FinanceYear
        {
            get { return strFinanceYear; }
            set { SetPropertyValue<FinanceYearMaster>("FinanceYear", ref strFinanceYear, value); }
        }
        /// <summary>
        /// This is the value handed out next. UpdateFeeReceiptNo raises it by one each time it
        /// returns a number.
        /// </summary>
        public long NextSequence
        {
            get { return nextSequence; }
            set { SetPropertyValue<long>("NextSequence", ref nextSequence, value); }
        }
        /// <summary>
        /// The database column is sized to three characters.
        /// </summary>
        [Size(3)]
        public string PreFixCode
        {
            get { return prefixcodel; }
            set { SetPropertyValue<string>("PreFixCode", ref prefixcodel, value); }
        }
        /// <summary>
        /// A separate counter that is used only for receipts of type "CR".
        /// </summary>
        public long ChallanSequence
        {
            get { return CnextSequence; }
            set { SetPropertyValue<long>("ChallanSequence", ref CnextSequence, value); }
        }
        [Size(3)]
        public string ChallanPreFix
        {
            get { return objChallanPreFix; }
            set { SetPropertyValue<string>("ChallanPreFix", ref objChallanPreFix, value); }
        }
        [Size(1024)]
        [VisibleInListView(false)]
        public string Note {get; set;}
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<BusinessObjects.Master.School>("SchoolId"); }
            set { SetPropertyValue<BusinessObjects.Master.School>("SchoolId", value); }
        }
    }
}
