/*
 * Builds a class section's progress report from entered exam marks, as XPO business objects in an
 * XAF app. Choosing SettingName copies its class into ClassName. Choosing SectionName then runs
 * fnLoadStudentName, so SettingName and ClassName should be chosen first because its queries use
 * them. For each student, fnLoadStudentName works out a mark for every final-mark subject, either
 * from a direct entry or rebuilt from component entries. It writes one SubjectFinalMarks row per
 * student and subject and one ProgressReportDetail row per student, then ranks the passing
 * students. ProgressReportDetail holds a student's totals, percentage, grade, result and rank.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Win.Core;
using DevExpress.Data.Filtering;
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects.Master;
using System.Windows.Forms;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Settings;
using System.Collections.Generic;




namespace ZalroTor.Module.BusinessObjects.StudentExam
{
    /// <summary>
    /// On save, the combination of SettingName, ClassName and SectionName must be unique across
    /// reports. Because SkipNullOrEmptyValues is false, empty values are compared as well and are
    /// not skipped.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Student Exam")]
    [System.ComponentModel.DisplayName("Progress Report")]
    [RuleCombinationOfPropertiesIsUnique("SettingName+ClassName+SectionName.RuleCombinationOfPropertiesIsUnique", DefaultContexts.Save, "SettingName,ClassName,SectionName", "ExamName+ClassName+SectionName", SkipNullOrEmptyValues = false)]

    public class ProgressReport : BaseObject, ISchoolDependent, IAcademicYearDependent, IDataInputDependent
    {

        /// <summary>
        /// Holds the object space that owns this object. AvailableClassName and fnLoadStudentName
        /// both set it with XPObjectSpace.FindObjectSpaceByObject before querying through it.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }
        public ProgressReport(Session session)
            : base(session)
        {

        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        #region ExamMarkSetting
        ExamMarkSetting objExamName;
        [RuleRequiredField("RuleRequiredField for ProgressReport:SettingName", DefaultContexts.Save)]
        [ImmediatePostData]
        public ExamMarkSetting SettingName
        {
            get
            {
                return objExamName;
            }
            set
            {

                SetPropertyValue("SettingName", ref objExamName, value);
                // Unlike the ClassName and SectionName setters, this one has no IsLoading check,
                // so ClassName is copied from the setting whenever a non-null setting is assigned.
                if (SettingName != null)
                    ClassName = SettingName.ClassName;
            }
        }
            #endregion

            #region ClassExams
        private XPCollection<ClassExams> availableClassName;
        private ClassExams objClassName;
        /// <summary>
        /// The lookup offers only ClassExams whose exam and class match those of the chosen
        /// SettingName, so its choices change as the setting changes.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ProgressReport:ClassName", DefaultContexts.Save)]
        [DataSourceCriteria("ExamName = '@This.SettingName.ExamName' and ClassName='@This.SettingName.ClassName.ClassName'")]
        [ImmediatePostData]
        public ClassExams ClassName
        {
            get { return objClassName; }
            set
            {
                SetPropertyValue("ClassName", ref objClassName, value);
                // ClassNameList is kept only for user edits, not while XPO loads the object. It
                // holds the class name string reached through the chosen ClassExams, and it
                // becomes empty when ClassName is cleared.
                if (!IsLoading)
                {
                    if (objClassName != null)
                    {
                        ClassNameList = objClassName.ClassName.ClassName;
                        ClassNameList = objClassName.ClassName.ClassName;
                    }
                    else
                        ClassNameList = string.Empty;
                }
            }
        }
            #endregion

            #region SectionMaster
        SectionMaster objSection;
        /// <summary>
        /// The section lookup is limited to sections whose ClassID matches the class behind the
        /// chosen ClassName.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ProgressReport:SectionName", DefaultContexts.Save)]
        [DataSourceCriteria("ClassID = '@This.ClassName.ClassName'")]
        [ImmediatePostData]
        public SectionMaster SectionName
        {
            get
            {
                return objSection;
            }
            set
            {

                SetPropertyValue("SectionName", ref objSection, value);
                // Picking a section in the UI rebuilds the whole report. Loading and saving are
                // excluded so that reading or committing a report does not recompute its rows.
                if (!IsLoading && !IsSaving)
                {
                    fnLoadStudentName();
                }
            }
        }
        #endregion

        #region AcademicYear

        /// <summary>
        /// This field, SchoolId and DataInput are required on save but hidden from the detail view,
        /// so something other than that form has to fill them before the report can be saved.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ProgressReport.AcademicYear", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }
        #endregion

        #region School

        [RuleRequiredField("RuleRequiredField for ProgressReport.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue("SchoolId", value); }
        }
        #endregion
        #region DataLocation
        [RuleRequiredField("RuleRequiredField for ProgressReport.DataInput", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public DataLocation DataInput
        {
            get { return GetPropertyValue<DataLocation>("DataInput"); }
            set { SetPropertyValue<DataLocation>("DataInput", value); }
        }
        #endregion
        /// <summary>
        /// Re-filters the cached AvailableClassName collection by the setting's exam Oid, or
        /// removes the filter when no setting is chosen. It does nothing until the collection has
        /// been created by its getter.
        /// </summary>
        private void RefreshAvailableClassName()
        {
            if (availableClassName == null)
            {
                return;
            }
            if (objExamName == null)
            {
                availableClassName.Criteria = null;
            }
            else
            {
                availableClassName.Criteria = CriteriaOperator.Parse("ExamName = ?", objExamName.ExamName.Oid);
            }
            // If the current ClassName is no longer in the filtered list, it is cleared. That goes
            // through the ClassName setter and so also empties ClassNameList.
            if ((objClassName != null) && (availableClassName.IndexOf(objClassName) == -1))
            {
                ClassName = null;
            }
        }

        /// <summary>
        /// Both child collections are aggregated, so their rows belong to this report and XPO
        /// deletes them along with it.
        /// </summary>
        [Aggregated]
        [Association("ProgressReportDetailReferenceFinalMarks", typeof(SubjectFinalMarks))]
        public XPCollection<SubjectFinalMarks> SubjectFinalMarks
        {
            get { return GetCollection<SubjectFinalMarks>("SubjectFinalMarks"); }
        }

        [Aggregated]
        [Association("ProgressReportReferenceDetail", typeof(ProgressReportDetail))]
        public XPCollection<ProgressReportDetail> ProgressReportDetails
        {
            get
            {
                return GetCollection<ProgressReportDetail>("ProgressReportDetails");
            }
        }

        [Browsable(false)]
        public XPCollection<ClassExams> AvailableClassName
        {
            get
            {
                // The collection is created on first access only. It starts as every ClassExams in
                // the object space and is then narrowed by RefreshAvailableClassName.
                if (availableClassName == null)
                {
                    ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
                    availableClassName = ObjectSpace.GetObjects<ClassExams>() as XPCollection<ClassExams>;
                    // AllowNone keeps UI bindings from adding or removing items in this lookup
                    // collection.
                    availableClassName.BindingBehavior = CollectionBindingBehavior.AllowNone;
                    RefreshAvailableClassName();
                }
                return availableClassName;
            }
        }

        [Browsable(false)]
        public string ClassNameList { get; set; }

        /// <summary>
        /// Recomputes the report for the chosen setting, class and section. Subjects come from the
        /// setting's final-mark details, and students come from the section. Each subject's mark is
        /// taken from the student's direct entry, or rebuilt from component entries scaled to the
        /// subject's ConvertTo. Results are written into SubjectFinalMarks and
        /// ProgressReportDetails but are not committed here.
        /// </summary>
        public void fnLoadStudentName()
        {
            // dblActual and dblExamConvert are per subject. dblConvert and dblTotalExamMarksSum
            // are totals per student. dblTotalMarksEarnedSum and dblempexam accumulate component
            // marks and component maxima for one subject. intrank and intrankcheck carry over
            // between students for ranking.
            double dblGrandTotal = 0;
            double dblTotalExamMarks = 0;
            double dblSubActual = 0;
            double dblConvert = 0;
            double dblSubConvert = 0;
            double dblTotalMarksEarned = 0;

            double dblTotalExamMarksSum = 0;
            double dblTotalMarksEarnedSum = 0;
            double dblempexam = 0;
            int intrank = 0;
            int intrankcheck = 0;
            int intmode;
            int intevaluate;
            ConstantInfo objResult;
            ConstantInfo objstaong;
            ConstantInfo objweak;


            // Without an owning object space nothing can be queried, so the method quietly does
            // nothing.
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null)
            {
                return;
            }

            // Year and school come from the criteria functions named in these strings, not from
            // this report's AcademicYearId and SchoolId properties.
            AcademicYearMaster objacademicyear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            School objschoolid = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("oid = CurrentUserSchoolId()"));

            // objstaong and objweak are the ConstantInfo rows with constantName 97 and ShortDesc
            // 'P' or 'F'. They serve as the pass and fail results for both subjects and students.
            objstaong = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 97 And ShortDesc = 'P'"));

            objweak = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 97 And ShortDesc = 'F'"));

            // Each detail with FinalMark true becomes one subject line of the report. If there are
            // none, the user sees a message and nothing is built.
            IList<ExamMarkSettingDetail> objmaster = ObjectSpace.GetObjects<ExamMarkSettingDetail>(CriteriaOperator.Parse("ExamMarksSetting=? and ExamMarksSetting.ClassName=?  and ExamMarksSetting.AcademicYearId=? and  ExamMarksSetting.SchoolId=? and FinalMark='True'", SettingName, ClassName, objacademicyear, objschoolid));
            if (objmaster == null || !(objmaster.Count > 0))
            {
                Messaging.DefaultMessaging.Show("Final Mark is not avilable", "Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {

                // Only students of the chosen class and section whose Status ShortDesc is 'A' are
                // included. ClassName must be non-null here because its ClassName is read.
                IList<StudentSection> objMarksentry = ObjectSpace.GetObjects<StudentSection>(CriteriaOperator.Parse("ClassName=? and SectionName=? and AcademicYearId=? and SchoolId=? and  Status.ShortDesc='A'", ClassName.ClassName, SectionName, objacademicyear, objschoolid));
                if (objMarksentry == null || !(objMarksentry.Count > 0))
                {
                    Messaging.DefaultMessaging.Show("Student List Not found", "Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
                else
                {
                    // Each student starts with a pass result and zero totals. A single failed
                    // subject later switches the student's result to objweak.
                    foreach (StudentSection item in objMarksentry)
                    {
                        dblConvert = 0;
                        dblTotalMarksEarned = 0;
                        dblGrandTotal = 0;
                        objResult = objstaong;
                        dblTotalExamMarksSum = 0;
                        dblTotalMarksEarnedSum = 0;
                        dblempexam = 0;


                        // One pass per final-mark subject. dblActual and dblExamConvert are
                        // declared inside the loop, so each subject's percentage uses only its own
                        // marks.
                        foreach (ExamMarkSettingDetail objMarks in objmaster)
                        {
                            intmode = 0;
                            dblTotalMarksEarnedSum = 0;
                            dblempexam = 0;

                            double dblActual = 0;
                            double dblExamConvert = 0;

                            ConstantInfo objindi = objstaong;
                            // Looks for this student's entry made directly against the final-mark
                            // detail. If it exists, intmode stays 0 and its marks are used as they
                            // are.
                            ExamMarksEntryDetail objindivalportiobn = ObjectSpace.FindObject<ExamMarksEntryDetail>(CriteriaOperator.Parse("ExamMarkEntry.SettingName=? and ExamMarkEntry.ClassName=? and ExamMarkEntry.SectionName=?  and ExamMarkEntry.SubjectName=? and ExamMarkEntry.AcademicYearId=? and  ExamMarkEntry.SchoolId=? And StudentName=?",objMarks.ExamMarksSetting.Oid,ClassName,SectionName, objMarks, objacademicyear, objschoolid, item));

                            // With no direct entry, intmode 1 rebuilds the subject's mark from the
                            // non-final details that share its subject name and type group.
                            if (objindivalportiobn == null)
                            {
                                intmode = 1;

                                IList<ExamMarkSettingDetail> objMark = ObjectSpace.GetObjects<ExamMarkSettingDetail>(CriteriaOperator.Parse("ExamMarksSetting=? and ExamMarksSetting.ClassName=?  and ExamMarksSetting.AcademicYearId=? and  ExamMarksSetting.SchoolId=? and SubjectName=? and SubjectTypeGroup=? and FinalMark='False'", SettingName, ClassName, objacademicyear, objschoolid, objMarks.SubjectName, objMarks.SubjectType));

                                if (objMark == null || !(objMark.Count > 0))
                                {
                                    Messaging.DefaultMessaging.Show("Marks Entry Not found : " + item.StudentName.StudentName + " / " + objMarks.SubjectName + "-" + objMarks.SubjectType, "NotFound", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    // Each "not found" message ends the whole method, not just
                                    // this student. Rows already created or changed for earlier
                                    // students and subjects stay in the object space, and ranking
                                    // is skipped.
                                    return;
                                }
                                foreach (ExamMarkSettingDetail sublist in objMark)
                                {
                                    // A plain component adds the student's ActualMarks to the
                                    // earned sum and its entry's ConvertTo to dblempexam, the
                                    // maximum that scaling later divides by.
                                    if (sublist.IsEvaluate == false)
                                    {
                                        ExamMarksEntryDetail objindivalportiobn1 = ObjectSpace.FindObject<ExamMarksEntryDetail>(CriteriaOperator.Parse("ExamMarkEntry.SettingName=? and ExamMarkEntry.ClassName=? and ExamMarkEntry.SectionName=?  and ExamMarkEntry.SubjectName=? and ExamMarkEntry.AcademicYearId=? and  ExamMarkEntry.SchoolId=? And StudentName=? and ExamMarkEntry.SubjectName.SubjectType=?", sublist.ExamMarksSetting.Oid, ClassName, SectionName, sublist, objacademicyear, objschoolid, item, sublist.SubjectType));
                                        if (objindivalportiobn1 == null)
                                        {
                                            
                                            Messaging.DefaultMessaging.Show("Marks Entry Not found : " + item.StudentName.StudentName + " / " + sublist.SubjectName + " / " + sublist.SubjectType, "NotFound", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            return;
                                        }
                                        dblTotalMarksEarnedSum += objindivalportiobn1.ActualMarks;
                                        dblempexam += objindivalportiobn1.ExamMarkEntry.ConvertTo;
                                    }
                                    else
                                    {
                                        // An evaluated component is built from its
                                        // EvaluationSetting items. Each item is scaled, and the
                                        // combined result is then rescaled to the component's own
                                        // ConvertTo.
                                        IList<EvaluationSetting> objGradesetting = ObjectSpace.GetObjects<EvaluationSetting>(CriteriaOperator.Parse("ExamMarksSettingDetail=?", sublist.Oid));
                                        if (objGradesetting == null || !(objGradesetting.Count > 0))
                                        {
                                            Messaging.DefaultMessaging.Show("Setting Not Found", "Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            return;
                                        }
                                        dblSubActual = 0;
                                        dblSubConvert = 0;
                                        dblTotalExamMarks = 0;
                                        double dblTotalActual = 0;
                                        double dblTotalConvert = 0;
                                        foreach (EvaluationSetting objGrade in objGradesetting)
                                        {
                                            intevaluate = 0;
                                            dblTotalActual = 0;
                                            dblTotalConvert = 0;
                                            // This lookup matches only setting, subject item,
                                            // subject type and student. Unlike the lookups above,
                                            // it does not filter by class, section, year or
                                            // school.
                                            ExamMarksEntryDetail objindivalportiobn1 = ObjectSpace.FindObject<ExamMarksEntryDetail>(CriteriaOperator.Parse("ExamMarkEntry.SettingName=? and ExamMarkEntry.SubjectName=?  and ExamMarkEntry.SubjectName.SubjectType=? And StudentName=?", objGrade.SubjectName.ExamMarksSetting, objGrade.SubjectName, objGrade.SubjectName.SubjectType, item));
                                            if (objindivalportiobn1 == null)
                                            {
                                                // With no entry for the item itself, the item's mark
                                                // is rebuilt by summing every entry for details that
                                                // share its setting, subject name and type group.
                                                intevaluate = 1;
                                                IList<ExamMarkSettingDetail> objMark1 = ObjectSpace.GetObjects<ExamMarkSettingDetail>(CriteriaOperator.Parse("ExamMarksSetting=? and SubjectName=? and SubjectTypeGroup=?", objGrade.SubjectName.ExamMarksSetting, objGrade.SubjectName.SubjectName, objGrade.SubjectName.SubjectType));
                                                if (objMark1 == null || !(objMark1.Count > 0))
                                                {
                                                    Messaging.DefaultMessaging.Show("Marks Entry Not found for the Subject :" + objGrade.SubjectName.SubjectName + "-" + objGrade.SubjectName.SubjectType, "NotFound", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    return;
                                                }
                                            
                                                foreach (ExamMarkSettingDetail arraymarks1 in objMark1)
                                                {
                                                    ExamMarksEntryDetail objindivalportiobn2 = ObjectSpace.FindObject<ExamMarksEntryDetail>(CriteriaOperator.Parse("ExamMarkEntry.SettingName=?  and ExamMarkEntry.SubjectName=?  and ExamMarkEntry.SubjectName.SubjectType=? And StudentName=?", arraymarks1.ExamMarksSetting.Oid, arraymarks1, arraymarks1.SubjectType, item));
                                                    if (objindivalportiobn2 == null)
                                                    {
                                                        Messaging.DefaultMessaging.Show("Marks Entry Not found for the Subject :" + arraymarks1 + "-" + arraymarks1.SubjectType, "NotFound", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                        return;
                                                    }
                                                    dblTotalActual += objindivalportiobn2.ActualMarks;
                                                    dblTotalConvert += objindivalportiobn2.ExamMarkEntry.ConvertTo;
                                                }


                                            }

                                            if (intevaluate == 0)
                                            {
                                                // A direct item entry adds ActualMarks * ExamMarks /
                                                // ConvertTo, and its ConvertTo is added to the
                                                // denominator. For example, 8 with ExamMarks 20 and
                                                // ConvertTo 10 adds 16 to dblSubActual and 10 to
                                                // dblSubConvert.
                                                dblSubActual += objindivalportiobn1.ActualMarks * objindivalportiobn1.ExamMarks / objindivalportiobn1.ExamMarkEntry.ConvertTo;
                                                dblSubConvert += objindivalportiobn1.ExamMarkEntry.ConvertTo;
                                            }
                                            else
                                            {
                                                // Scales the summed fallback entries to this
                                                // evaluation item's ConvertTo. For example, 18 of 25
                                                // with ConvertTo 10 gives 7.2. dblTotalActual and
                                                // dblTotalConvert are reset for each evaluation
                                                // item.
                                                dblTotalExamMarks = dblTotalActual * objGrade.SubjectName.ConvertTo / dblTotalConvert;
                                                dblSubActual += dblTotalExamMarks;
                                                dblSubConvert += objGrade.SubjectName.ConvertTo;
                                            }

                                        }
                                        // Rescales the item totals to the component's ConvertTo.
                                        // For example, dblSubActual 16 over dblSubConvert 20 with
                                        // ConvertTo 10 adds 8 to the earned sum and 10 to
                                        // dblempexam.
                                        dblTotalMarksEarnedSum += dblSubActual * sublist.ConvertTo / dblSubConvert;
                                        dblempexam += sublist.ConvertTo;
                                    }
                                    
                                    

                                }
                            }
                            // Either branch adds the subject's mark and maximum to the student
                            // totals. The subject then passes when Math.Round(dblActual) reaches
                            // PassMark. Math.Round uses banker's rounding by default, so 34.6
                            // passes a mark of 35 but 34.5 rounds to 34 and fails.
                            if (intmode == 0)
                            {
                                dblTotalExamMarksSum += objindivalportiobn.ActualMarks;
                                dblActual += objindivalportiobn.ActualMarks;
                                dblConvert += objindivalportiobn.ExamMarkEntry.ConvertTo;
                                dblExamConvert += objindivalportiobn.ExamMarkEntry.ConvertTo;
                            }
                            else if(intmode==1)
                            {
                                // Scales the summed component marks to this subject's final
                                // ConvertTo. For example, 60 earned out of a component total of
                                // 80, with ConvertTo 50, gives 60 * 50 / 80 = 37.5.
                                // dblTotalMarksEarnedSum and dblempexam are reset per subject.
                                dblTotalMarksEarned = dblTotalMarksEarnedSum * objMarks.ConvertTo / dblempexam;
                                dblTotalExamMarksSum += dblTotalMarksEarned;
                                dblActual += dblTotalMarksEarned;
                                dblConvert += objMarks.ConvertTo;
                                dblExamConvert += objMarks.ConvertTo;
                            } if (Math.Round(dblActual) >= objMarks.PassMark)
                                objindi = objstaong;
                            else
                                objindi = objweak;

                            // The subject percentage uses unrounded marks. For example, 37.5 out
                            // of 50 gives 75. These are doubles, so a zero maximum yields NaN or
                            // infinity rather than an exception.
                            dblGrandTotal = (dblActual / dblExamConvert) * 100;
                            // A grade matches when its category equals the student's class
                            // category or is null, and its FromPercentage to ToPercentage range
                            // contains the percentage. FindObject returns null when no grade fits.
                            GradeMaster objGradeMaster1 = ObjectSpace.FindObject<GradeMaster>(CriteriaOperator.Parse("(Category=? or Category is null ) and FromPercentage <= ? And ToPercentage >= ?", item.ClassName.Category, dblGrandTotal, dblGrandTotal));
                            // The second argument makes the search include uncommitted objects, so
                            // rerunning before saving updates the rows made earlier instead of
                            // adding duplicates.
                            SubjectFinalMarks objFinalReport = ObjectSpace.FindObject<SubjectFinalMarks>(CriteriaOperator.Parse("ProgressReportNo = ? And StudentName = ? And SubjectName = ?", this, item, objMarks.SubjectName), true);
                            if (objFinalReport == null)
                            {
                                objFinalReport = ObjectSpace.CreateObject<SubjectFinalMarks>();
                            }
                            objFinalReport.ProgressReportNo = this;
                            objFinalReport.StudentName = item;
                            objFinalReport.SubjectName = objMarks.SubjectName;
                            objFinalReport.TotalMarksEarned = Math.Round(dblActual);
                            objFinalReport.TotalExamMarks = dblExamConvert;
                            objFinalReport.PassMarks = objMarks.PassMark;
                            objFinalReport.Percentage = dblGrandTotal;
                            objFinalReport.Grade = objGradeMaster1;
                            objFinalReport.Result = objindi;

                            SubjectFinalMarks.Add(objFinalReport);
                            // Any failed subject marks the whole student as failed. Once set,
                            // objResult stays objweak for the rest of this student's subjects.
                            if (objFinalReport.Result.ShortDesc == "F")
                            {
                                objResult = objweak;
                            }
                           
                        }
                        // dblTotalExamMarks is reused here as the student's overall percentage.
                        // For example, 37.5 + 42.4 earned out of 50 + 50 gives 79.9.
                        dblTotalExamMarks = (dblTotalExamMarksSum / dblConvert) * 100;
                        GradeMaster objGradeMaster = ObjectSpace.FindObject<GradeMaster>(CriteriaOperator.Parse("(Category=? or Category is null ) and FromPercentage <= ? And ToPercentage >= ?", item.ClassName.Category, dblTotalExamMarks, dblTotalExamMarks));

                        // As with subject rows, this includes uncommitted objects, so there is one
                        // detail row per student and report even across reruns.
                        ProgressReportDetail objprogressreport = ObjectSpace.FindObject<ProgressReportDetail>(CriteriaOperator.Parse("ProgressReportNo = ? And StudentName = ?", this, item), true);
                        if (objprogressreport == null)
                        {
                            objprogressreport = ObjectSpace.CreateObject<ProgressReportDetail>();
                        }
                        objprogressreport.StudentName = item;
                        // The stored total is the rounded sum of unrounded subject marks. In the
                        // example above that gives 80, which may differ from the sum of the
                        // rounded subject totals.
                        objprogressreport.TotalMarksEarned = Math.Round(dblTotalExamMarksSum);
                        objprogressreport.TotalExamMarks = dblConvert;
                        objprogressreport.Percentage = dblTotalExamMarks;
                        objprogressreport.Grade = objGradeMaster;
                        objprogressreport.Result = objResult;
                        ProgressReportDetails.Add(objprogressreport);
                    }
                    // Sorting by TotalMarksEarned, highest first, makes the following loop visit
                    // students in ranking order.
                    ProgressReportDetails.Sorting = new SortingCollection(new SortProperty[]
                                    {
                                    new SortProperty("[TotalMarksEarned]", DevExpress.Xpo.DB.SortingDirection.Descending)
                                    }
                        );
                    // Dense ranking among passing students: equal totals share a rank, and the
                    // next distinct total gets the next number. For example, 450, 450, 430 become
                    // 1, 1, 2. Students not marked 'P' are skipped and keep their previous Rank.
                    // Because intrankcheck starts at 0, a first passing total of 0 keeps rank 0.
                    foreach (ProgressReportDetail results in ProgressReportDetails)
                    {
                        if (results.Result.ShortDesc == "P")
                        {
                            if (intrankcheck != results.TotalMarksEarned)
                            {
                                intrank++;
                                intrankcheck = (int)results.TotalMarksEarned;
                            }
                            results.Rank = intrank;
                        }

                    }

                }
            }
        }
    }
    }

namespace ZalroTor.Module.BusinessObjects.StudentExam
{
    /// <summary>
    /// One student's line in a progress report, filled by ProgressReport.fnLoadStudentName. It
    /// holds the summed marks, the overall percentage, the grade, the result and the rank.
    /// </summary>
    [DefaultClassOptions]
     [NavigationItem(false)]
    public class ProgressReportDetail : BaseObject
    {

        public ProgressReportDetail(Session session) : base(session) {}

        public override void AfterConstruction()
        {
            base.AfterConstruction();

        }

        /// <summary>
        /// The other side of ProgressReport.ProgressReportDetails. Adding a row to that collection
        /// sets this reference.
        /// </summary>
        ProgressReport objProgressReportNo;
        [Association("ProgressReportReferenceDetail")]
        public ProgressReport ProgressReportNo
        {
            get
            {
                return objProgressReportNo;
            }
            set
            {
                SetPropertyValue("ProgressReportNo", ref objProgressReportNo, value);
            }
        }

        StudentSection objStudentName;
        [RuleRequiredField("Rulerequired for ProgressReportdetail:StudentName", DefaultContexts.Save)]
        public StudentSection StudentName
        {
            get
            {
                return objStudentName;
            }
            set
            {
                SetPropertyValue("StudentName", ref objStudentName, value);
            }
        }

        /// <summary>
        /// Set by fnLoadStudentName to the rounded sum of the student's subject marks.
        /// </summary>
        private double dblTotalMarksEarned;
        [RuleRequiredField("Rulerequired for ProgressReportdetail:TotalMarksEarned", DefaultContexts.Save)]
        public double TotalMarksEarned
        {
            get
            {
                return dblTotalMarksEarned;
            }
            set
            {
                SetPropertyValue("TotalMarksEarned", ref dblTotalMarksEarned, value);
            }
        }
        /// <summary>
        /// The sum of the subjects' ConvertTo values, the maximum that TotalMarksEarned is measured
        /// against.
        /// </summary>
        private double dblTotalExamMarks;
        [RuleRequiredField("Rulerequired for ProgressReportdetail:TotalExammarks", DefaultContexts.Save)]
        public double TotalExamMarks
        {
            get
            {
                return dblTotalExamMarks;
            }
            set
            {
                SetPropertyValue("TotalExamMarks", ref dblTotalExamMarks, value);
            }
        }
        /// <summary>
        /// The unrounded overall percentage, computed before TotalMarksEarned is rounded.
        /// </summary>
        private double dblPercentage;
        [RuleRequiredField("Rulerequired for ProgressReportdetail:Percentage", DefaultContexts.Save)]
        public double Percentage
        {
            get
            {
                return dblPercentage;
            }
            set
            {
                SetPropertyValue("Percentage", ref dblPercentage, value);
            }
        }
        GradeMaster objGrade;
        [RuleRequiredField("Rulerequired for ProgressReportdetail:Grade", DefaultContexts.Save)]
        public GradeMaster Grade
        {
            get
            {
                return objGrade;
            }
            set
            {
                SetPropertyValue("Grade", ref objGrade, value);
            }
        }
        /// <summary>
        /// The lookup offers only ConstantInfo rows with constantName 97, the same group the pass
        /// and fail results come from.
        /// </summary>
        ConstantInfo objResult;
        [RuleRequiredField("RulerequiredField for ProgressReportdetail:Result", DefaultContexts.Save)]
        [DataSourceCriteria("constantName = 97")]
        public ConstantInfo Result
        {
            get
            {
                return objResult;
            }
            set
            {
                SetPropertyValue("Result", ref objResult, value);
            }
        }
        
        /// <summary>
        /// Assigned only to students whose result ShortDesc is 'P'; other rows keep whatever value
        /// they already had.
        /// </summary>
        private int intRank;
        [RuleRequiredField("Rulerequired for ProgressReportdetail:Rank", DefaultContexts.Save)]
        public int Rank
        {
            get
            {
                return intRank;
            }
            set
            {
                SetPropertyValue("Rank", ref intRank, value);
            }
        }
        /// <summary>
        /// Not set by fnLoadStudentName, so it stays as entered on the row across recomputation.
        /// </summary>
        private string strComments;
        public string Comments
        {
            get
            {
                return strComments;
            }
            set
            {
                SetPropertyValue("Comments", ref strComments, value);
            }
        }
    }
}
