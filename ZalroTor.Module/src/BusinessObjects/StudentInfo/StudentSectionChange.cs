/*
 * A persistent record of moving a student to another section of the same class in the current
 * academic year. Choosing StudentName copies the student's current section into ChangeFrom, and a
 * save rule rejects a ChangeSection equal to ChangeFrom. When the record is saved, OnSaving calls
 * fnUpdateStatus. That method finds the student's StudentSection row for the current academic
 * year, stores the old section in that row's ChangeFrom, may set its optional subject, and then
 * sets its SectionName to ChangeSection.
 */
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.Utils;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Win.Core;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System;
using System.ComponentModel;

namespace ZalroTor.Module.BusinessObjects.StudentInfo
{
    [DefaultClassOptions]
    [NavigationItem("Student Admission")]
    [System.ComponentModel.DisplayName("Section Change")]
    [DefaultProperty("StudentName")]
    [RuleCriteria("Rule Criteria For Section Change", DefaultContexts.Save, "ChangeFrom != ChangeSection", CustomMessageTemplate = "Section Name And Change Section Name Should Not Be Same. Please Provide Correct Value.", SkipNullOrEmptyValues = false)]
    public class StudentSectionChange : BasePersistentObject, ISupportSequentialNumber, IAcademicYearDependent, ISchoolDependent
    {
        /// <summary>
        /// Refreshed from the object's own session on each fnUpdateStatus call.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }
        private StudentSection objStudentid;
        private SectionMaster objChangeSection;

        private string strRemarks;

        public StudentSectionChange(DevExpress.Xpo.Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
            SectionChangeDate = DateTime.Now;
        }
        protected override void OnSaving()
        {
            base.OnSaving();
            // The student's section is rewritten only on real saves, not while loading or
            // deleting.
            if (!IsLoading && IsSaving && !IsDeleted)
            {
                fnUpdateStatus();
            }
        }
        [RuleRequiredField("RuleRequiredField for StudentSectionChange.EntryNo", DefaultContexts.Save)]
        [RuleUniqueValue("RuleUniqueValue for StudentSectionChange.EntryNo", DefaultContexts.Save)]
        [PersistentAlias("SequentialNumber")]
        public int EntryNo { get { return Convert.ToInt32(EvaluateAlias("EntryNo")); } }

        public DateTime SectionChangeDate { get; set; }
        [RuleRequiredField("RuleRequiredField for StudentSectionChange.StudentName", DefaultContexts.Save)]
        [DataSourceCriteria("AcademicYearId = CurrentAcademicYearId() and Status.ShortDesc In ('N','A','T')")]
        [ImmediatePostData()]
        public StudentSection StudentName
        {
            get { return objStudentid; }
            set
            {
                // ChangeFrom follows the chosen student only on edits, not while the object is
                // loading from the database.
                if (SetPropertyValue("StudentName", ref objStudentid, value) && !IsLoading)
                    ChangeFrom = value == null ? null : value.SectionName;
            }
        }
        [PersistentAlias("StudentName.ClassName")]
        public ClassMaster ClassName
        {
            get
            {
                object objSection = EvaluateAlias("ClassName");
                return (ClassMaster)objSection;
            }
        }
        [PersistentAlias("StudentName.SectionName")]
        public SectionMaster SectionName
        {
            get
            {
                object objSection = EvaluateAlias("SectionName");
                return (SectionMaster)objSection;
            }
        }
        [VisibleInDetailView(false)]
        public SectionMaster ChangeFrom { get; set; }

        [RuleRequiredField("RuleRequiredField for StudentSectionChange.ChangeSection", DefaultContexts.Save)]
        [DataSourceCriteria("ClassID = '@This.ClassName'")]
        public SectionMaster ChangeSection
        {
            get { return objChangeSection; }
            set { SetPropertyValue("ChangeSection", ref objChangeSection, value); }
        }

        [Size(SizeAttribute.Unlimited)]
        public string Remarks
        {
            get { return strRemarks; }
            set { SetPropertyValue("Remarks", ref strRemarks, value); }
        }

        [VisibleInDetailView(false), VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId { get; set; }
        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId { get; set; }

        public void fnUpdateStatus()
        {
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null)
                return;

            AcademicYearMaster _AXI = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            // The student must be set, because its StudentName is read here without a null check.
            StudentSection _objStudent = ObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse(string.Format("StudentName = '{0}' and AcademicYearId='{1}'", objStudentid.StudentName.Oid, _AXI.Oid)));
            // Runs before SectionName is replaced, so it matches the old section. With no optional
            // subject it takes any open subject of that section. Otherwise it takes the open
            // subject matching the optional subject.
            SectionSubject _objOpts = objStudentid.OptionalSubject == null ? ObjectSpace.FindObject<SectionSubject>(CriteriaOperator.Parse("SectionName=? and SubjectClosing = 'False'", StudentName.SectionName)) : ObjectSpace.FindObject<SectionSubject>(CriteriaOperator.Parse("SubjectName=? and SectionName=? and SubjectClosing = 'False'", StudentName.OptionalSubject.SubjectName, StudentName.SectionName));
            if (_objStudent == null)
            {
                Messaging.DefaultMessaging.Show("Null", "Student Not found in StudentSection for this Academicyear");
                return;
            }

            _objStudent.ChangeFrom = _objStudent.SectionName;
            if (_objOpts != null)
                _objStudent.OptionalSubjectName = _objOpts.SubjectName;
            // Only a new record takes its ChangeFrom from the row. An edited record keeps the
            // value it already has.
            if (Session.IsNewObject(this))
                ChangeFrom = _objStudent.SectionName;
            // This must stay last, since the lines above read the section before it changes.
            _objStudent.SectionName = ChangeSection;
        }
    }
}
