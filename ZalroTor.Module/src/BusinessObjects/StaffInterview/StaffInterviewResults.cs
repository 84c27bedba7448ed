/*
 * Builds an interview result from stored marks. Choosing a schedule gathers every marks row from
 * every marks entry for that schedule, sums the obtained marks per applicant and stores one
 * StaffInterviewResultsDetail per applicant. A schedule that already has a result entry is refused
 * with a message, and nothing is loaded. On save, the status of each result row is copied onto the
 * applicant's StaffApplication; after a delete, the flag set in OnDeleting makes that copy use a
 * fixed constant instead.
 */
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

using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StaffInfo;
namespace ZalroTor.Module.BusinessObjects.StaffInterview
{
    #region StaffInterviewResults
    // Saving is refused while the result has no detail rows.
    [DefaultClassOptions]
    [NavigationItem("Staff Interview"), System.ComponentModel.DisplayName("Staff Interview Result"), System.ComponentModel.DefaultProperty("InterviewName")]
    #region "Rule Criteria"
    
    [RuleCriteria("Rule Criteria For Staff Interview Marks Result", DefaultContexts.Save, "InterviewResultsDetails.Count > 0"
        , CustomMessageTemplate = "Staff list not enclosed for the Interview Mark Result Details : '{TargetObject}'")]
    #endregion
    
    public class StaffInterviewResults : BaseObject
    {
        /// <summary>
        /// Only OnDeleting sets this flag and nothing clears it. It decides which status
        /// fnUpdateApplicantStatus writes.
        /// </summary>
        private bool IsDelete;
        private StaffInterviewSchedule objInterviewName;
        /// <summary>
        /// Each helper sets this from the object space that holds this entry; it is null when there
        /// is none, and the helpers then stop.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }

        public StaffInterviewResults(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        protected override void OnSaving()
        {
            base.OnSaving();
            // Runs the status update on each save outside loading, so applicant statuses follow
            // the result rows being saved.
            if (!IsLoading && IsSaving && InterviewResultsDetails != null)
                fnUpdateApplicantStatus();
        }
        protected override void OnDeleting()
        {
            // The flag is raised after the base call. A later pass through fnUpdateApplicantStatus
            // then writes the ShortDesc S4I status instead of each row's Result.
            base.OnDeleting();     
                IsDelete = true;
        }

        [RuleRequiredField("RuleRequiredfield for StaffInterviewResult:InterviewName", DefaultContexts.Save), ImmediatePostData()]
        public StaffInterviewSchedule InterviewName
        {
            get { return objInterviewName; }
            set
            {
                // A change rebuilds the rows only outside loading and saving, and only when no
                // result entry for that schedule exists yet.
                if (objInterviewName != value)
                {
                    SetPropertyValue("InterviewName", ref objInterviewName, value);
                    if (!IsLoading && !IsSaving && objInterviewName != null)                        
                        if (fnIsExistinDetailRecord())
                            fnLoadStaffName();
                }
                SetPropertyValue("InterviewName", ref objInterviewName, value);
            }
        }

        [RuleRequiredField("Rulerequired for StaffInterviewResult:AppliedFor", DefaultContexts.Save), PersistentAlias("InterviewName.PostingFor")]
        public ERPMaster AppliedFor
        {
            get
            {
                // The alias reads the post through the schedule and gives null when no schedule is
                // chosen.
                object tmpObject = EvaluateAlias("AppliedFor");
                if (tmpObject != null) return (ERPMaster)tmpObject;
                else return null;
            }
        }

        /// <summary>
        /// Returns true only when the entry is in an object space, has a schedule, and the query
        /// finds no result entry for that schedule. A match shows a message box and returns false.
        /// </summary>
        private bool fnIsExistinDetailRecord()
        {
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);

            if (ObjectSpace == null )
                return false;
            if (objInterviewName == null) return false;

            IList<StaffInterviewResults> iName = ObjectSpace.GetObjects<StaffInterviewResults>
             (CriteriaOperator.Parse("InterviewName = ?", objInterviewName));

            if (iName == null)
                return false;
            else if (iName.Count > 0)
            {
                Messaging.DefaultMessaging.Show("Result already Exists for this Interview", "Exists", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }
            return true;

        }

        /// <summary>
        /// Rebuilds the result rows by grouping marks rows per applicant. Total and status build up
        /// while one applicant's rows follow each other. A result row is written each time the
        /// applicant name changes, and once more after the loop for the last applicant.
        /// </summary>
        private void fnLoadStaffName()
        {
            StaffInterviewMarksDetail StaffMarkDetail = null;
            double MaxMarks = 0;
            double Marks = 0;
            ConstantInfo Status = null;
            string strStaffName=string.Empty;

            if (objInterviewName == null)
                return;

            // Deleting index 0 until Count reaches zero empties the aggregated collection before
            // the reload.
            if (this.InterviewResultsDetails.Count > 0)
            {
                for (int i = 0; this.InterviewResultsDetails.Count > 0; i++)
                {
                    this.InterviewResultsDetails[0].Delete();
                    if (this.InterviewResultsDetails.Count == 1) i = 0;
                }
            }

            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);

            if (ObjectSpace == null)
                return;

            // Takes the marks rows of every marks entry on this schedule, sorted by applicant and
            // then by test, so each applicant's rows sit next to each other.
            using (XPCollection<StaffInterviewMarksDetail> StaffMarksDetail = new XPCollection<StaffInterviewMarksDetail>
                (Session, CriteriaOperator.Parse("InterviewName.InterviewName = ?", objInterviewName), new SortProperty[] 
                {new SortProperty("[StaffName]", DevExpress.Xpo.DB.SortingDirection.Ascending),
                 new SortProperty("[InterviewName.TestName]", DevExpress.Xpo.DB.SortingDirection.Ascending)})) 
            {
                // With no marks rows, no result rows are made; the entry then stays empty and
                // fails the save rule.
                if (StaffMarksDetail.Count == 0 || StaffMarksDetail == null)
                    return;
                StaffInterviewResultsDetail resultsDetail;
                foreach (StaffInterviewMarksDetail StaffMarkDetails in StaffMarksDetail)
                {
                    // Trace: rows A (written 30), A (oral 20) and B (written 25) give A a total of
                    // 50 when B's first row arrives, and B's 25 is written after the loop. The
                    // empty-name check stops a write on the very first row.
                    if (strStaffName != StaffMarkDetails.StaffName.StaffName && strStaffName != string.Empty)
                    {
                        // An existing result row for the same schedule, post and marks row is
                        // reused, so no second row is created for it.
                        resultsDetail = ObjectSpace.FindObject<StaffInterviewResultsDetail>
                                (CriteriaOperator.Parse("InterviewResultNo.InterviewName = ? And InterviewResultNo.AppliedFor = ? And StaffName = ? ",
                                 objInterviewName, AppliedFor, StaffMarkDetail));

                        if (resultsDetail == null)
                            resultsDetail = ObjectSpace.CreateObject<StaffInterviewResultsDetail>();

                        resultsDetail.StaffName = StaffMarkDetail;
                        resultsDetail.TotalMarks = Marks;
                        resultsDetail.Result = Status;

                        InterviewResultsDetails.Add(resultsDetail);
                        // Resetting the sums and status starts the next applicant's total at zero.
                        StaffMarkDetail = null;
                        MaxMarks = 0; Marks = 0; Status = null;
                    }

                    strStaffName = StaffMarkDetails.StaffName.StaffName;
                    // The marks row is looked up by applicant within this interview, so the row
                    // stored for the result belongs to this interview.
                    StaffMarkDetail = ObjectSpace.FindObject<StaffInterviewMarksDetail>
                                    (CriteriaOperator.Parse("StaffName = ? And InterviewName.InterviewName = ?", StaffMarkDetails.StaffName, objInterviewName));
                    MaxMarks += StaffMarkDetails.MaxMarks;
                    Marks += StaffMarkDetails.Marks;
                    // The status is looked up on every row as the ConstantInfo with constantName 6
                    // and ShortDesc S, so every applicant gets that same status here.
                    Status = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("ShortDesc = ? and constantName = 6", "S"));
                }

                // Writes the last applicant's row, which the loop always leaves pending.
                resultsDetail = ObjectSpace.FindObject<StaffInterviewResultsDetail>
                                (CriteriaOperator.Parse("InterviewResultNo.InterviewName = ? And InterviewResultNo.AppliedFor = ? And StaffName = ? ",
                                 objInterviewName, AppliedFor, StaffMarkDetail));

                if (resultsDetail == null)
                    resultsDetail = ObjectSpace.CreateObject<StaffInterviewResultsDetail>();

                resultsDetail.StaffName = StaffMarkDetail;
                resultsDetail.TotalMarks = Marks;
                resultsDetail.Result = Status;
                InterviewResultsDetails.Add(resultsDetail);
            }
        }

        /// <summary>
        /// Walks the result rows and finds each applicant's StaffApplication by application number,
        /// reached through the linked marks row. It then sets that application's ApplicationStatus.
        /// </summary>
        public void fnUpdateApplicantStatus()
        {
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);

            if (ObjectSpace == null)
                return;

            foreach (StaffInterviewResultsDetail detail in this.InterviewResultsDetails)
            {
                StaffApplication application = ObjectSpace.FindObject<StaffApplication>
                    (CriteriaOperator.Parse("ApplicationNo = ?", detail.StaffName.StaffName.ApplicationNo));
                ConstantInfo objectstatus; 

                // After a delete, the status becomes the constantName 6 row with ShortDesc S4I.
                // Otherwise the row's own Result is looked up by Oid within constantName 6, so a
                // Result from another group finds nothing and leaves the status unchanged.
                if (IsDelete)
                    objectstatus = ObjectSpace.FindObject<ConstantInfo>
                        (CriteriaOperator.Parse("constantName = ? And ShortDesc = ?", 6, "S4I"));
                else
                    objectstatus = ObjectSpace.FindObject<ConstantInfo>
                        (CriteriaOperator.Parse("constantName = ? And Oid = ?", 6, detail.Result));
                
                if (objectstatus != null)
                {
                    application.ApplicationStatus = objectstatus;
                }
            }

        }

        /// <summary>
        /// Aggregated means the result rows are owned by this entry and are deleted with it.
        /// </summary>
        [Aggregated, Association("StaffInterviewResultsReferenceDetail", typeof(StaffInterviewResultsDetail))]
        public XPCollection<StaffInterviewResultsDetail> InterviewResultsDetails
        {
            get { return GetCollection<StaffInterviewResultsDetail>("InterviewResultsDetails"); }
        }
    }
    #endregion
    #region StaffInterviewResultsDetail
    // Unique on result entry plus marks row, with nulls not skipped.
    [DefaultClassOptions]
    [NavigationItem(false), System.ComponentModel.DefaultProperty("InterviewName")]
    #region "Rule Criteria"
    [RuleCombinationOfPropertiesIsUnique("InterviewResultNo+StaffName.RuleCombinationOfPropertiesIsUnique", DefaultContexts.Save,
                      "InterviewResultNo,StaffName", SkipNullOrEmptyValues = false)]
    #endregion




    public class StaffInterviewResultsDetail : BaseObject
    {
        private StaffInterviewResults objInterviewResultNo;
        private StaffInterviewMarksDetail objApplicantName;
        private double dblTotalMarks;
        private ConstantInfo objStatus;
        private string strDetails;
        protected IObjectSpace ObjectSpace { get; set; }
        public StaffInterviewResultsDetail(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }


        [Association("StaffInterviewResultsReferenceDetail")]
        public StaffInterviewResults InterviewResultNo
        {
            get { return objInterviewResultNo; }
            set { SetPropertyValue("InterviewResultNo", ref objInterviewResultNo, value); }
        }
        /// <summary>
        /// Holds a marks row, not the application; the applicant is reached through that row's
        /// StaffName.
        /// </summary>
        [RuleRequiredField("Rulerequired for StaffinterviewResultsDetail : StaffName", DefaultContexts.Save)]
        public StaffInterviewMarksDetail StaffName
        {
            get { return objApplicantName; }
            set { SetPropertyValue("StaffName", ref objApplicantName, value); }
        }
        /// <summary>
        /// Holds the sum of Marks across the applicant's marks rows for all tests of the schedule.
        /// </summary>
        [RuleRequiredField("Rulerequired for StaffInterviewResultsDetail : TotalMarks", DefaultContexts.Save)]
        public double TotalMarks
        {
            get { return dblTotalMarks; }
            set { SetPropertyValue("TotalMarks", ref dblTotalMarks, value); }
        }
        [RuleRequiredField("Rulerequired for StaffInterviewResultsDetail : Result", DefaultContexts.Save)]
        public ConstantInfo Result
        {
            get { return objStatus; }
            set { SetPropertyValue("Result", ref objStatus, value); }
        }
        /// <summary>
        /// Free text of unlimited length; the loading code does not fill it.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string Details
        {
            get { return strDetails; }
            set { SetPropertyValue("Details", ref strDetails, value); }
        }
    }
    #endregion
}
