/*
 * Describes how one subject is examined within an exam mark setting: its maximum, pass and
 * converted marks, an optional subject-type grouping, an optional exam date and session, and an
 * optional evaluation breakdown. Several checkboxes post immediately, so appearance rules can hide
 * SubjectTypeGroup, EvaluateType, ExamDate, ExamSession and the EvaluationSetting list as soon as
 * they change. The class-level rules run on save. They demand positive marks, keep each subject
 * and type pair unique within its parent, require evaluation rows before IsEvaluate may be true,
 * and constrain grouped rows.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Model;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Validation;


namespace ZalroTor.Module.BusinessObjects.StudentExam
{
    [DefaultClassOptions]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique for ExamMarkSettingDetail.SubjectName", DefaultContexts.Save, "ExamMarksSetting,SubjectName,SubjectType", SkipNullOrEmptyValues = false)]
    [RuleCriteria("RuleCriteria for EvaluationSetting", DefaultContexts.Save, "IsEvaluate=False", CustomMessageTemplate = "Evaluation Setting should be Entered: '{TargetObject}'", TargetCriteria = "EvaluationSetting.Count=0")]
    [RuleCriteria("RuleCriteria for EvaluationSetting.ExamMarks", DefaultContexts.Save, "ExamMark>0")]
    [RuleCriteria("RuleCriteria for EvaluationSetting.PassMark", DefaultContexts.Save, "PassMark>0")]
    [RuleCriteria("RuleCriteria for EvaluationSetting.ConvertTo", DefaultContexts.Save, "ConvertTo>0")]
    [RuleCriteria("RuleCriteria for EvaluationSetting.Grouping", DefaultContexts.Save, "FinalMark=False and SubjectType<>SubjectTypeGroup ", TargetCriteria = "Grouping='True'")]
    [NavigationItem(false)]
    [DefaultProperty("DisplayName")]
    public class ExamMarkSettingDetail : BaseObject
    {
        private SubjectMaster objSubjectName;
        private ERPMaster objSubjectType;
        private bool objGrouping;
        private ERPMaster objSubjectTypeGroup;
        private double dblExamMarks;
        private double dblPassmarks;
        private double dblConvertTo;
        private bool boolMarksEntry;
        private bool boolFinalMark;
        private bool boolDisplayInProgress;
        private bool boolExamCalendar;
        private bool boolEvaluate;
        private eMarksEvaluationMethod objEvaluationType;
        private DateTime dtpExamDate;
        private ConstantInfo objSession;

        public ExamMarkSettingDetail(Session session)
            : base(session)
        {
            // This constructor is used when an object is loaded from a persistent storage.
            // Do not place any code here.
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Place here your initialization code.
        }

        /// <summary>
        /// Back-reference to the owning setting, the other end of its aggregated
        /// ExamMarkSettingDetails. The uniqueness rule scopes by this value.
        /// </summary>
        [Association("ExamMarkSettingReferencesDetail")]
        public ExamMarkSetting ExamMarksSetting { get; set; }

        [RuleRequiredField("RuleRequiredField for ExamMarkSettingDetail.SubjectName", DefaultContexts.Save)]
        [ImmediatePostData]
        public SubjectMaster SubjectName
        {
            get { return objSubjectName; }
            set { SetPropertyValue("SubjectName", ref objSubjectName, value); }
        }

        [RuleRequiredField("RuleRequiredField for ExamMarkSettingDetail.SubjectType", DefaultContexts.Save)]
        [DataSourceCriteria("MasterName = 20")]
        [ImmediatePostData]
        public ERPMaster SubjectType
        {
            get { return objSubjectType; }
            set { SetPropertyValue("SubjectType", ref objSubjectType, value); }
        }

        /// <summary>
        /// Posting immediately lets the SubjectTypeGroup appearance and required rules react as
        /// soon as this is toggled.
        /// </summary>
        [ImmediatePostData]
        public bool Grouping
        {
            get { return objGrouping; }
            set { SetPropertyValue("Grouping", ref objGrouping, value); }
        }

        /// <summary>
        /// Required only when Grouping is true, and hidden while Grouping is false.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ExamMarkSettingDetail.SubjectTypeGroup", DefaultContexts.Save, TargetCriteria = "Grouping='True'")]
        [Appearance("SubjectTypeGroup", Visibility = ViewItemVisibility.Hide, Criteria = "Grouping='False'")]
        [DataSourceCriteria("MasterName = 20")]
        [ImmediatePostData]
        public ERPMaster SubjectTypeGroup
        {
            get { return objSubjectTypeGroup; }
            set { SetPropertyValue("SubjectTypeGroup", ref objSubjectTypeGroup, value); }
        }

        /// <summary>
        /// Joins the string forms of the two references. A null reference contributes an empty
        /// string to the concatenation, so a row without a type ends with "/ ".
        /// </summary>
        public string DisplayName
        {
            get { return SubjectName + " / " + SubjectType; }
        }

        [RuleRequiredField("RuleRequiredField for ExamMarkSettingDetail.ExamMark", DefaultContexts.Save)]
        [VisibleInListView(false)]
        public double ExamMark
        {
            get { return dblExamMarks; }
            set { SetPropertyValue("ExamMark", ref dblExamMarks, value); }
        }

        [RuleRequiredField("RuleRequiredField for ExamMarkSettingDetail.PassMark", DefaultContexts.Save)]
        [VisibleInListView(false)]
        public double PassMark
        {
            get { return dblPassmarks; }
            set { SetPropertyValue("PassMark", ref dblPassmarks, value); }
        }

        [RuleRequiredField("RuleRequiredField for ExamMarkSettingDetail.ConvertTo", DefaultContexts.Save)]
        [VisibleInListView(false)]
        public double ConvertTo
        {
            get { return dblConvertTo; }
            set { SetPropertyValue("ConvertTo", ref dblConvertTo, value); }
        }

        [RuleRequiredField("RuleRequiredField for ExamMarkSettingDetail.MarkEntry", DefaultContexts.Save)]
        [VisibleInListView(false)]
        public bool MarkEntry
        {
            get { return boolMarksEntry; }
            set { SetPropertyValue("MarkEntry", ref boolMarksEntry, value); }
        }

        [RuleRequiredField("RuleRequiredField for ExamMarkSettingDetail.FinalMark", DefaultContexts.Save)]
        [VisibleInListView(false)]
        public bool FinalMark
        {
            get { return boolFinalMark; }
            set { SetPropertyValue("FinalMark", ref boolFinalMark, value); }
        }


        /// <summary>
        /// Drives the ExamDate and ExamSession rules: both become required and visible in detail
        /// views only while this is true.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ExamMarkSettingDetail.ExamCalendar", DefaultContexts.Save)]
        [ImmediatePostData(true)]
        [VisibleInListView(false)]
        public bool ExamCalendar
        {
            get { return boolExamCalendar; }
            set { SetPropertyValue("ExamCalendar", ref boolExamCalendar, value); }
        }

        /// <summary>
        /// Also controls EvaluateType and the EvaluationSetting list, which are both hidden while
        /// this is false.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ExamMarkSettingDetail.Evaluate", DefaultContexts.Save)]
        [ImmediatePostData(true)]
        [VisibleInListView(false)]
        public bool IsEvaluate
        {
            get { return boolEvaluate; }
            // The property name passed here is the property's own name IsEvaluate,
            // so change notifications are raised under "IsEvaluate".
            set { SetPropertyValue("IsEvaluate", ref boolEvaluate, value); }
        }

        /// <summary>
        /// Required only when IsEvaluate is true. In detail views it is hidden and disabled
        /// otherwise.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ExamMarkSettingDetail.EvaluateType", DefaultContexts.Save, TargetCriteria = "IsEvaluate ='True'")]
        [Appearance("EvaluateType", Enabled = false, Visibility = ViewItemVisibility.Hide, Criteria = "IsEvaluate = 'False'", Context = "DetailView")]
        public eMarksEvaluationMethod EvaluateType
        {
            get { return objEvaluationType; }
            set { SetPropertyValue("EvaluateType", ref objEvaluationType, value); }
        }


        /// <summary>
        /// Required, and shown in detail views, only while ExamCalendar is true.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ExamMarkSettingDetail.ExamDate", DefaultContexts.Save, TargetCriteria = "ExamCalendar='True'")]
        [Appearance("ExamDate", Enabled = false, Visibility = ViewItemVisibility.Hide, Criteria = "ExamCalendar = 'False'", Context = "DetailView")]
        [VisibleInListView(false)]
        public DateTime ExamDate
        {
            get { return dtpExamDate; }
            set { SetPropertyValue("ExamDate", ref dtpExamDate, value); }
        }

        [RuleRequiredField("RuleRequiredField for ExamMarkSettingDetail.Session", DefaultContexts.Save, TargetCriteria = "ExamCalendar='True'")]
        [Appearance("ExamSession", Enabled = false, Visibility = ViewItemVisibility.Hide, Criteria = "ExamCalendar = 'False'", Context = "DetailView")]
        [DataSourceCriteria("constantName = 46")]
        [VisibleInListView(false)]
        public ConstantInfo ExamSession
        {
            get { return objSession; }
            set { SetPropertyValue("Session", ref objSession, value); }
        }

        /// <summary>
        /// Evaluation rows owned by this detail and deleted with it. Their count feeds the
        /// class-level rule that gates IsEvaluate, and the list is hidden while IsEvaluate is
        /// false.
        /// </summary>
        [Association("EvaluationSettingReferencesEvaluationSetting", typeof(EvaluationSetting))]
        [Aggregated]
        [Appearance("Appearance for ItemMaster.ClassItems", Visibility = ViewItemVisibility.Hide, Criteria = "IsEvaluate = 'False'")]
        public XPCollection<EvaluationSetting> EvaluationSetting
        {
            get { return GetCollection<EvaluationSetting>("EvaluationSetting"); }
        }
    }
}
