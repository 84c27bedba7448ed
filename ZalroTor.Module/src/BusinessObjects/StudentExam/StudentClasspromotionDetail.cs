/*
 * One student's line in a class promotion, tied to StudentClassPromotion by an association and
 * holding mark, percentage, grade, result and transfer mode. Appearance rules lock most fields for
 * non-admin users once the promotion's Status is 4. AdminUser and ResultEdit are read from
 * Captions when each instance is created and feed those rules. Saving sets strStatus to "P".
 * Deleting sets it to "A" and calls fnDeleteStudentList. That method removes the student's
 * enrolment in the target year and sets the previous-year enrolment's status to the constant with
 * that short description.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Actions;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Scholastic;
using System.ComponentModel;

namespace ZalroTor.Module.BusinessObjects.StudentExam
{
    [DefaultClassOptions]
    [NavigationItem(false)]
    public class StudentClasspromotionDetail : BaseObject
    {
        /// <summary>
        /// Set in OnDeleting and checked in OnSaving, so a save that follows a delete does not
        /// reset strStatus to "P".
        /// </summary>
        protected Boolean IsDelete = false;

        private StudentClassPromotion _PromotionNo;
        private StudentSection _StudentName;
        private Double _Percentage;
        private Double _Mark;
        private ConstantInfo _Result;
        private TransferMode _DoublePromotion;

        [Browsable(false)]
        public string strStatus;

        protected DevExpress.ExpressApp.IObjectSpace ObjectSpace { get; set; }
        /// <summary>
        /// Captured once per instance. The appearance criteria compare it with the text 'False',
        /// which disables fields for non-admin users.
        /// </summary>
        [NonPersistent, Browsable(false)]
        public Boolean AdminUser { get; } = Captions.IsAdministrator;
        /// <summary>
        /// When false, the Result field is disabled no matter what the promotion status is.
        /// </summary>
        [NonPersistent, Browsable(false)]
        public Boolean ResultEdit { get; } = Captions.EditPromotionResult;
        public StudentClasspromotionDetail(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }
        protected override void OnSaving() {
            base.OnSaving();
            // Skipped while the object is being loaded, and for lines not yet attached to a
            // promotion.
            if (!IsLoading && IsSaving && PromotionNo != null)
            {
                if (!IsDelete)
                {
                    strStatus = "P";
                }
            }
        }
        protected override void OnDeleting()
        {
            base.OnDeleting();
            // Must be set before any later save runs, so that OnSaving keeps the "A" status.
            IsDelete = true;
            if (IsDelete)
            {
                strStatus = "A";
                // "A" is later matched against the ShortDesc of the status constants.
                fnDeleteStudentList(strStatus);
            }
        }

        [Association("StuClassPromotionReferenceDetail")]
        public StudentClassPromotion PromotionNo
        {
            get
            {
                return _PromotionNo;
            }
            set
            {
                SetPropertyValue("PromotionNo", ref _PromotionNo, value);
            }
        }
        
        /// <summary>
        /// The picker offers only enrolments in the current academic year whose status short
        /// description is 'A'. The field is always shown disabled.
        /// </summary>
        [DataSourceCriteria("AcademicYearId = CurrentAcademicYearId() and Status.ShortDesc In ('A')")]
        [RuleRequiredField("RuleRequired for StuClasspromotionDetail:StudentName", DefaultContexts.Save)]
        [ImmediatePostData]
        [Appearance("Appearance for StuClasspromotionDetail.StudentName", Enabled=false)]
        public StudentSection StudentName
        {
            get
            {
                return _StudentName;
            }
            set
            {
                SetPropertyValue("StudentName", ref _StudentName, value);
            }
        }
        /// <summary>
        /// Follows enrolment, then student, then admission number. It is evaluated through the
        /// alias and cannot be set.
        /// </summary>
        [PersistentAlias("StudentName.StudentName.AdmissionNo")]
        public string AdmissionNo
        {
            get
            {
                return ((string)(EvaluateAlias("AdmissionNo")));
            }
        }
        [RuleRequiredField("RuleRequired for StuClasspromotionDetail:Percentage", DefaultContexts.Save)]
        [Appearance("Appearance for StuClasspromotionDetail.Percentage", Enabled=false, Criteria = "PromotionNo.Status == 4 and AdminUser = 'False' ")]
        public Double Percentage
        {
            get
            {
                return _Percentage;
            }
            set
            {
                SetPropertyValue("Percentage", ref _Percentage, value);
            }
        }
        [RuleRequiredField("RuleRequired for StuClasspromotionDetail:Mark", DefaultContexts.Save)]
        [Appearance("Appearance for StuClasspromotionDetail.Mark", Enabled=false, Criteria = "PromotionNo.Status == 4 and AdminUser = 'False' ")]
        public Double Mark
        {
            get
            {
                return _Mark;
            }
            set
            {
                SetPropertyValue("Mark", ref _Mark, value);
            }
        }
        [Appearance("Appearance for StuClasspromotionDetail.FinalGrade", Enabled=false, Criteria = "PromotionNo.Status == 4 and AdminUser = 'False' ")]
        public GradeSetting FinalGrade { get; set; }
        [DataSourceCriteria("constantName=97")]
        [Appearance("Appearance for StuClasspromotionDetail.Result", Enabled=false, Criteria = "(PromotionNo.Status == 4 and AdminUser = 'False') Or ResultEdit = 'False'")]
        public ConstantInfo Result
        {
            get
            {
                return _Result;
            }
            set
            {
                SetPropertyValue("Result", ref _Result, value);
            }
        }
        [Appearance("Appearance for StuClasspromotionDetail.Status", Enabled=false)]
        public string Status { get; set; }
        /// <summary>
        /// ImmediatePostData posts each change at once, so dependent appearance rules re-evaluate.
        /// Either of the two rules below disables the field.
        /// </summary>
        [ImmediatePostData()]
        [Appearance("Appearance for StuClasspromotionDetail.DoublePromotion 1", Enabled= false, Criteria = "PromotionNo.Status == 4 and AdminUser = 'False' ")]
        [Appearance("Appearance for StuClasspromotionDetail.DoublePromotion 2", Enabled = false, Criteria = "PromotionNo.CurrentYearStatus.ShortDesc <> 'P'")]
        public TransferMode DoublePromotion
        {
            get
            {
                return _DoublePromotion;
            }
            set
            {
                SetPropertyValue("DoublePromotion", ref _DoublePromotion, value);
            }
        }
        public bool MoveToNextYear { get; set; }
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public ProgressEntryDetail CCEProgressOid { get; set; }
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public ProgressReportDetail ExamProgressOid { get; set; }

        /// <summary>
        /// Everything goes through the object space that owns this line, and the method returns
        /// early without that space or a promotion. The order matters: the target-year enrolment is
        /// deleted before the status constant is looked up. So when the constant is missing, the
        /// deletion still stands but the previous-year row keeps its old status.
        /// </summary>
        public void fnDeleteStudentList(string strValue)
        {
            ObjectSpace = DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            if (PromotionNo == null) return;
            // The new-year enrolment is matched by the student together with the target academic
            // year. If none is found, the previous-year status is left unchanged.
            StudentSection objStudent = ObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("StudentName = ? And AcademicYearId = ?", this.StudentName.StudentName.Oid, this.PromotionNo.ToAcademicYear.Oid));
            if (objStudent == null) return;
            objStudent.Delete();
            // The source academic year is loaded by Oid through the same object space.
            AcademicYearMaster objAcademyStudent = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid =?", this.PromotionNo.FromAcademicYear.Oid));
            // The previous-year enrolment is matched by the same student.
            StudentSection objStudentTwo = ObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("StudentName = ? And AcademicYearId = ?", this.StudentName.StudentName.Oid, objAcademyStudent.Oid));
            // strValue comes from OnDeleting as "A". The constant is searched within constantName
            // 34.
            ConstantInfo ct = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = '34' and ShortDesc= ?", strValue));
            if (ct == null)
            {
                // Shows a message box, and no previous-year status is changed.
                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Null", "Constants Not found");
            }
            else if (objStudentTwo != null)
            {
                // The previous-year enrolment takes the found constant as its status and is saved
                // through its own session.
                objStudentTwo.Status = ct;
                objStudentTwo.Save();
            }
        }
    }
}
