/*
 * Runs a mark-entry screen that shows the active students of one class section in a grid, with one
 * column per rubric, and saves what is typed there as MarksEntry records through an XAF object
 * space. The user first picks a date, which fills the exam plannings open on that date. A planning
 * fills the subjects, a subject fills the scholastic areas and optional subjects, and an area sets
 * the maximum mark and the scale. The List button finds or creates the MarksEntry header for that
 * subject and area and builds the grid from saved grades; the Import button fills the grid from an
 * Excel sheet instead, or from an earlier exam's final grades in previous-exam mode. Ok rebuilds
 * every student's area grade and rubric grades from the grid and commits once, reading the grid
 * through the static myGridView that only List or Import sets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraSplashScreen;
using ZalroTor.Module.BusinessObjects.Settings;
using System.Resources;
using ZalroTor.Module.BusinessObjects.Scholastic;
using DevExpress.XtraEditors.Controls;
using System.Data.OleDb;

namespace ZalroTor.Module.Win.Controllers.CBSE
{
    public partial class CBSEMarkEdit_frm : DevExpress.XtraEditors.XtraForm
    {   
        /// <summary>
        /// Table bound to the grid. Columns 0 to 3 are Oid, Student Name, Roll No and Absent, and
        /// one column per rubric follows. Several handlers reach the Absent column as index 3 and
        /// the rubric columns from index 4, so this order must not change.
        /// </summary>
        public DataTable dtMain;
        private int _row = -1;
        private string _col = "";
        public string Class_Section;
        /// <summary>
        /// Stays true until the Load handler has run. While it is true, opening the Absent editor
        /// does not wipe the rubric cells of the focused row.
        /// </summary>
        private bool loading = true;
        /// <summary>
        /// Comes from Captions.myObjectSpace. Every lookup, every new object and the final commit
        /// in this form go through it, so the header, the grades and the lookups share one unit of
        /// work.
        /// </summary>
        private IObjectSpace ObjectSpace;
        private string Field;
        private DateTime EventDate;
        private Dictionary<int, List<string>> datasources = new Dictionary<int, List<string>>();
        private ClassMaster ClassName;
        private SectionMaster SectionName;
        private SectionSubject SubjectName;
        private MarkEntrySetting SubjectMarkName;
        /// <summary>
        /// Set both by the planning combo and by the subject combo, and whichever ran last wins. It
        /// is copied onto new headers and excluded from the previous-exam list.
        /// </summary>
        private SectionExamPlanning PlanningName;
        private SectionExamPlanning PlanningNamePrev;
        private ProgressEntry progressEntry;
        private MarkEntrySettingDetail ScholasticArea;
        /// <summary>
        /// Copied from the chosen scholastic area's ScaleType. The save and the grade lookups read
        /// Stud.Scale, not this field.
        /// </summary>
        private PointScale Scale;
        private EntryType EntryType;
        private eScholasticEntryType ScholasticEntryType;
        private eMarksEvaluationMethod EvaluationMethod;
        private SectionSubject OptionalSubject;
        private School objSchoolId;
        private AcademicYearMaster objAcademicyear;
        /// <summary>
        /// Static, so every open instance of the form shares it. It is assigned only after a grid
        /// has been built, and fnInsertMarkEntry and row validation read grid rows through it.
        /// </summary>
        public static GridView myGridView;
        Session mySession;
        /// <summary>
        /// The MarksEntry header for the selected subject setting and scholastic area. List and
        /// Import find or create it, and its stored EntryType, EvaluationMethod, Scale and
        /// ExamMarks decide how the grid is built and saved, not the current combo values.
        /// </summary>
        private MarksEntry Stud;
        /// <summary>
        /// Maximum mark used to rescale previous-exam totals. fnEvaluateFromPrevExam reloads it
        /// from lblMark on each run.
        /// </summary>
        private double ExamMarks = 0;
        bool Valid = true;
        public CBSEMarkEdit_frm()
        {
            InitializeComponent();
            // Captions.myObjectSpace must already be set when the form is created. If it is null,
            // LoadCombo returns at once and every combo stays empty.
            ObjectSpace = Captions.myObjectSpace;
            LoadCombo();
        }
        /// <summary>
        /// Seeds the selection state. It resolves the current school and academic year, sets
        /// today's date, fills the three enum combos and puts in their defaults.
        /// </summary>
        private void LoadCombo()
        {
            if (ObjectSpace == null) return;
            // CurrentUserSchoolId() and CurrentAcademicYearId() are criteria functions resolved
            // when the query runs. The two objects found here scope the MarksEntry lookup and the
            // previous-exam list.
            objSchoolId = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid=CurrentUserSchoolId()"));
            objAcademicyear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid= CurrentAcademicYearId()"));

            // InitializeComponent has already attached the date handler, so moving the date from
            // null to today fills the planning combo straight away.
            dctEventDate.DateTime = DateTime.Now.Date;

            foreach (eMarksEvaluationMethod val in Enum.GetValues(typeof(eMarksEvaluationMethod)))
            {
                cboEvaluationMethod.Properties.Items.Add(val);
            }

            foreach (EntryType val in Enum.GetValues(typeof(EntryType)))
            {
                lblType.Properties.Items.Add(val);
            }

            foreach (eScholasticEntryType val in Enum.GetValues(typeof(eScholasticEntryType)))
            {
                cboScholasticEntryType.Properties.Items.Add(val);
            }

            // The matching fields are also set explicitly below, so the defaults hold even if
            // setting Text does not raise the combos' selection events.
            cboScholasticEntryType.Text = eScholasticEntryType.Co.ToString();
            cboEvaluationMethod.Text = eMarksEvaluationMethod.Average.ToString();
            lblType.Text = EntryType.Marks.ToString();

            ScholasticEntryType = eScholasticEntryType.Co;
            EvaluationMethod = eMarksEvaluationMethod.Average;
            EntryType = EntryType.Marks;

            // With this combo disabled the user cannot change EntryType on this form, so headers
            // created here take Marks.
            lblType.Enabled = false;
        }
        void CreateCheckedListBoxControl(CheckedListBoxItem[] items)
        {
        }

        /// <summary>
        /// Saves only after Validation passes and the user confirms. A second prompt then either
        /// closes the dialog or resets the form for another subject or skill.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Validation only checks that a subject setting and a scholastic area are selected and
            // that the grid has rows. Otherwise the method returns silently without writing
            // anything.
            if (Validation() == false) return;
            System.Windows.Forms.DialogResult result = DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Are You Confirm Mark Update ?.............", "Information", System.Windows.Forms.MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (result == DialogResult.OK)
            {
                fnInsertMarkEntry();
                System.Windows.Forms.DialogResult result1 = DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Continue Exam Subject (Or) Skill Mark Entry .............", "Information", System.Windows.Forms.MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                // Cancel on the second prompt closes the dialog with OK. OK keeps the form open
                // and clears the selections and the grid.
                if (result1 == DialogResult.Cancel) this.DialogResult = System.Windows.Forms.DialogResult.OK;
                else
                {
                    // Reassigning today's date refires the planning lookup only if the date had
                    // been changed. The planning, area and optional-subject texts are blanked
                    // either way.
                    dctEventDate.DateTime = DateTime.Now.Date;
                    cboOptionalSubject.Text = "";
                    cboScholasticArea.Text = "";
                    cboPlanningName.Text = "";
                    gcStudMarkList.DataSource = null;
                    gvStudMarkList.Columns.Clear();
                }
            }
  
        }

        /// <summary>
        /// Rebuilds the stored grades of Stud from myGridView in one pass and commits once at the
        /// end. If an exception occurs, the error is shown and nothing is committed. The finally
        /// block closes the wait form in every case, including the early return.
        /// </summary>
        private void fnInsertMarkEntry()
        {
            try
            {
                GridColumn Field = new GridColumn();
                SplashScreenManager.ShowForm(typeof(WaitForm1));
                // Nothing can be saved until List or Import has built a grid and set myGridView.
                if (myGridView == null || myGridView.RowCount == 0) return;
                // When the header already has grades, the old rows are deleted with SQL before the
                // rebuild. Rubric grades are deleted first because they reference area grades
                // through MarksEntryAreaMaster.
                if (Stud.MarksEntryAreaGrade.Count > 0) 
                {
                    SplashScreenManager.Default.SetWaitFormDescription("Processing Existing Data Removing............");

                    Func.DeleteQuery("Delete from MarksEntryRubricsGrade where MarksEntryAreaMaster in (Select Oid from MarksEntryAreaGrade where MarksEntryMaster = '" + Stud.Oid.ToString() + "')");
                    Func.DeleteQuery("Delete from MarksEntryAreaGrade where MarksEntryMaster = '" + Stud.Oid.ToString() + "'");
                }

                SplashScreenManager.Default.SetWaitFormDescription("Please Wait Update Processing ............");
                // Walks the grid rows in view order. Each row yields at most one
                // MarksEntryAreaGrade for its student.
                for (int i = 0; i < myGridView.RowCount; i++)                    
                {
                    
                    double SkillMark = 0;
                    double MarkEarned = 0;
                    // NoOfSkill counts the rubric values that take part in the evaluation method.
                    // MultiMark holds the running top values for BestTwo and BestThree, and temp
                    // is their swap slot.
                    int NoOfSkill = 0;
                    object obj = myGridView.GetRowCellValue(i, "Oid");
                    // Looks for an existing grade row for this header and student. If there is
                    // none, one is created on the first rubric column below.
                    MarksEntryAreaGrade Grad = ObjectSpace.FindObject<MarksEntryAreaGrade>(CriteriaOperator.Parse("MarksEntryMaster =?  and StudentName.Oid =?", Stud, obj));
                    bool Absent = false;
                    double []MultiMark={0,0,0};
                    double temp = 0;
                    double Total = 0;
                    // Columns are walked in grid order, so Absent at position 3 is read before any
                    // rubric column. It decides whether rubric grades are stored for that student.
                    foreach (var Val in myGridView.Columns)
                    {
                        if (Val.ToString() == "Oid" || Val.ToString() == "Student Name" || Val.ToString() == "Roll No")
                        {
                            if (Val.ToString() == "Student Name") SplashScreenManager.Default.SetWaitFormDescription("Processing " + myGridView.GetRowCellValue(i, "Student Name") + " .... ");
                        }
                        else if (Val.ToString() == "Absent") 
                        {
                            if (Convert.ToBoolean(myGridView.GetRowCellValue(i, "Absent"))) Absent = true;
                            else Absent = false;
                        }
                        else
                        {                            
                            // Field is reused for every column; only its FieldName changes, and
                            // the row reads below go through it.
                            Field.FieldName =Val.ToString();
                            // The rubric is matched by the column name, which FShowCBSEMark took
                            // from RubricName, within the CCE pattern.
                            Rubrics Rubric = ObjectSpace.FindObject<Rubrics>(CriteriaOperator.Parse("RubricName =? and  Pattern = ?", Val.ToString(), Captions.CCEPattern));
                            // The grade row is created lazily, so a student gets one only when at
                            // least one rubric column exists. Absent is copied onto it only when
                            // it is created.
                            if (Grad == null) 
                            {
                                Grad = ObjectSpace.CreateObject<MarksEntryAreaGrade>();
                                Grad.MarksEntryMaster = Stud;
                                Grad.StudentName = ObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("Oid =?", myGridView.GetRowCellValue(i, "Oid")));
                                Grad.Absent = Absent;
                            }
                            // For an absent student only the area grade row is kept; no rubric
                            // grades are created or updated.
                            if (Absent != true)
                            {
                                // Reuses the rubric grade for this area grade and rubric if one
                                // exists, otherwise creates and links a new one.
                                MarksEntryRubricsGrade Rub = ObjectSpace.FindObject<MarksEntryRubricsGrade>(CriteriaOperator.Parse("MarksEntryAreaMaster =? and RubricsName=?", Grad, Rubric));
                                if (Rub == null)
                                {
                                    Rub = ObjectSpace.CreateObject<MarksEntryRubricsGrade>();
                                    Rub.MarksEntryAreaMaster = Grad;
                                    Rub.RubricsName = Rubric;
                                }

                                Field.FieldName = Val.ToString();
                                // Grade entry stores the GradeSetting whose letter matches the
                                // cell for this scale, and sets both marks to zero.
                                if (Stud.EntryType== EntryType.Grade) 
                                {
                                    Rub.SkillMark = 0;
                                    Rub.MarkEarned = 0;
                                    Rub.Grade = ObjectSpace.FindObject<GradeSetting>(CriteriaOperator.Parse("Scale =? and Grade= ? and Pattern=?", Stud.Scale, myGridView.GetRowCellValue(i, Field), Captions.CCEPattern));                                    
                                }
                                else
                                {
                                    // Marks entry scales the raw mark to the scale's
                                    // ConversionMark out of the exam maximum. For example, 15 out
                                    // of ExamMarks 20 with a ConversionMark of 100 gives
                                    // MarkEarned 75. With ExamMarks 0 the raw 15 is kept.
                                    GradeSetting GradeSettingFG = ObjectSpace.FindObject<GradeSetting>(CriteriaOperator.Parse("Scale =? and Pattern=?", Stud.Scale, Captions.CCEPattern));

                                    if (Stud.Scale == PointScale.GPA) 
                                    {
                                        if (Stud.ExamMarks>0)Rub.MarkEarned = (Convert.ToDouble(myGridView.GetRowCellValue(i, Field)) / Stud.ExamMarks) * GradeSettingFG.ConversionMark;
                                        else Rub.MarkEarned = Convert.ToDouble(myGridView.GetRowCellValue(i, Field));
                                    }
                                    else if (Stud.Scale == PointScale.Percentage) 
                                    {
                                        if (Stud.ExamMarks > 0)Rub.MarkEarned = (Convert.ToDouble(myGridView.GetRowCellValue(i, Field)) / Stud.ExamMarks) * GradeSettingFG.ConversionMark;
                                        else Rub.MarkEarned = Convert.ToDouble(myGridView.GetRowCellValue(i, Field));
                                    }
                                    else if (Stud.Scale == PointScale.Mark) 
                                    {
                                        if (Stud.ExamMarks > 0)Rub.MarkEarned = (Convert.ToDouble(myGridView.GetRowCellValue(i, Field)) / Stud.ExamMarks) * GradeSettingFG.ConversionMark;
                                        else Rub.MarkEarned = Convert.ToDouble(myGridView.GetRowCellValue(i, Field));
                                    }
                                    // SkillMark keeps the raw mark as typed, while MarkEarned
                                    // keeps the converted value.
                                    Rub.SkillMark = Convert.ToDouble(myGridView.GetRowCellValue(i, Field));
                                    Total += Convert.ToDouble(myGridView.GetRowCellValue(i, Field));
                                    // The rubric's grade is the band whose FromRange to ToRange
                                    // contains the converted mark. It is null when no band covers
                                    // the mark, and such a rubric is then left out of Average and
                                    // BestOne.
                                    GradeSetting GradeSettingRub = ObjectSpace.FindObject<GradeSetting>(CriteriaOperator.Parse("Scale =? and FromRange<= ? and ToRange>=? and Pattern=?", Stud.Scale, Rub.MarkEarned, Rub.MarkEarned, Captions.CCEPattern));
                                    Rub.Grade = GradeSettingRub;
                                }
                                
                                // Adding to the collection links the rubric grade to its area
                                // grade.
                                Grad.MarksEntryRubricsGrade.Add(Rub);

                                // Average adds each graded rubric's value, which is the band's
                                // ToRange for Grade entry or MarkEarned for Marks entry. The sum
                                // is divided by the count after the column loop.
                                if (Stud.EvaluationMethod == eMarksEvaluationMethod.Average)
                                {
                                    if (Rub.Grade != null)
                                    {
                                        if (Stud.EntryType == EntryType.Grade) SkillMark += Rub.Grade.ToRange;
                                        else SkillMark += Rub.MarkEarned;
                                        NoOfSkill++;
                                    }
                                }
                                // BestOne keeps the largest value seen among graded rubrics.
                                if (Stud.EvaluationMethod == eMarksEvaluationMethod.BestOne)
                                {
                                    if (Rub.Grade != null)
                                    {
                                        if (Stud.EntryType == EntryType.Grade)
                                        {
                                            if (Rub.Grade.ToRange > SkillMark) SkillMark = Rub.Grade.ToRange;
                                        }
                                        else
                                        {
                                            if (Rub.MarkEarned > SkillMark) SkillMark = Rub.MarkEarned;
                                        }
                                        NoOfSkill++;
                                    }
                                }
                                // BestTwo replaces the lower slot MultiMark[0] when a value beats
                                // it, then swaps so that MultiMark[1] holds the larger one. For
                                // example, marks 5, 8 and 3 give [5,0] then [0,5], then [8,5] then
                                // [5,8]; 3 is below 5, so SkillMark ends at 13.
                                if (Stud.EvaluationMethod == eMarksEvaluationMethod.BestTwo)
                                {
                                    if (Stud.EntryType == EntryType.Grade)
                                    {
                                        if (Rub.Grade != null && Rub.Grade.ToRange > MultiMark[0]) { MultiMark[0] = Rub.Grade.ToRange;}
                                        if (MultiMark[0] > MultiMark[1]) { temp = MultiMark[0]; MultiMark[0] = MultiMark[1]; MultiMark[1] = temp; }
                                        SkillMark = MultiMark[0] + MultiMark[1];
                                    }
                                    else
                                    {
                                        if (Rub.MarkEarned > MultiMark[0]) { MultiMark[0] = Rub.MarkEarned; }
                                        if (MultiMark[0] > MultiMark[1]) { temp = MultiMark[0]; MultiMark[0] = MultiMark[1]; MultiMark[1] = temp; }
                                        SkillMark = MultiMark[0] + MultiMark[1];
                                    }
                                    NoOfSkill++;
                                }
                                if (Stud.EvaluationMethod == eMarksEvaluationMethod.BestThree)
                                {
                                    // TopThree stores the first three values by position and then
                                    // keeps the largest three. The sort and sum run only once
                                    // three values are in, so fewer than three skills leave
                                    // SkillMark at 0.
                                    double SkillValue = (Stud.EntryType == EntryType.Grade) ? (Rub.Grade != null ? Rub.Grade.ToRange : 0) : Rub.MarkEarned;
                                    if (NoOfSkill < 3) MultiMark[NoOfSkill] = SkillValue;
                                    else if (SkillValue > MultiMark[0]) MultiMark[0] = SkillValue;
                                    if (NoOfSkill >= 2)
                                    {
                                        Array.Sort(MultiMark);
                                        SkillMark = MultiMark[0] + MultiMark[1] + MultiMark[2];
                                    }
                                    NoOfSkill++;
                                }
                            }
                        }
                    }
                    // Turns SkillMark into the area mark, rounded to one decimal. For Average,
                    // converted marks 80 and 65 give 145 over 2 skills, which is 72.5. For
                    // BestTwo, the 13 above becomes 6.5.
                    if (Stud.EvaluationMethod == eMarksEvaluationMethod.Average)
                    {
                        MarkEarned = NoOfSkill == 0 ? 0 : Math.Round((SkillMark) / NoOfSkill, 1);
                    }
                    else if (Stud.EvaluationMethod == eMarksEvaluationMethod.BestOne) MarkEarned= Math.Round(SkillMark, 1);
                    else if (Stud.EvaluationMethod == eMarksEvaluationMethod.BestTwo) MarkEarned=Math.Round(SkillMark/2, 1);
                    else if (Stud.EvaluationMethod == eMarksEvaluationMethod.BestThree)MarkEarned= Math.Round(SkillMark/3, 1);

                    // With a mark of 0 the FinalGrade is left as it was, so absent or unmarked
                    // students get no final grade here.
                    if (MarkEarned>0) Grad.FinalGrade = ObjectSpace.FindObject<GradeSetting>(CriteriaOperator.Parse("Scale =? and FromRange<= ? and ToRange>=? and Pattern=?", Stud.Scale, MarkEarned, MarkEarned, Captions.CCEPattern));

                    // Grade entry stores no numeric area mark.
                    if (Stud.EntryType == EntryType.Marks) Grad.MarkEarned = MarkEarned;
                    else Grad.MarkEarned = 0;
                        // Attaches the area grade to the header's collection, including for absent
                        // students.
                        Stud.MarksEntryAreaGrade.Add(Grad);
                }
                SplashScreenManager.Default.SetWaitFormDescription("Please Wait Update Processing ............");
                // The single commit for the whole grid. The SQL deletes above have already run on
                // their own before it.
                ObjectSpace.CommitChanges();
                
            }
            catch (Exception ex)
            {
                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("CBSCMarkEdit_frm.fnInsertMarkEntry", ex);
            }
            finally
            {
                SplashScreenManager.CloseForm();
            }
        }
        
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes through DialogResult Cancel, which the FormClosing handler leaves unchanged.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void ShowFeeDueList_frm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Any close that was not confirmed through Ok reports Cancel to the caller, whatever
            // way the window was closed.
            if (DialogResult == DialogResult.OK) return;
            else this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private bool RowEdit(GridView view, int row)
        {
            // Reads the Absent flag of a row. True marks the student absent and locks the rubric
            // cells of that row.
            GridColumn Field = view.Columns["Absent"];
            bool Val = Convert.ToBoolean(view.GetRowCellValue(row, Field));
            return Val;
        }

        /// <summary>
        /// Recounts present and absent students into the footer labels. The row and Val parameters
        /// let a caller report a row whose Absent value is about to change: that row is counted by
        /// Val and all others by their stored flag. For example, with 30 rows, 4 stored absent and
        /// present row 7 being ticked, the result is 5 absent and 25 present.
        /// </summary>
        private void Present_Absent_Count(GridView view,bool Val=false,int row=-1)
        {

            int A = 0;
            int P = 0;
            for (int i = 0; i < view.RowCount; i++)
            {
                // With the default row of -1 no row matches, so every row is counted from its
                // stored flag.
                if ((!RowEdit(view, i) && (row != i)) || ((Val == false) && (row == i)))
                {
                    P++;
                }
                else if (RowEdit(view, i) || ((Val == true) && (row == i)))
                {
                    A++;
                }
            }
            lblabsent.Text = A.ToString();
            lblpresent.Text = P.ToString();
            // The total is the count of all grid rows, whatever their flags.
            lbltotal.Text = view.RowCount.ToString();
        }

        /// <summary>
        /// Decides per cell whether the editor may open, resets a row's marks when its Absent
        /// editor opens, then refreshes the footer counts.
        /// </summary>
        private void gvStudMarkList_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // In previous-exam mode only administrators may edit. Setting Cancel here also stops
            // the Absent reset below.
            if (checkEdit1.Checked && !Captions.IsAdministrator) e.Cancel = true;
            GridView myView = sender as GridView;
            string ColAdd = myView.FocusedColumn.FieldName;

            // The identity columns are never edited in place.
            if (ColAdd == "Oid" || ColAdd == "Student Name" || ColAdd == "Roll No") e.Cancel = true;          
            else if (ColAdd == "Absent")
            {
                // Once loading is over, opening the Absent editor resets every rubric cell of the
                // focused row to an empty grade or a 0 mark. The reset happens whenever that
                // editor opens, before the user toggles the flag.
                if (!loading && !e.Cancel)
                {
                    for (int j = 4; j < myView.Columns.Count; j++)
                    {
                        if (lblType.Text == "Grade") myView.SetRowCellValue(myView.FocusedRowHandle, myView.Columns[j], "");
                        else myView.SetRowCellValue(myView.FocusedRowHandle, myView.Columns[j], 0);
                    }
                }
            }
            else if (ColAdd != "Absent")
            {
                // Rubric cells of an absent row cannot be edited.
                if (RowEdit(myView, myView.FocusedRowHandle)) { e.Cancel = true; }
            }
            Present_Absent_Count(myView);
        }

        /// <summary>
        /// Enter moves focus itself and is marked handled, so the grid's default Enter behaviour
        /// does not run.
        /// </summary>
        private void gvStudMarkList_KeyDown(object sender, KeyEventArgs e)
        {
            GridView myView = sender as GridView;
            string ColAdd = myView.FocusedColumn.FieldName;
            if (e.KeyCode == Keys.Return)
            {
                // With only Oid hidden, a column's visible index is its absolute index minus one.
                // VisibleColumns[AbsoluteIndex] is therefore the column to its right: the first
                // rubric at absolute 4 sits at visible 3, and VisibleColumns[4] is the next
                // rubric.
                if (myView.IsLastRow)
                {
                    // From the last row, focus wraps to the first row and moves back five column
                    // positions, stopping at the first visible column.
                    myView.FocusedRowHandle = 0;
                    myView.FocusedColumn = myView.VisibleColumns[Math.Max(0, myView.FocusedColumn.AbsoluteIndex-5)];
                }
                else if ((myView.FocusedColumn.AbsoluteIndex == myView.VisibleColumns.Count) && ((myView.FocusedColumn.AbsoluteIndex > 3) || (myView.FocusedColumn.AbsoluteIndex < myView.Columns.Count - 1)))
                {
                    // On the last column, focus drops to the next row at visible column 1.
                    myView.FocusedRowHandle++;
                    myView.FocusedColumn = myView.VisibleColumns[1];
                }
                else myView.FocusedColumn = myView.VisibleColumns[myView.FocusedColumn.AbsoluteIndex];
                // If the newly focused row is absent, focus skips one more row. A run of several
                // absent rows is skipped only one row per Enter.
                if (RowEdit(myView, myView.FocusedRowHandle)) { myView.FocusedRowHandle++; myView.FocusedColumn = myView.VisibleColumns[1]; }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Focuses the Absent column on a row found by an empty display text, starting after the
        /// focused row, and opens its editor. It then clears loading so that later Absent edits
        /// reset the rubric cells.
        /// </summary>
        private void ShowCBSEMark_Load(object sender, EventArgs e)
        {
            cboPlanningNamePrev.Enabled = false;
            GridColumn Field = gvStudMarkList.Columns["Absent"];           
            int x=gvStudMarkList.LocateByDisplayText(gvStudMarkList.FocusedRowHandle + 1, Field, "");
            this.gvStudMarkList.FocusedRowHandle = x;
            gvStudMarkList.FocusedColumn = Field;
            gvStudMarkList.ShowEditor();            
            gvStudMarkList.Focus();
            loading = false;
        }

        /// <summary>
        /// Validates rubric columns from index 4. rowValid collects failures, so one bad column
        /// keeps the whole row invalid even when later columns pass. Each column gets its own error
        /// text, or has it cleared.
        /// </summary>
        private void gvStudMarkList_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            GridView myView = sender as GridView;
            bool Val = false;
            bool rowValid = true;
            for (int i = 4; i < myView.Columns.Count; i++)
            {
                // The Absent flag of the validated row excuses all of its rubric cells.
                Val = Convert.ToBoolean(myGridView.GetRowCellValue(e.RowHandle, "Absent"));
                GridColumn col = myView.Columns[i];
                if (lblType.Text == "Grade")
                {
                    // In Grade mode an empty grade fails unless the row is absent.
                    string c = (string)myView.GetRowCellValue(e.RowHandle, col);
                    if ((c== "") && (!RowEdit(myView, myView.FocusedRowHandle)) && (Val == false))
                    {
                        e.Valid = false;
                        rowValid = false;
                        myView.SetColumnError(col, "Grade Empty Not Allowed");
                    }
                    else
                    {
                        e.Valid = true;
                        myView.SetColumnError(col, "");
                    }
                }
                else
                {
                    double c = (double)myView.GetRowCellValue(e.RowHandle, col);
                    // Because && binds tighter than ||, a negative mark fails on its own, while a
                    // mark above lblMark fails only when the focused row is not absent. With
                    // lblMark 20, a mark of 25 fails, and 20 and 0 pass.
                    if (((Val == false) && (c < 0 || c > Convert.ToInt32(lblMark.Text) && (!RowEdit(myView, myView.FocusedRowHandle)))))
                    {
                        e.Valid = false;
                        rowValid = false;
                        myView.SetColumnError(col, "Mark Zero (Or) Greater Than Not Allowed");
                    }
                    else
                    {
                        e.Valid = true;
                        myView.SetColumnError(col, "");
                    }
                }

            }
            e.Valid = rowValid;
        }

        private void gvStudMarkList_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            // NoAction suppresses the grid's own error dialog. The column errors set in
            // ValidateRow are what the user sees while the row stays invalid.
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
        }

  
        private void gvStudMarkList_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            GridView myView = sender as GridView;
            // CellValueChanging fires before the new value is stored, so the new Absent value and
            // its row are passed in to be counted instead of the stale cell.
            if (e.Column.ToString() == "Absent") Present_Absent_Count(myView,(bool)e.Value,e.RowHandle);
        }        

        private void label4_Click(object sender, EventArgs e)
        {

        }     

        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads marks from an .xls workbook through the Jet OLE DB provider, reading sheet1. Each
        /// grid student whose roll number matches a sheet row gets that row's rubric marks, and
        /// students with no match stay absent.
        /// </summary>
        private void fnimportfromExcel()
        {
            try
            {
                object desktop = "Desktop";
                IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShell();
                // The path is the Desktop folder from WshShell.SpecialFolders, then ExamMark, then
                // Class_Section as the file name. A missing file is reported and the grid is left
                // untouched.
                string filepath = (string)shell.SpecialFolders.Item(ref desktop) + "\\ExamMark\\" + Class_Section;

                if (!System.IO.File.Exists(filepath)) 
                {
                    XtraMessageBox.Show("Desktop File ( " + filepath + " ) Not Found");
                    return;
                }
                var connectionString = $"provider=Microsoft.Jet.OLEDB.4.0;Data Source={filepath};Extended Properties=Excel 8.0;";
                using (var connection = new OleDbConnection(connectionString))
                using (var command = new OleDbCommand { CommandText = "SELECT * FROM [sheet1$]", Connection = connection })
                using (var adapter = new OleDbDataAdapter { SelectCommand = command })
                {
                    GridColumn Roll = gvStudMarkList.Columns["Roll No"];
                    int ROW = 1;
                    using (var ds = new DataSet())
                    {
                        adapter.Fill(ds); // fills a table named "Table" with sheet1

                        foreach (DataTable dtable in ds.Tables)
                        {
                            // Every row is first marked absent (column 3), so only students
                            // matched below become present.
                            for (int i = 0; i < gvStudMarkList.RowCount; i++)
                            {
                                gvStudMarkList.SetRowCellValue(i, gvStudMarkList.Columns[3], 1);
                            }
                            foreach (DataRow row in dtable.Rows)
                            {
                                if (row[2].ToString().Trim() == null) continue;
                                // The first row the adapter returns is counted but not matched.
                                // Matching starts when ROW reaches 2.
                                if (ROW > 1)
                                {
                                    for (int i = 0; i < gvStudMarkList.RowCount; i++)
                                    {
                                        // Roll numbers are compared as text with the sheet's third
                                        // column.
                                        if (gvStudMarkList.GetRowCellValue(i, Roll).ToString() == row[2].ToString())
                                        {
                                            double RowTotal = 0;
                                            gvStudMarkList.SetRowCellValue(i, gvStudMarkList.Columns[3], 0);
                                            // Sheet column j-1 feeds grid column j, so sheet index
                                            // 3 fills the first rubric at grid column 4. An empty
                                            // sheet cell leaves the grid value as it was.
                                            for (int j = 4; j < gvStudMarkList.Columns.Count; j++)
                                            {
                                                if (row[j-1].ToString().Trim() != null && row[j-1].ToString() != "")
                                                {
                                                    // A mark above lblMark is reported and skipped, and
                                                    // that cell keeps its earlier value.
                                                    if (Convert.ToInt32(row[j-1]) <= Convert.ToInt32(lblMark.Text))
                                                    {
                                                        try
                                                        {
                                                            gvStudMarkList.SetRowCellValue(i, gvStudMarkList.Columns[j], (double)row[j-1]);
                                                            RowTotal += Convert.ToDouble(gvStudMarkList.GetRowCellValue(i, gvStudMarkList.Columns[j]));
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            XtraMessageBox.Show("Invalid Value Format Row : " + ROW + " / " + gvStudMarkList.GetRowCellValue(i, gvStudMarkList.Columns[j]).ToString() + " :- " + ex.Message);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        XtraMessageBox.Show("Student Roll No : " + gvStudMarkList.GetRowCellValue(i, Roll).ToString() + "\nSkill Name      : " + row[2].ToString() + "\nInvalid Mark    : " + ((double)row[j-1]).ToString() + "\n\nContinue .................", "Infomation", System.Windows.Forms.MessageBoxButtons.OK);
                                                    }
                                                }
                                            }
                                            // A matched student whose imported marks add up to
                                            // less than 1 is set back to absent. For example,
                                            // marks 0 and 0 give RowTotal 0, so Absent becomes 1
                                            // again.
                                            if (RowTotal<1) gvStudMarkList.SetRowCellValue(i, gvStudMarkList.Columns[3], 1);
                                        }
                                    }
                                }
                                ROW++; 
                            }
                        }
                    }
                }
                // The footer counts are refreshed from the stored flags after the import.
                Present_Absent_Count(gvStudMarkList);
            }
            catch (Exception ex)
            {
                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("CBSCMarkEdit_frm.fnimport",ex);
            }
        }

        private void gvStudMarkList_RowCountChanged(object sender, EventArgs e)
        {
            GridView view = (GridView)sender;
            if (view == null) return;
            // Widens the row indicator to fit the largest row number. The width is the measured
            // text of the row count rounded up, plus the indicator glyph and 10 pixels; 120 rows
            // measure the string "120".
            Graphics graph = Graphics.FromHwnd(view.GridControl.Handle);
            SizeF num = graph.MeasureString(view.RowCount.ToString(),
            view.PaintAppearance.Row.GetFont());
            view.IndicatorWidth = Convert.ToInt32(num.Width + 0.999f) +
            DevExpress.XtraGrid.Views.Grid.Drawing.GridPainter.
            Indicator.ImageSize.Width + 10;
        }

        private void gvStudMarkList_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            GridView view = (GridView)sender;
            // Only data rows, which have non-negative handles, get a number, and group rows keep
            // their default look. Numbers are 1-based, so handle 0 shows 1.
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        private void gvStudMarkList_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
        }

        private void gvStudMarkList_InvalidValueException(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Select All ticks Absent on every row when checked and clears it when unchecked, and
            // the counts follow. Checked gives absent equal to the row count and present zero;
            // unchecked gives the reverse.
            int P = 0;
            int A = 0;
            lbltotal.Text = gvStudMarkList.RowCount.ToString();
            for (int i = 0; i < gvStudMarkList.RowCount; i++)
            {                
                if (checkBox1.Checked)
                {
                    A++;
                    gvStudMarkList.SetRowCellValue(i, gvStudMarkList.Columns[3], 1);
                }
                else
                {
                    P++;
                    gvStudMarkList.SetRowCellValue(i, gvStudMarkList.Columns[3], 0);
                }
            }
            lblpresent.Text = P.ToString();
            lblabsent.Text = A.ToString();
        }

        private void gcStudMarkList_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Refills the planning combo for the chosen date and clears the current planning choice.
        /// Any error is swallowed and leaves the combo empty.
        /// </summary>
        private void dctEventDate_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                EventDate = dctEventDate.DateTime;
                cboPlanningName.Properties.Items.Clear();
                cboPlanningName.SelectedItem = "";
                cboPlanningName.Text = "";
                // Lists plannings with no ProcessCompleted whose mark-entry window includes the
                // date. Both ends are inclusive, so a window ending on the chosen date still
                // counts.
                IList<SectionExamPlanning> Planningxpc = ObjectSpace.GetObjects<SectionExamPlanning>(CriteriaOperator.Parse("ProcessCompleted is null and MarkEntryFromDate <= ? and MarkEntryLastDate >= ?", Convert.ToDateTime(dctEventDate.Text), Convert.ToDateTime(dctEventDate.Text)));

                for (int i = 0; i <= (Planningxpc.Count - 1); i++)
                {
                    cboPlanningName.Properties.Items.Add(Planningxpc[i].PlanningName);
                }
            }
            catch { }
        }

        /// <summary>
        /// Selecting a planning lists its mark-entry settings by SubjectMarkName and remembers the
        /// planning. The previous-exam list is then reloaded because it excludes this planning.
        /// </summary>
        private void cboSubjectMarkName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboPlanningName.SelectedIndex < 0) return;

                cboSubject.Properties.Items.Clear();
                cboSubject.SelectedItem = "";
                cboSubject.Text = "";
                IList<MarkEntrySetting> Planningxpc1 = ObjectSpace.GetObjects<MarkEntrySetting>(CriteriaOperator.Parse("PlanningName.PlanningName = ?", cboPlanningName.SelectedItem));
                for (int i = 0; i <= (Planningxpc1.Count - 1); i++)
                {
                    cboSubject.Properties.Items.Add(Planningxpc1[i].SubjectMarkName);
                }
                SectionExamPlanning Planning = ObjectSpace.FindObject<SectionExamPlanning>(CriteriaOperator.Parse("PlanningName=?", cboPlanningName.SelectedItem));
                // If no planning with that name is found, PlanningName keeps its earlier value.
                if (Planning != null) { PlanningName = Planning; }
                LoadPlanningNamePrev();
            }
            catch { }
        }
        /// <summary>
        /// Clears the previous-exam combo, and refills it only in previous-exam mode. The list
        /// holds progress entries of the same section, year, school and CCE pattern, excluding the
        /// current planning.
        /// </summary>
        private void LoadPlanningNamePrev()
        {
            try
            {
                if (cboPlanningName.SelectedIndex < 0) return;
                cboPlanningNamePrev.Properties.Items.Clear();
                cboPlanningNamePrev.SelectedItem = "";
                cboPlanningNamePrev.Text = "";
                if (PlanningName != null && checkEdit1.Checked == true)
                {
                    IList<ProgressEntry> PrevPlanningxpc = ObjectSpace.GetObjects<ProgressEntry>(CriteriaOperator.Parse("SectionName=? and PlanningName<>? and AcademicYearId=? and SchoolId=? and Assessments.Pattern=?", PlanningName.SectionName,PlanningName,objAcademicyear,objSchoolId,Captions.CCEPattern));

                    for (int i = 0; i <= (PrevPlanningxpc.Count - 1); i++)
                    {
                        cboPlanningNamePrev.Properties.Items.Add(PrevPlanningxpc[i].PlanningName);
                    }
                }
            }
            catch(Exception ex) { DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("CBSCMarkEdit_frm.LoadPlanningNamePrev",ex); }
        }
        private void cboScholasticArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboScholasticArea.SelectedIndex < 0) return;
                // Looks up the area by its description within the selected subject setting. It
                // supplies the maximum mark shown in lblMark and the scale.
                ScholasticArea = ObjectSpace.FindObject<MarkEntrySettingDetail>(CriteriaOperator.Parse("MasterId= ? and ScholasticArea.Description= ? ", SubjectMarkName, cboScholasticArea.SelectedItem));
                if (ScholasticArea != null) 
                {
                    // lblMark then bounds row validation, the Excel import and the previous-exam
                    // rescale, and becomes ExamMarks on new headers.
                    lblMark.Text = Convert.ToString(ScholasticArea.ExamMarks);
                    Scale = ScholasticArea.ScaleType;
                }
            }
            catch { }
        }

        private void cboOptionalSubject_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboOptionalSubject.SelectedIndex < 0) return;
                // Depends on the SectionName set by the subject combo, and matches by subject name
                // within that section.
                OptionalSubject = ObjectSpace.FindObject<SectionSubject>(CriteriaOperator.Parse("SectionName= ? and SubjectName.SubjectName=? ", SectionName, cboOptionalSubject.SelectedItem));
            }
            catch { }
        }

        private void cboEntryType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (lblType.SelectedIndex < 0) return;
                // The item text parses back to the enum because LoadCombo filled the combo from
                // Enum.GetValues.
                EntryType = (EntryType)Enum.Parse(typeof(EntryType), lblType.SelectedItem.ToString());
            }
            catch { }
        }

        private void cboEvaluationMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboEvaluationMethod.SelectedIndex < 0) return;
            // Affects only headers created after this point; an existing MarksEntry keeps its
            // stored EvaluationMethod.
            EvaluationMethod = (eMarksEvaluationMethod)Enum.Parse(typeof(eMarksEvaluationMethod), cboEvaluationMethod.SelectedItem.ToString());
        }

        private bool Validation()
        {
            Valid = true;
            // Returns false when no subject setting or scholastic area is selected, or when the
            // grid has no rows.
            if (SubjectMarkName == null || EntryType == null || ScholasticEntryType==null||ScholasticArea==null || gcStudMarkList == null || gvStudMarkList.RowCount==0)
            {
                Valid = false;
            }
            return Valid;
        }

        /// <summary>
        /// List button: finds or creates the header for the current selection, stamps its note and
        /// builds the grid from its saved grades. Any exception is swallowed and leaves the grid
        /// cleared.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a subject setting and a scholastic area the button does nothing.
                if (EventDate == null || SubjectMarkName == null || EntryType == null || ScholasticEntryType == null || ScholasticArea == null) return;
                
                gcStudMarkList.DataSource = null;
                gvStudMarkList.Columns.Clear();

                DataLocation CurrentDataLocation = ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                UserAccess userid = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
                // One header is looked up per subject setting, scholastic area, year and school,
                // so listing again edits the same grades.
                Stud = ObjectSpace.FindObject<MarksEntry>(CriteriaOperator.Parse("SubjectMarkName= ? and ScholasticArea=? and  AcademicYearId=? and SchoolId=?",SubjectMarkName,ScholasticArea, objAcademicyear, objSchoolId));
                if (Stud == null)
                {
                    // A new header takes the current combo selections. An existing one keeps its
                    // own method, type and maximum mark.
                    Stud = ObjectSpace.CreateObject<MarksEntry>();
                    Stud.PlanningName = PlanningName;
                    Stud.SubjectMarkName = SubjectMarkName;
                    Stud.EvaluationMethod = EvaluationMethod;
                    Stud.EntryType = EntryType;
                    Stud.ScholasticEntryType = ScholasticEntryType;
                    Stud.ScholasticArea = ScholasticArea;
                    Stud.ExamMarks = Convert.ToDouble(lblMark.Text);
                    // The teacher is the staff assignment for the selected class, section and
                    // subject in this year and school, or null if none exists.
                    Stud.SubjectTeacher = ObjectSpace.FindObject<StaffClassSubjectHandling>(CriteriaOperator.Parse("ClassName =? and SectionName=? and SubjectName=? and AcademicYearId=? and SchoolId=?", ClassName, SectionName, SubjectName, objAcademicyear, objSchoolId));
                    Stud.AcademicYearId = objAcademicyear;
                    Stud.SchoolId = objSchoolId;
                    Stud.DataInput = CurrentDataLocation;
                    if (OptionalSubject != null) Stud.OptionalSubject = OptionalSubject;
                    Stud.UserInput = userid;
                }
                // The note records whether this listing created the header or reused an existing
                // one.
                if (Stud.Note == null)
                    Stud.Note = "Generated  on " + DateTime.Now.ToString();
                else
                    Stud.Note = "Re-Generated  on " + DateTime.Now.ToString();
                Stud.Save();
                FShowCBSEMark(Stud);
            }
            catch { }
        }

        /// <summary>
        /// Builds dtMain for the header. It has four fixed columns plus one per rubric set up for
        /// the header's class, subject and scholastic area, and one row per kept student with saved
        /// values filled in. Binding the table makes the grid create its columns in the same order.
        /// </summary>
        private void FShowCBSEMark(MarksEntry Stud)
        {
            XPCollection<StudentSection> xpStudent = null;
            SectionSubject Optional = null;
            SectionExamPlanning Planning = PlanningName;
            mySession = ((XPObjectSpace)ObjectSpace).Session;
            // Selects active students (status A) of the header's class and section in the current
            // year and school, sorted by gender index and then applicant name. This is also the
            // row order the save walks.
            xpStudent = new XPCollection<StudentSection>(mySession,
            CriteriaOperator.Parse("AcademicYearId=CurrentAcademicYearId() And SchoolId=CurrentUserSchoolId() and ClassName =? and SectionName =? and Status.ShortDesc='A' ",                                   
                                   Stud.ClassName, Stud.SectionName), new SortProperty("StudentName.ApplicationNo.Gender.IndexValue", DevExpress.Xpo.DB.SortingDirection.Ascending), new SortProperty("StudentName.ApplicationNo.ApplicantName", DevExpress.Xpo.DB.SortingDirection.Ascending));

            if (xpStudent == null) return;
            dtMain = new DataTable();


            if (xpStudent != null)
            {
                dtMain.Columns.Add("Oid", typeof(string));
                dtMain.Columns.Add("Student Name", typeof(string));
                dtMain.Columns.Add("Roll No", typeof(string));
                dtMain.Columns.Add("Absent", typeof(bool));
                IList<RubricsClassDetails> skill = ObjectSpace.GetObjects<RubricsClassDetails>(CriteriaOperator.Parse("ClassName = ? and RubricSubject.SubjectName = ? and RubricSubject.ScholasticArea=?  and RubricSubject.Rubrics.Pattern=?", Stud.ClassName, Stud.SubjectName.SubjectName, Stud.ScholasticArea.ScholasticArea, Captions.CCEPattern));
                foreach (RubricsClassDetails item in skill)
                {
                    // Grade entry makes the rubric columns text for grade letters; Marks entry
                    // makes them double.
                    if (Stud.EntryType == EntryType.Grade) dtMain.Columns.Add(item.RubricSubject.Rubrics.RubricName.ToString(), typeof(string));
                    else dtMain.Columns.Add(item.RubricSubject.Rubrics.RubricName.ToString(), typeof(double));
                }
                GridColumn Field = new GridColumn();
                foreach (StudentSection row in xpStudent)
                {

                    // For optional-group subjects, a student is kept only when their optional
                    // subject, or the section's default one if they have none, equals the
                    // header's. With no optional subject on the header, the method returns before
                    // binding, so the grid stays empty.
                    if (Stud.SubjectName.SubjectName.OptionalGroup)
                    {
                        if (Stud.OptionalSubject == null) return;
                        if (row.OptionalSubject == null) 
                        {
                            SectionSubject sc = ObjectSpace.FindObject<SectionSubject>(CriteriaOperator.Parse("SectionName = ? and DefaultOptionalSubject=1 and Optional=1", row.SectionName));
                            if (sc != null) Optional = sc;
                        }else
                        {
                            Optional = row.OptionalSubject;
                        }
                        if (Optional != Stud.OptionalSubject) { continue; }
                    } 
                    DataRow dr = dtMain.NewRow();
                    dr["Oid"] = row.Oid;
                    dr["Student Name"] = row.StudentName;
                    dr["Roll No"] = row.StudentName.AdmissionNo;
                    foreach (var Val in dtMain.Columns)
                    {
                        if (Val.ToString()=="Oid" || Val.ToString()=="Student Name" || Val.ToString()=="Roll No")
                        {
                        }
                        else if (Val.ToString() == "Absent") 
                        { 
                            MarksEntryAreaGrade Grad = ObjectSpace.FindObject<MarksEntryAreaGrade>(CriteriaOperator.Parse("MarksEntryMaster =?  and StudentName.Oid =?", Stud, row.Oid));                            
                            // A student with no saved grade row starts as absent.
                            if (Grad != null) dr[Val.ToString()] = Grad.Absent; else dr[Val.ToString()] = true;                            
                        }
                        else
                        { 
                            Field.FieldName = Val.ToString();
                                // Cells default to an empty grade or "0", which the double column
                                // accepts. A saved grade letter or SkillMark replaces the default
                                // when a rubric grade exists.
                                if (Stud.EntryType == EntryType.Grade) dr[Val.ToString()] = "";
                                else dr[Val.ToString()] = "0";
                                Rubrics Rubric = ObjectSpace.FindObject<Rubrics>(CriteriaOperator.Parse("RubricName =? and  Pattern = ?", Val.ToString(), Captions.CCEPattern));
                                MarksEntryAreaGrade Grad = ObjectSpace.FindObject<MarksEntryAreaGrade>(CriteriaOperator.Parse("MarksEntryMaster =?  and StudentName.Oid =?", Stud, row.Oid));
                                if (Grad != null)
                                {
                                    MarksEntryRubricsGrade Rub = ObjectSpace.FindObject<MarksEntryRubricsGrade>(CriteriaOperator.Parse("MarksEntryAreaMaster =?  and RubricsName=?", Grad, Rubric));
                                    if (Rub != null)
                                    {
                                        if (Stud.EntryType == EntryType.Grade)
                                        {
                                            if (Rub.Grade != null) dr[Val.ToString()] = Rub.Grade.Grade;
                                        }
                                        else
                                        {
                                            dr[Val.ToString()] = Rub.SkillMark;
                                        }                                        
                                    }
                                }                           
                            
                        }
                    }
                    dtMain.Rows.Add(dr);
                }
            }
            gcStudMarkList.DataSource = dtMain;
            gvStudMarkList.Columns[0].Visible = false;
            gvStudMarkList.Columns[0].Width = 0;
            gvStudMarkList.Columns[0].OptionsColumn.ShowInCustomizationForm = false;
            gvStudMarkList.Columns[2].Width = 125;
            gvStudMarkList.Columns[3].Width = 125;
            // The name column takes the form width left after 125 per column. For example, a width
            // of 1300 with 8 columns gives 1300 - 1000 = 300.
            gvStudMarkList.Columns[1].Width = Width - gvStudMarkList.Columns.Count*125;
            for (int i = 4; i < gvStudMarkList.Columns.Count; i++)
            {
                gvStudMarkList.Columns[i].Width = 100;
                if (Stud.EntryType == EntryType.Grade)
                {
                    // In Grade entry, each rubric column gets a lookup of the grades defined for
                    // that rubric, subject and scale, sorted by grade. The lookup stores and shows
                    // the grade letter.
                    RepositoryItemLookUpEdit Lookup = new RepositoryItemLookUpEdit();
                    DataView view = new DataView(GetLookData(gvStudMarkList.Columns[i].FieldName.ToString(), Stud.ClassName.ClassName, Stud.Scale, Stud.SubjectName.SubjectName.SubjectName));
                    view.Sort = "Grade";
                    Lookup.DataSource = view;
                    Lookup.ValueMember = "Grade";
                    Lookup.DisplayMember = "Grade";
                    Lookup.PopulateColumns();
                    Lookup.BestFit();                    
                    MarksEntryAreaGrade Grd = ObjectSpace.FindObject<MarksEntryAreaGrade>(CriteriaOperator.Parse("MarksEntryMaster =?", Stud));
                    MarksEntryRubricsGrade Rubric = ObjectSpace.FindObject<MarksEntryRubricsGrade>(CriteriaOperator.Parse("MarksEntryAreaMaster.MarksEntryMaster =?", Stud));
                    gvStudMarkList.Columns[i].ColumnEdit = Lookup;
                    // When the scholastic entry type's name contains "Co", rubric columns stay
                    // hidden while the header has no saved rubric grade at all.
                    if (Stud.ScholasticEntryType.ToString().Contains("Co") && Rubric == null) gvStudMarkList.Columns[i].Visible = false;
                    else gvStudMarkList.Columns[i].Visible = true;
                    
                }
            }
            // The save and row validation read the grid through this field, so it must be set
            // before Ok is used.
            myGridView = gvStudMarkList;
            
        }

        /// <summary>
        /// Returns a Grade and Description table of the grade details set for one rubric of a
        /// subject under one scale in the CCE pattern. The table is empty when nothing matches.
        /// Subskilldx only takes part in the null check.
        /// </summary>
        private DataTable GetLookData(string Field, string ClassName, PointScale SType, string SubjectName)
        {

            IObjectSpace obj = Captions.myObjectSpace;
            DataTable dtGrades = new DataTable();
            XPCollection<RubricsGradeDetails> xpSkill = new XPCollection<RubricsGradeDetails>(((XPObjectSpace)obj).Session, CriteriaOperator.Parse("RubricSubject.Rubrics.RubricName =? and RubricSubject.SubjectName.SubjectName =? and Scale.Scale =? and RubricSubject.Rubrics.Pattern=?", Field, SubjectName, SType, Captions.CCEPattern));
            XPCollection<RubricsClassDetails> Subskilldx = new XPCollection<RubricsClassDetails>(((XPObjectSpace)obj).Session, CriteriaOperator.Parse("ClassName = ? and RubricSubject.SubjectName.SubjectName =? and RubricSubject.Rubrics.Pattern=?", ClassName, SubjectName, Captions.CCEPattern));
            if (xpSkill != null && Subskilldx != null)
            {
                var results = (from row in xpSkill.AsEnumerable()
                               select new { Grade = row.Scale.Grade, Description = row.Description }).ToList();

                dtGrades.Columns.Add("Grade", typeof(string));
                dtGrades.Columns.Add("Description", typeof(string));

                foreach (var val in results)
                {
                    dtGrades.Rows.Add(val.Grade, val.Description);
                }
            }

            return dtGrades;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // In previous-exam mode the button finds or creates the header as List does, flags it
            // as evaluated from a previous exam, then fills the grid from that exam. Otherwise it
            // imports from Excel.
            if (checkEdit1.Checked == true)
            {
                if (EventDate == null || SubjectMarkName == null || EntryType == null || ScholasticEntryType == null || ScholasticArea == null) return;

                gcStudMarkList.DataSource = null;
                gvStudMarkList.Columns.Clear();

                DataLocation CurrentDataLocation = ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                UserAccess userid = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
                Stud = ObjectSpace.FindObject<MarksEntry>(CriteriaOperator.Parse("SubjectMarkName= ? and ScholasticArea=? and  AcademicYearId=? and SchoolId=?", SubjectMarkName, ScholasticArea, objAcademicyear, objSchoolId));
                if (Stud == null)
                {
                    Stud = ObjectSpace.CreateObject<MarksEntry>();
                    Stud.PlanningName = PlanningName;
                    Stud.SubjectMarkName = SubjectMarkName;
                    Stud.EvaluationMethod = EvaluationMethod;
                    Stud.EntryType = EntryType;
                    Stud.ScholasticEntryType = ScholasticEntryType;
                    Stud.ScholasticArea = ScholasticArea;
                    Stud.ExamMarks = Convert.ToDouble(lblMark.Text);
                    Stud.SubjectTeacher = ObjectSpace.FindObject<StaffClassSubjectHandling>(CriteriaOperator.Parse("ClassName =? and SectionName=? and SubjectName=? and AcademicYearId=? and SchoolId=?", ClassName, SectionName, SubjectName, objAcademicyear, objSchoolId));
                    Stud.AcademicYearId = objAcademicyear;
                    Stud.SchoolId = objSchoolId;
                    Stud.DataInput = CurrentDataLocation;                    
                    Stud.UserInput = userid;
                    Stud.EvalfromPrevExam = checkEdit1.Checked;
                    // ProgressEntry is the previous exam's entry picked in cboPlanningNamePrev, or
                    // null.
                    Stud.ProgressEntry = (progressEntry != null) ? progressEntry : null;
                    Stud.Note = "Generated  on " + DateTime.Now.ToString();

                }
                else
                {
                    Stud.EvalfromPrevExam = checkEdit1.Checked;
                    Stud.ProgressEntry = (progressEntry != null) ? progressEntry : null;
                    Stud.Note = "Re-Generated  on " + DateTime.Now.ToString();
                }
                Stud.Save();
                fnEvaluateFromPrevExam();
            }
            else
            {
                fnimportfromExcel();
            }
        }

        /// <summary>
        /// Selecting a subject resolves its mark-entry setting and refills the scholastic area and
        /// optional subject combos for it. Errors are shown to the user.
        /// </summary>
        private void cboSubject_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboPlanningName.SelectedIndex < 0 || cboSubject.SelectedIndex < 0) return;

                // The setting is found by name alone. Its class, section, subject and planning
                // become the selection, replacing the PlanningName chosen in the planning combo.
                SubjectMarkName = ObjectSpace.FindObject<MarkEntrySetting>(CriteriaOperator.Parse("SubjectMarkName =?",cboSubject.SelectedItem));
                if (SubjectMarkName != null)
                {
                    ClassName = SubjectMarkName.ClassName;
                    SectionName = SubjectMarkName.SectionName;
                    SubjectName = SubjectMarkName.SubjectName;
                    PlanningName = SubjectMarkName.PlanningName;
                    cboScholasticArea.Properties.Items.Clear();
                    cboScholasticArea.Text = "";
                    IList<MarkEntrySettingDetail> Planningxpc1 = ObjectSpace.GetObjects<MarkEntrySettingDetail>(CriteriaOperator.Parse("MasterId= ?", SubjectMarkName));
                    for (int i = 0; i <= (Planningxpc1.Count - 1); i++)
                    {
                        cboScholasticArea.Properties.Items.Add(Planningxpc1[i].ScholasticArea.Description);
                    }
                    cboOptionalSubject.Properties.Items.Clear();
                    // Optional subjects are listed only for subjects in an optional group, taken
                    // from that section's subjects that belong to the group.
                    if (SubjectName.SubjectName.OptionalGroup)
                    {
                        IList<SectionSubjectOptionalFor> xpOptional = ObjectSpace.GetObjects<SectionSubjectOptionalFor>(CriteriaOperator.Parse("OptionalGroup=? and MasterId.SectionName=?", SubjectName.SubjectName, SectionName));
                        for (int i = 0; i <= (xpOptional.Count - 1); i++)
                        {
                            cboOptionalSubject.Properties.Items.Add(xpOptional[i].MasterId.SubjectName.SubjectName);
                        }
                    }
                }
            }
            catch(Exception ex) { DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show(ex); }

        }

        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            // Switching mode clears the grid. Turning previous-exam mode off lists the current
            // entry again at once through simpleButton1_Click.
            gcStudMarkList.DataSource = null;
            gcStudMarkList.Enabled = true;
            if (checkEdit1.Checked)
            {
                LoadPlanningNamePrev();
                cboPlanningNamePrev.Enabled = true;
                simpleButton1.Enabled = false;
            }
            else
            {
                cboPlanningNamePrev.Enabled = false;
                simpleButton1.Enabled = true;
                simpleButton1_Click(sender, e);
            }
        }
        /// <summary>
        /// Fills dtMain from the previous exam's SubjectFinalGrade rows. Each rubric cell gets the
        /// student's previous total rescaled to this area's maximum, and Absent comes from that
        /// grade. Unlike FShowCBSEMark, it applies no optional-subject filter and sets no grade
        /// lookups.
        /// </summary>
        private void fnEvaluateFromPrevExam()
        {
            try
            {
                mySession = ((XPObjectSpace)ObjectSpace).Session;
                ExamMarks = Convert.ToDouble(lblMark.Text);
                GridColumn Field = new GridColumn();
                XPCollection<StudentSection> xpStudent = new XPCollection<StudentSection>(mySession,
                CriteriaOperator.Parse("AcademicYearId=CurrentAcademicYearId() And SchoolId=CurrentUserSchoolId() and ClassName =? and SectionName =? and Status.ShortDesc='A' ",
                                       Stud.ClassName, Stud.SectionName), new SortProperty("StudentName.ApplicationNo.Gender.IndexValue", DevExpress.Xpo.DB.SortingDirection.Ascending), new SortProperty("StudentName.ApplicationNo.ApplicantName", DevExpress.Xpo.DB.SortingDirection.Ascending));

                if (xpStudent == null) return;
                dtMain = new DataTable();


                if (xpStudent != null)
                {
                    dtMain.Columns.Add("Oid", typeof(string));
                    dtMain.Columns.Add("Student Name", typeof(string));
                    dtMain.Columns.Add("Roll No", typeof(string));
                    dtMain.Columns.Add("Absent", typeof(bool));
                    IList<RubricsClassDetails> skill = ObjectSpace.GetObjects<RubricsClassDetails>(CriteriaOperator.Parse("ClassName = ? and RubricSubject.SubjectName = ? and RubricSubject.ScholasticArea=?  and RubricSubject.Rubrics.Pattern=?", Stud.ClassName, Stud.SubjectName.SubjectName, Stud.ScholasticArea.ScholasticArea, Captions.CCEPattern));
                    foreach (RubricsClassDetails item in skill)
                    {
                        if (Stud.EntryType == EntryType.Grade) dtMain.Columns.Add(item.RubricSubject.Rubrics.RubricName.ToString(), typeof(string));
                        else dtMain.Columns.Add(item.RubricSubject.Rubrics.RubricName.ToString(), typeof(double));
                    }
                }
                foreach (StudentSection row in xpStudent)
                {
                    DataRow dr = dtMain.NewRow();
                    dr["Oid"] = row.Oid;
                    dr["Student Name"] = row.StudentName;
                    dr["Roll No"] = row.StudentName.AdmissionNo;
                    dr["Absent"] = false;
                    // The previous grade is matched through PlanningNamePrev's assessments, so a
                    // previous exam must be picked in cboPlanningNamePrev before Import.
                    SubjectFinalGrade SF = ObjectSpace.FindObject<SubjectFinalGrade>(CriteriaOperator.Parse("ProgressEntry.Assessments=? and ProgressEntry.ClassName=?  and  SubjectName=? and StudentName=? ", PlanningNamePrev.MasterId.Assessments, ClassName, SubjectName, row));
                    foreach (var Val in dtMain.Columns)
                    {
                        if (Val.ToString() == "Oid" || Val.ToString() == "Student Name" || Val.ToString() == "Roll No" || Val.ToString() == "Absent")
                        {
                        }
                        
                        else if (SF!= null)
                        {
                            dr["Absent"] = SF.Absent;
                            // Rescales as earned over exam total times this maximum. For example,
                            // 45 of 60 with lblMark 20 gives 15 in every rubric cell.
                            if (Stud.EntryType == EntryType.Grade) dr[Val.ToString()] = (SF.TotalMarksEarned * ExamMarks / SF.TotalExamMarks);
                            else dr[Val.ToString()] = (SF.TotalMarksEarned * ExamMarks / SF.TotalExamMarks);
                        }
                        else
                        {
                            // A student with no previous grade is marked absent and every rubric
                            // cell is set to 0.
                            dr["Absent"] = true;
                            dr[Val.ToString()] = 0;

                        }
                    }
                    dtMain.Rows.Add(dr);
                }
                gcStudMarkList.DataSource = dtMain;
                gvStudMarkList.Columns[0].Visible = false;
                gvStudMarkList.Columns[0].Width = 0;
                gvStudMarkList.Columns[0].OptionsColumn.ShowInCustomizationForm = false;
                gvStudMarkList.Columns[2].Width = 125;
                gvStudMarkList.Columns[3].Width = 125;
                gvStudMarkList.Columns[1].Width = Width - gvStudMarkList.Columns.Count * 125;

                myGridView = gvStudMarkList;
                // Footer counts are refreshed from the Absent values just loaded.
                Present_Absent_Count(gvStudMarkList);
            }
            catch (Exception ex)
            {
                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("CBSCMarkEdit_frm.fnEvaluateFromPrevExam", ex);
            }
        }        

        private void cboPlanningNamePrev_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboPlanningNamePrev.SelectedIndex < 0) return;
                // If no planning matches the name, PlanningNamePrev keeps its earlier value.
                // progressEntry becomes that planning's progress entry, or null.
                SectionExamPlanning Planning = ObjectSpace.FindObject<SectionExamPlanning>(CriteriaOperator.Parse("PlanningName=?", cboPlanningNamePrev.SelectedItem.ToString()));
                if (Planning != null) { PlanningNamePrev = Planning; }
                ProgressEntry PrevPlanning = ObjectSpace.FindObject<ProgressEntry>(CriteriaOperator.Parse("PlanningName=?", PlanningNamePrev));
                if (PrevPlanning != null) progressEntry = PrevPlanning; else progressEntry = null;
            }
            catch (Exception ex) { DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("CBSCMarkEdit_frm.cboPlanningNamePrev_SelectedIndexChanged", ex); }
        }
    }
}
