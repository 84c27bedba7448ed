using System;
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Utils
{
    /// <summary>
    /// Hands out the SequentialNumber of new BasePersistentObject records from the Sequence rows,
    /// in a unit of work of its own: Accept keeps the number once the record's session has
    /// committed, Close drops it.
    /// </summary>
    public class SequenceGenerator
    {
        private UnitOfWork euow;
        /// <summary>
        /// Stays null, so that every new record of one commit asks for its own number.
        /// </summary>
        public Sequence seq;

        /// <summary>
        /// types holds the full names of the classes about to be saved; each class finds its own
        /// row in GetNextSequence.
        /// </summary>
        public SequenceGenerator(Dictionary<string, bool> types, XPClassInfo classInfo)
        {
            euow = new UnitOfWork(SequenceGeneratorInitializer.DataLayer);
        }

        /// <summary>
        /// Returns the row's NextSequence and raises it by one, so a new row gives 1, then 2.
        /// </summary>
        public long GetNextSequence(XPClassInfo classInfo, School school, AcademicYearMaster academicYear, FinanceYearMaster financeYear)
        {
            Sequence row = FindSequence(euow, classInfo, school, academicYear, financeYear);
            long next = row.NextSequence;
            row.NextSequence = next + 1;
            return next;
        }

        public void Accept()
        {
            euow.CommitChanges();
        }

        public void Close()
        {
            if (euow != null) euow.Dispose();
            euow = null;
            seq = null;
        }

        /// <summary>
        /// At logon: one row for every persistent class that numbers its records, for the user's
        /// school and the current academic and finance year. Existing rows are kept.
        /// </summary>
        public static void RegisterSequences(IEnumerable<ITypeInfo> persistentTypes, string userName)
        {
            using (UnitOfWork uow = new UnitOfWork(SequenceGeneratorInitializer.DataLayer))
            {
                UserAccess user = uow.FindObject<UserAccess>(new BinaryOperator("UserName", userName));
                AcademicYearMaster academicYear = uow.FindObject<AcademicYearMaster>(new BinaryOperator("AcademicYear", Captions.GlobalAcademicYear));
                FinanceYearMaster financeYear = uow.FindObject<FinanceYearMaster>(new BinaryOperator("FinanceYear", Captions.GlobalFinanceYear));
                foreach (ITypeInfo typeInfo in persistentTypes)
                {
                    if (!typeInfo.IsAbstract && typeof(ISupportSequentialNumber).IsAssignableFrom(typeInfo.Type))
                        FindSequence(uow, uow.GetClassInfo(typeInfo.Type), user.School, academicYear, financeYear);
                }
                uow.CommitChanges();
            }
        }

        /// <summary>
        /// Finds the row as BasePersistentObject.PrefixCode does: by the topmost persistent class,
        /// then by school and academic or finance year as far as the class carries them. A missing
        /// row is created starting at 1.
        /// </summary>
        static Sequence FindSequence(Session session, XPClassInfo classInfo, School school, AcademicYearMaster academicYear, FinanceYearMaster financeYear)
        {
            XPClassInfo ci = classInfo;
            while (ci.BaseClass != null && ci.BaseClass.IsPersistent)
            {
                ci = ci.BaseClass;
            }
            bool bySchool = classInfo.FindMember("SchoolId") != null;
            bool byAcademicYear = bySchool && classInfo.FindMember("AcademicYearId") != null;
            bool byFinanceYear = bySchool && !byAcademicYear && classInfo.FindMember("FinanceYearId") != null;
            CriteriaOperator criteria = new BinaryOperator("TypeName", ci.FullName);
            if (bySchool) criteria = CriteriaOperator.And(criteria, new BinaryOperator("School", school.Oid));
            if (byAcademicYear) criteria = CriteriaOperator.And(criteria, new BinaryOperator("AcademicYear", academicYear.Oid));
            if (byFinanceYear) criteria = CriteriaOperator.And(criteria, new BinaryOperator("FinanceYear", financeYear.Oid));
            Sequence sequence = session.FindObject<Sequence>(PersistentCriteriaEvaluationBehavior.InTransaction, criteria);
            if (sequence == null)
            {
                sequence = new Sequence(session);
                sequence.TypeName = ci.FullName;
                sequence.ModelName = ci.Name;
                if (bySchool) sequence.School = sequence.SchoolId = session.GetObjectByKey<School>(school.Oid);
                if (byAcademicYear) sequence.AcademicYear = session.GetObjectByKey<AcademicYearMaster>(academicYear.Oid);
                if (byFinanceYear) sequence.FinanceYear = session.GetObjectByKey<FinanceYearMaster>(financeYear.Oid);
                sequence.NextSequence = 1;
            }
            return sequence;
        }
    }

    /// <summary>
    /// Gives SequenceGenerator the data layer the application's sessions share (XpoDefault);
    /// CustomAuthentication calls Initialize at logon.
    /// </summary>
    public static class SequenceGeneratorInitializer
    {
        public static IDataLayer DataLayer { get; private set; }

        public static void Initialize()
        {
            DataLayer = XpoDefault.DataLayer;
        }
    }
}
