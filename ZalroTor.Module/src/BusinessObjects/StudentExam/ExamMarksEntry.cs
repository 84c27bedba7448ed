/*
 * Holds the marks sheet for one subject of one class section in an exam, with one
 * ExamMarksEntryDetail row per student. Choosing SettingName fills ClassName from the setting.
 * Outside loading and saving, each change to class, section, subject or optional subject calls
 * fnLoadStudentName, which rebuilds the detail rows from the matching StudentSection records. For
 * evaluated subjects the starting marks come from the students' marks in other subjects, weighted
 * by EvaluationSetting rows. The DataSourceCriteria attributes chain the lookups so that each
 * choice narrows the next.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Win.Core;
using System.Windows.Forms;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.StudentInfo;

namespace ZalroTor.Module.BusinessObjects.StudentExam
{
    /// <summary>
    /// A save needs at least one detail row, and only one sheet may exist per combination of
    /// setting, class, section, subject, optional subject and subject type, with empty values
    /// included in that comparison.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Student Exam")]
    [System.ComponentModel.DisplayName("Marks Entry")]
    [DefaultProperty("ExamName")]
    [RuleCriteria("RuleCriteria for Exam Marks Entry Detail", DefaultContexts.Save, "ExamMarksDetail.Count > 0", CustomMessageTemplate = "Student Mark Entry list not enclosed for the Schedule Exam : '{TargetObject}'")]
    [RuleCombinationOfPropertiesIsUnique("SettingName+ClassName+SectionName+SubjectName+OptionalSubject+SubjectType.RuleCombinationOfPropertiesIsUnique", DefaultContexts.Save, "SettingName,ClassName,SectionName,SubjectName,OptionalSubject,SubjectType", "SettingName+ClassName+SectionName+SubjectName+OptionalSubject+SubjectType", SkipNullOrEmptyValues = false)]
    public class ExamMarksEntry : BaseObject, ISchoolDependent, IAcademicYearDependent, IDataInputDependent
    {
        ExamMarkSetting objExamName;
        DateTime dtEntryDate;
        /// <summary>
        /// Built on the first read of AvailableClassName and then narrowed to the setting's exam by
        /// RefreshAvailableClassName.
        /// </summary>
        XPCollection<ClassExams> availableClassName;
        ClassExams objClassName;
        SectionMaster objSection;
        ExamMarkSettingDetail objSubjectName;
        SectionSubject objOptionalSubject;

        /// <summary>
        /// Reassigned from the object space that holds this object each time AvailableClassName or
        /// fnLoadStudentName needs it; fnLoadStudentName stops when it comes back null.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }
        public ExamMarksEntry(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        [RuleRequiredField("RuleRequiredField for ExamMarksEntry:EntryDate", DefaultContexts.Save)]
        public DateTime EntryDate
        {
            get { return dtEntryDate; }
            set { SetPropertyValue("EntryDate", ref dtEntryDate, value); }
        }
        [RuleRequiredField("RuleRequiredField for ExamMarksEntry:SettingName", DefaultContexts.Save)]
        [ImmediatePostData()]
        public ExamMarkSetting SettingName
        {
            get { return objExamName; }
            set
            {
                SetPropertyValue("SettingName", ref objExamName, value);

                // Assigning through the ClassName property instead of the field runs its setter,
                // so a new setting can clear the class or trigger a reload of the student list.
                ClassName = SettingName != null ? SettingName.ClassName : null;
            }
        }
        [RuleRequiredField("RuleRequiredField for ExamMarksEntry:ClassName", DefaultContexts.Save)]
        [DataSourceCriteria("ExamName = '@This.SettingName.ExamName' and ClassName='@This.SettingName.ClassName.ClassName'")]
        [ImmediatePostData()]
        public ClassExams ClassName
        {
            get { return objClassName; }
            set
            {
                SetPropertyValue("ClassName", ref objClassName, value);
                // ClassNameList takes the name text of the selected class and is emptied when the
                // class is cleared; objects that are being loaded leave it untouched.
                if (!IsLoading)

                    if (objClassName != null)
                    {
                        ClassNameList =  objClassName.ClassName.ClassName  ;
                        ClassNameList =  objClassName.ClassName.ClassName  ;
                    }
                    else
                    { ClassNameList = String.Empty; }
                // Reloading is skipped while the object is loading or saving, so reading or saving
                // an existing sheet does not rebuild its detail rows.
                if (!IsLoading && !IsSaving && objClassName != null)
                { fnLoadStudentName(); }
            }
        }
        [RuleRequiredField("RuleRequiredField for ExamMarksEntry:Section", DefaultContexts.Save)]
        [DataSourceCriteria("ClassID = '@This.ClassName.ClassName'")]
        [ImmediatePostData()]
        public SectionMaster SectionName
        {
            get { return objSection; }
            set
            {
                SetPropertyValue("Section", ref objSection, value);
                if (!IsLoading && !IsSaving && objSection != null)
                { fnLoadStudentName(); }

            }
        }
        /// <summary>
        /// Only subjects that belong to the same exam and class and have MarkEntry set are offered.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ExamMarksEntry:SubjectName", DefaultContexts.Save)]
        [DataSourceCriteria("ExamMarksSetting.ExamName = '@This.SettingName.ExamName' and MarkEntry='True' and ExamMarksSetting.ClassName='@This.ClassName'")]
        [ImmediatePostData()]
        public ExamMarkSettingDetail SubjectName
        {
            get { return objSubjectName; }
            set
            {
                SetPropertyValue("SubjectName", ref objSubjectName, value);
                if (!IsLoading && !IsSaving && objSubjectName != null)
                { fnLoadStudentName(); }

            }
        }
        /// <summary>
        /// OptionalSubject is required and editable only when the chosen subject's SubjectName is
        /// an optional group; the lookup lists section subjects of the chosen section that are in
        /// that group and not closed.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ExamMarksEntry:OptionalSubject", DefaultContexts.Save, TargetCriteria = "SubjectName.SubjectName.OptionalGroup='True'")]
        [Appearance("OptionalSubject", Enabled = false, Criteria = "SubjectName.SubjectName.OptionalGroup='False'")]
        [DataSourceCriteria("[SectionSubjectOptionalFor][[OptionalGroup] = '@This.SubjectName.SubjectName'] and SectionName='@This.SectionName' And SubjectClosing = 'False'")]
        [ImmediatePostData()]
        public SectionSubject OptionalSubject
        {
            get { return objOptionalSubject; }
            set { 
                SetPropertyValue("OptionalSubject", ref objOptionalSubject, value);
                if (!IsLoading && !IsSaving && objOptionalSubject != null)
                { fnLoadStudentName(); }
            }    
        }

        [RuleRequiredField("Rulerequiredfield for ExamMarksEntry:SubjectType", DefaultContexts.Save)]
        [PersistentAlias("SubjectName.SubjectType.Description")]
        [VisibleInListView(false)]
        public string SubjectType
        {
            get
            {
                // A subject without a type yields null here and therefore an empty string, which
                // the required rule above rejects on save.
                object tempObject = EvaluateAlias("SubjectType");
                return tempObject != null ? (string)tempObject : String.Empty;
            }
        }

        /// <summary>
        /// ExamMarks, PassMarks and ConvertTo read through SubjectName and fall back to 0 when no
        /// subject is chosen; ExamMarks is the divisor in the evaluation formula in
        /// fnLoadStudentName.
        /// </summary>
        [PersistentAlias("SubjectName.ExamMark")]
        public double ExamMarks
        {
            get
            {
                object tempObject = EvaluateAlias("ExamMarks");
                if (tempObject != null)
                { return Convert.ToDouble(tempObject); }
                else
                { return 0; }
            }
        }
        [PersistentAlias("SubjectName.PassMark")]
        public double PassMarks
        {
            get
            {
                object tempObject = EvaluateAlias("PassMarks");
                if (tempObject != null)
                { return Convert.ToDouble(tempObject); }
                else
                { return 0; }
            }
        }
        [PersistentAlias("SubjectName.ConvertTo")]
        [VisibleInListView(false)]
        public double ConvertTo
        {
            get
            {
                object tempObject = EvaluateAlias("ConvertTo");
                if (tempObject != null)
                { return Convert.ToDouble(tempObject); }
                else
                { return 0; }
            }
        }


        /// <summary>
        /// AcademicYearId, SchoolId and DataInput are required on save but hidden from the detail
        /// view; AcademicYearId and SchoolId also feed the student query in fnLoadStudentName.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [RuleRequiredField("RuleRequiredField for ExamMarksEntry.AcademicYear", DefaultContexts.Save)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue("AcademicYearId", value); }
        }
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [RuleRequiredField("RuleRequiredField for ExamMarksEntry.SchoolId", DefaultContexts.Save)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue("SchoolId", value); }
        }
        [RuleRequiredField("RuleRequiredField for ExamMarksEntry.DataInput", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public DataLocation DataInput
        {
            get { return GetPropertyValue<DataLocation>("DataInput"); }
            set { SetPropertyValue("DataInput", value); }
        }
        /// <summary>
        /// Aggregated detail rows belong to this sheet and are saved and deleted together with it.
        /// </summary>
        [Aggregated]
        [Association("ExamMarksReferencesDetail", typeof(ExamMarksEntryDetail))]
        public XPCollection<ExamMarksEntryDetail> ExamMarksDetail
        {
            get { return GetCollection<ExamMarksEntryDetail>("ExamMarksDetail"); }
        }
        [Browsable(false)]
        public XPCollection<ClassExams> AvailableClassName
        {
            get
            {
                if (availableClassName == null)
                {
                    // The full ClassExams list is read once and then narrowed by criteria;
                    // AllowNone stops bound UI from adding or removing items through this
                    // collection.
                    ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this); availableClassName = ObjectSpace.GetObjects<ClassExams>() as XPCollection<ClassExams>;
                    availableClassName.BindingBehavior = CollectionBindingBehavior.AllowNone;
                    RefreshAvailableClassName();
                }
                return availableClassName;
            }
        }
        [Browsable(false)]
        public String ClassNameList { get; set; }
        /// <summary>
        /// Rebuilds the detail rows for the current selections. It adds no rows when there is no
        /// object space, when class, section or subject is missing, or when an optional-group
        /// subject has no optional subject chosen.
        /// </summary>
        public void fnLoadStudentName()
        {
            double Actualmarks = 0;
            double evaluatemarks = 0;
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null)
            { return; }
            else
            {
                if (ExamMarksDetail.Count > 0)
                {
                    for (int i = 0; i <= ExamMarksDetail.Count; i++)
                    {
                        ExamMarksDetail[0].Delete();
                        if (ExamMarksDetail.Count == 1 || i >= ExamMarksDetail.Count)
                        { i = 0; }
                    }
                }
                if (objClassName == null || objSection == null || objSubjectName == null)
                { return; }
                else
                {
                    XPCollection<StudentSection> coll;
                    // Optional-group subjects take only students whose first or second optional
                    // slot holds the chosen optional subject within that group, and this query has
                    // no school filter; other subjects take every student of the class, section,
                    // academic year and school.
                    if (objSubjectName.SubjectName.OptionalGroup)
                    {
                        if (objOptionalSubject == null) { return; }
                        else
                        {
                            coll = new XPCollection<StudentSection>(Session, DevExpress.Data.Filtering.CriteriaOperator.Parse("ClassName = ? and SectionName = ? and AcademicYearId = ? and ((OptionalSubject=? and OptionalGroup.OptionalGroup=?) or  (OptionalSubject1=?   and OptionalGroup1.OptionalGroup=?))", ClassName.ClassName, this.SectionName, AcademicYearId, this.OptionalSubject, SubjectName.SubjectName, this.OptionalSubject, SubjectName.SubjectName));
                        }
                    }
                    else
                    {
                        coll = new XPCollection<StudentSection>(Session, DevExpress.Data.Filtering.CriteriaOperator.Parse("ClassName = ? and SectionName = ? and AcademicYearId = ? and SchoolId=? ", ClassName.ClassName, this.SectionName, AcademicYearId, this.SchoolId));
                    }
                    if (coll == null) { return; }

                    foreach (StudentSection _data in coll)
                    {
                        {
                            // Each student starts at 0 marks, and the value changes only when the
                            // subject is evaluated and has at least one EvaluationSetting.
                            Actualmarks = 0;
                            evaluatemarks = 0;
                            if (objSubjectName.IsEvaluate)
                            {
                                // Settings owned by this subject name the source subjects to
                                // combine; for each one, the student's detail row in the sheet for
                                // that source subject supplies ActualMarks.
                                IList<EvaluationSetting> ColEvaluationSetting = ObjectSpace.GetObjects<EvaluationSetting>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ExamMarksSettingDetail=?", objSubjectName.Oid));
                                if (ColEvaluationSetting == null) { return; }
                                if (ColEvaluationSetting.Count > 0)
                                {
                                    foreach (EvaluationSetting oData in ColEvaluationSetting)
                                    {
                                        ExamMarksEntryDetail _detail = ObjectSpace.FindObject<ExamMarksEntryDetail>(DevExpress.Data.Filtering.CriteriaOperator.Parse("StudentName=? and ExamMarkEntry.SubjectName=?", _data, oData.SubjectName));
                                        if (_detail == null)
                                        {
                                            // If any source subject has no row for this student, a
                                            // message is shown and the whole rebuild stops,
                                            // keeping the rows already added for earlier students.
                                            Messaging.DefaultMessaging.Show("Marks Entry Not found for the Subject", "Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            return;
                                        }
                                        else
                                        {
                                            // Each source mark is scaled as ActualMarks *
                                            // ConvertTo / ExamMarks. Example: with ExamMarks 50
                                            // and sources at 40 and 30 marks, each with ConvertTo
                                            // 10, the values are 8 and 6, so Sum gives 14 and
                                            // BestOne keeps 8. With ExamMarks 0 the double
                                            // division gives infinity or NaN rather than an
                                            // exception.
                                            if (objSubjectName.EvaluateType == eMarksEvaluationMethod.Sum)
                                            {
                                                evaluatemarks = evaluatemarks + (_detail.ActualMarks * oData.ConvertTo / ExamMarks);
                                            }
                                            if (objSubjectName.EvaluateType == eMarksEvaluationMethod.BestOne)
                                            {
                                                if (_detail.ActualMarks * oData.ConvertTo / ExamMarks > evaluatemarks)
                                                {
                                                    evaluatemarks = _detail.ActualMarks * oData.ConvertTo / ExamMarks;
                                                }
                                            }


                                        }
                                    }
                                    Actualmarks = evaluatemarks;
                                }
                            }
                            ExamMarksEntryDetail _studDetail = ObjectSpace.FindObject<ExamMarksEntryDetail>(DevExpress.Data.Filtering.CriteriaOperator.Parse(String.Format("StudentName = '{0}'", _data.StudentName.Oid)));
                            // A row is added only when the lookup finds no existing detail; the
                            // new row takes this sheet, the StudentSection record and the computed
                            // marks.
                            if (_studDetail == null)
                            {
                                StudentSection Student = ObjectSpace.FindObject<StudentSection>(DevExpress.Data.Filtering.CriteriaOperator.Parse(String.Format("StudentName = '{0}'", _data.StudentName.Oid)));
                                _studDetail = ObjectSpace.CreateObject<ExamMarksEntryDetail>();
                                _studDetail.ExamMarkEntry = this;
                                _studDetail.StudentName = _data;
                                _studDetail.Marks = Actualmarks;
                                this.ExamMarksDetail.Add(_studDetail);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Narrows AvailableClassName to the ClassExams of the setting's exam, or removes the
        /// filter when no setting is chosen. It then clears ClassName if the current class has
        /// dropped out of the list, and that setter empties ClassNameList.
        /// </summary>
        private void RefreshAvailableClassName()
        {
            if (availableClassName == null) { return; }
            if (objExamName == null)
            {
                availableClassName.Criteria = null;
            }
            else
            {
                availableClassName.Criteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("ExamName = ?", objExamName.ExamName.Oid);
            }
            if (objClassName != null && availableClassName.IndexOf(objClassName) == -1)
            {
                ClassName = null;
            }
        }
    }
}
