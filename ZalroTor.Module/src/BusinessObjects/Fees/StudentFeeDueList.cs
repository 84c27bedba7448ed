using DevExpress.Xpo;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.StudentInfo;

namespace ZalroTor.Module.BusinessObjects.Fees
{
    /// <summary>
    /// One fee a student still owes (fee, concession, exclusion, paid, refunded, balance), built in
    /// memory when last year's dues are carried forward as arrears. Not stored.
    /// </summary>
    [NonPersistent]
    public class StudentFeeDueList : XPObject
    {
        protected static int myOid = 0;
        public StudentFeeDueList(Session session) : base(session)
        {
            myOid = myOid + 1;
            base.Oid = myOid;
        }
        public StudentSection StudentName
        {
            get { return GetPropertyValue<StudentSection>("StudentName"); }
            set { SetPropertyValue<StudentSection>("StudentName", value); }
        }
        public ClassMaster ClassName
        {
            get { return GetPropertyValue<ClassMaster>("ClassName"); }
            set { SetPropertyValue<ClassMaster>("ClassName", value); }
        }
        public SectionMaster SectionName
        {
            get { return GetPropertyValue<SectionMaster>("SectionName"); }
            set { SetPropertyValue<SectionMaster>("SectionName", value); }
        }
        public eFeeType FeeType
        {
            get { return GetPropertyValue<eFeeType>("FeeType"); }
            set { SetPropertyValue<eFeeType>("FeeType", value); }
        }
        public ConstantInfo FeeIndex
        {
            get { return GetPropertyValue<ConstantInfo>("FeeIndex"); }
            set { SetPropertyValue<ConstantInfo>("FeeIndex", value); }
        }
        public FeeMaster FeeName
        {
            get { return GetPropertyValue<FeeMaster>("FeeName"); }
            set { SetPropertyValue<FeeMaster>("FeeName", value); }
        }
        public double FeeAmount
        {
            get { return GetPropertyValue<double>("FeeAmount"); }
            set { SetPropertyValue<double>("FeeAmount", value); }
        }
        public double ConcessionAmount
        {
            get { return GetPropertyValue<double>("ConcessionAmount"); }
            set { SetPropertyValue<double>("ConcessionAmount", value); }
        }
        public double ExclusionAmount
        {
            get { return GetPropertyValue<double>("ExclusionAmount"); }
            set { SetPropertyValue<double>("ExclusionAmount", value); }
        }
        public double NetAmount
        {
            get { return GetPropertyValue<double>("NetAmount"); }
            set { SetPropertyValue<double>("NetAmount", value); }
        }
        public double PaidAmount
        {
            get { return GetPropertyValue<double>("PaidAmount"); }
            set { SetPropertyValue<double>("PaidAmount", value); }
        }
        public double RefundAmount
        {
            get { return GetPropertyValue<double>("RefundAmount"); }
            set { SetPropertyValue<double>("RefundAmount", value); }
        }
        public double BalanceAmount
        {
            get { return GetPropertyValue<double>("BalanceAmount"); }
            set { SetPropertyValue<double>("BalanceAmount", value); }
        }
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }
        public DataLocation DataInput
        {
            get { return GetPropertyValue<DataLocation>("DataInput"); }
            set { SetPropertyValue<DataLocation>("DataInput", value); }
        }
    }
}
