/*
 * Records interview marks. A StaffInterviewMarks entry ties an interview schedule and a test to a
 * list of StaffInterviewMarksDetail rows, one per applicant, each holding maximum and obtained
 * marks. Picking the schedule or the test clears the rows and refills them with the applicants
 * listed on that schedule, but only when both are set and no stored entry already uses the same
 * pair. Date, time and post applied for are read through the schedule and are not stored here. The
 * results entry later reads these marks rows and sums them per applicant.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using System.Collections.Generic;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Win.Core;
using DevExpress.Persistent.BaseImpl;

using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.StaffInterview
{
    #region StaffInterviewMarks
    // Saving is refused until the entry has at least one marks row, so an entry whose schedule
    // lists no applicants cannot be stored.
    [DefaultClassOptions]
    [NavigationItem("Staff Interview"), System.ComponentModel.DisplayName("Staff Interview Marks"), System.ComponentModel.DefaultProperty("InterviewName")]

    #region "Rule Criteria"
    
    [RuleCriteria("Rule Criteria For Staff Interview Marks", DefaultContexts.Save, "StaffInterviewMarkDetail.Count > 0"
        , CustomMessageTemplate = "Staff list not enclosed for the Interview Mark Details : '{TargetObject}'")]
    #endregion
    
    public class StaffInterviewMarks : BasePersistentObject, ISupportSequentialNumber, ISchoolDependent, IAcademicYearDependent
    {
        private StaffInterviewSchedule ObjInterviewName;
        private ERPMaster ObjTestName;
        /// <summary>
        /// Each helper sets this from the object space that holds this entry; it is null when the
        /// entry is in none, and the helpers then do nothing.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }

        public StaffInterviewMarks(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Read-only number built from the SequentialNumber alias, left-padded with zeros to four
        /// digits and preceded by the class prefix code. A sequence value of 7 reads as the prefix
        /// plus 0007, while 12345 stays 12345 because PadLeft never truncates.
        /// </summary>
        [RuleRequiredField("RuleRequired for StaffInterviewMarks:EntryNo", DefaultContexts.Save)]
        [PersistentAlias("SequentialNumber")]
        public string EntryNo
        {
            get
            {
                string PrefixCd = PrefixCode(ClassInfo, "");
                // Convert.ToString turns a null alias value into an empty string, which the
                // padding then shows as 0000.
                string strval = Convert.ToString(EvaluateAlias("EntryNo"));
                strval = PrefixCd + strval.PadLeft(4, '0');
                return strval;
            }
        }

        /// <summary>
        /// ImmediatePostData commits a pick at once, so the staff list refreshes while the form is
        /// being edited.
        /// </summary>
        [RuleRequiredField("RuleRequired for StaffInterviewMarks:InterviewName", DefaultContexts.Save),
        ImmediatePostData()]
        public StaffInterviewSchedule InterviewName
        {
            get { return ObjInterviewName; }
            set
            {
                // Only a real change triggers the reload, and rows are rebuilt only outside
                // loading and saving. They are also rebuilt only when the duplicate check finds no
                // stored entry with this schedule and test.
                if (ObjInterviewName != value)
                {
                    SetPropertyValue("InterviewName", ref ObjInterviewName, value);
                    if (!IsLoading && !IsSaving && ObjInterviewName != null)
                        if(fnIsExistinDetailRecord())                        
                        fnLoadStaffName();
                }
                SetPropertyValue("InterviewName", ref ObjInterviewName, value);
            }
        }

        [RuleRequiredField("RuleRequired for StaffInterviewMarks:InterviewDate", DefaultContexts.Save)]
        [PersistentAlias("InterviewName.InterviewDate")]
        public DateTime InterviewDate 
        {
            get
            {
                object tempObject = EvaluateAlias("InterviewDate");
                // With no schedule chosen the alias yields null, and today's date at midnight is
                // shown instead.
                if (tempObject != null) return Convert.ToDateTime(tempObject);
                else return DateTime.Now.Date;
            }
        }

        [RuleRequiredField("RuleRequired for StaffInterviewMarks:InterviewTime", DefaultContexts.Save)]
        [PersistentAlias("InterviewName.InterviewTime")]
        public DateTime InterviewTime 
        {
            get
            {
                object tempObject = EvaluateAlias("InterviewTime");
                // The fallback is also today's date at midnight, not the current time of day.
                if (tempObject != null) return Convert.ToDateTime(tempObject);
                else return DateTime.Now.Date;
            }
        }

        /// <summary>
        /// The lookup list is limited to ERPMaster rows whose MasterName is 60. A change reloads
        /// the staff rows in the same way as a schedule change.
        /// </summary>
        [RuleRequiredField("RuleRequired for StaffInterviewMarks:TestName", DefaultContexts.Save),
        DataSourceCriteria("MasterName = 60"),
        ImmediatePostData()]
        public ERPMaster TestName
        {
            get { return ObjTestName; }
            set
            {
                if (ObjTestName != value)
                {
                    SetPropertyValue("TestName", ref ObjTestName, value);
                    if (!IsLoading && !IsSaving && ObjTestName != null)
                        if (fnIsExistinDetailRecord())                        
                            fnLoadStaffName();
                }
                SetPropertyValue("TestName", ref ObjTestName, value);
            }
        }

        [RuleRequiredField("RuleRequired for StaffInterviewMarks:AppliedFor", DefaultContexts.Save)]
        [PersistentAlias("InterviewName.PostingFor")]
        public ERPMaster AppliedFor
        {
            get
            {
                // Returns null when no schedule is chosen, because the alias then evaluates to
                // null.
                object tempObject = EvaluateAlias("AppliedFor");
                if (tempObject != null) return (ERPMaster)tempObject;
                else return null;
            }
        }

        #region SchoolId, AcademicYearId  ======================================================================

        /// <summary>
        /// Hidden in both detail and list views but still required on save.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StaffInterviewMarks.AcademicYearId", DefaultContexts.Save)]
        [VisibleInDetailView(false),VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue("AcademicYearId", value); }
        }

        [RuleRequiredField("RuleRequiredField for StaffInterviewMarks.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue("SchoolId", value); }
        }
        #endregion
        /// <summary>
        /// Returns true when loading may go on. It returns false when the entry is in no object
        /// space, or when the query finds any entry with the same schedule and test; in that case a
        /// message box reports it first.
        /// </summary>
        private bool fnIsExistinDetailRecord()
        {
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);

            if (ObjectSpace == null)
                return false;

            IList<StaffInterviewMarks> res = ObjectSpace.GetObjects<StaffInterviewMarks>
                (CriteriaOperator.Parse("InterviewName = ? And TestName = ?", ObjInterviewName, ObjTestName));

            if (res.Count > 0)
            {
                Messaging.DefaultMessaging.Show("Result already Exists for this Interview", "Exists", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }
            return true;
            
        }

        /// <summary>
        /// Rebuilds the marks rows from the chosen schedule. It needs both the schedule and the
        /// test, and otherwise returns before touching the existing rows.
        /// </summary>
        private void fnLoadStaffName()
        {
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);

            if (ObjectSpace == null)
                return;

            if (ObjInterviewName == null || ObjTestName == null)
                return;

            // Deleting index 0 until the collection is empty clears every row. The loop ends on
            // Count, so it relies on each Delete removing the row from the aggregated collection.
            if (this.StaffInterviewMarkDetail.Count > 0)
            {
                for (int i = 0; this.StaffInterviewMarkDetail.Count > 0; i++)
                {
                    this.StaffInterviewMarkDetail[0].Delete();
                    if (this.StaffInterviewMarkDetail.Count == 1) i = 0;
                }
            }

            // The schedule is looked up again by its InterviewName text, and the row found then
            // keys the schedule detail query below.
            StaffInterviewSchedule iName = ObjectSpace.FindObject<StaffInterviewSchedule>
                  (CriteriaOperator.Parse("InterviewName = ?", ObjInterviewName.InterviewName));

            if (iName == null)
                return;
            
            // The using block disposes the collection of schedule rows whose InterviewNo is that
            // schedule.
            using (XPCollection<StaffInterviewScheduleDetail> idetail = new XPCollection<StaffInterviewScheduleDetail>(Session, CriteriaOperator.Parse("InterviewNo = ?", iName), null))
            {
                foreach (StaffInterviewScheduleDetail detail in idetail)
                {
                    // The search is on applicant and this entry, so an applicant who already
                    // has a marks row on this entry gets no new row here.
                    StaffInterviewMarksDetail marksDetail = ObjectSpace.FindObject<StaffInterviewMarksDetail>
                    (CriteriaOperator.Parse("StaffName = ? And InterviewName = ?", detail.StaffName, this));
                    if (marksDetail == null)
                    {
                        // This second lookup matches on applicant only. Its StaffName is the same
                        // applicant as detail.StaffName, so the new row names that applicant.
                        StaffInterviewScheduleDetail detailStaffEntry = ObjectSpace.FindObject<StaffInterviewScheduleDetail>
                            (CriteriaOperator.Parse("StaffName = ?", detail.StaffName));
                        marksDetail = ObjectSpace.CreateObject<StaffInterviewMarksDetail>();
                        marksDetail.StaffName = detailStaffEntry.StaffName;
                        // Adding to the association sets the row's InterviewName back to this
                        // entry, and the uniqueness rule on the detail checks that pair.
                        this.StaffInterviewMarkDetail.Add(marksDetail);
                    }
                }

            }
        }

        /// <summary>
        /// Aggregated means the rows are owned by this entry and are deleted with it.
        /// </summary>
        [Aggregated, Association("StaffInterviewMarksReferenceDetail", typeof(StaffInterviewMarksDetail))]
        public XPCollection<StaffInterviewMarksDetail> StaffInterviewMarkDetail
        {
            get { return GetCollection<StaffInterviewMarksDetail>("StaffInterviewMarkDetail"); }
        }
    }
    #endregion
    #region StaffInterviewMarksDetail
    // Unique on entry plus applicant, with nulls not skipped, so one applicant gets one marks row
    // per entry. MaxMarks must be above zero for the row to save.
    [DefaultClassOptions]
    [NavigationItem(false), System.ComponentModel.DefaultProperty("StaffName")]

    #region "Rule Criteria"
    [RuleCombinationOfPropertiesIsUnique("InterviewName+StaffName.RuleCombinationOfPropertiesIsUnique", DefaultContexts.Save,
       "InterviewName,StaffName", SkipNullOrEmptyValues = false)]

    [RuleCriteria("Rule Criteria For Staff Interview MaxMarks", DefaultContexts.Save, "MaxMarks>0")]
    #endregion

    public class StaffInterviewMarksDetail : BaseObject
    {
        private StaffInterviewMarks ObjInterviewDescription;
        private StaffApplication ObjStaffName;
        private int IntMaxMarks;
        private int IntMarks;
        public StaffInterviewMarksDetail(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// This is the other end of the aggregated association, set when the row is added to an
        /// entry's collection.
        /// </summary>
        [RuleRequiredField("RuleRequired for StaffInterviewMarksDetail:InterviewDescription", DefaultContexts.Save)]
        [Association("StaffInterviewMarksReferenceDetail")]
        public StaffInterviewMarks InterviewName
        {
            get { return ObjInterviewDescription; }
            set { SetPropertyValue("InterviewName", ref ObjInterviewDescription, value); }
        }
        /// <summary>
        /// Points to the StaffApplication; the results entry reads its StaffName text to group rows
        /// per applicant.
        /// </summary>
        [RuleRequiredField("RuleRequired for StaffInterviewMarksDetail:StaffName", DefaultContexts.Save)]
        public StaffApplication StaffName
        {
            get { return ObjStaffName; }
            set { SetPropertyValue("StaffName", ref ObjStaffName, value); }
        }
        [RuleRequiredField("RuleRequired for StaffInterviewMarksDetail:MaxMarks", DefaultContexts.Save)]
        public int MaxMarks
        {
            get { return IntMaxMarks; }
            set { SetPropertyValue("MaxMarks", ref IntMaxMarks, value); }
        }
        /// <summary>
        /// Holds the obtained marks, which the results entry sums per applicant across all tests of
        /// a schedule.
        /// </summary>
        [RuleRequiredField("Rulerequired for StaffInterviewMarksDetail:Marks", DefaultContexts.Save)]
        public int Marks
        {
            get { return IntMarks; }
            set { SetPropertyValue("Marks", ref IntMarks, value); }
        }
    }
    #endregion
}
