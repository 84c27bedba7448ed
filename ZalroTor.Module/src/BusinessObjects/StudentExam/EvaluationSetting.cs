/*
 * Describes one input to an evaluated subject: an owning ExamMarkSettingDetail reached through the
 * association, a source subject, and the weight ConvertTo that the source marks are scaled to.
 * ExamMarksEntry loads these rows by owner when its subject is marked for evaluation and combines
 * each student's source marks using these weights.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.StudentExam
{
    [DefaultClassOptions]
    [NavigationItem(false)]
    [DefaultProperty("SubjectName")]
    public class EvaluationSetting : BaseObject
    {
        /// <summary>
        /// Holds the source subject whose marks are converted; it is a separate detail from the
        /// owner held in objExamMarksSettingDetail.
        /// </summary>
        ExamMarkSettingDetail objSubjectName;
        ExamMarkSettingDetail objExamMarksSettingDetail;
        double dblConvertTo;
        double dblExamMarks;

        public EvaluationSetting(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }

        [Association("EvaluationSettingReferencesEvaluationSetting")]
        public ExamMarkSettingDetail ExamMarksSettingDetail
        {
            get { return objExamMarksSettingDetail; }
            set { SetPropertyValue("ExamMarksSettingDetail", ref objExamMarksSettingDetail, value); }
        }

        [RuleRequiredField("RuleRequiredField for EvaluationSetting.SubjectName", DefaultContexts.Save)]
        [ImmediatePostData()]
        public ExamMarkSettingDetail SubjectName
        {
            get { return objSubjectName; }
            set { SetPropertyValue("SubjectName", ref objSubjectName, value); }
        }
        [PersistentAlias("SubjectName.ExamMarksSetting.ExamName")]
        public ExamMaster ExamName
        {
            get
            {
                object tempObject = EvaluateAlias("ExamName");
                return (ExamMaster)tempObject;
            }
        }

        [PersistentAlias("SubjectName.ConvertTo")]
        public double ExamConversionMarks
        {
            get
            {
                // The alias follows SubjectName, so with no subject chosen the expression yields
                // null and the property reports 0; the result is also kept in dblExamMarks.
                object tempObject = EvaluateAlias("ExamConversionMarks");
                if (tempObject != null) { dblExamMarks = (double)tempObject; }
                else { dblExamMarks = 0; }
                return dblExamMarks;
            }
        }
        /// <summary>
        /// Weight used by ExamMarksEntry in ActualMarks * ConvertTo / ExamMarks, so a student's
        /// source marks are rescaled to this many points.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for EvaluationSetting.ConvertTo", DefaultContexts.Save)]
        [VisibleInListView(false)]
        public double ConvertTo
        {
            get { return dblConvertTo; }
            set { SetPropertyValue("ConvertTo", ref dblConvertTo, value); }
        }

    }
}
