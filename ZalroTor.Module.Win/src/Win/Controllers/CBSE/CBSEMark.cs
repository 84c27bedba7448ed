/*
 * Adds an "Exam Mark" action to marks-entry detail views. The action opens a grid dialog that
 * lists the students of the entry's class and section, with one column per rubric, and writes the
 * edited marks or grades back as area-grade and rubric-grade objects. Activation hooks the
 * object-changed, current-object-changed and control-created events, and each of them calls
 * UpdateView, which switches the action on or off from the entry's state. Execute sets the shared
 * session and planning fields, then calls FShowCBSEMark. That method fills the static myGridView
 * from the dialog, and Execute then walks its rows to compute each student's final mark under the
 * entry's evaluation method. GetLookData supplies the grade choices for the grid's grade-mode
 * lookup columns.
 */
using System;
using System.Linq;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Security;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Win;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Scholastic;
using DevExpress.LookAndFeel;
using DevExpress.XtraSplashScreen;
using Microsoft.VisualBasic;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Win.Controllers.CBSE
{
    public partial class CBSEMark : ViewController
    {
        protected int intGridTrueValueCount = 0;

        /// <summary>
        /// Execute assigns this from the current entry before calling FShowCBSEMark, which loads
        /// the student collection through it, so it must be set first.
        /// </summary>
        DevExpress.Xpo.Session mySession;

        /// <summary>
        /// Rebuilt on every FShowCBSEMark call and bound as the dialog grid's data source; its
        /// column order is what Execute later walks.
        /// </summary>
        DataTable dtMain = null;

        /// <summary>
        /// Set by Execute and read by FShowCBSEMark for the Term and Assessment parts of the export
        /// file name.
        /// </summary>
        ZalroTor.Module.BusinessObjects.Scholastic.SectionExamPlanning myPlanName;

        ZalroTor.Module.BusinessObjects.FeeReceiptScreenType FeeReceiptScreenType;

        /// <summary>
        /// Static, so all instances of the controller share it. Execute resets it to a fresh empty
        /// GridView, and only an OK from the dialog replaces it with the filled grid, so a
        /// cancelled dialog leaves a view that Execute's row-count check stops at.
        /// </summary>
        public static GridView myGridView;

        /// <summary>
        /// Holds the detail view for the duration of Execute.
        /// </summary>
        DevExpress.ExpressApp.DetailView dv;


        /// <summary>
        /// InitializeComponent creates the action and wires Activated, and RegisterActions then
        /// hands the action in the components container to the controller.
        /// </summary>
        public CBSEMark()
        {
            InitializeComponent();
            base.RegisterActions(components);
            // Target required Views (via the TargetXXX properties) and create their Actions.
            TargetViewType = ViewType.DetailView;
        }
        /// <summary>
        /// Every handler wired here ends in UpdateView, so the action's availability is recomputed
        /// whenever the entry, the displayed object or the Status editor's control changes.
        /// </summary>
        void CBSEMark_Activated(object sender, EventArgs e)
        {
            ObjectSpace.ObjectChanged += new EventHandler<ObjectChangedEventArgs>(ObjectSpace_ObjectChanged);
            // The cast holds because TargetViewType limits this controller to detail views.
            DevExpress.ExpressApp.DetailView detailView = (DevExpress.ExpressApp.DetailView)View;
            // If the Status editor's control does not exist yet, the update is repeated when it is
            // created; either way UpdateView also runs unconditionally below.
            PropertyEditor listPropertyEditor = ((CompositeView)View).FindItem("Status") as PropertyEditor;
            if (listPropertyEditor != null)
            {
                if (listPropertyEditor.Control != null)
                    UpdateView();
                else
                    listPropertyEditor.ControlCreated += new EventHandler<EventArgs>(listPropertyEditor_ControlCreated);
            }
            detailView.CurrentObjectChanged += new EventHandler(detailView_CurrentObjectChanged);
            UpdateView();
        }

        /// <summary>
        /// Reacts to changes on any MarksEntry in the object space, so editing status, subject or
        /// area on the form re-evaluates the action at once.
        /// </summary>
        private void ObjectSpace_ObjectChanged(object sender, ObjectChangedEventArgs e)
        {
            if (e.Object is MarksEntry)
            {
                UpdateView();
            }
        }

        void detailView_CurrentObjectChanged(object sender, EventArgs e)
        {
            UpdateView();
        }
        void listPropertyEditor_ControlCreated(object sender, EventArgs e)
        {
            UpdateView();
        }
        /// <summary>
        /// Sets the "ObjectType" key of the action's Active list; the action shows only while every
        /// key in that list is true. For example, an entry in progress with a planning whose
        /// ProcessCompleted is null and both subject and scholastic area set turns the action on,
        /// while a Completed status turns it off.
        /// </summary>
        private void UpdateView()
        {
            if (View.ObjectTypeInfo.Type == typeof(MarksEntry))
            {
                // The missing-planning case is tested first so that the next branch can safely
                // read PlanningName.ProcessCompleted.
                if (((MarksEntry)View.CurrentObject).PlanningName == null)
                    CBSE_Mark.Active.SetItemValue("ObjectType", false);
                else if (((MarksEntry)View.CurrentObject).Status != TaskStatus.Completed && ((MarksEntry)View.CurrentObject).PlanningName.ProcessCompleted == null && ((MarksEntry)View.CurrentObject).SubjectName != null && ((MarksEntry)View.CurrentObject).ScholasticArea != null)
                {
                    // The type comparison is already known to be true here because of the outer
                    // check, so this branch switches the action on.
                    CBSE_Mark.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(ZalroTor.Module.BusinessObjects.Scholastic.MarksEntry));
                }
                else
                {
                    CBSE_Mark.Active.SetItemValue("ObjectType", false);
                }

            }
            else
            {
                CBSE_Mark.Active.SetItemValue("ObjectType", false);
            }
        }

        /// <summary>
        /// Runs the whole mark-entry round: it shows the dialog, clears the entry's previous area
        /// grades, rebuilds them from the grid and marks the entry InProgress. Any exception rolls
        /// back the object space.
        /// </summary>
        private void CBSE_Mark_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            dv = (DevExpress.ExpressApp.DetailView)View;
            if (((MarksEntry)dv.CurrentObject).PlanningName != null)
            {
                // Stored in the field because FShowCBSEMark builds its student collection from
                // this session.
                mySession = ((MarksEntry)e.CurrentObject).Session;
                ZalroTor.Module.BusinessObjects.Scholastic.MarksEntry myStud = (MarksEntry)e.CurrentObject;
                myPlanName =((MarksEntry)e.CurrentObject).PlanningName;

                #region Check Subject or SkillSubject is null
                // These messages only inform the user; execution continues to the dialog whatever
                // the answer.
                if (myStud.SubjectName == null)
                    XtraMessageBox.Show(UserLookAndFeel.Default, "Planning Subject Name...? ", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question);
                else if (myStud.ScholasticArea == null)
                    XtraMessageBox.Show(UserLookAndFeel.Default, "Planning Subject Area Name ...? ", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question);

                #endregion

                // A fresh view is assigned so that a grid from an earlier run cannot be saved
                // again if this dialog is cancelled.
                myGridView = new GridView();
                FShowCBSEMark(myStud);

                // Stops when the dialog was cancelled or returned no students, before any existing
                // data is removed.
                if (myGridView == null || myGridView.RowCount == 0)
                    return;
                try
                {
                    #region CCE Entry
                    // The wait form shown here is closed in the finally block on every path,
                    // including failures.
                    SplashScreenManager.ShowForm(typeof(WaitForm1));

                    //Clear Previous Entry
                    if (((MarksEntry)e.CurrentObject).MarksEntryAreaGrade.Count > 0)
                    {
                        // The loop always deletes element [0]. It resets i to 0 when the
                        // collection is down to one item or when i has caught up with the count,
                        // so the bound follows the collection as it shrinks.
                        SplashScreenManager.Default.SetWaitFormDescription("Processing Existing Data Removing............");
                        for (int i = 0; i <= ((MarksEntry)e.CurrentObject).MarksEntryAreaGrade.Count; i++)
                        {
                            ((MarksEntry)e.CurrentObject).MarksEntryAreaGrade[0].Delete();

                            if (((MarksEntry)e.CurrentObject).MarksEntryAreaGrade.Count == 1 || i >= ((MarksEntry)e.CurrentObject).MarksEntryAreaGrade.Count)
                            { i = 0; }
                        }
                    }

                    // One reusable column object whose FieldName is switched for each cell, so
                    // that GetRowCellValue(rowhandle, Mycol) reads the current rubric field.
                    GridColumn Mycol = new GridColumn();

                    // Each grid row is one student; every accumulator below starts again for each
                    // row.
                    for (int rowhandle = 0; rowhandle < myGridView.RowCount; rowhandle++)
                    {
                        double rubricsum = 0.0; double dFinalMark = 0.0;
                        // The hidden Oid column holds the StudentSection key that FShowCBSEMark
                        // wrote.
                        int intA = 0; object oview = myGridView.GetRowCellValue(rowhandle, "Oid");
                        // The true argument makes the search include uncommitted objects in the
                        // object space as well as stored ones.
                        ZalroTor.Module.BusinessObjects.Scholastic.MarksEntryAreaGrade obsCCE = base.ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Scholastic.MarksEntryAreaGrade>(CriteriaOperator.Parse("MarksEntryMaster =?  and StudentName.Oid =?", myStud, oview), true);
                        bool isAbsent = false;
                        // Three working slots for the BestTwo and BestThree methods; BestTwo uses
                        // only the first two.
                        double[] marksum = new double[3];
                        double temp=0;
                        double MaxMark = 0;
                        // Columns are matched by their text against the fixed names FShowCBSEMark
                        // gave the DataTable; every other column is treated as a rubric.
                        foreach (var col in myGridView.Columns)
                        {
                            // The identity columns carry no marks. The Student Name column only
                            // updates the wait-form text.
                            if (col.ToString() == "Oid" || col.ToString() == "Student Name" || col.ToString() == "Roll No")
                            {
                                if (col.ToString() == "Student Name")
                                    SplashScreenManager.Default.SetWaitFormDescription("Processing " + myGridView.GetRowCellValue(rowhandle, "Student Name") + " .... ");
                                continue;
                            }
                            else if (col.ToString() == "Absent")
                            {
                                // Absent is the fourth DataTable column, ahead of every rubric
                                // column, so isAbsent is already set for the student when the
                                // rubric cells are processed.
                                if (Convert.ToBoolean(myGridView.GetRowCellValue(rowhandle, "Absent")))
                                    isAbsent = true;
                                else
                                    isAbsent = false;
                            }
                            else
                            {
                                // The column name is the rubric name, so it also serves as the
                                // lookup key for the Rubrics record.
                                Mycol.FieldName = col.ToString();

                                ZalroTor.Module.BusinessObjects.Scholastic.Rubrics objRubric = base.ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Scholastic.Rubrics>(CriteriaOperator.Parse("RubricName =? and  Pattern = ?", col.ToString(),Captions.CCEPattern));
                                // The area grade is created lazily on the first rubric column of
                                // the row. Absent is recorded only at this point.
                                if (obsCCE == null)
                                {
                                    obsCCE = base.ObjectSpace.CreateObject<ZalroTor.Module.BusinessObjects.Scholastic.MarksEntryAreaGrade>();
                                    obsCCE.MarksEntryMaster = myStud;
                                    obsCCE.StudentName = base.ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.StudentInfo.StudentSection>(CriteriaOperator.Parse("Oid =?", myGridView.GetRowCellValue(rowhandle, "Oid")));
                                    obsCCE.Absent = isAbsent;
                                }
                                // Absent students get no rubric-grade rows. Their sums stay 0, so
                                // the dFinalMark > 0 check below gives them no final grade.
                                if (!isAbsent)
                                {
                                    // Finds an existing rubric grade for this area grade and
                                    // rubric, or creates one, so each rubric has a single row per
                                    // student.
                                    ZalroTor.Module.BusinessObjects.Scholastic.MarksEntryRubricsGrade obsCCEData = base.ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Scholastic.MarksEntryRubricsGrade>(CriteriaOperator.Parse("MarksEntryAreaMaster =? and RubricsName=?", obsCCE, objRubric));
                                    if (obsCCEData == null)
                                    {
                                        obsCCEData = base.ObjectSpace.CreateObject<ZalroTor.Module.BusinessObjects.Scholastic.MarksEntryRubricsGrade>();
                                        obsCCEData.MarksEntryAreaMaster = obsCCE;
                                        obsCCEData.RubricsName = objRubric;
                                    }
                                    Mycol.FieldName = col.ToString();
                                    // In grade mode the cell holds grade text from the lookup,
                                    // which is matched against GradeSetting.Grade for the entry's
                                    // scale and the CCE pattern; both mark fields are zeroed.
                                    if (myStud.EntryType == EntryType.Grade)
                                    {
                                        obsCCEData.SkillMark = 0.0;
                                        obsCCEData.MarkEarned = 0.0;
                                        GradeSetting objGS = base.ObjectSpace.FindObject<GradeSetting>(CriteriaOperator.Parse("Scale =? and Grade= ? and Pattern=?", myStud.Scale, myGridView.GetRowCellValue(rowhandle, Mycol),Captions.CCEPattern));
                                        obsCCEData.Grade = objGS;

                                    }
                                    else
                                    {
                                        // In marks mode the first grade setting found for the
                                        // scale supplies ConversionMark for rescaling. For
                                        // example, a raw 18 out of ExamMarks 20 with
                                        // ConversionMark 10 gives MarkEarned 9. When ExamMarks is
                                        // 0 or less, the raw value is stored unchanged.
                                        GradeSetting objGS = base.ObjectSpace.FindObject<GradeSetting>(CriteriaOperator.Parse("Scale =? and Pattern=?", myStud.Scale ,Captions.CCEPattern));
                                        // All four scale branches apply the same formula.
                                        if (myStud.Scale == PointScale.Two_Grade)
                                        {
                                            if (myStud.ExamMarks > 0)
                                                obsCCEData.MarkEarned = Convert.ToDouble(myGridView.GetRowCellValue(rowhandle, Mycol)) / myStud.ExamMarks * objGS.ConversionMark;
                                            else
                                                obsCCEData.MarkEarned = Convert.ToDouble(myGridView.GetRowCellValue(rowhandle, Mycol));
                                        }
                                        else if (myStud.Scale == PointScale.Five_Grade)
                                        {
                                            if (myStud.ExamMarks > 0)
                                                obsCCEData.MarkEarned = Convert.ToDouble(myGridView.GetRowCellValue(rowhandle, Mycol)) / myStud.ExamMarks * objGS.ConversionMark;
                                            else
                                                obsCCEData.MarkEarned = Convert.ToDouble(myGridView.GetRowCellValue(rowhandle, Mycol));
                                        }
                                        else if (myStud.Scale == PointScale.Three_Point)
                                        {
                                            if (myStud.ExamMarks > 0)
                                                obsCCEData.MarkEarned = Convert.ToDouble(myGridView.GetRowCellValue(rowhandle, Mycol)) / myStud.ExamMarks * objGS.ConversionMark;
                                            else
                                                obsCCEData.MarkEarned = Convert.ToDouble(myGridView.GetRowCellValue(rowhandle, Mycol));
                                        }
                                        else
                                        {
                                            if (myStud.ExamMarks > 0)
                                                obsCCEData.MarkEarned = Convert.ToDouble(myGridView.GetRowCellValue(rowhandle, Mycol)) / myStud.ExamMarks * objGS.ConversionMark;
                                            else
                                                obsCCEData.MarkEarned = Convert.ToDouble(myGridView.GetRowCellValue(rowhandle, Mycol));
                                        }
                                        // The raw entry is kept in SkillMark because FShowCBSEMark
                                        // reads SkillMark back into the grid when the dialog is
                                        // opened again.
                                        obsCCEData.SkillMark = Convert.ToDouble(myGridView.GetRowCellValue(rowhandle, Mycol));

                                        MaxMark += Convert.ToDouble(myGridView.GetRowCellValue(rowhandle, Mycol));
                                        // The grade is the band of the entry's scale whose
                                        // FromRange..ToRange contains the converted mark; for
                                        // example, 9 falls in a 8–10 band.
                                        GradeSetting objsub = base.ObjectSpace.FindObject<GradeSetting>(CriteriaOperator.Parse("Scale =? and FromRange<= ? and ToRange>=? and Pattern=?", myStud.Scale, obsCCEData.MarkEarned, obsCCEData.MarkEarned, Captions.CCEPattern));
                                        obsCCEData.Grade = objsub;
                                    }
                                    obsCCE.MarksEntryRubricsGrade.Add(obsCCEData);


                                    #region Evaluation Method
                                    // Average sums the grade's ToRange in grade mode, or
                                    // MarkEarned in marks mode, and counts only rubrics that
                                    // resolved to a grade, so ungraded rubrics change neither the
                                    // sum nor the divisor.
                                    if (myStud.EvaluationMethod == eMarksEvaluationMethod.Average)
                                    {
                                        if (obsCCEData.Grade != null)
                                        {
                                            if (myStud.EntryType == EntryType.Grade)
                                                rubricsum += obsCCEData.Grade.ToRange;
                                            else
                                                rubricsum += obsCCEData.MarkEarned;
                                            intA = intA + 1;
                                        }

                                    }
                                    // BestOne keeps the highest value. The running value starts at
                                    // 0, so it stays 0 unless some rubric scores above 0.
                                    if (myStud.EvaluationMethod == eMarksEvaluationMethod.BestOne)
                                    {
                                        if (obsCCEData.Grade != null)
                                        {
                                            if (myStud.EntryType == EntryType.Grade)
                                            {
                                                if (obsCCEData.Grade.ToRange > rubricsum)
                                                    rubricsum = obsCCEData.Grade.ToRange;
                                            }
                                            else
                                            {
                                                if (obsCCEData.MarkEarned > rubricsum)
                                                    rubricsum = obsCCEData.MarkEarned;
                                            }

                                            intA = intA + 1;
                                        }

                                    }
                                    // Each new value competes for slot 0, and the swap keeps the
                                    // larger value in slot 1, so the two slots hold the two
                                    // highest values. Marks 5, 8, 6 trace as [5,0]→[0,5] sum 5,
                                    // [8,5]→[5,8] sum 13, then [6,8] sum 14.
                                    if (myStud.EvaluationMethod == eMarksEvaluationMethod.BestTwo)
                                    {
                                        if (myStud.EntryType == EntryType.Grade)
                                        {
                                            if (obsCCEData.Grade != null && obsCCEData.Grade.ToRange > marksum[0])
                                            {
                                                marksum[0] = obsCCEData.Grade.ToRange;
                                            }
                                            if (marksum[0] > marksum[1])
                                            {
                                                temp = marksum[0];
                                                marksum[0] = marksum[1];
                                                marksum[1] = temp;
                                            }
                                            rubricsum = marksum[0] + marksum[1];
                                        }
                                        else
                                        {
                                            if (obsCCEData.MarkEarned > marksum[0])
                                            {
                                                marksum[0] = obsCCEData.MarkEarned;
                                            }
                                            if (marksum[0] > marksum[1])
                                            {
                                                temp = marksum[0];
                                                marksum[0] = marksum[1];
                                                marksum[1] = temp;
                                            }
                                            rubricsum = marksum[0] + marksum[1];
                                        }
                                        intA = intA +1;
                                    }
                                    // The first three values fill slots 0–2. From the third value
                                    // on, the array is sorted ascending so that slot 0 holds the
                                    // smallest, and any later value only replaces slot 0 when it
                                    // is larger. Marks 4, 9, 7, 8 trace as [4,7,9] sum 20, then
                                    // [7,8,9] sum 24. With fewer than three rubrics the sum stays
                                    // 0.
                                    if (myStud.EvaluationMethod == eMarksEvaluationMethod.BestThree)
                                    {
                                        if (myStud.EntryType == EntryType.Grade)
                                            temp = obsCCEData.Grade != null ? obsCCEData.Grade.ToRange : 0;
                                        else
                                            temp = obsCCEData.MarkEarned;
                                        if (intA < 3)
                                            marksum[intA] = temp;
                                        else if (temp > marksum[0])
                                            marksum[0] = temp;
                                        if (intA >= 2)
                                        {
                                            System.Array.Sort(marksum);
                                            rubricsum = marksum[0] + marksum[1] + marksum[2];
                                        }
                                        intA = intA + 1;
                                    }
                                    #endregion
                                }

                            }
                        }
                        // Rounds to one decimal; for example, an Average sum of 23 over 3 graded
                        // rubrics gives 7.7. BestTwo and BestThree divide by the fixed counts 2
                        // and 3 whatever the number of rubrics.
                        if (myStud.EvaluationMethod == eMarksEvaluationMethod.Average)
                        {
                            dFinalMark = intA == 0 ? 0 : Math.Round(rubricsum / intA, 1);
                        }
                        else if (myStud.EvaluationMethod == eMarksEvaluationMethod.BestOne)
                            dFinalMark = Math.Round(rubricsum, 1);
                        else if (myStud.EvaluationMethod == eMarksEvaluationMethod.BestTwo)
                            dFinalMark = Math.Round(rubricsum / 2, 1);
                        else if (myStud.EvaluationMethod == eMarksEvaluationMethod.BestThree)
                            dFinalMark = Math.Round(rubricsum / 3, 1);

                        // A final grade is only looked up for a positive mark, so a zero result
                        // leaves FinalGrade unset on the new area grade.
                        if (dFinalMark > 0)
                            obsCCE.FinalGrade = base.ObjectSpace.FindObject<GradeSetting>(CriteriaOperator.Parse("Scale =? and FromRange<= ? and ToRange>=? and Pattern=?", myStud.Scale, dFinalMark, dFinalMark, Captions.CCEPattern));
                        // The final numeric mark is stored only in marks mode; grade-mode entries
                        // keep 0 and rely on FinalGrade.
                        if (myStud.EntryType == EntryType.Marks)
                            obsCCE.MarkEarned = dFinalMark;
                        else
                            obsCCE.MarkEarned = 0;

                        ((MarksEntry)e.CurrentObject).MarksEntryAreaGrade.Add(obsCCE);
                    }
                    // InProgress is not Completed, so UpdateView keeps the action available for
                    // later corrections.
                    myStud.Status = ZalroTor.Module.BusinessObjects.TaskStatus.InProgress;
                    myStud.Save();
                    #endregion
                }
                catch (Exception ex)
                {
                    // The rollback discards everything this run changed in the object space,
                    // including the deletions of the earlier area grades.
                    ObjectSpace.Rollback();
                    XtraMessageBox.Show(UserLookAndFeel.Default, "Marks could not be saved: " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                finally
                {
                    SplashScreenManager.CloseForm();
                }

            }
        }

        #region Subject Area Information

        /// <summary>
        /// Builds one DataTable row per eligible student with saved values filled in and shows the
        /// ShowCBSEMark dialog. It assigns myGridView only when the user confirms with OK. It
        /// expects mySession and myPlanName to have been set by Execute.
        /// </summary>
        private void FShowCBSEMark(ZalroTor.Module.BusinessObjects.Scholastic.MarksEntry Stud)
        {
            IList<ZalroTor.Module.BusinessObjects.StudentInfo.StudentSection> colStudSec = null;

            ZalroTor.Module.BusinessObjects.Master.SectionSubject objSectionSubject = null;


            #region Sqlitevelskill subject report card generation
            // Loads the active students of the entry's class and section for the current academic
            // year and school, ordered by gender index and then by applicant name.
            colStudSec = new XPCollection<ZalroTor.Module.BusinessObjects.StudentInfo.StudentSection>(mySession, CriteriaOperator.Parse("AcademicYearId=CurrentAcademicYearId() And SchoolId=CurrentUserSchoolId() and ClassName =? and SectionName =? and Status.ShortDesc='A' ", Stud.ClassName, Stud.SectionName), new SortProperty("StudentName.ApplicationNo.Gender.IndexValue", DevExpress.Xpo.DB.SortingDirection.Ascending), new SortProperty("StudentName.ApplicationNo.ApplicantName", DevExpress.Xpo.DB.SortingDirection.Ascending));
            if (colStudSec == null)
                return;
            ShowCBSEMark frm = new ShowCBSEMark();
            dtMain = new DataTable();
            if (colStudSec != null)
            {
                // This column order is relied on elsewhere: the grid code below hides index 0,
                // sizes indexes 1–3 and treats index 4 onward as rubric columns, and Execute
                // expects Absent ahead of the rubrics.
                dtMain.Columns.Add("Oid", typeof(string));
                dtMain.Columns.Add("Student Name", typeof(string));
                dtMain.Columns.Add("Roll No", typeof(string));
                dtMain.Columns.Add("Absent", typeof(bool));

                // One column is added per rubric configured for the class, subject, area and CCE
                // pattern. Grade mode uses text columns and marks mode uses double columns.
                // DataTable rejects a second column with the same name.
                IList<ZalroTor.Module.BusinessObjects.Scholastic.RubricsClassDetails> colGGrade = ObjectSpace.GetObjects<ZalroTor.Module.BusinessObjects.Scholastic.RubricsClassDetails>(CriteriaOperator.Parse("ClassName = ? and RubricSubject.SubjectName = ? and RubricSubject.ScholasticArea=? and RubricSubject.Rubrics.Pattern=?", Stud.ClassName, Stud.SubjectName.SubjectName, Stud.ScholasticArea.ScholasticArea,Captions.CCEPattern));
                foreach (ZalroTor.Module.BusinessObjects.Scholastic.RubricsClassDetails obColGGrade in colGGrade)
                {
                    if (Stud.EntryType == EntryType.Grade)
                        dtMain.Columns.Add(obColGGrade.RubricSubject.Rubrics.RubricName.ToString(), typeof(string));
                    else
                        dtMain.Columns.Add(obColGGrade.RubricSubject.Rubrics.RubricName.ToString(), typeof(double));
                }
                GridColumn Mycol = new GridColumn();
                foreach (ZalroTor.Module.BusinessObjects.StudentInfo.StudentSection obColstudsec in colStudSec)
                {
                    // For optional-group subjects the method returns without showing the dialog
                    // when the entry has no optional subject, which leaves myGridView empty so
                    // Execute stops.
                    if (Stud.SubjectName.SubjectName.OptionalGroup)
                    {
                        if (Stud.OptionalSubject == null)
                            return;

                        // A student without an optional subject of their own falls back to the
                        // section's default optional subject. Only students whose subject matches
                        // the entry's optional subject get a row.
                        if (obColstudsec.OptionalSubject == null)
                        {
                            objSectionSubject = null;
                            ZalroTor.Module.BusinessObjects.Master.SectionSubject objTempSectionSubject = base.ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.SectionSubject>(CriteriaOperator.Parse("SectionName = ? and DefaultOptionalSubject=1 and Optional=1", obColstudsec.SectionName));
                            if (objTempSectionSubject != null)
                                objSectionSubject = objTempSectionSubject;
                        }
                        else
                        {
                            objSectionSubject = obColstudsec.OptionalSubject;
                        }

                        if (objSectionSubject != Stud.OptionalSubject)
                            continue;
                    }

                    DataRow workRow = dtMain.NewRow();
                    workRow["Oid"] = obColstudsec.Oid;
                    workRow["Student Name"] = obColstudsec.StudentName;
                    workRow["Roll No"] = obColstudsec.StudentName.AdmissionNo;
                    foreach (var col in dtMain.Columns)
                    {
                        if (col.ToString() == "Oid" || col.ToString() == "Student Name" || col.ToString() == "Roll No")
                            continue;
                        else if (col.ToString() == "Absent")
                        {
                            // Students with no saved area grade start as absent (true) until the
                            // user clears the box.
                            ZalroTor.Module.BusinessObjects.Scholastic.MarksEntryAreaGrade obsub = base.ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Scholastic.MarksEntryAreaGrade>(CriteriaOperator.Parse("MarksEntryMaster =?  and StudentName.Oid =?", Stud, obColstudsec.Oid));
                            if (obsub != null)
                                workRow[col.ToString()] = obsub.Absent;
                            else
                                workRow[col.ToString()] = true;
                        }
                        else
                        {
                            // Each cell is first given an empty grade or a zero mark, then
                            // overwritten with the saved rubric value when one exists.
                            Mycol.FieldName = col.ToString();
                            if (Stud.EntryType == EntryType.Grade)
                                workRow[col.ToString()] = "";
                            else
                                workRow[col.ToString()] = "0";

                            ZalroTor.Module.BusinessObjects.Scholastic.Rubrics objRubric = base.ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Scholastic.Rubrics>(CriteriaOperator.Parse("RubricName =? and Pattern =?", col.ToString(),Captions.CCEPattern));
                            ZalroTor.Module.BusinessObjects.Scholastic.MarksEntryAreaGrade objsub = base.ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Scholastic.MarksEntryAreaGrade>(CriteriaOperator.Parse("MarksEntryMaster =?  and StudentName.Oid =?", Stud, obColstudsec.Oid));

                            if (objsub != null)
                            {
                                // Grade mode shows the saved grade text; marks mode shows the raw
                                // SkillMark rather than the converted MarkEarned.
                                ZalroTor.Module.BusinessObjects.Scholastic.MarksEntryRubricsGrade obRubMarks = base.ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Scholastic.MarksEntryRubricsGrade>(CriteriaOperator.Parse("MarksEntryAreaMaster =?  and RubricsName=?", objsub, objRubric));
                                if (obRubMarks != null)
                                {
                                    if (Stud.EntryType == EntryType.Grade)
                                    {
                                        if (obRubMarks.Grade != null)
                                            workRow[col.ToString()] = obRubMarks.Grade.Grade;
                                    }
                                    else
                                    {
                                        workRow[col.ToString()] = obRubMarks.SkillMark;
                                    }
                                }
                            }
                        }
                    }
                    dtMain.Rows.Add(workRow);
                }
            }

            // When the entry has a progress entry, the dialog shows its planning name and the
            // evaluate-from-previous-exam flag.
            if (Stud.ProgressEntry != null)
            {
                frm.label8.Text = Stud.ProgressEntry.PlanningName.PlanningName;
                frm.PreviousExamChk.Checked = Stud.EvalfromPrevExam;
            }

            // Column 0 holds the Oid, which stays in the data for Execute but is hidden and kept
            // out of the column chooser.
            frm.gcStudMarkList.DataSource = dtMain;
            frm.gvStudMarkList.Columns[0].Visible = false;
            frm.gvStudMarkList.Columns[0].Width = 0;
            frm.gvStudMarkList.Columns[0].OptionsColumn.ShowInCustomizationForm = false;
            frm.gvStudMarkList.Columns[2].Width = 125;
            frm.gvStudMarkList.Columns[3].Width = 125;
            // The name column takes whatever width remains; for example, a form 900 wide with 7
            // columns gets 900 − 7×125 = 25.
            frm.gvStudMarkList.Columns[1].Width = frm.Width - frm.gvStudMarkList.Columns.Count * 125;

            // Index 4 onward are the rubric columns, matching the DataTable order above.
            for (int intexam = 4; intexam < frm.gvStudMarkList.Columns.Count; intexam++)
            {
                frm.gvStudMarkList.Columns[intexam].Width = 100;
                if (Stud.EntryType == EntryType.Grade)
                {
                    // In grade mode each rubric cell becomes a lookup over the grades GetLookData
                    // returns for that rubric, sorted by grade. Value and display are both the
                    // grade text, which Execute later matches against GradeSetting.Grade.
                    RepositoryItemLookUpEdit mylookup = new RepositoryItemLookUpEdit();
                    DataView NewView = new DataView(GetLookData(frm.gvStudMarkList.Columns[intexam].FieldName.ToString(),Stud.ClassName.ClassName, Stud.Scale, Stud.SubjectName.SubjectName.SubjectName));
                    NewView.Sort = "Grade";
                    mylookup.DataSource = NewView;
                    mylookup.ValueMember = "Grade";
                    mylookup.DisplayMember = "Grade";
                    mylookup.PopulateColumns();
                    mylookup.BestFit();

                    ZalroTor.Module.BusinessObjects.Scholastic.MarksEntryAreaGrade obsco = base.ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Scholastic.MarksEntryAreaGrade>(CriteriaOperator.Parse("MarksEntryMaster =?", Stud));
                    // Finds any rubric grade already saved under this entry.
                    ZalroTor.Module.BusinessObjects.Scholastic.MarksEntryRubricsGrade obsec = base.ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Scholastic.MarksEntryRubricsGrade>(CriteriaOperator.Parse("MarksEntryAreaMaster.MarksEntryMaster =?", Stud));

                    frm.gvStudMarkList.Columns[intexam].ColumnEdit = mylookup;

                    // For an entry type whose name contains "Co" with no saved rubric grades, the
                    // rubric columns are hidden; otherwise they are shown.
                    if (Stud.ScholasticEntryType.ToString().Contains("Co") && obsec == null)
                        frm.gvStudMarkList.Columns[intexam].Visible = false;
                    else
                        frm.gvStudMarkList.Columns[intexam].Visible = true;

                }
            }
            // Header labels show class and section, subject, maximum exam marks, and whether
            // values are grades or marks.
            frm.lblClass.Text = Stud.ClassName.ClassName + " - " + Stud.SectionName.SectionName;
            frm.lblSubject.Text = Stud.SubjectName.SubjectName.SubjectName;
            frm.lblMark.Text = Stud.ExamMarks.ToString();
            string sAssessment = myPlanName.MasterId.Assessments.ShortDesc;
            // Builds the import file name from the board, year, term, assessment, class, section,
            // subject and area, joined by underscores. Slashes in the area description become "~"
            // so the name contains no path separator.
            frm.Class_Section = Stud.SchoolId.Board.Description +"_"+ Stud.AcademicYearId.AcademicYear + "_" + myPlanName.MasterId.Term + "_" + sAssessment + "_" + Stud.ClassName.ClassName + "_" + Stud.SectionName.SectionName + "_" + Stud.SubjectName.SubjectName.SubjectName + "_" + Stud.ScholasticArea.ScholasticArea.Description.Replace("/", "~")+ "_MarkImport.xls";
            if (Stud.EntryType == EntryType.Grade)
                frm.lblType.Text = "Grade";
            else
                frm.lblType.Text = "Mark";
            
            // On cancel, myGridView keeps the empty view that Execute assigned.
            if (frm.ShowDialog() != DialogResult.OK)
                return;

            // Hands the dialog's edited grid to Execute, which reads its rows after this method
            // returns.
            myGridView = frm.gvStudMarkList;
            #endregion

        }



        /// <summary>
        /// Returns a two-column Grade/Description table of the grade details defined for one
        /// rubric, subject and scale under the CCE pattern. The query runs on the session of
        /// Captions.myObjectSpace, not on this controller's object space.
        /// </summary>
        private DataTable GetLookData(string Field, string ClassName, PointScale SType, string SubjectName)
        {
            DevExpress.ExpressApp.IObjectSpace objSp = Captions.myObjectSpace;
            DataTable Dt = new DataTable();
            XPCollection<RubricsGradeDetails> colRubGrade = new
            XPCollection<RubricsGradeDetails>(((DevExpress.ExpressApp.Xpo.XPObjectSpace)objSp).Session, CriteriaOperator.Parse("RubricSubject.Rubrics.RubricName =? and RubricSubject.SubjectName.SubjectName =? and Scale.Scale =? and RubricSubject.Rubrics.Pattern=?", Field, SubjectName, SType,Captions.CCEPattern));
            XPCollection<RubricsClassDetails> colSdec = new
            XPCollection<RubricsClassDetails>(((DevExpress.ExpressApp.Xpo.XPObjectSpace)objSp).Session, CriteriaOperator.Parse("ClassName = ? and RubricSubject.SubjectName.SubjectName =? and RubricSubject.Rubrics.Pattern=?", ClassName, SubjectName,Captions.CCEPattern));
            if (colRubGrade != null && colSdec != null)
            {
                // Each detail contributes its scale's grade text and its own description; the rows
                // come from the collection as loaded, with nothing removed as duplicates.
                var gradeValues = colRubGrade.AsEnumerable().Select(row => new { Grade = row.Scale.Grade, Description = row.Description }).ToList();
                Dt.Columns.Add("Grade", typeof(string));
                Dt.Columns.Add("Description", typeof(string));
                foreach (var g in gradeValues)
                {
                    Dt.Rows.Add(g.Grade, g.Description);
                }
            }


            return Dt;
        }
        #endregion

    }
}
