/*
 * Builds a class-section progress report for one assessment from a Generate action on
 * ProgressEntry list views. The action opens StuProgress_Frm to choose the plan, assessment,
 * class, section and subject-category rows. generate then clears earlier rows of the matching
 * ProgressEntry and walks every active student. For each checked category row it calls
 * GetfromMarksEntry, which works from completed mark entries, or GetfromSetting, which combines
 * earlier assessments' SubjectFinalGrade rows. Both helpers write FinalGrade and SubjectFinalGrade
 * objects and add main-subject totals to shared instance fields. generate reads those fields back
 * into one ProgressEntryDetail per student, ranks passing students, and runs SQL that fills
 * overall grades, section statistics, pass/fail counts and extra summary FinalGrade rows.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ListView = DevExpress.ExpressApp.ListView;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Scholastic;
using System.Collections.Generic;
using System.Linq;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using DevExpress.ExpressApp.Win.Core;
using System.Collections;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.Settings;
using DevExpress.XtraSplashScreen;

namespace ZalroTor.Module.Win.Controllers.CBSE
{
    /// <summary>
    /// Most working values live in instance fields rather than parameters. generate resets the
    /// student accumulators at the top of its student loop, the two helpers add to them, and
    /// generate then reads them in its main-subject summary. Changing the order of these calls
    /// changes the totals.
    /// </summary>
    public class StudentProgress : ViewController
    {
        /// <summary>
        /// ClassName and SectionName come either from the exam plan or from the dialog's class and
        /// section boxes, depending on the assessment type. They are copied onto the ProgressEntry
        /// and select which StudentSection rows are processed.
        /// </summary>
        ClassMaster ClassName;
        SectionMaster SectionName;
        /// <summary>
        /// objAcademicyear and objSchool are set at the start of generate. GetfromMarksEntry reuses
        /// them when it looks up the staff member who handles a subject.
        /// </summary>
        AcademicYearMaster objAcademicyear;
        School objSchool;
        /// <summary>
        /// objFinalGrade is a shared scratch reference. Each FinalGrade row is created or found,
        /// assigned here, and then filled in. A row created earlier stays pending in the
        /// ObjectSpace after the reference moves on, and the next CommitChanges saves it.
        /// </summary>
        FinalGrade objFinalGrade;
        /// <summary>
        /// GradeS holds the result of the most recent GradeSetting range lookup. Every method
        /// overwrites it, so it only means something right after the lookup that set it.
        /// </summary>
        GradeSetting GradeS;
        SimpleAction GenProgress;
        DetailView dv;
        /// <summary>
        /// FStuProgress is the dialog, kept after it closes. generate reads its plan, assessment,
        /// class and section boxes, its label text and dataGridView1. The Execute handler reads
        /// txtBestof and dataGridView3.
        /// </summary>
        StuProgress_Frm FStuProgress;
        IList<StudentSection> objStudentName = null;
        /// <summary>
        /// objAssessmentSetting is loaded by generate for the current category row just before
        /// GetfromSetting iterates it. objScholsticSetting is loaded just before GetfromMarksEntry
        /// iterates it. GetfromSetting declares its own local of the same name, so it does not
        /// touch this field.
        /// </summary>
        IList<AssessmentSettingDetail> objAssessmentSetting = null;
        IList<MarkEntrySetting> objScholsticSetting = null;
        /// <summary>
        /// mainSubmark holds one row per non-constant main subject, as strings: earned mark, exam
        /// marks, SectionSubject Oid and the Taken4Eval flag. GetfromMarksEntry fills it, and
        /// generate sorts it for the best-of total. It is allocated in the Execute handler only
        /// when constant subjects are chosen.
        /// </summary>
        string[][] mainSubmark;
        /// <summary>
        /// dblTotalMarks, dblPercentage and dblMarksEarned are reset for each student. The helpers
        /// add every counted main subject's earned and exam marks, and generate turns the sums into
        /// the student's total and percentage.
        /// </summary>
        double dblTotalMarks = 0;
        double dblPercentage = 0;
        double dblMarksEarned = 0;
        /// <summary>
        /// StrSubject is the SectionSubject currently being processed. For optional-group subjects
        /// it is replaced by the student's or the entry's optional subject. It also appears in the
        /// error message of GetfromMarksEntry.
        /// </summary>
        SectionSubject StrSubject = null;
        /// <summary>
        /// SubjectTeacher is cleared at the start of each subject and filled by the first
        /// successful lookup. It is stored on that subject's SubjectFinalGrade.
        /// </summary>
        StaffClassSubjectHandling SubjectTeacher = null;
        int NoofMainSub = 0;
        /// <summary>
        /// PS is the scale type of the subject most recently read from a MarkEntrySetting.
        /// generate's main-subject grade lookup uses whatever value the last processed subject left
        /// here.
        /// </summary>
        PointScale PS = 0;
        PointScale MainSubPS = 0;
        /// <summary>
        /// Absent and ExamResult are the student-level flags for main subjects. The helpers set
        /// Absent when any counted main subject is absent and clear ExamResult when any counted
        /// main subject fails. Either one makes the student's overall result the Fail constant.
        /// </summary>
        bool Absent = false;
        bool ExamResult = true;
        /// <summary>
        /// dblConvertionMark takes the conversion mark of the grade of the last counted main
        /// subject. Under the CCE pattern the student's total is rescaled to this value.
        /// </summary>
        double dblConvertionMark = 0;
        eMarksEvaluationMethod eMethod = 0;
        /// <summary>
        /// TotNonConstSub counts the mainSubmark rows filled for the current student and doubles as
        /// the next free index. generate applies best-of only when it is above zero.
        /// </summary>
        int TotNonConstSub = 0;
        /// <summary>
        /// intConstsub and strconstantsub come from the dialog. A main subject whose StrSubject
        /// text equals strconstantsub is always counted. The other main subjects compete, and only
        /// the intbestof highest-scoring ones are counted.
        /// </summary>
        int intConstsub = 0;
        string strconstantsub = "";
        int intbestof = 0;
        /// <summary>
        /// objPass and objFail are the ConstantInfo rows with ShortDesc 'P' and 'F'. Results are
        /// assigned from and compared against these exact objects, so the checks compare
        /// references, not text.
        /// </summary>
        ConstantInfo objPass = null;
        ConstantInfo objFail = null;
        private IContainer components = null;
    
        /// <summary>
        /// Limits the controller to ProgressEntry list views and creates the Generate action in the
        /// View category, with its Execute event wired to StudentProgress_Execute.
        /// </summary>
        public StudentProgress()
        {
            InitializeComponent();
            RegisterActions(components);
            TargetObjectType = typeof(ProgressEntry);
            TargetViewType = ViewType.ListView;

            GenProgress = new SimpleAction(this, "Generate", PredefinedCategory.View);
            GenProgress.ImageName = "BO_StateMachine";
            GenProgress.ToolTip = "Generate a Student Progress";
            GenProgress.Execute += StudentProgress_Execute;
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            // The action is enabled only while Captions.ExamProgressGenerate is true. The value is
            // registered under the "EditMode" key of the action's Enabled list.
            GenProgress.Enabled.SetItemValue("EditMode", Captions.ExamProgressGenerate);
        }

        /// <summary>
        /// In a list view, shows the dialog and stops unless it returns OK, then copies the
        /// constant-subject and best-of settings into fields before generating. Convert.ToInt16
        /// throws on a non-numeric best-of text, and the exception is not caught here, so
        /// generation does not start.
        /// </summary>
        void StudentProgress_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            if (View is ListView)
            {
                FStuProgress = new StuProgress_Frm();
                if (FStuProgress.ShowDialog() != DialogResult.OK)
                    return;
                intConstsub = FStuProgress.intConstantsub;
                strconstantsub = FStuProgress.strconstantsub;
                intbestof = Convert.ToInt16(FStuProgress.txtBestof.Text);
                if (intConstsub > 0)
                {
                    // Sizes mainSubmark to the number of dataGridView3 rows minus the constant
                    // subjects. For example, 6 rows with 1 constant subject give 5 slots, one for
                    // each competing main subject.
                    int nr = FStuProgress.dataGridView3.Rows.Count - intConstsub;
                    mainSubmark = new string[nr][];
                }
                // Status true makes generate commit once more at the very end, after all SQL
                // statements have run.
                generate(sender, e, true);
            }
            else
            {
                generate(sender, e);
            }
           
        }

        /// <summary>
        /// Runs the whole generation inside try/catch. It resolves the context, clears or creates
        /// the ProgressEntry, processes each student, then ranks students and runs the SQL
        /// post-processing. Any exception is shown in a message box, and the finally block closes
        /// the wait form.
        /// </summary>
        private void generate(object sender, SimpleActionExecuteEventArgs e, bool Status = false)
        {
            try
            {
                // This value from the event arguments is replaced below by a lookup of the
                // ProgressEntry that matches the dialog choices.
                ProgressEntry objProgressEntry = (ProgressEntry)e.CurrentObject;

                if (ObjectSpace == null)
                    return;

                // CurrentAcademicYearId, CurrentUserSchoolId and, further down, CurrentUserId and
                // CurrentDataInput are criteria functions. They resolve the session's year,
                // school, user and data location inside the query itself.
                AcademicYearMaster objAcademicYr = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                objSchool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("oid = CurrentUserSchoolId()"));
                objAcademicyear = objAcademicYr;
                objPass = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 97 And ShortDesc = 'P'"));
                objFail = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 97 And ShortDesc = 'F'"));
                // Finds the exam plan whose name matches the dialog selection within the current
                // school and year. The assessment is then found by its Description matching the
                // chosen text.
                SectionExamPlanning objPlan = ObjectSpace.FindObject<SectionExamPlanning>(CriteriaOperator.Parse("PlanningName=? and MasterId.SchoolId = ? and MasterId.AcademicYearId=?",
                                              FStuProgress.cboPlan.SelectedItem, objSchool, objAcademicYr));
                ConstantInfo objAssessment = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("Description=?",
                                              FStuProgress.cboAssess.SelectedItem));

                // FASA assessments other than "Final" take class and section from the plan and
                // match an existing entry by plan. All other assessments take class and section
                // from the dialog and match by class and section. Both matches also filter on
                // assessment, school and year.
                if (objAssessment.constantName == ConstantInfo.ConstantName.FASA && objAssessment.Description !="Final")
                {
                    ClassName = objPlan.ClassName;
                    SectionName = objPlan.SectionName;
                    objProgressEntry = ObjectSpace.FindObject<ProgressEntry>(CriteriaOperator.Parse("PlanningName=? and Assessments=? and SchoolId=? and AcademicYearId=?",
                                              objPlan, objAssessment, objSchool, objAcademicYr));
                }
                else
                {
                    ClassMaster objclass = ObjectSpace.FindObject<ClassMaster>(CriteriaOperator.Parse("ClassName=?",
                                                        FStuProgress.cboClass.SelectedItem));
                    SectionMaster objSections = ObjectSpace.FindObject<SectionMaster>(CriteriaOperator.Parse("ClassID=? and SectionName=? ",
                                                  objclass,FStuProgress.cboSection.SelectedItem));
                    ClassName = objclass;
                    SectionName = objSections;
                    objProgressEntry = ObjectSpace.FindObject<ProgressEntry>(CriteriaOperator.Parse("ClassName=? and SectionName=? and  Assessments=? and SchoolId=? and AcademicYearId=?",
                                              ClassName, SectionName, objAssessment, objSchool, objAcademicYr));
                }

                 SplashScreenManager.ShowForm(typeof(WaitForm1));
                 SplashScreenManager.Default.SetWaitFormDescription("Processing Existing Data Removing............");

                //************Remove in Derfult Sub Marks Entry data
                if (objProgressEntry != null)
                {
                        ZalroTor.Module.BusinessObjects.StudentInfo.Func.DeleteQuery("Delete from dbo.FinalGrade where ProgressEntry = '" + objProgressEntry.Oid + "'");
                        ZalroTor.Module.BusinessObjects.StudentInfo.Func.DeleteQuery("Delete from dbo.SubjectFinalGrade where ProgressEntry = '" + objProgressEntry.Oid + "'");
                        ZalroTor.Module.BusinessObjects.StudentInfo.Func.DeleteQuery("Delete from dbo.ProgressEntryDetail where ProgressEntry = '" + objProgressEntry.Oid + "'");
                        DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Clear Existing Data .............", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                //***************ProgressEntry *************************************
                if (objProgressEntry == null)
                {
                    objProgressEntry = ObjectSpace.CreateObject<ProgressEntry>();
                    objProgressEntry.Status = "Generated  on " + DateTime.Now.ToString();
                }
                else
                {
                    objProgressEntry.CompletedDate = DateTime.Now;
                    objProgressEntry.Status = "Re-Generated on " + DateTime.Now.ToString();
                }

                objProgressEntry.Assessments = objAssessment;
                objProgressEntry.PlanningName = objPlan;
                objProgressEntry.ClassName = ClassName;
                objProgressEntry.SectionName = SectionName;
                objProgressEntry.AcademicYearId = objAcademicYr;
                // The entry starts as Pending and is set to Completed only after every student
                // has been processed.
                objProgressEntry.InchargeStatus = TaskStatus.Pending;
                // The dialog's message label text is stored on the entry as the evaluation setting
                // description.
                objProgressEntry.EvaluateAsperSetting = FStuProgress.lblMsg.Text;
                objProgressEntry.SchoolId = objSchool;
                objProgressEntry.UserInput = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
                objProgressEntry.EntryPerson = objProgressEntry.UserInput.StaffName;
                objProgressEntry.DataInput = ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                objProgressEntry.Save();
                // Commits the header before any student is processed. Later SQL filters on this
                // entry's Oid, and detail rows committed per student refer to it.
                ObjectSpace.CommitChanges();
                
                //***************End of ProgressEntry *************************************

                objStudentName = ObjectSpace.GetObjects<StudentSection>(CriteriaOperator.Parse(
                                                    "ClassName = ? and SectionName =? and Status.ShortDesc='A' " +
                                                        "and SchoolId =? and AcademicYearId =?",
                                                         objProgressEntry.ClassName, objProgressEntry.SectionName, objSchool, objAcademicYr));

                // Only students whose Status ShortDesc is 'A' in this class, section, school and
                // year are processed. If none exist, the method returns here with the old rows
                // already deleted and the header already committed as Pending.
                if (objStudentName == null || objStudentName.Count <= 0)
                {
                    DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Student List Not found", "Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // counter is the 1-based position of the current student, used only for the
                // progress caption.
                int counter = 0;
                SplashScreenManager.Default.SetWaitFormDescription("Processing Starting ............");
                foreach (StudentSection objStudentSec in objStudentName)
                {
                    counter++;
                    // These shared accumulators must be cleared before the category loop, because
                    // the helpers only add to them or set them.
                    dblPercentage = 0;
                    dblMarksEarned = 0;
                    dblTotalMarks = 0;
                    NoofMainSub = 0;
                    PS = 0;
                    Absent = false;
                    TotNonConstSub = 0;
                    ExamResult = true;
                    dblConvertionMark = 0;
                    eMethod = 0;
                    // Estimates two seconds per remaining student. For example, with 100 students
                    // at counter 10, 90 remain, tot is 180, and the caption shows 3:0.
                    int timerInSeconds = objStudentName.Count - counter;
                    int tot = 2 * timerInSeconds;
                    int sec = tot % 60;
                    int min = Math.Abs(tot / 60);
                    SplashScreenManager.Default.SetWaitFormCaption("Please Wait       " + counter + " / " + objStudentName.Count + "    ( " + min + ":" + sec + " Secs )");
                    //*************get the Entry From Assessment Setting ************
                    foreach (DataGridViewRow dr in FStuProgress.dataGridView1.Rows)
                    {
                        // Each dataGridView1 row is one subject category. Cell 0 holds the enum
                        // name, cell 1 says whether the category is processed, and cell 2 picks
                        // the assessment-setting path over the marks-entry path. A name that does
                        // not match SubjectCategory makes Enum.Parse throw.
                        SubjectCategory sCatagory = (SubjectCategory)Enum.Parse(typeof(SubjectCategory), dr.Cells[0].Value.ToString());
                        if (Convert.ToBoolean(dr.Cells[1].Value))
                        {
                            if (Convert.ToBoolean(dr.Cells[2].Value))
                            {
                                // The setting path needs AssessmentSettingDetail rows for this
                                // year, school, assessment and category. Without them generation
                                // stops with a message, and students already processed stay
                                // committed.
                                objAssessmentSetting = ObjectSpace.GetObjects<AssessmentSettingDetail>(CriteriaOperator.Parse(
                                                    "MasterId.AcademicYearId =? and MasterId.SchoolId =? and  MasterId.Assessments=? and MasterId.SubjectCategory=?",
                                                     objAcademicYr, objSchool, objProgressEntry.Assessments, sCatagory));
                                if (objAssessmentSetting == null || objAssessmentSetting.Count == 0)
                                {
                                    DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("AssessmentSetting Settings is not avilable for " + objProgressEntry.Assessments + "-" + sCatagory, "Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }
                                // A false return means a message was already shown, so generation
                                // stops for all remaining students.
                                if (!GetfromSetting(sCatagory, objProgressEntry, objStudentSec))
                                    return;
                            }
                            else
                            {
                                // The marks-entry path reads the MarkEntrySetting rows of this
                                // class, section and plan whose subject belongs to the category.
                                objScholsticSetting = ObjectSpace.GetObjects<MarkEntrySetting>(
                                                    CriteriaOperator.Parse("ClassName=? and SectionName=? and PlanningName=? and SubjectName.SubjectCategory=?",
                                                    objProgressEntry.ClassName, objProgressEntry.SectionName, objProgressEntry.PlanningName, sCatagory));
                                if (objScholsticSetting == null || objScholsticSetting.Count <= 0)
                                {
                                    DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Settings is not avilable for " + objProgressEntry.PlanningName + "-" + sCatagory, "Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }
                                if (!GetfromMarksEntry(sCatagory, objProgressEntry, objStudentSec))
                                    return;
                            }
                        }
                        //*******************School Central Calcuation *************
                        if (sCatagory == SubjectCategory.MainSubjects)
                        {
                            // The main-subject summary runs once per student, when the loop
                            // reaches the MainSubjects row, whether or not that row was checked.
                            double TotMarks = 0;
                            double ExamMarks = 0;
                           
                            // With constant subjects, the competing main subjects are sorted by
                            // earned mark, highest first, and the top intbestof are added to the
                            // totals. For example, with marks 80, 70 and 65 and best-of 2, 150 is
                            // added to dblMarksEarned, along with the exam marks of those two
                            // subjects.
                            if (intConstsub > 0 && TotNonConstSub > 0)
                            {
                                string[][] sortedmainsubmark = Enumerable.ToArray(mainSubmark.OrderByDescending(i => Convert.ToDouble(i[0])));
                                for (int i = 0; i < intbestof ; i++)
                                {
                                    dblMarksEarned +=  Convert.ToDouble(sortedmainsubmark[i][0]);
                                    dblTotalMarks += Convert.ToDouble(sortedmainsubmark[i][1]);
                                    SubjectFinalGrade objFinalGradeSub = ObjectSpace.FindObject<SubjectFinalGrade>(CriteriaOperator.Parse
                                                        ("SubjectName =? and StudentName= ? and ProgressEntry=?", sortedmainsubmark[i][2], objStudentSec, objProgressEntry));
                                    if (objFinalGradeSub != null)
                                    {
                                        // Each subject chosen for the best-of total is flagged
                                        // Taken4Eval on its SubjectFinalGrade in this entry and
                                        // committed right away.
                                        objFinalGradeSub.Taken4Eval = true;
                                        objFinalGradeSub.Save();
                                        ObjectSpace.CommitChanges();
                                    }
                                    // A chosen subject stored with Taken4Eval false had a failing
                                    // or missing-grade result in GetfromMarksEntry, so it fails
                                    // the whole student.
                                    if (!Convert.ToBoolean(sortedmainsubmark[i][3]))
                                        ExamResult = false;
                                }
                            }
                            
                            // Under the CCE pattern the earned share is rescaled to the conversion
                            // mark, and the grade is looked up on that mark. For example, 340 of
                            // 500 with conversion 100 gives 68.0 marks and 68.0 percent. If
                            // dblTotalMarks is zero, TotMarks and the percentage stay 0.
                            if (Captions.CCEPattern == CCEPattern.CCE)
                            {
                                if (dblTotalMarks > 0)
                                    TotMarks = Math.Round((dblMarksEarned / dblTotalMarks * dblConvertionMark), 1);
                                if (dblTotalMarks > 0)
                                    dblPercentage = Math.Round((TotMarks / dblConvertionMark * 100), 1);
                                ExamMarks = dblConvertionMark;
                                GradeS = ObjectSpace.FindObject<GradeSetting>(CriteriaOperator.Parse("Scale =? and FromRange<= ? and ToRange>=? and Pattern=?", PS, TotMarks, TotMarks, Captions.CCEPattern));
                            }
                            else
                            {

                                // Other patterns keep the raw earned total and grade on the
                                // percentage. For example, 340 of 500 gives TotMarks 340 and 68.0
                                // percent, and ExamMarks is 500.
                                if (dblTotalMarks > 0)
                                    TotMarks = Math.Round(dblMarksEarned, 1);
                                if (dblTotalMarks > 0)
                                    dblPercentage = Math.Round((TotMarks / dblTotalMarks * 100), 1);
                                ExamMarks =dblTotalMarks;

                                GradeS = ObjectSpace.FindObject<GradeSetting>(CriteriaOperator.Parse("Scale =? and FromRange<= ? and ToRange>=? and Pattern=?",
                                                    PS, dblPercentage, dblPercentage, Captions.CCEPattern));
                            }
                            // Reuses the student's detail row if one exists for this entry;
                            // otherwise it creates a new one.
                            ProgressEntryDetail objProEntryDetail = ObjectSpace.FindObject<ProgressEntryDetail>(CriteriaOperator.Parse("ProgressEntry=? and StudentName=?", objProgressEntry, objStudentSec));
                            if (objProEntryDetail == null)
                            {
                                objProEntryDetail = ObjectSpace.CreateObject<ProgressEntryDetail>();
                            }
                            objProEntryDetail.ProgressEntry = objProgressEntry;
                            objProEntryDetail.StudentName = objStudentSec;
                            objProEntryDetail.Absent = Absent;
                            objProEntryDetail.TotalMarksEarned = TotMarks;
                            objProEntryDetail.TotalExamMarks = ExamMarks;
                            objProEntryDetail.Percentage = dblPercentage;
                            objProEntryDetail.Grade = GradeS;
                            // The student passes only when no counted main subject was absent and
                            // none failed.
                            if (!Absent && ExamResult)
                                objProEntryDetail.Result = objPass;
                            else
                                objProEntryDetail.Result = objFail;
                            objProgressEntry.ProgressEntryDetail.Add(objProEntryDetail);
                        }
                        //***************End of School Central Calcuation *************
                    }
                    // Commits per student, so a later stop keeps all earlier students' rows.
                    ObjectSpace.CommitChanges();

                }

                // StatusUpdate runs after the status is set to Completed.
                objProgressEntry.InchargeStatus = TaskStatus.Completed;
                // StatusUpdate runs on the entry after the rows of all students have been
                // committed.
                objProgressEntry.StatusUpdate();
                objProgressEntry.Save();
                ObjectSpace.CommitChanges();

                //*************** Rank Update ******************
                SplashScreenManager.Default.SetWaitFormDescription("Updation Processing SuccessFully ..............!");
                // Ranks passing students by TotalMarksEarned, highest first, with ties sharing a
                // rank and no gaps. For example, totals 90, 90 and 85 give ranks 1, 1 and 2.
                // Failed students get no rank here.
                int cntr = 0;
                double totalmarks=0;
                // The collection is read through the view's XPO session, so it sees the rows
                // committed above, and its saves are committed with ObjectSpace.CommitChanges
                // below.
                Session session = ((XPObjectSpace)View.ObjectSpace).Session;
                XPCollection<ProgressEntryDetail> objRankUpdate = new XPCollection<ProgressEntryDetail>(session, CriteriaOperator.Parse("ProgressEntry=?", objProgressEntry));
                objRankUpdate.Sorting = new SortingCollection(new SortProperty("[TotalMarksEarned]", DevExpress.Xpo.DB.SortingDirection.Descending));
                foreach (ProgressEntryDetail objupdate in objRankUpdate)
                {
                    if (objupdate.Result.ShortDesc == "P")
                    {
                        if (totalmarks != objupdate.TotalMarksEarned)
                        {
                            cntr++;
                        }
                        objupdate.Rank = cntr;
                        totalmarks = objupdate.TotalMarksEarned;
                        objupdate.Save();
                    }
                    
                }
                ObjectSpace.CommitChanges();
                SplashScreenManager.Default.SetWaitFormDescription("Student Ranking Processing SuccessFully ..............!");
                //*************** End of Rank Update ******************

                string StrQuery;
                // For each FinalGrade row of this entry, copies the subject's grade letter and
                // mark from SubjectFinalGrade, and the student's overall grade and mark from
                // ProgressEntryDetail. Rows with a non-null GCRecord are XPO soft-deleted rows and
                // are ignored in every subquery.
                StrQuery = "Update FinalGrade set SubjectGrade=(select y.Grade from SubjectFinalGrade x join GradeSetting y on y.Oid=x.Grade where ProgressEntry=a.ProgressEntry and StudentName=a.StudentName and x.GCRecord  is null and y.GCRecord is null and SubjectName=a.SubjectName)  " +
                            " ,SubjectMark=(select TotalMarksEarned from SubjectFinalGrade where ProgressEntry=a.ProgressEntry and StudentName=a.StudentName and GCRecord is null and SubjectName=a.SubjectName)  " +
                            " ,OverAllGrade=(select y.Grade from ProgressEntryDetail x join GradeSetting y on y.Oid=x.Grade where ProgressEntry=a.ProgressEntry and StudentName=a.StudentName and x.GCRecord  is null and y.GCRecord is null)  " +
                            " ,OverAllMark=(select TotalMarksEarned from ProgressEntryDetail where ProgressEntry=a.ProgressEntry and StudentName=a.StudentName and GCRecord is null) " +
                            " from FinalGrade a where a.GCRecord is null and ProgressEntry='" + objProgressEntry.Oid + "'";
                ZalroTor.Module.BusinessObjects.StudentInfo.Func.ExecuteQuery(StrQuery);

                // Must run after the copy above. TGM and TGP rows keep their own Grade text, the
                // mark and the grade point, in SubjectGrade instead of the looked-up letter.
                StrQuery = " update FinalGrade set SubjectGrade=Grade where AreaName in ('TGM', 'TGP') and GCRecord is null and ProgressEntry ='" + objProgressEntry.Oid + "'";
                ZalroTor.Module.BusinessObjects.StudentInfo.Func.ExecuteQuery(StrQuery);

                SplashScreenManager.Default.SetWaitFormDescription("Student OverAll Grade Processing SuccessFully ..............!");

                //----------------Update Student ref------//

                StrQuery = "update subjectfinalgrade set progressentrydetail=(select oid from ProgressEntryDetail x where ProgressEntry=a.ProgressEntry and StudentName=a.StudentName and x.GCRecord  is null)  " +
                        " from subjectfinalgrade  a where a.GCRecord is null and ProgressEntry='" + objProgressEntry.Oid + "'";
                // Links each SubjectFinalGrade row of this entry, and below each FinalGrade row,
                // to the student's ProgressEntryDetail Oid, matched by entry and student.
                ZalroTor.Module.BusinessObjects.StudentInfo.Func.ExecuteQuery(StrQuery);

                StrQuery = "update FinalGrade set progressentrydetail=(select oid from ProgressEntryDetail x where ProgressEntry=a.ProgressEntry and StudentName=a.StudentName and x.GCRecord  is null)  " +
                      " from FinalGrade a where a.GCRecord is null and ProgressEntry='" + objProgressEntry.Oid + "'";
                ZalroTor.Module.BusinessObjects.StudentInfo.Func.ExecuteQuery(StrQuery);

                
                SplashScreenManager.Default.SetWaitFormDescription("Update Student Ref SuccessFully ..............!");

                //*************** Update Highest, Lowest and Avarage ******************
                StrQuery = "update SubjectFinalGrade set SecSubjectHighest=b.highest, SecSubjectlowest=b.lowest,SecSubjectAverage=b.Average " +
                            " from subjectfinalgrade a join  " +
                          " (select ProgressEntry,subjectname,highest=MAX(TotalMarksEarned) ," +
                          " lowest = MIN(TotalMarksEarned),Average = avg(TotalMarksEarned) " +
                          " from SubjectFinalGrade where absent=0 group by progressentry, SubjectName)b  " +
                          " on a.subjectname=b.SubjectName and a.ProgressEntry=b.ProgressEntry " +
                          " where a.ProgressEntry='" + objProgressEntry.Oid + "'";
                // Sets, per subject in this entry, the highest, lowest and average
                // TotalMarksEarned across students who were not absent. Every student's
                // SubjectFinalGrade row in that subject gets the same three values.
                ZalroTor.Module.BusinessObjects.StudentInfo.Func.ExecuteQuery(StrQuery);

                // Does the same for FinalGrade rows, grouped by subject and area name and taken
                // from Mark, without any absence filter.
                StrQuery = "update FinalGrade set SecSubjectHighest=b.highest, SecSubjectlowest=b.lowest,SecSubjectAverage=b.Average  " +
                          " from FinalGrade a join  " +
                        " (select ProgressEntry,subjectname,AreaName,highest=MAX(Mark) ," +
                        " lowest = MIN(mark),Average = avg(mark)  " +
                        " from FinalGrade group by progressentry, SubjectName, AreaName)b  " +
                        " on a.subjectname=b.SubjectName and a.AreaName=b.AreaName and a.ProgressEntry=b.ProgressEntry " +
                        " where a.ProgressEntry='" + objProgressEntry.Oid + "'";
                ZalroTor.Module.BusinessObjects.StudentInfo.Func.ExecuteQuery(StrQuery);
                
                SplashScreenManager.Default.SetWaitFormDescription("Student Highest/Lowest/Average Processing SuccessFully ..............!");

                //*************** Update NoofPass and NoofFail ******************
                StrQuery = " update SubjectFinalGrade set NoofPass= isnull((select count(StudentName)from SubjectFinalGrade a  " +
                           " where a.ProgressEntry=x.ProgressEntry and a.SubjectName=x.SubjectName and absent=0 and  " +
                           " Result = (select Oid from ConstantInfo where constantName=97 and ShortDesc='P')  " +
                           " group by ProgressEntry,SubjectName),0)  " +
                           " ,NoofFail= isnull((select count(StudentName)from SubjectFinalGrade a   " +
                           " where a.ProgressEntry=x.ProgressEntry and a.SubjectName=x.SubjectName and absent=0 and Result = (select Oid from ConstantInfo where constantName=97 and ShortDesc='F') " +
                           " group by ProgressEntry,SubjectName),0)  from SubjectFinalGrade x  where x.ProgressEntry='" + objProgressEntry.Oid + "'" ;
                // Counts, per subject in this entry, the non-absent students whose result is the
                // 'P' constant and the 'F' constant. isnull turns a subject with no such students
                // into 0 rather than NULL.
                ZalroTor.Module.BusinessObjects.StudentInfo.Func.ExecuteQuery(StrQuery);
                SplashScreenManager.Default.SetWaitFormDescription("Student Subject Pass/Fail count Processing SuccessFully ..............!");

                // Removes the area rows of any student and subject that has exactly one area row
                // other than the " Total" area. Such a subject is then represented only by its
                // total rows. The leading space in " Total" matches the Display set when
                // GetfromMarksEntry creates a total area.
                StrQuery = "delete from FinalGrade where Oid in ( select oid from finalgrade x ,( select StudentName, subjectname,count(scholasticArea) as count " +
                            " from finalgrade " +
                            " where ProgressEntry='" + objProgressEntry.Oid + "' and ScholasticArea not in (select Oid from ERPMaster where MasterName=68 and Display = ' Total') " +
                            " group by Studentname, SubjectName " +
                            " having count(scholasticArea)=1  " +
                            " )y " +
                            " where x.StudentName=y.StudentName " +
                            " and x.SubjectName=y.SubjectName " +
                            " and x.ProgressEntry='" + objProgressEntry.Oid + "' and ScholasticArea not in (select Oid from ERPMaster where MasterName=68 and Display = ' Total'))";
                ZalroTor.Module.BusinessObjects.StudentInfo.Func.ExecuteQuery(StrQuery);
                
                //------------------Total Column Hide Code ------//

                StrQuery = "update FinalGrade set TotalHide= 0 where TotalHide is null and GCRecord is null and ProgressEntry ='" + objProgressEntry.Oid + "'";
                // Starts every live FinalGrade row of this entry with TotalHide 0 before the
                // statements below assign 2 and 1.
                ZalroTor.Module.BusinessObjects.StudentInfo.Func.ExecuteQuery(StrQuery);

                // Uses the same one-area grouping as the delete above to mark matching non-total
                // rows with TotalHide 2.
                StrQuery = "Update FinalGrade set TotalHide=2 from finalgrade x ,( select StudentName, subjectname,count(scholasticArea) as count " +
                            " from finalgrade " +
                            " where ProgressEntry='" + objProgressEntry.Oid + "' and ScholasticArea not in (select Oid from ERPMaster where MasterName=68 and Display = ' Total') " +
                            " group by Studentname, SubjectName " +
                            " having count(scholasticArea)=1  " +
                            " )y " +
                            " where x.StudentName=y.StudentName " +
                            " and x.SubjectName=y.SubjectName " +
                            " and x.ProgressEntry='" + objProgressEntry.Oid + "' and ScholasticArea not in (select Oid from ERPMaster where MasterName=68 and Display = ' Total')";
                ZalroTor.Module.BusinessObjects.StudentInfo.Func.ExecuteQuery(StrQuery);

                // Marks with TotalHide 1 the " Total" area rows of any student and subject that
                // has exactly one such row.
                StrQuery = " Update FinalGrade set TotalHide=1  from finalgrade x ,( select StudentName, subjectname,count(scholasticArea) as count " +
                            " from finalgrade " +
                            " where ProgressEntry='" + objProgressEntry.Oid + "' and ScholasticArea in (select Oid from ERPMaster where MasterName=68 and Display=' Total') " +
                            " group by Studentname, SubjectName " +
                            " having count(scholasticArea)=1 " +
                            " )y " +
                            " where x.StudentName=y.StudentName " +
                            " and x.SubjectName=y.SubjectName " +
                            " and x.ProgressEntry='" + objProgressEntry.Oid + "' and ScholasticArea in (select Oid from ERPMaster where MasterName=68 and Display = ' Total') ";
                ZalroTor.Module.BusinessObjects.StudentInfo.Func.ExecuteQuery(StrQuery);
                
                SplashScreenManager.Default.SetWaitFormDescription("Student Subject Section Avg / High/ Grade Processing SuccessFully ..............!");

                //------------------Subject Section Avg / High/ Grade Code ------//

                StrQuery = " insert into FinalGrade (Oid, progressentry,studentname,subjectname,scholasticArea ,Grade,GradeOid,SubjectGrade,OverAllGrade,Mark,EntryMark,SubjectMark,OverAllMark,AreaName,ScholasticOrder,SubjectOrder,SecSubjectHighest,SecSubjectLowest,SecSubjectAverage,Absent,ProgressEntryDetail,totalhide) " +
                            " select NEWID(), x.progressentry,x.studentname,x.subjectname " +
                            " ,ScholasticArea=(select oid from ERPMaster where MasterName=68 and Description='SectionAverage') " +
                            " ,SubjectGrade,b.grade,SubjectGrade,OverAllGrade " +
                            " ,b.SecSubjectAverage,b.SecSubjectAverage, SubjectMark,OverAllMark,'Average' " +
                            " ,10,SubjectOrder,b.SecSubjectHighest,b.SecSubjectLowest,b.SecSubjectAverage,x.Absent,x.ProgressEntryDetail,6 " +

                            " from ( " +
                            " select  distinct a.progressentry,a.studentname,a.subjectname,SubjectGrade,OverAllGrade ,SubjectMark,OverAllMark,SubjectOrder " +
                            " ,SkillHigh=0,SkillLow=0,SkillAvg=0 " +
                            " ,a.Absent,a.ProgressEntryDetail " +
                            " from FinalGrade a where progressentry='" + objProgressEntry.Oid + "' and GCRecord is  null" +
                            " )x " +
                            " join subjectFinalGrade b " +
                            " on x.ProgressEntry=b.ProgressEntry and x.StudentName=b.StudentName and x.SubjectName=b.SubjectName " +
                            " where b.GCRecord is  null ";
                // Inserts an "Average" row per distinct student and subject combination of the
                // existing FinalGrade rows. Its Mark and EntryMark are the subject's section
                // average from SubjectFinalGrade, with ScholasticOrder 10 and TotalHide 6.
                ZalroTor.Module.BusinessObjects.StudentInfo.Func.ExecuteQuery(StrQuery);

                // Inserts a matching "Highest" row per combination, carrying the section highest
                // as Mark and EntryMark, with ScholasticOrder 10 and TotalHide 4.
                StrQuery = " insert into FinalGrade (Oid, progressentry,studentname,subjectname,scholasticArea,Grade,GradeOid,SubjectGrade,OverAllGrade,Mark,SubjectMark,OverAllMark,EntryMark,AreaName,ScholasticOrder,SubjectOrder,SecSubjectHighest,SecSubjectLowest,SecSubjectAverage,Absent,ProgressEntryDetail,totalhide) " +
                            " select NEWID(), x.progressentry,x.studentname,x.subjectname " +
                            " ,ScholasticArea=(select oid from ERPMaster where MasterName=68 and Description='SectionHighest') " +
                            " ,SubjectGrade,b.grade,SubjectGrade,OverAllGrade,b.SecSubjectHighest,SubjectMark,OverAllMark,b.SecSubjectHighest,'Highest' " +
                            " ,10,SubjectOrder,b.SecSubjectHighest,b.SecSubjectLowest,b.SecSubjectAverage,x.Absent,x.ProgressEntryDetail,4 " +

                            " from  (" +
                            " select  distinct a.progressentry,a.studentname,a.subjectname,SubjectGrade,OverAllGrade ,SubjectMark,OverAllMark " +
                            " ,SubjectOrder " +
                            " ,SkillHigh=0,SkillLow=0,SkillAvg=0 " +
                            " ,a.Absent,a.ProgressEntryDetail " +
                            " from FinalGrade a where progressentry='" + objProgressEntry.Oid + "' and GCRecord is  null" +
                            " )x " +
                            " join subjectFinalGrade b " +
                            " on x.ProgressEntry=b.ProgressEntry and x.StudentName=b.StudentName and x.SubjectName=b.SubjectName " +
                            " where b.GCRecord is  null ";
                ZalroTor.Module.BusinessObjects.StudentInfo.Func.ExecuteQuery(StrQuery);

                // Inserts a "Grade" row per combination with zero marks and the subject's grade in
                // GradeOid, with ScholasticOrder 10 and TotalHide 3.
                StrQuery = "insert into FinalGrade (Oid, progressentry,studentname,subjectname,scholasticArea ,Grade,GradeOid,SubjectGrade,OverAllGrade,Mark,EntryMark,SubjectMark,OverAllMark,AreaName,ScholasticOrder,SubjectOrder,SecSubjectHighest,SecSubjectLowest,SecSubjectAverage,Absent,ProgressEntryDetail,totalhide) " +
                            " select NEWID(), x.progressentry,x.studentname,x.subjectname " +
                            " ,ScholasticArea=(select oid from ERPMaster where MasterName=68 and Description='Grade') " +
                            " ,SubjectGrade,b.grade,SubjectGrade,OverAllGrade,0,0, SubjectMark,OverAllMark,'Grade',10,SubjectOrder,b.SecSubjectHighest,b.SecSubjectLowest,b.SecSubjectAverage,x.Absent,x.ProgressEntryDetail,3 " +
                            " from ( " +
                            " select  distinct a.progressentry,a.studentname,a.subjectname,SubjectGrade,OverAllGrade,SubjectMark,OverAllMark,SubjectOrder,SkillHigh=0,SkillLow=0,SkillAvg=0,a.Absent,a.ProgressEntryDetail " +
                            " from FinalGrade a where progressentry='" + objProgressEntry.Oid + "' and GCRecord is  null " +
                            " )x " +
                            " join subjectFinalGrade b " +
                            " on x.ProgressEntry=b.ProgressEntry and x.StudentName=b.StudentName and x.SubjectName=b.SubjectName " +
                            " where b.GCRecord is  null ";
                ZalroTor.Module.BusinessObjects.StudentInfo.Func.ExecuteQuery(StrQuery);

                SplashScreenManager.Default.SetWaitFormDescription("Thank You Bye Bye ..............!");

                // Status is true only when the action ran from a list view through the dialog.
                if (Status)
                    ObjectSpace.CommitChanges();

                // Passes the entry Oid as text to the shared score update, after all rows and SQL
                // updates are in place.
                ZalroTor.Module.BusinessObjects.StudentInfo.Func.UpdateScore(objProgressEntry.Oid.ToString());

            }
            catch (Exception ex)
            {
                // Any failure in the steps above is shown to the user, and the method ends. Rows
                // already committed, and SQL statements already run, stay in place.
                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Generate", ex);
            }
            finally
            {
                // The early returns inside the try block also pass through here, so the wait form
                // is closed on those exits as well.
                SplashScreenManager.CloseForm();
            }
        }

        //********************* Get the Entry From Marks Entry *************//
        public bool GetfromMarksEntry(SubjectCategory SubjectCategory, ProgressEntry ProEntry, StudentSection StudentName)
        {
            // Builds grades from completed mark entries for each MarkEntrySetting in
            // objScholsticSetting. It first handles the non-written areas and their combined
            // "OverAllSkill" mark, then the written areas and their "OverallWritten" mark, and
            // finally merges both into the subject's SubjectFinalGrade. It returns false after
            // showing a message when a mark entry is missing or not Completed, or when an
            // exception is caught.
            bool notNullScale = true;
            try
            {
                
                // One pass per MarkEntrySetting, which carries the subject, its scale and its
                // evaluation method. The per-subject totals below are reset on each pass.
                foreach (MarkEntrySetting objMarkEntrySetting in objScholsticSetting)
                {
                    double TotalEvalSkillMark = 0;
                    double TotalExamMark = 0;
                    double overAllMark = 0;
                    int SkillCount = 0;
                    PS = objMarkEntrySetting.SubjectScaleType;
                    // This local Absent hides the field of the same name. The student-level field
                    // is reached through this.Absent further down.
                    bool Absent = false;
                    double TotalEvalSkillGradeMark = 0;
                    double TotalEvalSkillGradePer = 0;
                    double TotalEvalSkillGradeMarkWrit = 0;
                    double overAllOverAllMarkWrit = 0;
                    SubjectTeacher = null;
                    // Taken4Eval becomes false when the subject fails or is absent with a grade.
                    // That flag then travels into mainSubmark.
                    bool Taken4Eval = true;
                    double ConversionMark = 0;

                    
                    if (SubjectCategory == SubjectCategory.MainSubjects)
                        MainSubPS = objMarkEntrySetting.SubjectScaleType;

                    // Non-written areas are those with WrittenExam 0. The SortScholstic array has
                    // one slot per area for the best-of methods.
                    IList<MarkEntrySettingDetail> objMarkEntrySettingDetail = ObjectSpace.GetObjects<MarkEntrySettingDetail>(CriteriaOperator.Parse("MasterId=? and ScholasticArea.WrittenExam=0", objMarkEntrySetting));
                    if (objMarkEntrySettingDetail != null || objMarkEntrySettingDetail.Count > 0)
                    {
                        double[][] SortScholstic = new double[objMarkEntrySettingDetail.Count][];
                        
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Processing  " + StudentName.StudentName.StudentName + " => " + objMarkEntrySetting.SubjectName.SubjectName.SubjectName);
                        foreach (MarkEntrySettingDetail objScholstic in objMarkEntrySettingDetail)
                        {
                            Absent = false;
                            // The evaluation method comes from the area's parent setting. The
                            // value read on the last area decides how the totals below are
                            // combined.
                            eMethod = objScholstic.MasterId.SubjectEvaluationMethod;

                            // Finds the student's mark entry for this area, assessment, year,
                            // school and subject. The optional-subject switch happens only after
                            // this lookup, so the search uses the setting's subject.
                            MarksEntryAreaGrade objSkillWrit = ObjectSpace.FindObject<MarksEntryAreaGrade>(CriteriaOperator.Parse(
                                                "MarksEntryMaster.ScholasticArea=? and StudentName =? and " +
                                                " MarksEntryMaster.PlanningName.MasterId.Assessments=? " +
                                                " and MarksEntryMaster.AcademicYearId=? and MarksEntryMaster.SchoolId=? " +
                                                " and MarksEntryMaster.SubjectName=? ",
                                                objScholstic, StudentName,
                                                ProEntry.Assessments, ProEntry.AcademicYearId,
                                                ProEntry.SchoolId, objMarkEntrySetting.SubjectName));
                            if (objSkillWrit == null)
                            {
                                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Marks Entry Not found for the Student Name :" + StudentName.StudentName.StudentName + " /  Subject Name : " + objMarkEntrySetting + "-" + objScholstic, "NotFound", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                notNullScale = false;
                                return notNullScale;
                            }
                            // Only Completed mark entries can be used. Any other status stops
                            // generation.
                            if (objSkillWrit.MarksEntryMaster.Status != TaskStatus.Completed)
                            {
                                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Marks Entry Status Not Completed for the Subject Name : " +
                                    objSkillWrit.MarksEntryMaster.SubjectName + " / " + objSkillWrit.MarksEntryMaster.ScholasticArea, "Mark Entry Status",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                notNullScale = false;
                                return notNullScale;
                            }
                            // Optional-group subjects are recorded under the optional subject
                            // chosen in the mark entry itself.
                            if (objMarkEntrySetting.SubjectName.SubjectName.OptionalGroup)
                                StrSubject = objSkillWrit.MarksEntryMaster.OptionalSubject;
                            else
                                StrSubject = objMarkEntrySetting.SubjectName;

                            // The handling teacher is looked up only until one is found for this
                            // subject.
                            if(SubjectTeacher==null)
                            {
                                StaffClassSubjectHandling objStaffHandling = ObjectSpace.FindObject<StaffClassSubjectHandling>(CriteriaOperator.Parse(
                                        "ClassName =? and SectionName=? and SubjectName=? and AcademicYearId=? and SchoolId=?",
                                        StudentName.ClassName, StudentName.SectionName, StrSubject, objAcademicyear, objSchool));
                                 if(objStaffHandling != null)
                                     SubjectTeacher = objStaffHandling;
                            }

                            // Only the assignment depends on the absence check. The FinalGrade row
                            // below is created for every area.
                            if (objSkillWrit.Absent)
                                Absent = true;
                                // Under CCE the area Mark equals the entered mark. Otherwise the
                                // mark is rescaled by the area's conversion and exam marks; for
                                // example, 18 of 25 with conversion 20 gives 14.4. EntryMark
                                // always keeps the entered value.
                                if (Captions.CCEPattern == CCEPattern.CCE)
                                {
                                    objFinalGrade = ObjectSpace.CreateObject<FinalGrade>();
                                    objFinalGrade.ProgressEntry = ProEntry;
                                    objFinalGrade.StudentName = StudentName;
                                    objFinalGrade.SubjectName = StrSubject;
                                    objFinalGrade.ScholasticArea = objScholstic.ScholasticArea;
                                    objFinalGrade.AreaName = objScholstic.ScholasticArea.Description;
                                    objFinalGrade.Absent = objSkillWrit.Absent;
                                objFinalGrade.SubjectOrder = StrSubject.SubjectName.Hierarchy;
                                objFinalGrade.ScholasticOrder = 1;
                                objFinalGrade.EntryMark = Math.Round(objSkillWrit.TotalSkillMark, 1);
                                    objFinalGrade.Mark = Math.Round(objSkillWrit.TotalSkillMark, 1);
                                    if (objSkillWrit.TotalSkillGrade != null)
                                    {
                                        objFinalGrade.Grade = objSkillWrit.TotalSkillGrade.Grade;
                                        objFinalGrade.GradeOid = objSkillWrit.TotalSkillGrade;
                                    }
                                }
                                else
                                {
                                    objFinalGrade = ObjectSpace.CreateObject<FinalGrade>();
                                    objFinalGrade.ProgressEntry = ProEntry;
                                    objFinalGrade.StudentName = StudentName;
                                    objFinalGrade.SubjectName = StrSubject;
                                    objFinalGrade.ScholasticArea = objScholstic.ScholasticArea;
                                    objFinalGrade.AreaName = objScholstic.ScholasticArea.Description;
                                    objFinalGrade.Absent = objSkillWrit.Absent;
                                    objFinalGrade.SubjectOrder = StrSubject.SubjectName.Hierarchy;
                                    objFinalGrade.ScholasticOrder = 1;
                                    objFinalGrade.EntryMark = Math.Round(objSkillWrit.TotalSkillMark, 1);
                                    objFinalGrade.Mark = Math.Round((objSkillWrit.TotalSkillMark * objSkillWrit.MarksEntryMaster.ScholasticArea.ScholasticArea.ConversionMark / objSkillWrit.MarksEntryMaster.ScholasticArea.ExamMarks), 1);
                                    if (objSkillWrit.TotalSkillGrade != null)
                                    {
                                        objFinalGrade.Grade = objSkillWrit.TotalSkillGrade.Grade;
                                        objFinalGrade.GradeOid = objSkillWrit.TotalSkillGrade;
                                    }
                                }
                                // Sum adds marks and exam marks directly. BestOne, BestTwo and
                                // BestThree store mark and exam-mark pairs to sort later. Every
                                // method takes ConversionMark from the entry's TotalSkillGrade.
                                if (eMethod == eMarksEvaluationMethod.Sum)
                                {
                                    ConversionMark = objSkillWrit.TotalSkillGrade.ConversionMark;

                                    TotalExamMark += objSkillWrit.MarksEntryMaster.ExamMarks;
                                    TotalEvalSkillMark += Math.Round(objSkillWrit.TotalSkillMark, 1);
                                    SkillCount++;
                                }
                                if (eMethod == eMarksEvaluationMethod.BestOne)
                                {
                                    ConversionMark = objSkillWrit.TotalSkillGrade.ConversionMark;

                                    SortScholstic[SkillCount] = new double[] { Math.Round(objSkillWrit.TotalSkillMark, 1), objSkillWrit.MarksEntryMaster.ExamMarks };
                                    SkillCount++;
                                }
                                if (eMethod == eMarksEvaluationMethod.BestTwo)
                                {
                                    ConversionMark = objSkillWrit.TotalSkillGrade.ConversionMark;

                                    SortScholstic[SkillCount] = new double[] { Math.Round(objSkillWrit.TotalSkillMark, 1), objSkillWrit.MarksEntryMaster.ExamMarks };
                                    SkillCount++;
                                }
                                if (eMethod == eMarksEvaluationMethod.BestThree)
                                {
                                    ConversionMark = objSkillWrit.TotalSkillGrade.ConversionMark;

                                    SortScholstic[SkillCount] = new double[] { Math.Round(objSkillWrit.TotalSkillMark, 1),  objSkillWrit.MarksEntryMaster.ExamMarks };
                                    SkillCount++;
                                }
                           
                           
                        }

                        // SkillCount counts the areas collected under one of the four methods;
                        // when it is zero, no combined mark is produced.
                        if (SkillCount > 0)
                        {
                            // The combined mark is earned over exam marks times the conversion
                            // mark. For example, Sum of 18/25 and 20/25 with conversion 20 gives
                            // 38/50*20 = 15.2. When the earned total is zero, the mark is 0
                            // without dividing.
                            if (eMethod == eMarksEvaluationMethod.Sum)
                                overAllMark = TotalEvalSkillMark == 0 ? 0 : Math.Round((TotalEvalSkillMark / TotalExamMark * ConversionMark), 1);
                            else if (eMethod == eMarksEvaluationMethod.BestOne)
                            {
                                // Pairs are ordered by the mark formatted as text with two integer
                                // digits and one decimal; 9.5 becomes "09.5" and sorts below
                                // "12.0". The first one, two or three pairs then supply both the
                                // marks and the exam marks.
                                double[][] sortedScholstic = Enumerable.ToArray(SortScholstic.OrderByDescending(i => i[0].ToString("00.0")));
                                TotalEvalSkillMark = sortedScholstic[0][0];
                                TotalExamMark = sortedScholstic[0][1];
                                overAllMark = TotalEvalSkillMark == 0 ? 0 : Math.Round((TotalEvalSkillMark / TotalExamMark * ConversionMark), 1);
                            }

                            else if (eMethod == eMarksEvaluationMethod.BestTwo)
                            {
                                double[][] sortedScholstic = Enumerable.ToArray(SortScholstic.OrderByDescending(i => i[0].ToString("00.0")));
                                TotalEvalSkillMark = sortedScholstic[0][0] + sortedScholstic[1][0];
                                TotalExamMark = sortedScholstic[0][1] + sortedScholstic[1][1];
                                overAllMark = TotalEvalSkillMark == 0 ? 0 : Math.Round((TotalEvalSkillMark / TotalExamMark * ConversionMark), 1);
                            }
                            else if (eMethod == eMarksEvaluationMethod.BestThree)
                            {
                                double[][] sortedScholstic = Enumerable.ToArray(SortScholstic.OrderByDescending(i => i[0].ToString("00.0")));
                                TotalEvalSkillMark = sortedScholstic[0][0] + sortedScholstic[1][0] + sortedScholstic[2][0];
                                TotalExamMark = sortedScholstic[0][1] + sortedScholstic[1][1] + sortedScholstic[2][1];
                                overAllMark = TotalEvalSkillMark == 0 ? 0 : Math.Round((TotalEvalSkillMark / TotalExamMark * ConversionMark), 1);
                            }
                            // From here TotalEvalSkillMark holds the converted non-written mark,
                            // not the raw sum.
                            TotalEvalSkillMark = Math.Round(overAllMark, 1);

                            // Each part that produced a mark adds one ConversionMark to this
                            // denominator, which is used when the parts are merged.
                            overAllOverAllMarkWrit += ConversionMark;
                        }

                        if (Captions.CCEPattern == CCEPattern.CCE)
                        {
                            if (SkillCount > 0)
                            {
                                objFinalGrade = ObjectSpace.CreateObject<FinalGrade>();
                                objFinalGrade.ProgressEntry = ProEntry;
                                objFinalGrade.StudentName = StudentName;
                                objFinalGrade.SubjectName = StrSubject;
                                // The combined row points at the ERPMaster named "Total".
                                // ScholasticOrder orders a subject's rows: 1 for area rows, 2 for
                                // OverAllSkill, 3 for written areas, 4 for OverallWritten and 5
                                // for the subject total.
                                objFinalGrade.ScholasticArea = ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName=68 and Description=?", "Total"));
                                objFinalGrade.AreaName = "OverAllSkill";
                                objFinalGrade.Absent = Absent;
                                objFinalGrade.SubjectOrder = StrSubject.SubjectName.Hierarchy;
                                objFinalGrade.ScholasticOrder = 2;
                                objFinalGrade.EntryMark = Math.Round(overAllMark, 1);
                                objFinalGrade.Mark = Math.Round(overAllMark, 1);
                                GradeSetting objTotalSkillGrade = ObjectSpace.FindObject<GradeSetting>(CriteriaOperator.Parse("Scale =? and FromRange<= ? and ToRange>=? and Pattern=?",
                                                                        PS, overAllMark, overAllMark, Captions.CCEPattern));
                                if (objTotalSkillGrade != null)
                                {
                                    objFinalGrade.Grade = objTotalSkillGrade.Grade;
                                    objFinalGrade.GradeOid = objTotalSkillGrade;
                                }
                            }
                        }
                    }
                    //___________________________________________________________
                    //_________________Written Exam____________________________
                    //___________________________________________________________
                    SkillCount = 0;
                    // The written pass reuses SkillCount and TotalExamMark, so they are cleared
                    // first.
                    TotalExamMark = 0;
                    TotalEvalSkillGradeMarkWrit = 0;
                    // Written areas are those with WrittenExam 1. They follow the same lookup and
                    // status rules as the areas above, but always use summing.
                    IList<MarkEntrySettingDetail> objMarkEntrySetDetailWri = ObjectSpace.GetObjects<MarkEntrySettingDetail>(CriteriaOperator.Parse("MasterId=? and ScholasticArea.WrittenExam=1 ", objMarkEntrySetting));
                    if (objMarkEntrySetDetailWri != null || objMarkEntrySetDetailWri.Count > 0)
                    {
                        foreach (MarkEntrySettingDetail objMarkEntrySettDetailWri in objMarkEntrySetDetailWri)
                        {

                            MarksEntryAreaGrade objSkillWrit = ObjectSpace.FindObject<MarksEntryAreaGrade>(CriteriaOperator.Parse(
                                                "MarksEntryMaster.ScholasticArea=? and StudentName =? and " +
                                                " MarksEntryMaster.PlanningName.MasterId.Assessments=? " +
                                                " and MarksEntryMaster.AcademicYearId=? and MarksEntryMaster.SchoolId=? " +
                                                " and MarksEntryMaster.SubjectName=? ",
                                                objMarkEntrySettDetailWri, StudentName,
                                                ProEntry.Assessments, ProEntry.AcademicYearId,
                                                ProEntry.SchoolId, objMarkEntrySetting.SubjectName));
                            if (objSkillWrit == null)
                            {
                                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Marks Entry Not found for the Student Name :" + StudentName.StudentName.StudentName + " /  Subject Name : " + objMarkEntrySetting + "-" + objMarkEntrySettDetailWri, "NotFound", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                notNullScale = false;
                                return notNullScale;
                            }
                            if (objSkillWrit.MarksEntryMaster.Status != TaskStatus.Completed)
                            {
                                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Marks Entry Status Not Completed for the Subject Name : " +
                                    objSkillWrit.MarksEntryMaster.SubjectName + "  /  " + objSkillWrit.MarksEntryMaster.ScholasticArea, "Mark Entry Status",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                notNullScale = false;
                                return notNullScale;
                            }
                            if (objMarkEntrySetting.SubjectName.SubjectName.OptionalGroup)
                                StrSubject = objSkillWrit.MarksEntryMaster.OptionalSubject;
                            else
                                StrSubject = objMarkEntrySetting.SubjectName;

                            if (SubjectTeacher == null)
                            {
                                StaffClassSubjectHandling objStaffHandling = ObjectSpace.FindObject<StaffClassSubjectHandling>(CriteriaOperator.Parse(
                                        "ClassName =? and SectionName=? and SubjectName=? and AcademicYearId=? and SchoolId=?",
                                        StudentName.ClassName, StudentName.SectionName, StrSubject, objAcademicyear, objSchool));
                                if (objStaffHandling != null)
                                    SubjectTeacher = objStaffHandling;
                            }

                            if (Captions.CCEPattern == CCEPattern.CCE)
                            {
                                objFinalGrade = ObjectSpace.CreateObject<FinalGrade>();
                                objFinalGrade.ProgressEntry = ProEntry;
                                objFinalGrade.StudentName = StudentName;
                                objFinalGrade.SubjectName = StrSubject;
                                objFinalGrade.ScholasticArea = objMarkEntrySettDetailWri.ScholasticArea;
                                objFinalGrade.AreaName = objMarkEntrySettDetailWri.ScholasticArea.Description;
                                objFinalGrade.Absent = objSkillWrit.Absent;
                                objFinalGrade.SubjectOrder = StrSubject.SubjectName.Hierarchy;
                                objFinalGrade.ScholasticOrder = 3;
                                objFinalGrade.EntryMark = Math.Round(objSkillWrit.TotalSkillMark, 1);
                                objFinalGrade.Mark = Math.Round(objSkillWrit.TotalSkillMark, 1);
                                if (objSkillWrit.TotalSkillGrade != null)
                                {
                                    objFinalGrade.Grade = objSkillWrit.TotalSkillGrade.Grade;
                                    objFinalGrade.GradeOid = objSkillWrit.TotalSkillGrade;
                                }
                            }
                            else
                            {
                                objFinalGrade = ObjectSpace.CreateObject<FinalGrade>();
                                objFinalGrade.ProgressEntry = ProEntry;
                                objFinalGrade.StudentName = StudentName;
                                objFinalGrade.SubjectName = StrSubject;
                                objFinalGrade.ScholasticArea = objMarkEntrySettDetailWri.ScholasticArea;
                                objFinalGrade.AreaName = objMarkEntrySettDetailWri.ScholasticArea.Description;
                                objFinalGrade.Absent = objSkillWrit.Absent;
                                objFinalGrade.SubjectOrder = StrSubject.SubjectName.Hierarchy;
                                objFinalGrade.ScholasticOrder = 3;
                                objFinalGrade.EntryMark = Math.Round(objSkillWrit.TotalSkillMark, 1);
                                objFinalGrade.Mark = Math.Round((objSkillWrit.TotalSkillMark * objSkillWrit.MarksEntryMaster.ScholasticArea.ScholasticArea.ConversionMark / objSkillWrit.MarksEntryMaster.ScholasticArea.ExamMarks), 1);
                                if (objSkillWrit.TotalSkillGrade != null)
                                {
                                    objFinalGrade.Grade = objSkillWrit.TotalSkillGrade.Grade;
                                    objFinalGrade.GradeOid = objSkillWrit.TotalSkillGrade;
                                }
                            }
                            if (objSkillWrit.Absent)
                                Absent = true;

                            // Written marks and exam marks are summed across all written areas.
                            TotalExamMark += objSkillWrit.MarksEntryMaster.ExamMarks;
                            TotalEvalSkillGradeMarkWrit += Math.Round(objSkillWrit.TotalSkillMark, 1);
                            // The written part keeps the conversion mark from the non-written part
                            // when there is one. Otherwise it takes the conversion mark of the
                            // first written entry's grade.
                            if (ConversionMark == 0)
                                ConversionMark = objSkillWrit.TotalSkillGrade.ConversionMark;
                            
                            SkillCount++;
                        }

                        if (SkillCount > 0)
                        {
                            // For example, written marks 64 of 80 with conversion 20 give 16.0.
                            double WritGrade = Math.Round((TotalEvalSkillGradeMarkWrit / TotalExamMark * ConversionMark), 1);
                            overAllOverAllMarkWrit += ConversionMark;
                            TotalEvalSkillGradeMarkWrit = WritGrade;

                            if (Captions.CCEPattern == CCEPattern.CCE)
                            {
                                objFinalGrade = ObjectSpace.CreateObject<FinalGrade>();
                                objFinalGrade.ProgressEntry = ProEntry;
                                objFinalGrade.StudentName = StudentName;
                                objFinalGrade.SubjectName = StrSubject;
                                objFinalGrade.ScholasticArea = ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName=68 and Description=?", "Total"));
                                objFinalGrade.AreaName = "OverallWritten";
                                objFinalGrade.Absent = Absent;
                                objFinalGrade.SubjectOrder = StrSubject.SubjectName.Hierarchy;
                                objFinalGrade.ScholasticOrder = 4;
                                objFinalGrade.EntryMark = Math.Round(WritGrade, 1);
                                objFinalGrade.Mark = Math.Round(WritGrade, 1);
                                GradeS = ObjectSpace.FindObject<GradeSetting>(CriteriaOperator.Parse(
                                                            "Scale =? and FromRange<= ? and ToRange>=? and Pattern=?", PS, WritGrade, WritGrade, Captions.CCEPattern));
                                if (GradeS != null)
                                {
                                    objFinalGrade.Grade = GradeS.Grade;
                                    objFinalGrade.GradeOid = GradeS;
                                }
                            }
                        }
                    }

                    // Merges the two parts on the shared conversion mark. For example, a skill
                    // mark of 15.2 and a written mark of 16.0, each out of 20, give (31.2 / 40) *
                    // 20 = 15.6, and the percentage is 78.0.
                    double TotEvalSkillGrade1 = Math.Round((TotalEvalSkillMark + TotalEvalSkillGradeMarkWrit) / overAllOverAllMarkWrit * ConversionMark, 1);
                    TotalEvalSkillGradeMark = TotEvalSkillGrade1;
                    TotalEvalSkillGradePer = Math.Round(TotalEvalSkillGradeMark / ConversionMark * 100, 1);

                    // The subject row is found by entry, student and subject, or created, so it
                    // holds one value per student and subject.
                    SubjectFinalGrade objSubjectFinalGrade = ObjectSpace.FindObject<SubjectFinalGrade>(CriteriaOperator.Parse
                                        ("ProgressEntry=? and StudentName=? and SubjectName=?", ProEntry, StudentName, StrSubject));
                    if (objSubjectFinalGrade == null)
                    {
                        objSubjectFinalGrade = ObjectSpace.CreateObject<SubjectFinalGrade>();
                    }
                    objSubjectFinalGrade.ProgressEntry = ProEntry;
                    objSubjectFinalGrade.StudentName = StudentName;
                    objSubjectFinalGrade.SubjectName = StrSubject;
                    objSubjectFinalGrade.ScaleType = PS;
                    objSubjectFinalGrade.SubjectTeacher = SubjectTeacher;
                    objSubjectFinalGrade.Absent = Absent;
                    objSubjectFinalGrade.TotalMarksEarned = Math.Round(TotalEvalSkillGradeMark, 1);
                    objSubjectFinalGrade.TotalExamMarks = ConversionMark;
                    objSubjectFinalGrade.Percentage = Math.Round(TotalEvalSkillGradePer, 1);
                    GradeS = ObjectSpace.FindObject<GradeSetting>(CriteriaOperator.Parse("Scale =? and FromRange<= ? and ToRange>=? and Pattern=?",
                                            PS, TotEvalSkillGrade1, TotEvalSkillGrade1, Captions.CCEPattern));
                    if (GradeS != null)
                        objSubjectFinalGrade.Grade = GradeS;

                    // The result changes only when a grade was found; the student passes the
                    // subject only when present and the grade counts as a pass.
                    if (objSubjectFinalGrade.Grade != null)
                    {
                        if (!Absent && objSubjectFinalGrade.Grade.ExamResult)
                            objSubjectFinalGrade.Result = objPass;
                        else
                        {
                            objSubjectFinalGrade.Result = objFail;
                            Taken4Eval = false;
                        }
                    }

                    // Without constant subjects, every main subject adds to the student's totals
                    // and flags right away.
                    if (objMarkEntrySetting.SubjectName.SubjectCategory == SubjectCategory.MainSubjects && intConstsub == 0)
                    {
                        if (objSubjectFinalGrade.Absent)
                            this.Absent = true;
                        if (objSubjectFinalGrade.Result == objFail)
                            ExamResult = false;
                        dblMarksEarned += Math.Round(objSubjectFinalGrade.TotalMarksEarned, 1);
                        dblTotalMarks += objSubjectFinalGrade.TotalExamMarks;
                        dblConvertionMark = objSubjectFinalGrade.Grade.ConversionMark;
                        objSubjectFinalGrade.Taken4Eval = true;
                        NoofMainSub++;
                    }
                    if (objMarkEntrySetting.SubjectName.SubjectCategory == SubjectCategory.MainSubjects && intConstsub > 0)
                    {
                        NoofMainSub++;
                        // With constant subjects, competing subjects go into mainSubmark for
                        // generate's best-of step. The constant subject is added to the totals
                        // directly.
                        if (StrSubject.ToString() != strconstantsub)
                        {
                            mainSubmark[TotNonConstSub] = new string[] { objSubjectFinalGrade.TotalMarksEarned.ToString(), objSubjectFinalGrade.TotalExamMarks.ToString(), StrSubject.Oid.ToString(), Taken4Eval.ToString() };
                            TotNonConstSub++;
                        }
                        else
                        {
                            if (objSubjectFinalGrade.Absent)
                                this.Absent = true;
                            if (objSubjectFinalGrade.Result == objFail)
                                ExamResult = false;
                            dblMarksEarned += Math.Round(objSubjectFinalGrade.TotalMarksEarned, 1);
                            dblTotalMarks += objSubjectFinalGrade.TotalExamMarks;
                            dblConvertionMark = objSubjectFinalGrade.Grade.ConversionMark;
                            objSubjectFinalGrade.Taken4Eval = true;
                        }
                    }

                    // Looks for the subject's total row by the assessment's ShortDesc. A new row
                    // is created with the assessment's Display as its AreaName and ScholasticOrder
                    // 5.
                    objFinalGrade = ObjectSpace.FindObject<FinalGrade>(CriteriaOperator.Parse
                                    ("ProgressEntry =? and  StudentName=? and SubjectName=? and AreaName=? ",
                                    ProEntry, StudentName, StrSubject, ProEntry.Assessments.ShortDesc));
                    if (objFinalGrade == null)
                    {
                        objFinalGrade = ObjectSpace.CreateObject<FinalGrade>();
                        objFinalGrade.ProgressEntry = ProEntry;
                        objFinalGrade.StudentName = StudentName;
                        objFinalGrade.SubjectName = StrSubject;
                        string strTotalArea = "MTotal";
                        if (objMarkEntrySetting.SubjectName.SubjectCategory == SubjectCategory.MainSubjects)
                            strTotalArea = "MTotal";
                        else
                            strTotalArea = "GTotal";
                        // Main subjects use the "MTotal" area and all others use "GTotal". A
                        // missing area is created with Display " Total", the value the SQL in
                        // generate tests for.
                        objFinalGrade.ScholasticArea = ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName=68 and Description=?", strTotalArea));
                        if (objFinalGrade.ScholasticArea == null)
                        {
                            ERPMaster objTotalArea = ObjectSpace.CreateObject<ERPMaster>();
                            objTotalArea.Description = strTotalArea;
                            objTotalArea.Display = " Total";
                            objTotalArea.MasterName = ERPMaster.ERPMasterName.ScholasticArea;
                            objTotalArea.ShortName = "TOT";
                            objTotalArea.Pattern = Captions.CCEPattern;
                            objTotalArea.ConversionMark = 100;
                            objFinalGrade.ScholasticArea = objTotalArea;
                            objTotalArea.Save();
                        }

                        objFinalGrade.AreaName = ProEntry.Assessments.Display;
                        objFinalGrade.Absent = Absent;
                        objFinalGrade.SubjectOrder = StrSubject.SubjectName.Hierarchy;
                        objFinalGrade.ScholasticOrder = 5;
                        objFinalGrade.EntryMark = Math.Round(objSubjectFinalGrade.TotalMarksEarned, 1);
                        objFinalGrade.Mark = Math.Round(objSubjectFinalGrade.TotalMarksEarned, 1);
                        objFinalGrade.Grade = objSubjectFinalGrade.Grade.ToString();
                        objFinalGrade.GradeOid = objSubjectFinalGrade.Grade;
                    }
                    else
                    {
                        objFinalGrade.EntryMark = Math.Round(objSubjectFinalGrade.TotalMarksEarned, 1);
                        objFinalGrade.Mark = Math.Round(objSubjectFinalGrade.TotalMarksEarned, 1);
                        objFinalGrade.Grade = objSubjectFinalGrade.Grade.ToString();
                        objFinalGrade.GradeOid = objSubjectFinalGrade.Grade;
                    }

                    // Commits per subject, so rows of subjects already done survive a later false
                    // return.
                    ObjectSpace.CommitChanges();
                }
            }
            catch (Exception ex)
            {
                // The message names the student and subject being processed when the exception
                // occurred.
                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("GetfromMarksEntry - " + StudentName + " / " + StrSubject, ex);
                notNullScale = false;
            }
            return notNullScale;
        }

        //****************** Get the Entry From Setting ************************//
        public bool GetfromSetting(SubjectCategory SubjectCategory, ProgressEntry ProEntry, StudentSection StudentName)
        {
            // Builds a subject's grade for the current assessment by combining the student's
            // SubjectFinalGrade rows from earlier assessments listed in objAssessmentSetting. It
            // writes per-assessment rows, FA/SA totals for the "Final" assessment, and the subject
            // and total rows. It returns false only when an earlier assessment has no
            // ProgressEntry for this class and section.
            bool notNullScale = true;
            SubjectFinalGrade objSubjectFinalGrade;
            
            IList<MarkEntrySetting> objScholsticSetting = null;
            objScholsticSetting = ObjectSpace.GetObjects<MarkEntrySetting>(CriteriaOperator.Parse(
                                                "AcademicYearId = CurrentAcademicYearId() and SchoolId = CurrentUserSchoolId() and ClassName=? and SectionName=? and SubjectName.SubjectCategory=? ",
                                                StudentName.ClassName, StudentName.SectionName,SubjectCategory));

            // Settings are grouped by the underlying subject of each SectionSubject, so each
            // subject is processed once even if several settings exist for it.
            var distinctItems = objScholsticSetting.AsEnumerable().Select(row => row.SubjectName).GroupBy(row => row.SubjectName).ToList();

            foreach (var objDis in distinctItems)
            {

                // Resolves the section's own SectionSubject for the grouped subject, in the
                // entry's section.
                SectionSubject objSubject = ObjectSpace.FindObject<SectionSubject>(CriteriaOperator
                                            .Parse("SubjectName=? and SectionName=?",
                                            objDis.Key.Oid, ProEntry.SectionName));
                double TotalMark = 0;
                double TotalExamMark = 0;
                bool Absent = false;

                double TotalEvalSkillGradeMark_FA = 0;
                double TotalExamMark_FA = 0;

                double TotalEvalSkillGradeMark_SA = 0;
                double TotalExamMark_SA = 0;

                double totalexam = 0;
                
                double TotalEvalSkillGradePer = 0;
                SubjectTeacher = null;
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Processing  " + StudentName.StudentName.StudentName + " => " + objSubject.SubjectName.SubjectName);
                
                // Optional-group subjects use the student's optional subject, or the section's
                // default optional subject when the student has none.
                if (objSubject.SubjectName.OptionalGroup)
                {

                    if (StudentName.OptionalSubject == null)
                    {
                        SectionSubject objOptional = ObjectSpace.FindObject<SectionSubject>(CriteriaOperator.Parse(
                                                        "DefaultOptionalSubject='True' and SectionName=?", ProEntry.SectionName));
                        StrSubject = objOptional;
                    }
                    else
                        StrSubject = StudentName.OptionalSubject;
                }
                else
                    StrSubject = objSubject;

                // One pass per earlier assessment named in the settings. The running totals over
                // all passes give the subject's mark.
                foreach (AssessmentSettingDetail objAssessSetting in objAssessmentSetting)
                {
                    double Marksconv = 0;
                    double MarksForConv_Final = 0;
                    double EntryMark = 0;
                    GradeSetting objGradeSetting=null;
                    bool NotFound = false;

                    // This lookup does not filter on year or school, and a missing entry stops
                    // generation with a message.
                    ProgressEntry objProEntry = ObjectSpace.FindObject<ProgressEntry>(CriteriaOperator.Parse(
                                                "Assessments=? and ClassName=? and SectionName=? ",
                                                objAssessSetting.Assessments, ProEntry.ClassName, ProEntry.SectionName));
                    if (objProEntry == null)
                    {
                        DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("ProgressEntry not available for : " + objAssessSetting.Assessments +
                                                                " / " + ProEntry.ClassName + " / " + ProEntry.SectionName, "ProgressEntry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        notNullScale = false;
                        return notNullScale;
                    }
                    // Looks for the student's earlier result by section subject first, then by the
                    // underlying subject. When both are missing, the assessment counts as absent
                    // with a zero mark.
                    objSubjectFinalGrade = ObjectSpace.FindObject<SubjectFinalGrade>
                                            (CriteriaOperator.Parse("ProgressEntry.Assessments=? and StudentName=? and SubjectName=? ",
                                            objAssessSetting.Assessments, StudentName, StrSubject));
                    if (objSubjectFinalGrade == null)
                    {
                        objSubjectFinalGrade = ObjectSpace.FindObject<SubjectFinalGrade>
                                            (CriteriaOperator.Parse("ProgressEntry.Assessments=? and StudentName=? and SubjectName.SubjectName=? ",
                                            objAssessSetting.Assessments, StudentName, StrSubject.SubjectName));
                        if (objSubjectFinalGrade == null)
                        {
                            NotFound = true;
                        }
                    }

                    // The scale type comes from the subject's MarkEntrySetting when one exists;
                    // otherwise PS keeps its previous value.
                    MarkEntrySetting objScholstic = ObjectSpace.FindObject<MarkEntrySetting>(CriteriaOperator.Parse(
                                                    "AcademicYearId = CurrentAcademicYearId() and SchoolId = CurrentUserSchoolId() and ClassName=? and SectionName=? and SubjectName.SubjectCategory=? and SubjectName =?",
                                                    StudentName.ClassName, StudentName.SectionName, SubjectCategory, StrSubject));
                    if (objScholstic != null)
                        PS = objScholstic.SubjectScaleType;

                    // When absent, the exam-mark base is taken from another student's result for
                    // the same subject and assessment, and the grade is looked up for a mark of 0.
                    if (NotFound)
                    {
                        Absent = true;
                        MarksForConv_Final = 0;
                        EntryMark = 0;
                        SubjectFinalGrade objOtherFinalGrade = ObjectSpace.FindObject<SubjectFinalGrade>
                                            (CriteriaOperator.Parse("ProgressEntry.Assessments=? and SubjectName=? ",
                                            objAssessSetting.Assessments, StrSubject));
                        if (objOtherFinalGrade != null)
                        {
                            totalexam = objOtherFinalGrade.Grade.ConversionMark;
                        }
                        GradeS = ObjectSpace.FindObject<GradeSetting>(CriteriaOperator.Parse("Scale =? and FromRange<= ? and ToRange>=? and Pattern=?",
                                                    PS, EntryMark, EntryMark, Captions.CCEPattern));
                        if (GradeS != null)
                            objGradeSetting = GradeS;
                    }
                    else
                    {
                        if (objSubjectFinalGrade.Absent)
                            Absent = true;
                        totalexam = objSubjectFinalGrade.Grade.ConversionMark;
                        // The weighting percentage cancels out, so the mark is earned over exam
                        // marks times the grade's conversion mark. For example, 45 of 50 with
                        // percentage 40 and conversion 100 gives 36, then 36 / 40 * 100 = 90.0.
                        Marksconv = (objSubjectFinalGrade.TotalMarksEarned / objSubjectFinalGrade.TotalExamMarks) * objAssessSetting.Percetage;
                        MarksForConv_Final = Marksconv == 0 ? 0 : Math.Round((Marksconv / objAssessSetting.Percetage * totalexam), 1); 

                        TotalMark += MarksForConv_Final;
                        TotalExamMark += totalexam;

                        if (SubjectTeacher == null)
                            SubjectTeacher = objSubjectFinalGrade.SubjectTeacher;

                        EntryMark = objSubjectFinalGrade.TotalMarksEarned;
                        objGradeSetting = objSubjectFinalGrade.Grade;
                    }

                    // Marks are also summed separately for assessments whose type ShortDesc is
                    // "FA" or "SA". Only the "Final" assessment uses these sums.
                    if (objAssessSetting.Assessments.Assessment.ShortDesc == "FA")
                    {
                        TotalEvalSkillGradeMark_FA += MarksForConv_Final;
                        TotalExamMark_FA += totalexam;
                    }
                    if (objAssessSetting.Assessments.Assessment.ShortDesc == "SA")
                    {
                        TotalEvalSkillGradeMark_SA += MarksForConv_Final;
                        TotalExamMark_SA += totalexam;
                    }

                    // Non-final assessments get one row per earlier assessment, showing its
                    // entered mark and converted mark.
                    if (ProEntry.Assessments.Description != "Final")
                    {
                        objFinalGrade = ObjectSpace.FindObject<FinalGrade>(CriteriaOperator.Parse
                                                ("ProgressEntry =? and  StudentName=? and SubjectName=? and AreaName=? ",
                                                ProEntry, StudentName, StrSubject, objAssessSetting.Assessments.ShortDesc));
                        if (objFinalGrade == null)
                        {
                            objFinalGrade = ObjectSpace.CreateObject<FinalGrade>();
                            objFinalGrade.ProgressEntry = ProEntry;
                            objFinalGrade.StudentName = StudentName;
                            objFinalGrade.SubjectName = StrSubject;
                            objFinalGrade.AreaName = objAssessSetting.Assessments.Display;
                            objFinalGrade.EntryMark = EntryMark;
                            objFinalGrade.SubjectOrder = StrSubject.SubjectName.Hierarchy;
                            objFinalGrade.ScholasticOrder = 1;
                            objFinalGrade.Mark = MarksForConv_Final;
                            objFinalGrade.Grade = objGradeSetting.ToString();
                            objFinalGrade.GradeOid = objGradeSetting;
                        }
                        else
                        {
                            objFinalGrade.EntryMark = EntryMark;
                            objFinalGrade.Mark = MarksForConv_Final;
                            objFinalGrade.Grade = objGradeSetting.ToString();
                            objFinalGrade.GradeOid = objGradeSetting;
                        }
                    }

                }
                if (ProEntry.Assessments.Description == "Final")
                {
                    double TotalEvalSkillGradePer_FA_Fin = 0;
                    double TotalEvalSkillGradePer_SA_Fin = 0;
                    // For example, FA marks 150 of 200 with totalexam 100 give 75.0. A zero sum
                    // leaves the value at 0.
                    if (TotalEvalSkillGradeMark_FA > 0)
                        TotalEvalSkillGradePer_FA_Fin = Math.Round((TotalEvalSkillGradeMark_FA / TotalExamMark_FA * totalexam), 1);
                    if (TotalEvalSkillGradeMark_SA > 0)
                        TotalEvalSkillGradePer_SA_Fin = Math.Round((TotalEvalSkillGradeMark_SA / TotalExamMark_SA * totalexam), 1);

                    // The "FAs" and "SAs" rows are created on every run without a lookup first.
                    objFinalGrade = ObjectSpace.CreateObject<FinalGrade>();
                    objFinalGrade.ProgressEntry = ProEntry;
                    objFinalGrade.StudentName = StudentName;
                    objFinalGrade.SubjectName = StrSubject;
                    objFinalGrade.AreaName = "FAs";
                    objFinalGrade.EntryMark = TotalEvalSkillGradePer_FA_Fin;
                    objFinalGrade.SubjectOrder = StrSubject.SubjectName.Hierarchy;
                    objFinalGrade.ScholasticOrder = 1;
                    objFinalGrade.Mark = TotalEvalSkillGradePer_FA_Fin;
                    GradeS = ObjectSpace.FindObject<GradeSetting>(CriteriaOperator.Parse("Scale =? and FromRange<= ? and ToRange>=? and Pattern=?",
                                                            PS, TotalEvalSkillGradePer_FA_Fin, TotalEvalSkillGradePer_FA_Fin, Captions.CCEPattern));

                    if (GradeS != null)
                    {
                        objFinalGrade.Grade = GradeS.Grade;
                        objFinalGrade.GradeOid = GradeS;
                    }

                    objFinalGrade = ObjectSpace.CreateObject<FinalGrade>();
                    objFinalGrade.ProgressEntry = ProEntry;
                    objFinalGrade.StudentName = StudentName;
                    objFinalGrade.SubjectName = StrSubject;
                    objFinalGrade.AreaName = "SAs";
                    objFinalGrade.EntryMark = TotalEvalSkillGradePer_SA_Fin;
                    objFinalGrade.SubjectOrder = StrSubject.SubjectName.Hierarchy;
                    objFinalGrade.ScholasticOrder = 1;
                    objFinalGrade.Mark = TotalEvalSkillGradePer_SA_Fin;
                    GradeS = ObjectSpace.FindObject<GradeSetting>(CriteriaOperator.Parse("Scale =? and FromRange<= ? and ToRange>=? and Pattern=?",
                                                            PS, TotalEvalSkillGradePer_SA_Fin, TotalEvalSkillGradePer_SA_Fin, Captions.CCEPattern));
                    if (GradeS != null)
                    {
                        objFinalGrade.Grade = GradeS.Grade;
                        objFinalGrade.GradeOid =  GradeS;
                    }
                }

                // For example, converted marks 90 and 70 out of 200 with totalexam 100 give 80.0
                // and a percentage of 80.0. With no exam marks, both stay 0.
                double evalSkillGrade = 0;
                if (TotalExamMark > 0)
                    evalSkillGrade = Math.Round(TotalMark / TotalExamMark * totalexam, 1);
                if (TotalExamMark > 0)
                    TotalEvalSkillGradePer = Math.Round((evalSkillGrade / totalexam * 100), 1);

                // The subject row for the current entry is reused when one exists, so running a
                // category twice updates it rather than adding another.
                objSubjectFinalGrade = ObjectSpace.FindObject<SubjectFinalGrade>(CriteriaOperator.Parse
                                        ("ProgressEntry=? and StudentName=? and SubjectName=?", ProEntry, StudentName, StrSubject));
                if (objSubjectFinalGrade == null)
                {
                    objSubjectFinalGrade = ObjectSpace.CreateObject<SubjectFinalGrade>();
                }
                objSubjectFinalGrade.ProgressEntry = ProEntry;
                objSubjectFinalGrade.StudentName = StudentName;
                objSubjectFinalGrade.SubjectName = StrSubject;
                objSubjectFinalGrade.ScaleType = PS;
                objSubjectFinalGrade.SubjectTeacher = SubjectTeacher;
                objSubjectFinalGrade.Absent = Absent;
                objSubjectFinalGrade.TotalMarksEarned = evalSkillGrade;
                objSubjectFinalGrade.TotalExamMarks = totalexam;
                objSubjectFinalGrade.Percentage = Math.Round(TotalEvalSkillGradePer, 1);

                GradeS = ObjectSpace.FindObject<GradeSetting>(CriteriaOperator.Parse("Scale =? and FromRange<= ? and ToRange>=? and Pattern=?",
                                        PS, evalSkillGrade, evalSkillGrade, Captions.CCEPattern));
                if (GradeS != null)
                    objSubjectFinalGrade.Grade = GradeS;

                // The result changes only when a grade was found; the student passes only when
                // present in every assessment and the grade counts as a pass.
                if (objSubjectFinalGrade.Grade != null)
                {
                    if (!Absent && objSubjectFinalGrade.Grade.ExamResult)
                        objSubjectFinalGrade.Result = objPass;
                    else
                        objSubjectFinalGrade.Result = objFail;
                }

                // Adds the subject row to the entry's collection, so it is saved with the next
                // commit.
                ProEntry.SubjectFinalGrade.Add(objSubjectFinalGrade);
                // The category check uses the section subject, so an optional substitute is
                // counted under its group's category. Main subjects here add to the totals
                // directly, with no best-of selection.
                if (objSubject.SubjectCategory == SubjectCategory.MainSubjects)
                {
                    if (objSubjectFinalGrade.Absent)
                        this.Absent = true;
                    if (objSubjectFinalGrade.Result == objFail)
                        ExamResult = false;
                    dblMarksEarned += objSubjectFinalGrade.TotalMarksEarned;
                    dblTotalMarks += objSubjectFinalGrade.TotalExamMarks;
                    dblConvertionMark = objSubjectFinalGrade.Grade.ConversionMark;
                    NoofMainSub++;
                }

                // The "Final" assessment stores its total row under area "TG"; other assessments
                // use the assessment's ShortDesc.
                string ar = ProEntry.Assessments.Description == "Final" ? "TG" : ProEntry.Assessments.ShortDesc;

                objFinalGrade = ObjectSpace.FindObject<FinalGrade>(CriteriaOperator.Parse
                                ("ProgressEntry =? and  StudentName=? and SubjectName=? and AreaName=? ",
                                ProEntry, StudentName, StrSubject, ar ));
                if (objFinalGrade == null)
                {
                    objFinalGrade = ObjectSpace.CreateObject<FinalGrade>();
                    objFinalGrade.ProgressEntry = ProEntry;
                    objFinalGrade.StudentName = StudentName;
                    objFinalGrade.SubjectName = StrSubject;
                    objFinalGrade.AreaName = ar;
                    objFinalGrade.EntryMark = objSubjectFinalGrade.TotalMarksEarned;
                    objFinalGrade.SubjectOrder = StrSubject.SubjectName.Hierarchy;
                    objFinalGrade.ScholasticOrder = 5;
                    objFinalGrade.Mark = objSubjectFinalGrade.TotalMarksEarned;
                    objFinalGrade.Grade = objSubjectFinalGrade.Grade.ToString();
                    objFinalGrade.GradeOid = objSubjectFinalGrade.Grade;

                }
                else
                {
                    objFinalGrade.EntryMark = objSubjectFinalGrade.TotalMarksEarned;
                    objFinalGrade.Mark = objSubjectFinalGrade.TotalMarksEarned;
                    objFinalGrade.Grade = objSubjectFinalGrade.Grade.ToString();
                    objFinalGrade.GradeOid = objSubjectFinalGrade.Grade;
                }
                // For "Final", adds the "TGM" row with the mark as its Grade text and the "TGP"
                // row with the grade point as its Grade text, when they do not exist yet.
                // generate's SQL later copies these texts into SubjectGrade.
                if (ProEntry.Assessments.Description == "Final")
                {
                    objFinalGrade = ObjectSpace.FindObject<FinalGrade>(CriteriaOperator.Parse
                                    ("ProgressEntry =? and  StudentName=? and SubjectName=? and AreaName=? ",
                                    ProEntry, StudentName, StrSubject, "TGM"));
                    if (objFinalGrade == null)
                    {
                        objFinalGrade = ObjectSpace.CreateObject<FinalGrade>();
                        objFinalGrade.ProgressEntry = ProEntry;
                        objFinalGrade.StudentName = StudentName;
                        objFinalGrade.SubjectName = StrSubject;
                        objFinalGrade.AreaName = "TGM";
                        objFinalGrade.EntryMark = objSubjectFinalGrade.TotalMarksEarned;
                      objFinalGrade.SubjectOrder = StrSubject.SubjectName.Hierarchy;
                        objFinalGrade.ScholasticOrder = 6;
                        objFinalGrade.Mark = objSubjectFinalGrade.TotalMarksEarned;
                        objFinalGrade.Grade = Convert.ToString(objSubjectFinalGrade.TotalMarksEarned);
                        objFinalGrade.GradeOid = objSubjectFinalGrade.Grade;

                    }

                    objFinalGrade = ObjectSpace.FindObject<FinalGrade>(CriteriaOperator.Parse
                                    ("ProgressEntry =? and  StudentName=? and SubjectName=? and AreaName=? ",
                                    ProEntry, StudentName, StrSubject, "TGP"));
                    if (objFinalGrade == null)
                    {
                        objFinalGrade = ObjectSpace.CreateObject<FinalGrade>();
                        objFinalGrade.ProgressEntry = ProEntry;
                        objFinalGrade.StudentName = StudentName;
                        objFinalGrade.SubjectName = StrSubject;
                        objFinalGrade.AreaName = "TGP";
                        objFinalGrade.EntryMark = objSubjectFinalGrade.TotalMarksEarned;
                      objFinalGrade.SubjectOrder = StrSubject.SubjectName.Hierarchy;
                        objFinalGrade.ScholasticOrder = 6;
                        objFinalGrade.Mark = objSubjectFinalGrade.TotalMarksEarned;
                        objFinalGrade.Grade = Convert.ToString(objSubjectFinalGrade.Grade.GradePoint);
                        objFinalGrade.GradeOid = objSubjectFinalGrade.Grade;

                    }
                }
                // Commits per subject, as GetfromMarksEntry does.
                ObjectSpace.CommitChanges();
            }

            // Only reaches here with true, since every failure above returns early.
            return notNullScale;

        }

        /// <summary>
        /// Disposes the components container when it exists, then lets the base controller release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
