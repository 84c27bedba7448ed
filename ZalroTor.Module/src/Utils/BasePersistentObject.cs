using System;
using System.Collections.Generic;

using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.Metadata;
using DevExpress.Xpo.Providers;
using System.Data.SqlClient;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp;
using ZalroTor.Module.BusinessObjects;
using System.Data.SqlTypes;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.Persistent.BaseImpl;

namespace ZalroTor.Module.Utils
{
    /// <summary>
    /// Abstract base for stored records: a Guid key assigned on first save and a running
    /// SequentialNumber taken from the sequence generator when the outermost session saves a new
    /// object.
    /// </summary>
    [NonPersistent]
    public abstract class BasePersistentObject : XPCustomObject, ISupportSequentialNumber
    {
        private Guid oid = Guid.Empty;
        /// <summary>
        /// A single lock for all instances, because the generator below is static and shared by
        /// every record type in the process.
        /// </summary>
        private static readonly object syncRoot = new object();
        /// <summary>
        /// This is never reassigned in this class, so it stays OnSaving and Oid is filled in
        /// OnSaving rather than in AfterConstruction.
        /// </summary>
        private static OidInitializationMode oidInitializationMode = OidInitializationMode.OnSaving;
        private long _SequentialNumber;
        private static SequenceGenerator sequenceGenerator;
        public BasePersistentObject(Session session) : base(session) { }
        [Key]
        [MemberDesignTimeVisibility(false)]
        [Browsable(false)]
        public Guid Oid
        {
            get { return oid; }
            set { SetPropertyValue<Guid>("Oid", ref oid, value); }
        }
       
        private void OnSequenceGenerated(long newId)
        {
            SequentialNumber = newId;
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
            if (oidInitializationMode == OidInitializationMode.AfterConstruction) { oid = XpoDefault.NewGuid(); }
        }
        /// <summary>
        /// Nested units of work are skipped, so the Guid and the number are assigned once, when the
        /// outermost session saves. An Oid that is already set is kept.
        /// </summary>
        protected override void OnSaving()
        {
            try
            {
                base.OnSaving();
                
                    if (!(Session is NestedUnitOfWork) && 
                        Session.IsNewObject(this) &&  oid.Equals(Guid.Empty))
                    {
                        oid = XpoDefault.NewGuid();
                    }
                    if (Session.IsNewObject(this) &&
                        !(typeof(NestedUnitOfWork).IsInstanceOfType(Session)))
                    {
                        GenerateSequence();
                    }
                
            }
            catch
            {
                // On any failure the generator is closed and the session events are detached
                // before the exception is rethrown, so the next save starts over.
                CancelSequence();
                throw;
            }
        }
        /// <summary>
        /// Returns the counter's current value and then raises the stored counter by one. For
        /// example, NextSequence 41 returns 41 and leaves 42, which is written when the session
        /// commits.
        /// </summary>
        public int UpdateFeeReceiptNo(string FeeReceiptScreenType = "", string ReceiptType = "FR")
        {
            // An empty screen type, or no matching Sequence row, returns 0. A logged-in UserAccess
            // and the global academic year must exist.
            if (FeeReceiptScreenType == "") { return 0; }
            else
            {
                int receiptNo = 0;
                UserAccess objLoggedInUser = Session.FindObject<UserAccess>(new BinaryOperator("UserName",
                    SecuritySystem.CurrentUserName));

                School objCurrentSchool = objLoggedInUser.School;
                AcademicYearMaster objCurrentAcademicYear = Session.FindObject<AcademicYearMaster>(new BinaryOperator("AcademicYear", Captions.GlobalAcademicYear));
                Sequence objSequence = null;
                objSequence = Session.FindObject<Sequence>(CriteriaOperator.Parse("ModelName = ? And School = ? And AcademicYear = ?",
                        FeeReceiptScreenType, objCurrentSchool.Oid, objCurrentAcademicYear.Oid));

                if (objSequence != null)
                {
                    // Only "CR" uses the challan counter; any other ReceiptType uses NextSequence.
                    // Convert.ToInt32 throws above int.MaxValue.
                    if (ReceiptType == "CR")
                    {
                        receiptNo = Convert.ToInt32(objSequence.ChallanSequence);
                        objSequence.ChallanSequence = objSequence.ChallanSequence + 1;

                    }
                    else
                    {
                        receiptNo = Convert.ToInt32(objSequence.NextSequence);
                        objSequence.NextSequence = objSequence.NextSequence + 1;
                    }
                }
                return receiptNo;
            }
        }

        /// <summary>
        /// Returns the prefix of the matching Sequence row, or "" when no row matches or its prefix
        /// is null.
        /// </summary>
        public string PrefixCode(XPClassInfo Class_Info, string ModelName="")
        {
            string PreFixCode = "";Sequence objSequence = null;
            if (Class_Info == null) throw new ArgumentNullException("classInfo");
                
                XPClassInfo ci = Class_Info;
                UserAccess objLoggedInUser = Session.FindObject<UserAccess>(new BinaryOperator("UserName",
                    SecuritySystem.CurrentUserName));

                School objCurrentSchool = objLoggedInUser.School;
                AcademicYearMaster objCurrentAcademicYear = Session.FindObject<AcademicYearMaster>(new BinaryOperator("AcademicYear", Captions.GlobalAcademicYear));
                FinanceYearMaster objCurrentFinanceYear = Session.FindObject<FinanceYearMaster>(new BinaryOperator("FinanceYear", Captions.GlobalFinanceYear));

                // Moves to the topmost persistent base class, so derived types share their base
                // type's sequence row through TypeName.
                while (ci.BaseClass != null && ci.BaseClass.IsPersistent)
                {
                    ci = ci.BaseClass;
                }
                // An explicit ModelName takes priority. Otherwise the rows are keyed by the
                // members that Class_Info itself declares, not by those of the base class.
                if (ModelName != "")
                {
                   
                    objSequence = Session.FindObject<Sequence>(CriteriaOperator.Parse("ModelName = ? And School = ? And AcademicYear = ?",
                        ModelName,objCurrentSchool.Oid,objCurrentAcademicYear.Oid));
                }
                else if (Class_Info.FindMember("SchoolId") != null && Class_Info.FindMember("AcademicYearId") != null)
                {
                    objSequence = Session.FindObject<Sequence>(CriteriaOperator.Parse(string.Format("TypeName = '{0}' And School = '{1}' And AcademicYear = '{2}'",
                        ci.FullName, objCurrentSchool.Oid, objCurrentAcademicYear.Oid)));
                }
                else if (Class_Info.FindMember("SchoolId") != null && Class_Info.FindMember("FinanceYearId") != null)
                {
                    objSequence = Session.FindObject<Sequence>(CriteriaOperator.Parse(string.Format("TypeName = '{0}' And School = '{1}' And FinanceYear = '{2}'",
                        ci.FullName, objCurrentSchool.Oid, objCurrentFinanceYear.Oid)));
                }
                else if (Class_Info.FindMember("SchoolId") != null)
                {
                    objSequence = Session.FindObject<Sequence>(CriteriaOperator.Parse(string.Format("TypeName = '{0}' And School = '{1}'",
                        ci.FullName, objCurrentSchool.Oid)));
                }

                if (objSequence != null)
                {
                    if (objSequence.PreFixCode != null) { PreFixCode = objSequence.PreFixCode; }
                    else { PreFixCode = ""; }
            }
            return PreFixCode;
        }
        public void GenerateSequence()
        {
            lock (syncRoot)
            {
                UserAccess objLoggedInUser = Session.FindObject<UserAccess>(new BinaryOperator("UserName",
                SecuritySystem.CurrentUserName));
                AcademicYearMaster objCurrentAcademicYear = Session.FindObject<AcademicYearMaster>(new BinaryOperator("AcademicYear", Captions.GlobalAcademicYear));
                FinanceYearMaster objCurrentFinanceYear = Session.FindObject<FinanceYearMaster>(new BinaryOperator("FinanceYear", Captions.GlobalFinanceYear));
                // Collects the full type name of every object waiting to be saved in this session
                // and passes the set to the generator.
                Dictionary<string, bool> types = new Dictionary<string, bool>();
                foreach (object obj in Session.GetObjectsToSave())
                {
                    types[Session.GetClassInfo(obj).FullName] = true;
                }
                // The generator is created once and reused until Accept or Cancel sets it back to
                // null.
                if (sequenceGenerator == null)
                {
                    sequenceGenerator = new SequenceGenerator(types,this.ClassInfo);
                }
                SubscribeToEvents();
                // A number is requested only when the shared generator holds no current seq.
                if (sequenceGenerator.seq == null)
                {
                    OnSequenceGenerated(sequenceGenerator.GetNextSequence(ClassInfo,objLoggedInUser.School,
                        objCurrentAcademicYear,objCurrentFinanceYear));
                }
            }
        }
        private void AcceptSequence()
        {
            lock (syncRoot)
            {
                if (sequenceGenerator != null)
                {
                    // The finally block closes and clears the generator even if Accept throws, so
                    // a fresh one is built on the next save.
                    try
                    {
                        sequenceGenerator.Accept();
                    }
                    finally
                    {
                        CancelSequence();
                    }
                }
            }
        }
        private void CancelSequence()
        {
            lock (syncRoot)
            {
                UnSubscribeFromEvents();
                if (sequenceGenerator != null)
                {
                    sequenceGenerator.Close();
                    sequenceGenerator = null;
                }
            }
        }
        /// <summary>
        /// A commit of the outer session confirms the number that was handed out. A rollback or a
        /// failed commit below discards it.
        /// </summary>
        private void Session_AfterCommitTransaction(object sender, SessionManipulationEventArgs e)
        {
            AcceptSequence();
        }
        private void Session_AfterRollBack(object sender, SessionManipulationEventArgs e)
        {
            CancelSequence();
        }
        private void Session_FailedCommitTransaction(object sender, SessionOperationFailEventArgs e)
        {
            CancelSequence();
        }
        private void SubscribeToEvents()
        {
            // Only the outer session is hooked, matching OnSaving, which generates numbers only
            // outside nested units of work.
            if (!(Session is NestedUnitOfWork))
            {
                Session.AfterCommitTransaction += new SessionManipulationEventHandler
                    (Session_AfterCommitTransaction);
                Session.AfterRollbackTransaction += new SessionManipulationEventHandler
                    (Session_AfterRollBack);
                Session.FailedCommitTransaction += new SessionOperationFailEventHandler
                    (Session_FailedCommitTransaction);
            }
        }
        private void UnSubscribeFromEvents()
        {
            if (!(Session is NestedUnitOfWork))
            {
                Session.AfterCommitTransaction -= new SessionManipulationEventHandler
                    (Session_AfterCommitTransaction);
                Session.AfterRollbackTransaction -= new SessionManipulationEventHandler
                    (Session_AfterRollBack);
                Session.FailedCommitTransaction -= new SessionOperationFailEventHandler
                    (Session_FailedCommitTransaction);
            }
        }
       
        /// <summary>
        /// This index is not unique, so the number alone does not enforce distinct values.
        /// </summary>
        [Browsable(false)]
        [Indexed(Unique = false)]
        public long SequentialNumber
        {
            get
            {
                return _SequentialNumber;
            }
            set
            {
                SetPropertyValue<long>("SequentialNumber", ref _SequentialNumber, value);
            }
        }
    }
}
