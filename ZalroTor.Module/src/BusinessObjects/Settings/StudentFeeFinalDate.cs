/*
 * Stores a per-student extension of a fee's due date, shown in the Fees navigation group. A new
 * record is stamped with the logged-in user by looking up its own object space. Every save records
 * the time of change and then asks the student-info module to recompute that student's fee
 * details. The original due date is never stored; it is read through the chosen fee.
 */
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.Utils;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System;

namespace ZalroTor.Module.BusinessObjects.Settings
{
    [DefaultClassOptions]
    [System.ComponentModel.DisplayName("Extended Fee Due")]
    [System.ComponentModel.DefaultProperty("ExtendedDueDate")]
    [NavigationItem("Fees")]
    public class StudentFeeFinalDate : BasePersistentObject, ISchoolDependent, IAcademicYearDependent, IDataInputDependent
    {
        /// <summary>
        /// Object space that holds this record. It is found in AfterConstruction and used there
        /// only to look up the current user.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }
        public StudentFeeFinalDate(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            ObjectSpace = DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this);
            // The criteria match the UserAccess whose key equals the logged-in user's id. XPO
            // calls AfterConstruction only for newly created objects, so loaded records keep their
            // stored UserInput.
            UserInput = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
        }
        protected override void OnSaving()
        {
            // Set on every save, including edits, so LastChange always reflects the latest write.
            LastChange = DateTime.Now;
            base.OnSaving();
            // Recomputes the student's fee details, keyed by the StudentSection Oid as text. It
            // needs StudentName to be set, which the Save rule on StudentName enforces.
            ZalroTor.Module.BusinessObjects.StudentInfo.Func.UpdateStudentFeeDetails(StudentName.Oid.ToString());
        }

        [RuleRequiredField("RuleRequiredField for StudentFeeFinalDate.StudentName", DefaultContexts.Save)]
        public StudentSection StudentName { get; set; }

        [RuleRequiredField("RuleRequiredField for StudentFeeFinalDate.FeeName", DefaultContexts.Save)]
        public FeeCollectOnFinalDate FeeName { get; set; }

        /// <summary>
        /// DueDate is computed from FeeName.DueDate and is not stored. While FeeName is unset the
        /// alias evaluates to null, and DueDate then returns default(DateTime).
        /// </summary>
        [PersistentAlias("FeeName.DueDate")]
        public DateTime DueDate
        {
            get
            {
                object tempObject = EvaluateAlias("DueDate");
                return tempObject == null ? default(DateTime) : (DateTime)tempObject;
            }
        }

        [RuleRequiredField("RuleRequiredField for StudentFeeFinalDate.ExtendedDueDate", DefaultContexts.Save)]
        public DateTime ExtendedDueDate { get; set; }
        [Size(SizeAttribute.Unlimited)]
        public string Remarks { get; set; }
        public bool Cancel { get; set; }
        [VisibleInDetailView(false), VisibleInListView(true)]
        public DateTime LastChange { get; set; }

        [VisibleInDetailView(false), VisibleInListView(true)]
        public UserAccess UserInput
        {
            // GetPropertyValue and SetPropertyValue raise XPO change notifications, which the
            // plain auto-properties in this class do not.
            get { return GetPropertyValue<UserAccess>("UserInput"); }
            set { SetPropertyValue<UserAccess>("UserInput", value); }
        }

        [VisibleInDetailView(false), VisibleInListView(true)]
        public DataLocation DataInput
        {
            get { return GetPropertyValue<DataLocation>("DataInput"); }
            set { SetPropertyValue<DataLocation>("DataInput", value); }
        }

        [VisibleInDetailView(false), VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId { get; set; }

        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId { get; set; }
    }
}
