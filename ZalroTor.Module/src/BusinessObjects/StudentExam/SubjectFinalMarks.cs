/*
 * Holds one student's final marks for one subject as an XPO persistent object tied to a
 * ProgressReport. Each property setter goes through SetPropertyValue, so XPO tracks the change and
 * raises a notification. The required-field rules are checked when the object is saved. Marks,
 * percentage, grade, pass marks and result are all stored as they are assigned; nothing in this
 * class derives one from another.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Scholastic;

namespace ZalroTor.Module.BusinessObjects.StudentExam
{
    /// <summary>
    /// Final result of one student in one subject for a progress report. The required-field rules
    /// are checked on save only.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem(false)]
    public class SubjectFinalMarks : BaseObject
    {
        /// <summary>
        /// Private fields back the persistent properties below. Each setter writes its field only
        /// through SetPropertyValue.
        /// </summary>
        private ProgressReport _ProgressReportNo;
        private StudentSection _StudentName;
        /// <summary>
        /// _Subject backs the SubjectName property, so the field name and the property name differ.
        /// </summary>
        private SubjectMaster _Subject;
        private double _TotalMarksEarned;
        private double _TotalExamMarks;
        private Double _Percentage;
        private ConstantInfo _Result;
        private GradeMaster _Grade;
        private string _Comments;
        private double _PassMarks;

        /// <summary>
        /// XPO needs this Session constructor to create or load the object within that session.
        /// </summary>
        public SubjectFinalMarks(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }

        /// <summary>
        /// Setting this reference links the row to the ProgressReport through the named
        /// association. The other end of the association must use the same name.
        /// </summary>
        [Association("ProgressReportDetailReferenceFinalMarks")]
        public ProgressReport ProgressReportNo
        {
            get { return _ProgressReportNo; }
            set
            {
                // The change notification is raised under the property name.
                SetPropertyValue<ProgressReport>("ProgressReportNo", ref _ProgressReportNo, value);
            }
        }
        /// <summary>
        /// On save, a null StudentName fails this rule and blocks the commit.
        /// </summary>
        [RuleRequiredField("Rulerequired for SubjectFinalMarks:StudentName", DefaultContexts.Save)]
        public StudentSection StudentName
        {
            get { return _StudentName; }
            set
            {
                SetPropertyValue<StudentSection>("StudentName", ref _StudentName, value);
            }
        }
        [RuleRequiredField("Rulerequired for SubjectFinalMarks:SubjectName", DefaultContexts.Save)]
        public SubjectMaster SubjectName
        {
            get { return _Subject; }
            set
            {
                SetPropertyValue<SubjectMaster>("SubjectName", ref _Subject, value);
            }
        }
        [RuleRequiredField("Rulerequired for SubjectFinalMarks:TotalMarksEarned", DefaultContexts.Save)]
        public double TotalMarksEarned
        {
            get { return _TotalMarksEarned; }
            set
            {
                SetPropertyValue<double>("TotalMarksEarned", ref _TotalMarksEarned, value);
            }
        }
        /// <summary>
        /// Rule names may differ in case from property names, as "TotalExammarks" does here.
        /// </summary>
        [RuleRequiredField("Rulerequired for SubjectFinalMarks:TotalExammarks", DefaultContexts.Save)]
        public double TotalExamMarks
        {
            get { return _TotalExamMarks; }
            set
            {
                // The notification uses "TotalExammarks", which differs in case from the property
                // name, so bindings listening for "TotalExamMarks" may not see the change.
                SetPropertyValue<double>("TotalExammarks", ref _TotalExamMarks, value);
            }
        }
        /// <summary>
        /// Percentage is stored as given and is not computed from TotalMarksEarned and
        /// TotalExamMarks, so callers must keep the three values consistent.
        /// </summary>
        [RuleRequiredField("Rulerequired for SubjectFinalMarks:Percentage", DefaultContexts.Save)]
        public Double Percentage
        {
            get { return _Percentage; }
            set
            {
                SetPropertyValue<Double>("Percentage", ref _Percentage, value);
            }
        }
        [RuleRequiredField("Rulerequired for SubjectFinalMarks:Grade", DefaultContexts.Save)]
        public GradeMaster Grade
        {
            get { return _Grade; }
            set
            {
                SetPropertyValue<GradeMaster>("Grade", ref _Grade, value);
            }
        }
        /// <summary>
        /// The DataSourceCriteria only limits the lookup list to ConstantInfo rows of constantName
        /// 97. A value assigned in code is not checked against it.
        /// </summary>
        [RuleRequiredField("RulerequiredField for SubjectFinalMarks:Result", DefaultContexts.Save)]
        [DataSourceCriteria("constantName = 97")]
        public ConstantInfo Result
        {
            get { return _Result; }
            set
            {
                SetPropertyValue<ConstantInfo>("Result", ref _Result, value);
            }
        }
        /// <summary>
        /// PassMarks is stored alongside the marks, but this class does not compare it with
        /// TotalMarksEarned to set Result.
        /// </summary>
        [RuleRequiredField("Rulerequired for SubjectFinalMarks:PassMarks", DefaultContexts.Save)]
        public double PassMarks
        {
            get { return _PassMarks; }
            set
            {
                SetPropertyValue<double>("PassMarks", ref _PassMarks, value);
            }
        }
        /// <summary>
        /// Comments carries no rule, so it may stay null when the object is saved.
        /// </summary>
        public string Comments
        {
            get { return _Comments; }
            set
            {
                SetPropertyValue<string>("Comments", ref _Comments, value);
            }
        }
    }
}
