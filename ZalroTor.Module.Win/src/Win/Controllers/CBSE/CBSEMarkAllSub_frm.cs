/*
 * Lets a user enter rubric marks or grades for the active students of one class and section, and
 * saves them with a final value and grade rolled up for each student. The class and assessment
 * combos drive LoadPlanning, which refills the planning list. The List button runs FShowCBSEMark,
 * which builds a DataTable with four fixed columns (Oid, Student Name, Roll No, Absent) and one
 * column per rubric, fills it from Stud's stored MarksEntryAreaGrade and MarksEntryRubricsGrade
 * rows, binds it to the grid and stores the view in the static myGridView. Grid handlers lock
 * absent rows, steer the Enter key and keep the present and absent labels current. Ok runs
 * Validation and then fnInsertMarkEntry, which reads myGridView, so List must run first; the save
 * sends delete statements for Stud's stored results to Func.DeleteQuery, rebuilds the results from
 * the cells and commits once through the shared ObjectSpace.
 */
namespace ZalroTor.Module.Win.Controllers.CBSE
{
    using ZalroTor.Module.BusinessObjects;
    using ZalroTor.Module.BusinessObjects.Master;
    using ZalroTor.Module.BusinessObjects.Scholastic;
    using ZalroTor.Module.BusinessObjects.Settings;
    using ZalroTor.Module.BusinessObjects.StudentInfo;
    using DevExpress.Data.Filtering;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.Win.Core;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.Drawing;
    using DevExpress.XtraGrid.Views.Layout;
    using DevExpress.XtraLayout.Utils;
    using DevExpress.XtraSplashScreen;
    using IWshRuntimeLibrary;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Windows.Forms;

    public class CBSEMarkAllSub_frm : XtraForm
    {
        private int _row = -1;
        private string _col = "";
        /// <summary>
        /// The table bound to the grid. FShowCBSEMark and fnEvaluateFromPrevExam each replace it
        /// with a new DataTable, so a reference kept from an earlier listing no longer matches the
        /// grid.
        /// </summary>
        public DataTable dtMain;
        /// <summary>
        /// Read only by the Excel import, which turns it into the file name inside the desktop
        /// ExamMark folder.
        /// </summary>
        public string Class_Section;
        /// <summary>
        /// Taken from Captions.myObjectSpace in the constructor. Every lookup, every created object
        /// and the single CommitChanges in the save go through it; when it is null, LoadCombo fills
        /// nothing.
        /// </summary>
        private IObjectSpace ObjectSpace;
        /// <summary>
        /// True until the Load handler has opened the first Absent editor. ShowingEditor checks it
        /// so that this first, automatic editor opening does not zero the row's marks.
        /// </summary>
        private bool loading = true;
        private string Field;
        private Dictionary<int, List<string>> datasources = new Dictionary<int, List<string>>();
        /// <summary>
        /// Copied from the date editor each time LoadPlanning runs. Validation and the List button
        /// both require it before doing anything.
        /// </summary>
        private DateTime EventDate;
        private ClassMaster ClassName;
        private SectionMaster SectionName;
        private SectionSubject SubjectName;
        /// <summary>
        /// SubjectMarkName, ScholasticArea, EntryType and ScholasticEntryType are the selections
        /// that Validation and the List button check before anything is listed or saved.
        /// </summary>
        private MarkEntrySetting SubjectMarkName;
        /// <summary>
        /// Set by the planning combo handler, and read by FShowCBSEMark into a local.
        /// </summary>
        private SectionExamPlanning PlanningName;
        /// <summary>
        /// Its MasterId.Assessments chooses which earlier assessment fnEvaluateFromPrevExam reads
        /// SubjectFinalGrade records from.
        /// </summary>
        private SectionExamPlanning PlanningNamePrev;
        private ProgressEntry progressEntry;
        private MarkEntrySettingDetail ScholasticArea;
        private PointScale Scale;
        private EntryType EntryType;
        private eScholasticEntryType ScholasticEntryType;
        private eMarksEvaluationMethod EvaluationMethod;
        /// <summary>
        /// The form's own maximum mark, used only to scale totals in fnEvaluateFromPrevExam. The
        /// save scales with Stud.ExamMarks instead. With its starting value of 0, every scaled cell
        /// comes out as 0.
        /// </summary>
        private double ExamMarks = 0.0;
        private SectionSubject OptionalSubject;
        private School objSchoolId;
        private AcademicYearMaster objAcademicyear;
        /// <summary>
        /// Set by LoadPlanning from the chosen assessment description.
        /// </summary>
        private ConstantInfo Assessment;
        /// <summary>
        /// Holds the result of the last Validation call. Validation resets it to true on every
        /// call.
        /// </summary>
        private bool Valid = true;
        /// <summary>
        /// Static, so all instances of this form share it. It is assigned only after a grid has
        /// been built, and fnInsertMarkEntry reads the rows and columns to save from it rather than
        /// from gvStudMarkList.
        /// </summary>
        public static GridView myGridView;
        /// <summary>
        /// The XPO session behind ObjectSpace. It is used to build the student XPCollections, so
        /// those objects belong to the same session that is committed in the save.
        /// </summary>
        private DevExpress.Xpo.Session mySession;
        /// <summary>
        /// The mark entry everything revolves around. The listing and the save take the class,
        /// section, subject, optional subject, scale, entry type, evaluation method and exam marks
        /// from it, and every stored area row hangs off it.
        /// </summary>
        private MarksEntry Stud;
        private DevExpress.XtraLayout.LayoutControl lcFeeDueList;
        private DevExpress.XtraLayout.LayoutControlGroup lcgFeeDueList;
        private SimpleButton btnCancel;
        private SimpleButton btnOk;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnOk;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnCancel;
        private ImageList img;
        public DevExpress.XtraGrid.GridControl gcStudMarkList;
        public GridView gvStudMarkList;
        private DevExpress.XtraLayout.LayoutControlItem lciFeeDueList;
        private DevExpress.XtraGrid.Columns.GridColumn StudentName;
        private GridView gridView1;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private CheckBox checkBox1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DateEdit dctEventDate;
        private ComboBoxEdit cboPlanningName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private Button button1;
        private Button button2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private Label lbltotal;
        private Label lblabsent;
        private Label lblpresent;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private Label label3;
        private Label label2;
        private Label label1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private Label label4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private ComboBoxEdit cboClass;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private ComboBoxEdit cboAssement;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent has to run before LoadCombo, because LoadCombo adds items to combos
        /// that InitializeComponent creates.
        /// </summary>
        public CBSEMarkAllSub_frm()
        {
            this.InitializeComponent();
            this.ObjectSpace = Captions.myObjectSpace;
            this.LoadCombo();
        }

        /// <summary>
        /// Fills the class and assessment combos for the current user's school. It also sets the
        /// defaults: subject-wise entry, Average evaluation and Mark entry.
        /// </summary>
        private void LoadCombo()
        {
            if (this.ObjectSpace != null)
            {
                // Both criteria use functions that resolve the current user's school and academic
                // year. objSchoolId then filters the class list below.
                this.objSchoolId = this.ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid=CurrentUserSchoolId()"));
                this.objAcademicyear = this.ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid= CurrentAcademicYearId()"));
                // The date starts at today with no time part. LoadPlanning copies it into
                // EventDate later.
                this.dctEventDate.DateTime = DateTime.Now.Date;
                IList<ClassMaster> objClass = this.ObjectSpace.GetObjects<ClassMaster>(CriteriaOperator.Parse("SchoolId = ?", this.objSchoolId));
                // Only class names go into the combo. LoadPlanning finds the class again from the
                // selected name with FindObject, which returns a single match.
                for (int x = 0; x <= (objClass.Count - 1); x++)
                {
                    this.cboClass.Properties.Items.Add(objClass[x].ClassName);
                }
                // Assessment descriptions come from ConstantInfo rows with this constantName.
                // LoadPlanning uses the same filter with the description to get the object back.
                IList<ConstantInfo> con = this.ObjectSpace.GetObjects<ConstantInfo>(CriteriaOperator.Parse("constantName = 141"));
                for (int j = 0; j <= (con.Count - 1); j++)
                {
                    this.cboAssement.Properties.Items.Add(con[j].Description);
                }
                this.ScholasticEntryType = eScholasticEntryType.Subject;
                this.EvaluationMethod = eMarksEvaluationMethod.Average;
                this.EntryType = ZalroTor.Module.BusinessObjects.EntryType.Marks;
            }
        }

        /// <summary>
        /// Refills the planning list for the chosen class and assessment, showing only plannings
        /// whose ProcessCompleted is null. Nothing happens until both combos have a selection.
        /// </summary>
        private void LoadPlanning()
        {
            // An exception anywhere in the refill is caught and ignored. The combos stay as they
            // were at the point of failure, and no message is shown.
            try
            {
                if (this.dctEventDate.DateTime != null)
                {
                    // EventDate is refreshed here, when the class or assessment changes, and not
                    // when the date is edited, because the date editor's change handler does
                    // nothing.
                    this.EventDate = this.dctEventDate.DateTime;
                    if ((this.cboAssement.SelectedIndex >= 0) && (this.cboClass.SelectedIndex >= 0))
                    {
                        // A name with no match leaves the previous ClassName in place. The rubric
                        // column query in FShowCBSEMark and the previous-exam lookup both read
                        // that field.
                        ClassMaster classM = this.ObjectSpace.FindObject<ClassMaster>(CriteriaOperator.Parse
                        ("ClassName=?", this.cboClass.SelectedItem));
                        if (classM != null)
                            this.ClassName = classM;

                        // As with the class, a failed match keeps the previous Assessment.
                        ConstantInfo con = this.ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse
                        ("constantName = 141 and Description=?", this.cboAssement.SelectedItem));
                        if (con != null)
                            this.Assessment = con;

                        // ProcessCompleted is null filters out plannings whose processing has been
                        // completed.
                        IList<SectionExamPlanning> Spg = this.ObjectSpace.GetObjects<SectionExamPlanning>(CriteriaOperator.Parse
                            ("ClassName.ClassName=? and MasterId.Assessments.Description=? and ProcessCompleted is null ",
                           this.cboClass.SelectedItem, this.cboAssement.SelectedItem));
                        // The old list and selection are cleared first so a planning from another
                        // class or assessment cannot stay selected.
                        this.cboPlanningName.Properties.Items.Clear();
                        this.cboPlanningName.SelectedItem = "";
                        this.cboPlanningName.Text = "";
                        // Only planning names are listed. cboPlanningName_SelectedIndexChanged
                        // later looks the object up by name alone.
                        for (int x = 0; x <= (Spg.Count - 1); x++)
                        {
                            this.cboPlanningName.Properties.Items.Add(Spg[x].PlanningName);

                        }



                    }
                }
            }
            catch
            {
            }
        }




        private void CreateCheckedListBoxControl(DevExpress.XtraEditors.Controls.CheckedListBoxItem[] items)
        {
        }




        /// <summary>
        /// Saves only after Validation passes and the user confirms. Cancel on the second prompt
        /// closes the form with OK. OK resets the date, the planning text and the grid for another
        /// entry.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (this.Validation())
            {
                // Cancel here ends the click with nothing saved, and the form stays open.
                DialogResult result = Messaging.DefaultMessaging.Show("Are You Confirm Mark Update ?.............", "Information", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (result == DialogResult.OK)
                {
                    // fnInsertMarkEntry catches its own exceptions and can return early without a
                    // message, so the second prompt appears even when nothing was saved.
                    this.fnInsertMarkEntry();
                    DialogResult dr = Messaging.DefaultMessaging.Show("Continue Exam Subject (Or) Skill Mark Entry .............", "Information", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (dr == DialogResult.Cancel)
                    {
                        // On a form shown with ShowDialog, setting DialogResult closes it. The
                        // FormClosing handler keeps OK because it changes only other results.
                        base.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        // Only the planning text is cleared. PlanningName keeps the earlier
                        // selection, because the combo's index handler acts only on an index of 0
                        // or more.
                        dctEventDate.DateTime = DateTime.Now.Date;
                        cboPlanningName.Text = "";
                        // The grid and its columns are cleared so the next List rebuilds the
                        // columns for the new selection.
                        this.gcStudMarkList.DataSource = null;
                        this.gvStudMarkList.Columns.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Saves the grid to the database. Each grid row becomes one MarksEntryAreaGrade under
        /// Stud, with one MarksEntryRubricsGrade per rubric column, and the student's Final value
        /// comes from Stud.EvaluationMethod. Everything is committed once at the end, so an
        /// exception before CommitChanges leaves the object space uncommitted.
        /// </summary>
        private void fnInsertMarkEntry()
        {
            try
            {
                // A scratch column that is never added to the view. Its FieldName is switched to
                // each rubric column's name, and it is passed to GetRowCellValue to read that
                // rubric's cell.
                DevExpress.XtraGrid.Columns.GridColumn col = new DevExpress.XtraGrid.Columns.GridColumn();
                // The wait form opens before the early return below. The finally block closes it
                // on every path, including that return and the missing-rubric return.
                SplashScreenManager.ShowForm(typeof(WaitForm1));
                // Returns before any deletion when no grid has been listed or it has no rows, so
                // stored results stay untouched.
                if ((myGridView == null) || (myGridView.RowCount == 0))
                    return;

                // Existing results for this entry are replaced. Rubric rows go first because they
                // point at area rows through MarksEntryAreaMaster.
                if(Stud.MarksEntryAreaGrade.Count >0 )
                {
                    // The delete step is skipped when Stud holds no area rows, so a first save
                    // goes straight to creating rows.
                    SplashScreenManager.Default.SetWaitFormDescription("Processing Existing Data Removing............");
                    
                    // Stud.Oid is the only value placed in these statements.
                    Func.DeleteQuery("Delete from MarksEntryRubricsGrade where MarksEntryAreaMaster in (Select Oid from MarksEntryAreaGrade where MarksEntryMaster = '" + Stud.Oid.ToString() + "')");
                    Func.DeleteQuery("Delete from MarksEntryAreaGrade where MarksEntryMaster = '" + Stud.Oid.ToString() + "'");

                }

                SplashScreenManager.Default.SetWaitFormDescription("Please Wait Update Processing ............");

                // Row-by-row work. The running values are reset per student, so one student's
                // marks never feed into the next.
                for (int i = 0; i < myGridView.RowCount; i++)
                {
                    double ActualMark = 0;
                    double Final = 0;
                    int Count = 0;
                    // The hidden Oid column holds the StudentSection key that FShowCBSEMark wrote.
                    // It is the only link from a grid row back to its student.
                    object confCode = myGridView.GetRowCellValue(i, "Oid");
                    // Finds this student's area row under Stud. Null leads to a new row, created
                    // only on the first rubric column.
                    MarksEntryAreaGrade studentAreaGrade = this.ObjectSpace.FindObject<MarksEntryAreaGrade>(CriteriaOperator.Parse("MarksEntryMaster =?  and StudentName.Oid =?", this.Stud, confCode));
                    bool absent = false;
                    // Three slots. HighAverage uses slots 0 and 1. MiddleMark fills slots 0 to 2
                    // by Count and then keeps the largest three.
                    double[] FinalAverage = new double[3];
                    double Temp = 0;
                    // GradePoint adds up the raw cells of the row in mark entry. The final value
                    // is computed from ActualMark and Count instead.
                    double GradePoint =0;

                    // Columns other than Oid, Student Name, Roll No and Absent are treated as
                    // rubric names and must match a Rubrics.RubricName in the current pattern.
                    foreach (object column in myGridView.Columns)
                    {
                        if ((column.ToString() == "Oid") || (column.ToString() == "Student Name") || (column.ToString() == "Roll No"))
                        {
                            if (column.ToString() == "Student Name")
                                SplashScreenManager.Default.SetWaitFormDescription("Processing " + myGridView.GetRowCellValue(i, "Student Name")?.ToString() + " .... ");
                        }
                        else if (column.ToString() == "Absent")
                        {
                            // Absent is read from its own column. A rubric column that comes
                            // before Absent in column order is handled with the value left from
                            // the previous column.
                            if (Convert.ToBoolean(myGridView.GetRowCellValue(i, "Absent")))
                                absent = true;
                            else
                                absent = false;
                        }
                        else
                        {
                            // Points the scratch column at this rubric's cell so that later reads
                            // return the value for this row and rubric.
                            col.FieldName = column.ToString();

                            Rubrics rubrics = this.ObjectSpace
                                .FindObject<Rubrics>(CriteriaOperator
                                .Parse("RubricName =? and  Pattern = ?", column.ToString(),Captions.CCEPattern));
                            // A grid column without a matching rubric stops the whole save before
                            // CommitChanges, so nothing from this run is stored.
                            if (rubrics == null)
                            {
                                // Rows handled before this one are left as uncommitted objects in
                                // ObjectSpace. The finally block still closes the wait form after
                                // this return.
                                MessageBox.Show("Rubrics not found for this Pattern"+ Captions.CCEPattern.ToString());
                                return;
                            }
                            
                            // The area row is created lazily on the first rubric column, so a row
                            // with no rubric columns adds no new area record.
                            if (studentAreaGrade == null)
                            {

                                studentAreaGrade = this.ObjectSpace.CreateObject<MarksEntryAreaGrade>();
                                studentAreaGrade.MarksEntryMaster = Stud;
                                studentAreaGrade.StudentName = this.ObjectSpace
                                    .FindObject<StudentSection>(CriteriaOperator.Parse("Oid =?", myGridView.GetRowCellValue(i, "Oid")));
                                // Absent is written only when the area row is created here. A row
                                // returned by the earlier lookup keeps its stored Absent value.
                                studentAreaGrade.Absent = absent;

                            }

                            // Absent students get an area row but no rubric rows, and they add
                            // nothing to ActualMark or Count.
                            if (!absent)
                            {
                                // An existing rubric row for this area and rubric is reused and
                                // overwritten. Otherwise a new one is created and linked to the
                                // area row.
                                MarksEntryRubricsGrade studentRubricGrade = this.ObjectSpace
                                    .FindObject<MarksEntryRubricsGrade>(CriteriaOperator
                                    .Parse("MarksEntryAreaMaster =? and RubricsName=?", studentAreaGrade, rubrics));

                                if (studentRubricGrade == null)
                                {
                                    studentRubricGrade = this.ObjectSpace.CreateObject<MarksEntryRubricsGrade>();
                                    studentRubricGrade.MarksEntryAreaMaster =studentAreaGrade;
                                    studentRubricGrade.RubricsName = rubrics;
                                    
                                }

                                col.FieldName = column.ToString();
                                // In grade entry the cell holds a grade letter. It is matched to a
                                // GradeSetting of the same scale and pattern, and the numeric
                                // fields are zeroed.
                                if (Stud.EntryType == EntryType.Grade)
                                {
                                    studentRubricGrade.SkillMark = 0;
                                    studentRubricGrade.MarkEarned =0;
                                    studentRubricGrade.Grade = this.ObjectSpace.FindObject<GradeSetting>(CriteriaOperator
                                        .Parse("Scale =? and Grade= ? and Pattern=?", Stud.Scale,
                                        myGridView.GetRowCellValue(i, col), Captions.CCEPattern));
                                }
                                else
                                {
                                    // In mark entry the raw cell is scaled to the point scale.
                                    // Example: 30 out of ExamMarks 40 with ConversionMark 10 gives
                                    // 30 / 40 * 10 = 7.5. When ExamMarks is 0, the raw mark is
                                    // stored unscaled.
                                    GradeSetting tmp = this.ObjectSpace.FindObject<GradeSetting>(CriteriaOperator.Parse("Scale =? and Pattern=?", Stud.Scale,Captions.CCEPattern));
                                    // All three scale branches use the same formula. A scale other
                                    // than these three leaves MarkEarned unchanged, so the grade
                                    // band below is looked up with that unchanged value.
                                    if (Stud.Scale == PointScale.ConvertToPoint5)
                                    {
                                        if (Stud.ExamMarks > 0)
                                              studentRubricGrade.MarkEarned = (Convert.ToDouble(myGridView.GetRowCellValue(i, col)) / Stud.ExamMarks) * tmp.ConversionMark;
                                        else
                                            studentRubricGrade.MarkEarned = Convert.ToDouble(myGridView.GetRowCellValue(i, col));
                                    }
                                    else if (Stud.Scale == PointScale.ConvertToPoint7)
                                    {
                                        if (Stud.ExamMarks > 0)
                                            studentRubricGrade.MarkEarned = (Convert.ToDouble(myGridView.GetRowCellValue(i, col)) / Stud.ExamMarks) * tmp.ConversionMark;
                                        else
                                            studentRubricGrade.MarkEarned = Convert.ToDouble(myGridView.GetRowCellValue(i, col));
                                    }
                                    else if (Stud.Scale == PointScale.ConvertToPoint10)
                                    {
                                        if (Stud.ExamMarks > 0)
                                            studentRubricGrade.MarkEarned = (Convert.ToDouble(myGridView.GetRowCellValue(i, col)) / Stud.ExamMarks) * tmp.ConversionMark;
                                        else
                                            studentRubricGrade.MarkEarned = Convert.ToDouble(myGridView.GetRowCellValue(i, col));
                                    }
                                    studentRubricGrade.SkillMark = Convert.ToDouble(myGridView.GetRowCellValue(i, col));
                                    GradePoint += Convert.ToDouble(myGridView.GetRowCellValue(i, col));
                                    // The grade is chosen by finding the band whose FromRange to
                                    // ToRange contains the converted mark, not the raw mark.
                                    GradeSetting tmp2 = this.ObjectSpace.FindObject<GradeSetting>(CriteriaOperator.Parse("Scale =? and FromRange<= ? and ToRange>=? and Pattern=?", Stud.Scale, studentRubricGrade.MarkEarned, studentRubricGrade.MarkEarned, Captions.CCEPattern));
                                    studentRubricGrade.Grade = tmp2;
                                }

                                // The rubric row is added to the area row's collection whether it
                                // was found or just created.
                                studentAreaGrade.MarksEntryRubricsGrade.Add(studentRubricGrade);
                                // Average: sums the graded values and divides by Count later.
                                // Rubrics whose grade lookup found nothing are left out of both
                                // the sum and the count.
                                if (Stud.EvaluationMethod == eMarksEvaluationMethod.Average)
                                {
                                    if (studentRubricGrade.Grade != null)
                                    {
                                        // Grade entry has no number of its own, so the grade's
                                        // ToRange, the top of its band, stands in as the value.
                                        if (Stud.EntryType == EntryType.Grade)
                                            ActualMark = ActualMark + studentRubricGrade.Grade.ToRange;
                                        else
                                            ActualMark = ActualMark + studentRubricGrade.MarkEarned;
                                        Count++;
                                    }
                                }
                                // High keeps the single largest value. Count is tracked only for
                                // consistency, because the final step does not divide.
                                if (Stud.EvaluationMethod == eMarksEvaluationMethod.BestOne)
                                {
                                    if (studentRubricGrade.Grade != null)
                                    {
                                        if (Stud.EntryType == EntryType.Grade)
                                        {
                                            if (studentRubricGrade.Grade.ToRange > ActualMark)
                                                ActualMark = studentRubricGrade.Grade.ToRange;
                                        }
                                        else
                                        {
                                            if (studentRubricGrade.MarkEarned > ActualMark)
                                                ActualMark = studentRubricGrade.MarkEarned;
                                        }
                                        Count++;
                                    }
                                }
                                // HighAverage keeps the two largest values, with slot 1 holding
                                // the largest and slot 0 the second. Example: 6, 8, 7 leaves slot
                                // 0 = 7 and slot 1 = 8, so ActualMark = 15 and Final = 7.5.
                                if (Stud.EvaluationMethod == eMarksEvaluationMethod.BestTwo)
                                {
                                    if (Stud.EntryType == EntryType.Grade)
                                    {
                                        if (studentRubricGrade.Grade != null && studentRubricGrade.Grade.ToRange > FinalAverage[0])
                                        {
                                            FinalAverage[0] = studentRubricGrade.Grade.ToRange;
                                        }

                                        // After this swap slot 1 holds the larger of the two, so a
                                        // new value only has to beat slot 0, the smaller one, to
                                        // get in. A single value 8 gives slots 0 and 8, so
                                        // ActualMark is 8 and Final is 8 / 2 = 4.
                                        if (FinalAverage[0] > FinalAverage[1])
                                        {
                                            Temp = FinalAverage[0];
                                            FinalAverage[0] = FinalAverage[1];
                                            FinalAverage[1] = Temp;
                                        }
                                        ActualMark = FinalAverage[0] + FinalAverage[1];
                                    }

                                    else
                                    {
                                        if (studentRubricGrade.MarkEarned > FinalAverage[0])
                                        {
                                            FinalAverage[0] = studentRubricGrade.MarkEarned;
                                        }

                                        if (FinalAverage[0] > FinalAverage[1])
                                        {
                                            Temp = FinalAverage[0];
                                            FinalAverage[0] = FinalAverage[1];
                                            FinalAverage[1] = Temp;
                                        }
                                        ActualMark = FinalAverage[0] + FinalAverage[1];
                                    }
                                    Count++;
                                }
                                // MiddleMark stores the first three values by position and then
                                // keeps the largest three. Once the third arrives, the three are
                                // sorted and summed. Example: 4, 9, 6 sums to 19, and 19 / 3
                                // rounds to 6.3.
                                if (Stud.EvaluationMethod == eMarksEvaluationMethod.BestThree)
                                {

                                    if (Stud.EntryType == EntryType.Grade)
                                        Temp = studentRubricGrade.Grade != null ? studentRubricGrade.Grade.ToRange : 0;
                                    else
                                        Temp = studentRubricGrade.MarkEarned;
                                    // Worked case with four values 4, 9, 6 and 8: after the third
                                    // value the slots sort to 4, 6, 9 with sum 19. The fourth
                                    // value 8 beats slot 0 (4), so the slots re-sort to 6, 8, 9,
                                    // giving a sum of 23 and a Final of Math.Round(23 / 3, 1) =
                                    // 7.7.
                                    if (Count < 3)
                                        FinalAverage[Count] = Temp;
                                    else if (Temp > FinalAverage[0])
                                        FinalAverage[0] = Temp;
                                    // With only one or two rubric values this branch is never
                                    // reached, so ActualMark and Final stay 0 and no FinalGrade is
                                    // looked up.
                                    if (Count >= 2)
                                    {
                                        Array.Sort(FinalAverage);
                                        ActualMark = FinalAverage[0] + FinalAverage[1] + FinalAverage[2];
                                    }
                                    Count++;
                                }
                            }

                        }
                    }
                    // Each method is rounded to one decimal. For Average, Count 0 (all rubrics
                    // ungraded or the student absent) gives 0 instead of dividing by zero.
                    if (Stud.EvaluationMethod == eMarksEvaluationMethod.Average)
                    {
                        if (Count == 0)
                        {
                            Final = 0;
                        }
                        else
                        { 
                            // Example: converted marks 7.5, 6 and 8 give an ActualMark of 21.5 and
                            // a Count of 3, so Final = Math.Round(7.1666…, 1) = 7.2.
                            Final = Math.Round((ActualMark / Count) , 1);
                    }

                    }
                    else if (Stud.EvaluationMethod == eMarksEvaluationMethod.BestOne)
                        Final = Math.Round(ActualMark , 1);
                    else if (Stud.EvaluationMethod == eMarksEvaluationMethod.BestTwo)
                        Final = Math.Round((ActualMark / 2) , 1);
                    else if (Stud.EvaluationMethod == eMarksEvaluationMethod.BestThree)
                        Final = Math.Round((ActualMark / 3) , 1);

                    // A Final of 0 leaves FinalGrade untouched rather than looking up a band for
                    // zero.
                    if (Final > 0)
                        studentAreaGrade.FinalGrade = this.ObjectSpace.FindObject<GradeSetting>(CriteriaOperator.Parse("Scale =? and FromRange<= ? and ToRange>=? and Pattern=?", Stud.Scale, Final, Final, Captions.CCEPattern));

                    
                    // MarkEarned holds the computed value only in mark entry. In grade entry it is
                    // always 0.
                    if (Stud.EntryType == EntryType.Marks)
                        studentAreaGrade.MarkEarned = Final;
                    else
                        studentAreaGrade.MarkEarned = 0;

                    // A newly created area row is tied to Stud here. A row found by the earlier
                    // lookup already belongs to Stud and is added again.
                    Stud.MarksEntryAreaGrade.Add(studentAreaGrade);
                }

                SplashScreenManager.Default.SetWaitFormDescription("Please Wait Update Processing ............");
                // The only commit for the whole grid. If it throws, the catch below reports the
                // exception.
                this.ObjectSpace.CommitChanges();
            }
            catch (Exception ex)
            {
                // Every failure in the save ends here, including conversion errors and missing
                // grade settings. The catch does not roll back ObjectSpace, so objects created
                // before the failure stay in it.
                Messaging.DefaultMessaging.Show("CBSCMarkEdit_frm.fnInsertMarkEntry", ex);
            }
            finally
            {
                SplashScreenManager.CloseForm();
            }
        }

  

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel also has DialogResult Cancel set on the button itself, so the form closes
            // with Cancel either way.
            base.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Closing any way other than a successful save reports Cancel to the caller.
        /// </summary>
        private void ShowFeeDueList_frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (base.DialogResult != DialogResult.OK)
            {
                base.DialogResult = DialogResult.Cancel;
            }
        }


        /// <summary>
        /// Returns true when the row's Absent cell is set. Callers treat that as a locked row whose
        /// mark cells cannot be edited. A null cell value converts to false, which counts as
        /// present.
        /// </summary>
        private bool RowEdit(GridView view,int row)
        {
            DevExpress.XtraGrid.Columns.GridColumn Column = view.Columns["Absent"];
            bool dd = Convert.ToBoolean(view.GetRowCellValue(row, Column));
            return dd;
        }

        /// <summary>
        /// Recounts present and absent over all rows. Val and row let a caller override one row
        /// with a value not yet written to the grid. During CellValueChanging the old value is
        /// still in the cell.
        /// </summary>
        private void Present_Absent_Count(GridView view, bool Val =false, int row =-1)
        {
            int Present =0;
            int Absent = 0;

            for (int i = 0; i < view.RowCount; i++)
            {
                // A row counts as present when it is not marked absent, or when it is the
                // overridden row and the new value is false.
                if (!RowEdit(view, i) || (!Val && row == i))
                    Present += 1;
                else if (RowEdit(view, i) || (Val && row == i))
                    Absent += 1;
            }
            lblabsent.Text = Absent.ToString();
            lblpresent.Text = Present.ToString();
            // The total always equals the grid's RowCount, whatever the split between present and
            // absent.
            lbltotal.Text = view.RowCount.ToString();
        }

        /// <summary>
        /// Oid, Student Name and Roll No are read-only. Once loading is over, opening the Absent
        /// editor sets every column from index 4 on to 0 for that row, because columns 0 to 3 are
        /// Oid, Student Name, Roll No and Absent. Rows already marked absent cannot have their mark
        /// cells edited.
        /// </summary>
        private void gvStudMarkList_ShowingEditor(object sender, CancelEventArgs e)
        {
            GridView val = sender as GridView;
            string focusedCol = val.FocusedColumn.FieldName;
            if ((focusedCol == "Oid") || (focusedCol == "Student Name") || (focusedCol == "Roll No"))
                e.Cancel = true;
            else if (focusedCol == "Absent")
            {
                if (!loading)
                {
                    // The zeroing happens whenever the Absent editor opens, even if the user then
                    // leaves Absent unchanged. Index 4 onward matches the rubric columns that
                    // FShowCBSEMark and fnEvaluateFromPrevExam add after the four fixed columns.
                    for (int i = 4; i < val.Columns.Count; i++)
                    {
                        val.SetRowCellValue(val.FocusedRowHandle, val.Columns[i], 0);
                    }
                }
            }
            else if (focusedCol != "Absent")
                if (RowEdit(val, val.FocusedRowHandle))
                {
                    e.Cancel = true;
                }

            // The counts are refreshed on every editor opening and reflect only values already
            // written to the cells.
            this.Present_Absent_Count(val);
        }

        /// <summary>
        /// Enter moves focus by itself, and e.Handled stops the grid's own Enter handling. On the
        /// last row it wraps to row 0. After each move, a row marked absent is skipped.
        /// </summary>
        private void gvStudMarkList_KeyDown(object sender, KeyEventArgs e)
        {
            GridView val = sender as GridView;
            string focusedCol = val.FocusedColumn.FieldName;
            
            if (e.KeyCode == Keys.Return)
            {
                if (val.IsLastRow)
                {
                    val.FocusedRowHandle = 0;
                    // Steps back five columns from the current absolute index when wrapping to the
                    // first row.
                    val.FocusedColumn = val.VisibleColumns[val.FocusedColumn.AbsoluteIndex -5];
                }
                else if (((val.FocusedColumn.AbsoluteIndex == (val.VisibleColumns.Count))  && 
                    ((val.FocusedColumn.AbsoluteIndex > 3)  || (val.FocusedColumn.AbsoluteIndex < (val.Columns.Count -1))  )))
                {
                    val.FocusedRowHandle++;
                    val.FocusedColumn = val.VisibleColumns[1];
                }
                else
                    val.FocusedColumn = val.VisibleColumns[val.FocusedColumn.AbsoluteIndex ];

                // Only one absent row is skipped per key press. If the next row is also absent,
                // the move does not check it.
                if (RowEdit(val, val.FocusedRowHandle))
                {
                    val.FocusedRowHandle++;
                    val.FocusedColumn = val.VisibleColumns[1];
                }

                // Without this, the grid would also run its own Enter handling after the focus has
                // already been moved here.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Focuses the first row's Absent cell and opens its editor. loading is cleared only after
        /// this, so this first editor opening does not reset that row's marks.
        /// </summary>
        private void ShowCBSEMark_Load(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Columns.GridColumn firstColumn = gvStudMarkList.Columns["Absent"];
            // Searches from the row after the focused one for an Absent cell whose display text is
            // empty, and focuses the row it returns.
            int firstHandle = gvStudMarkList.LocateByDisplayText(gvStudMarkList.FocusedRowHandle + 1, firstColumn, "");
            gvStudMarkList.FocusedRowHandle = firstHandle;
            gvStudMarkList.FocusedColumn = firstColumn;
            gvStudMarkList.ShowEditor();
            gvStudMarkList.Focus();
            // Cleared last, so the ShowEditor call just above runs while loading is still true.
            loading = false;
        }

        private void gvStudMarkList_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            GridView val = sender as GridView;
            bool dd = false;

            for (int i = 4; i < val.Columns.Count; i++)
            {
                dd = Convert.ToBoolean(myGridView.GetRowCellValue(e.RowHandle, "Absent"));
                DevExpress.XtraGrid.Columns.GridColumn column = val.Columns[i];
            }
        }

        /// <summary>
        /// NoAction keeps the grid from showing its own error dialog and leaves the row as it is
        /// when validation fails.
        /// </summary>
        private void gvStudMarkList_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
        }

        /// <summary>
        /// Uses the pending value e.Value because the cell still holds the old state at this point.
        /// </summary>
        private void gvStudMarkList_CellValueChanging(object sender, CellValueChangedEventArgs e)
        { GridView val = sender as GridView;
            if (e.Column.ToString() == "Absent")
                Present_Absent_Count(val, (bool)e.Value, e.RowHandle);
        }




        private void label4_Click(object sender, EventArgs e)
        {
        }

        #region "excelopen"
        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads Sheet1 of an Excel 97-2003 file in the desktop ExamMark folder, named after
        /// Class_Section with '*' removed. It matches spreadsheet rows to grid rows by Roll No.
        /// </summary>
        private void fnimportfromExcel()
        {
            try
            {
                // WshShell.SpecialFolders takes the folder name by reference as an object, which
                // is why the name is kept in a boxed local.
                Object folder = "Desktop";
                WshShell wshell = new WshShell();
                // No extension is appended, so the file must exist under exactly this name,
                // Class_Section with '*' removed, inside the desktop ExamMark folder.
                string fileName = (string)wshell.SpecialFolders.Item(ref folder) + @"\ExamMark\" + Class_Section.Replace("*","");

                // This second Replace also strips any '*' from the desktop path part of the name.
                fileName = fileName.Replace("*", "");

                if (!System.IO.File.Exists(fileName))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Desktop File ( " + fileName + " ) Not Found");
                    return;
                }
                // The Jet 4.0 provider with Excel 8.0 reads .xls workbooks. It is available only
                // to 32-bit processes.
                String connectionString = string.Format("provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=Excel 8.0;", fileName);

                using (OleDbConnection con = new OleDbConnection(connectionString))
                {
                    OleDbCommand oconn = new OleDbCommand();
                    // Without HDR in the extended properties, Jet treats the first sheet row as
                    // column headers by default. The RowCount check below then skips sheet row 2,
                    // so matching starts at sheet row 3.
                    oconn.CommandText = "SELECT * FROM [sheet1$]";
                    oconn.Connection = con;
                    using (OleDbCommand cmd = oconn)
                    {
                        OleDbDataAdapter sda = new OleDbDataAdapter();
                        sda.SelectCommand = cmd;
                        using (OleDbDataAdapter objAdap = sda)
                        {
                            DevExpress.XtraGrid.Columns.GridColumn col1;
                            col1 = gvStudMarkList.Columns["Roll No"];
                            int RowCount = 1;
                            using (DataSet myds = new DataSet())
                            {
                                objAdap.Fill(myds);

                                foreach (DataTable dt in myds.Tables)
                                {

                                    // Every row starts as absent (column 3 = 1). Only students
                                    // found in the sheet with a total above 0 become present.
                                    for (int i = 0; i < gvStudMarkList.RowCount; i++)
                                    {
                                        // Column 3 is Absent. Resetting every row first means a
                                        // student missing from the sheet ends the import marked
                                        // absent.
                                        gvStudMarkList.SetRowCellValue(i, gvStudMarkList.Columns[3], 1);
                                    }

                                    foreach (DataRow dtRow in dt.Rows)
                                    {
                                        if (dtRow[2].ToString().Trim() == null)
                                        {
                                            continue;
                                        }
                                        // RowCount starts at 1, so the first data row returned by
                                        // the adapter is skipped.
                                        if (RowCount > 1)
                                        {
                                            for (int i = 0; i < gvStudMarkList.RowCount; i++)
                                            {
                                                // Sheet column 2 is the roll number. Grid column j
                                                // is read from sheet column j - 1.
                                                if (gvStudMarkList.GetRowCellValue(i, col1).ToString() == dtRow[2].ToString())
                                                {
                                                    double Sum = 0;
                                                    gvStudMarkList.SetRowCellValue(i, gvStudMarkList.Columns[3], 0);
                                                    // Example: grid column 4, the first rubric, reads
                                                    // sheet column 3.
                                                    for (int j = 4; j < gvStudMarkList.Columns.Count; j++)
                                                    {
                                                        if ((dtRow[j - 1].ToString().Trim() != null) && (dtRow[j - 1].ToString() != ""))
                                                        {

                                                            // Only marks of 40 or less are written. Larger
                                                            // values are reported and left as they were.
                                                            if (Convert.ToInt32(dtRow[j - 1]) <= 40)
                                                            {

                                                                try
                                                                {
                                                                    // The cast is an unboxing, so a sheet cell Jet
                                                                    // returns as text throws here. The catch reports it
                                                                    // and the loop moves on to the next column.
                                                                    gvStudMarkList.SetRowCellValue(i, gvStudMarkList.Columns[j], (double)dtRow[j - 1]);
                                                                    Sum = Sum + Convert.ToDouble(gvStudMarkList.GetRowCellValue(i, gvStudMarkList.Columns[j]));
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    DevExpress.XtraEditors.XtraMessageBox.Show("Invalid Value Format Row : " + RowCount.ToString() + " / " + gvStudMarkList.GetRowCellValue(i, gvStudMarkList.Columns[j]).ToString() + " :- " + ex.Message);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                DevExpress.XtraEditors.XtraMessageBox.Show("Student Roll No : " + gvStudMarkList.GetRowCellValue(i, col1).ToString() + "\n" + "Skill Name      : " + dtRow[2].ToString() + "\nInvalid Mark    : " + ((double)dtRow[j - 1]).ToString() + "\n\nContinue .................", "Infomation", MessageBoxButtons.OK);
                                                            }
                                                        }
                                                    }
                                                    // A matched student whose imported marks total less
                                                    // than 1 is marked absent again.
                                                    if(Sum <1)
                                                        gvStudMarkList.SetRowCellValue(i, gvStudMarkList.Columns[3], 1);
                                                }


                                            }
                                        }
                                        // Counts every sheet row the adapter returned, skipped
                                        // ones included, and the error message shows this count.
                                        RowCount += 1;
                                    }
                                }

                                // The labels are refreshed once, after all sheet rows have been
                                // applied.
                                this.Present_Absent_Count(gvStudMarkList);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Messaging.DefaultMessaging.Show("CBSCMarkEdit_frm.fnimport", ex);
            }
        }

        #endregion

        /// <summary>
        /// Widens the row indicator so the largest row number fits next to the indicator image,
        /// with 10 pixels of padding. The +0.999 rounds the measured width up.
        /// </summary>
        private void gvStudMarkList_RowCountChanged(object sender, EventArgs e)
        {
            GridView gridView = (GridView)sender;
            if (gridView == null) return;
            // Measures with the grid's current row font, so a larger font also widens the
            // indicator.
            Graphics gr = Graphics.FromHwnd(gridView.GridControl.Handle);
            SizeF sz = gr.MeasureString(gridView.RowCount.ToString(), gridView.PaintAppearance.Row.GetFont());
            gridView.IndicatorWidth = Convert.ToInt32(sz.Width + 0.999f) + GridPainter.Indicator.ImageSize.Width + 10;
        }

        private void gvStudMarkList_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            GridView gridView = (GridView)sender;
            // Negative handles belong to group rows and the new-item row, which keep their default
            // indicator text.
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
                // Row handles start at 0, so the indicator shows handle + 1 as a 1-based serial
                // number.
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        private void gvStudMarkList_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
        }

        private void gvStudMarkList_InvalidValueException(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
        }

        /// <summary>
        /// When checked, every row is marked absent and the absent label shows the row count. When
        /// unchecked, every row is marked present and the present label shows it. Unlike opening
        /// the Absent editor, this leaves the mark cells as they are.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            int TotAbset = 0;
            int TotPre = 0;
            this.lbltotal.Text = gvStudMarkList.RowCount.ToString();
            for (int i = 0; i < gvStudMarkList.RowCount; i++)
            {
                if (checkBox1.Checked)
                {
                    TotPre += 1;
                    // SetRowCellValue writes the cell directly and does not go through an editor,
                    // so CellValueChanging does not fire and the labels are set here instead.
                    gvStudMarkList.SetRowCellValue(i, gvStudMarkList.Columns[3], 1);
                }
                else
                {
                    TotAbset += 1;
                    gvStudMarkList.SetRowCellValue(i, gvStudMarkList.Columns[3], 0);

                }
            }

            this.lblpresent.Text = TotAbset.ToString();
            this.lblabsent.Text = TotPre.ToString();



        }

        private void gcStudMarkList_Click(object sender, EventArgs e)
        {
        }

        private void dctEventDate_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// All listed selections must be set and the grid must have rows. Any gap returns false and
        /// the save is skipped without a message.
        /// </summary>
        private bool Validation()
        {
            Valid = true;
            if (this.SubjectMarkName == null)
            {
                Valid = false;
            }
            else if (this.EventDate == null)
            {
                Valid = false;
            }
            else if (this.EntryType == null)
            {
                Valid = false;
            }
            else if (this.ScholasticEntryType == null)
            {
                Valid = false;
            }
            else if (this.ScholasticArea == null)
            {
                Valid = false;
            }
            else if (this.gcStudMarkList == null || gvStudMarkList.RowCount == 0)
            {
                Valid = false;
            }
            return Valid;
        }

        /// <summary>
        /// Rebuilds the grid from scratch. The old data source and columns are cleared first so no
        /// columns are left over from an earlier selection.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // The same selections Validation requires, apart from the grid, must be set before
                // anything is cleared.
                if (this.EventDate == null || this.SubjectMarkName == null ||
               this.ScholasticArea == null || this.EntryType == null || this.ScholasticEntryType == null)
                    return;

                // The data source and the columns are both cleared, so binding the new DataTable
                // creates fresh columns in its column order.
                gcStudMarkList.DataSource = null;
                gvStudMarkList.Columns.Clear();
                DataLocation objCurrentLocation = ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                UserAccess objUserAccess = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));

                FShowCBSEMark();
                    
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds one row per active student of Stud's class and section in the current academic
        /// year and school. Rows are sorted by gender and then name. Existing results for Stud are
        /// read back into the cells.
        /// </summary>
        private void FShowCBSEMark()
        {

            IList<StudentSection> collSectStduent;
            // This local hides the OptionalSubject field. It is declared outside the student loop,
            // so a student with no optional subject of their own and no section default keeps the
            // previous student's value.
            SectionSubject OptionalSubject=null;

            SectionExamPlanning examP = this.PlanningName;

            mySession = (this.ObjectSpace as DevExpress.ExpressApp.Xpo.XPObjectSpace).Session;
            // Only students of Stud's class and section, in the current academic year and school,
            // whose status short code is A are loaded.
            collSectStduent = new DevExpress.Xpo.XPCollection<StudentSection>(mySession, CriteriaOperator.Parse("AcademicYearId=CurrentAcademicYearId() And SchoolId=CurrentUserSchoolId() and ClassName =? and SectionName =? and Status.ShortDesc='A' ", Stud.ClassName, Stud.SectionName)
                , new DevExpress.Xpo.SortProperty("StudentName.ApplicationNo.Gender", DevExpress.Xpo.DB.SortingDirection.Ascending)
                , new DevExpress.Xpo.SortProperty("StudentName.ApplicationNo.ApplicantName", DevExpress.Xpo.DB.SortingDirection.Ascending));

            string colName = "";

            if (collSectStduent == null)
                return;

             dtMain = new DataTable();

            if (collSectStduent != null)
            {
                // These four columns fix indexes 0 to 3. Other code relies on that order: Absent
                // is column 3 in the import and the Select All box, and editing starts at index 4
                // in ShowingEditor.
                dtMain.Columns.Add("Oid", typeof(String));
                dtMain.Columns.Add("Student Name", typeof(String));
                dtMain.Columns.Add("Roll No", typeof(String));
                dtMain.Columns.Add("Absent", typeof(bool));

                DataRow drLine;
                // Adds one text column per rubric configured for the class in the current pattern.
                // The column name is the rubric name, and the save later uses that name to find
                // the rubric again.
                IList<RubricsClassDetails> colRubics = this.ObjectSpace.GetObjects<RubricsClassDetails>(CriteriaOperator.Parse("ClassName = ?   and RubricSubject.Rubrics.Pattern=?", this.ClassName,Captions.CCEPattern));
                foreach (RubricsClassDetails sectsub in colRubics)
                {
                    colName = sectsub.RubricSubject.SubjectName.ToString() + "/" + sectsub.RubricSubject.ScholasticArea.ToString() + "/" + sectsub.RubricSubject.Rubrics.RubricName.ToString();
                    dtMain.Columns.Add(sectsub.RubricSubject.Rubrics.RubricName.ToString(), typeof(String));
                }
                DevExpress.XtraGrid.Columns.GridColumn colx;
                colx = new DevExpress.XtraGrid.Columns.GridColumn();
                foreach (StudentSection student in collSectStduent)
                {
                    // For an optional-group subject, only students whose optional subject matches
                    // Stud.OptionalSubject are listed. A student with none set falls back to the
                    // section's default optional subject.
                    if (Stud.SubjectName.SubjectName.OptionalGroup)
                    {
                        // If no optional subject is chosen on Stud, the list stops here and the
                        // grid is not bound.
                        if (Stud.OptionalSubject == null)
                            return;

                    
                    if (student.OptionalSubject == null)
                    {
                        SectionSubject OptionalSubject1 = this.ObjectSpace.FindObject<SectionSubject>(CriteriaOperator.Parse("SectionName = ? and DefaultOptionalSubject=1 and Optional=1", student.SectionName));
                        if (OptionalSubject1 != null)
                            OptionalSubject = OptionalSubject1;

                    }
                    else
                    {
                        OptionalSubject = student.OptionalSubject;
                    }
                        if (OptionalSubject != Stud.OptionalSubject)
                            continue;
                    }
                    drLine = dtMain.NewRow();
                    // The hidden Oid cell is how the save finds the StudentSection for this row
                    // again.
                    drLine["Oid"] = student.Oid;
                    drLine["Student Name"] = student.StudentName.StudentName.ToString();
                    drLine["Roll No"] = student.StudentName.AdmissionNo;
                  
                    foreach (object column in dtMain.Columns)
                    {
                        if ((column.ToString() == "Oid") || (column.ToString() == "Student Name") || (column.ToString() == "Roll No"))
                        {
                        }
                        else if (column.ToString() == "Absent")
                        {
                            // A student with no stored area row starts marked absent, so their
                            // mark cells stay locked until Absent is cleared.
                            MarksEntryAreaGrade absent = this.ObjectSpace
                            .FindObject<MarksEntryAreaGrade>(CriteriaOperator.Parse
                            ("MarksEntryMaster =?  and StudentName.Oid =?", this.Stud, student.Oid));
                            if (absent != null)
                                drLine[column.ToString()] = absent.Absent;
                            else
                                drLine[column.ToString()] = true;

                        }
                        else
                        {
                            colx.FieldName = column.ToString();
                            // Default cell: an empty grade in grade entry, "0" in mark entry. A
                            // stored result overwrites it below.
                            if (Stud.EntryType == EntryType.Grade)
                                drLine[column.ToString()] = "";
                            else
                                drLine[column.ToString()] = "0";

                            Rubrics rubrics = this.ObjectSpace
                                .FindObject<Rubrics>(CriteriaOperator
                                .Parse("RubricName =? and  Pattern = ?", column.ToString(), Captions.CCEPattern));

                            // The same area-row lookup runs again for each rubric column of the
                            // student.
                            MarksEntryAreaGrade SetMar = this.ObjectSpace.FindObject<MarksEntryAreaGrade>(CriteriaOperator.Parse("MarksEntryMaster =?  and StudentName.Oid =?", this.Stud, student.Oid));


                            if (SetMar != null)
                            {


                                MarksEntryRubricsGrade Subdet = this.ObjectSpace.FindObject<MarksEntryRubricsGrade>(CriteriaOperator.Parse("MarksEntryAreaMaster =?  and RubricsName=?", SetMar, rubrics));


                                if (Subdet != null)
                                {

                                    if (Stud.EntryType == EntryType.Grade)
                                    {
                                        if (Subdet.Grade != null)
                                            drLine[column.ToString()] = Subdet.Grade.Grade;
                                    }
                                    else
                                    {
                                        // In mark entry the raw SkillMark is shown, not the scaled
                                        // MarkEarned, so a save followed by a re-list shows what
                                        // was typed.
                                        drLine[column.ToString()] = Subdet.SkillMark;
                                    }
                                }
                            }
                            

                        }
                    }
                    dtMain.Rows.Add(drLine);
                }
            }
            // Binding to a view with no columns makes the grid create one column per DataTable
            // column in the same order, so grid indexes match the table's indexes.
            gcStudMarkList.DataSource = dtMain;
            gvStudMarkList.Columns[0].Visible = false;
            gvStudMarkList.Columns[0].Width = 0;
            gvStudMarkList.Columns[0].OptionsColumn.ShowInCustomizationForm = false;
            gvStudMarkList.Columns[2].Width = 125;
            gvStudMarkList.Columns[3].Width = 125;
            // The name column takes whatever width is left after allowing 125 pixels for each
            // column.
            gvStudMarkList.Columns[1].Width = this.Width - (gvStudMarkList.Columns.Count * 125);

            for (int j = 4; j < gvStudMarkList.Columns.Count; j++)
            {
                // Rubric columns are set to 100 pixels, after the name column's width was worked
                // out with 125 pixels for each column.
                gvStudMarkList.Columns[j].Width = 100;
                

                // In grade entry every rubric column gets a lookup limited to the grades set up
                // for that rubric, subject and scale, sorted by grade.
                if (Stud.EntryType == EntryType.Grade)
                {
                    DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit editItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
                    // The lookup rows are limited to this column's rubric name, Stud's scale and
                    // Stud's subject name.
                    System.Data.DataView dView = new DataView(GetLookData(gvStudMarkList.Columns[j].FieldName.ToString(), Stud.ClassName.ClassName, Stud.Scale, Stud.SubjectName.SubjectName.SubjectName));
                    dView.Sort = "Grade";
                    editItem.DataSource = dView;
                    // The cell stores the grade text. That matches what FShowCBSEMark writes back
                    // from Subdet.Grade.Grade and what the save searches GradeSetting.Grade for.
                    editItem.ValueMember = "Grade";
                    editItem.DisplayMember = "Grade";
                    editItem.PopulateColumns();
                    editItem.BestFit();
                    MarksEntryAreaGrade absent = this.ObjectSpace.FindObject<MarksEntryAreaGrade>(CriteriaOperator.Parse("MarksEntryMaster =?", Stud));
                    MarksEntryRubricsGrade rubricGrade = this.ObjectSpace.FindObject<MarksEntryRubricsGrade>(CriteriaOperator.Parse("MarksEntryAreaMaster.MarksEntryMaster =?", Stud));
                   

                    gvStudMarkList.Columns[j].ColumnEdit = editItem;
                   

                    // For entry types whose name contains "Co", rubric columns are hidden until at
                    // least one rubric result exists for Stud.
                    if (Stud.ScholasticEntryType.ToString().Contains("Co") && rubricGrade == null)
                        gvStudMarkList.Columns[j].Visible = false;
                    else
                        gvStudMarkList.Columns[j].Visible = true;



                }
            }
            // myGridView is assigned only here, at the end. The early return for a missing
            // optional subject leaves it pointing at the previous grid, or null.
            myGridView = gvStudMarkList;
        }

        /// <summary>
        /// Returns a Grade/Description table for one rubric. The table stays empty if no
        /// RubricsGradeDetails match.
        /// </summary>
        private System.Data.DataTable GetLookData(string Field, string ClassName, PointScale SType,string SubjectName)
        {
            // Reads Captions.myObjectSpace directly rather than this form's ObjectSpace field. The
            // constructor set that field from the same property.
            IObjectSpace objObjectSpace = ZalroTor.Module.BusinessObjects.Master.Captions.myObjectSpace;
            DataTable dt = new DataTable();
            DevExpress.Xpo.XPCollection<ZalroTor.Module.BusinessObjects.Scholastic.RubricsGradeDetails> Type = new DevExpress.Xpo.XPCollection<ZalroTor.Module.BusinessObjects.Scholastic.RubricsGradeDetails>((objObjectSpace as DevExpress.ExpressApp.Xpo.XPObjectSpace).Session, CriteriaOperator.Parse("RubricSubject.Rubrics.RubricName =? and RubricSubject.SubjectName.SubjectName =? and Scale.Scale =? and RubricSubject.Rubrics.Pattern=?", Field,SubjectName, SType, Captions.CCEPattern), new DevExpress.Xpo.SortProperty[]{ });
            DevExpress.Xpo.XPCollection<RubricsClassDetails> Rubric = new DevExpress.Xpo.XPCollection<ZalroTor.Module.BusinessObjects.Scholastic.RubricsClassDetails>((objObjectSpace as DevExpress.ExpressApp.Xpo.XPObjectSpace).Session, CriteriaOperator.Parse("ClassName = ? and RubricSubject.SubjectName.SubjectName =? and RubricSubject.Rubrics.Pattern=?", ClassName,SubjectName, Captions.CCEPattern), new DevExpress.Xpo.SortProperty[]{ });
            if ((Type != null) && (Rubric != null))
            {
                // Grade comes from the linked scale's Grade and becomes the value a cell stores.
                // Description is shown next to it in the dropdown.
                var result = Type.AsEnumerable().Select(info => new { Grade = info.Scale.Grade, Description=info.Description }).ToList();
                dt.Columns.Add("Grade", typeof(string));
                dt.Columns.Add("Description", typeof(string));
                
                foreach (var row in result)
                {
                    dt.Rows.Add(row.Grade, row.Description);
                }
            }

            return dt;
        }

      

        private void button2_Click(object sender, EventArgs e)
        {
        }

        #region "EvaluatePrevExam"

        /// <summary>
        /// Fills the grid from the previous assessment's SubjectFinalGrade, scaled to this exam's
        /// ExamMarks. Example: 60 of 80 with ExamMarks 40 gives 60 * 40 / 80 = 30. A student
        /// without a previous record is marked absent with 0.
        /// </summary>
        private void fnEvaluateFromPrevExam()
        {
            try
            {

                mySession = (this.ObjectSpace as DevExpress.ExpressApp.Xpo.XPObjectSpace).Session;
                DevExpress.XtraGrid.Columns.GridColumn colx;
                colx = new DevExpress.XtraGrid.Columns.GridColumn();
                // Sorts by the gender's IndexValue, while FShowCBSEMark sorts by the Gender
                // reference itself, so the two listings may order rows differently.
                DevExpress.Xpo.XPCollection<StudentSection> collSectStduent = new DevExpress.Xpo.XPCollection<StudentSection>(mySession, CriteriaOperator.Parse("AcademicYearId=CurrentAcademicYearId() And SchoolId=CurrentUserSchoolId() and ClassName =? and SectionName =? and Status.ShortDesc='A' ", Stud.ClassName, Stud.SectionName)
                    , new DevExpress.Xpo.SortProperty("StudentName.ApplicationNo.Gender.IndexValue", DevExpress.Xpo.DB.SortingDirection.Ascending)
                    , new DevExpress.Xpo.SortProperty("StudentName.ApplicationNo.ApplicantName", DevExpress.Xpo.DB.SortingDirection.Ascending));

                if (collSectStduent == null)
                    return;

                dtMain = new DataTable();

                if (collSectStduent != null)
                {
                    dtMain.Columns.Add("Oid", typeof(String));
                    dtMain.Columns.Add("Student Name", typeof(String));
                    dtMain.Columns.Add("Roll No", typeof(String));
                    dtMain.Columns.Add("Absent", typeof(bool));

                    // Unlike FShowCBSEMark, the rubric columns here are limited to Stud's subject
                    // and scholastic area.
                    IList<RubricsClassDetails> colRubics = this.ObjectSpace.GetObjects<RubricsClassDetails>(CriteriaOperator.Parse("ClassName = ? and RubricSubject.SubjectName = ? and RubricSubject.ScholasticArea=?  and RubricSubject.Rubrics.Pattern=?", Stud.ClassName, Stud.SubjectName.SubjectName, Stud.ScholasticArea.ScholasticArea, Captions.CCEPattern));
                    foreach (RubricsClassDetails sectsub in colRubics)
                    {
                        // Grade entry uses text columns for grade letters. Mark entry uses double
                        // columns so the values can be converted directly.
                        if (Stud.EntryType == EntryType.Grade)
                            dtMain.Columns.Add(sectsub.RubricSubject.Rubrics.RubricName.ToString(), typeof(String));
                        else
                            dtMain.Columns.Add(sectsub.RubricSubject.Rubrics.RubricName.ToString(), typeof(double));
                    }
                }
                DataRow drLine;
                foreach (StudentSection student in collSectStduent)
                {
                    drLine = dtMain.NewRow();
                    drLine["Oid"] = student.Oid;
                    drLine["Student Name"] = student.StudentName;
                    drLine["Roll No"] = student.StudentName.AdmissionNo;
                    // The default false is overwritten below as soon as the row has a rubric
                    // column. It is either the previous record's Absent flag or true.
                    drLine["Absent"] = false;

                    // One previous-result lookup per student, keyed by the previous planning's
                    // assessment, the ClassName and SubjectName fields, and the student.
                    SubjectFinalGrade prevM = this.ObjectSpace.FindObject<SubjectFinalGrade>(CriteriaOperator.Parse("ProgressEntry.Assessments=? and ProgressEntry.ClassName=?  and  SubjectName=? and StudentName=? ", PlanningNamePrev.MasterId.Assessments, ClassName, SubjectName, student));
                    foreach (object column in dtMain.Columns)
                    {
                        if ((column.ToString() == "Oid") || (column.ToString() == "Student Name") || (column.ToString() == "Roll No") || (column.ToString() == "Absent"))
                        {
                        }
                        else
                        {
                            if (prevM != null)
                            {
                                drLine["Absent"] = prevM.Absent;
                                // Every rubric column of the student gets the same scaled total,
                                // because the value depends only on the previous record and not on
                                // the column.
                                drLine[column.ToString()] = (prevM.TotalMarksEarned * ExamMarks) / prevM.TotalExamMarks;
                            }
                            else
                            {
                                drLine["Absent"] = true;
                                drLine[column.ToString()] = 0;
                            }
                        }
                    }
                    dtMain.Rows.Add(drLine);
                }
                gcStudMarkList.DataSource = dtMain;
                gvStudMarkList.Columns[0].Visible = false;
                gvStudMarkList.Columns[0].Width = 0;
                gvStudMarkList.Columns[0].OptionsColumn.ShowInCustomizationForm = false;
                gvStudMarkList.Columns[2].Width = 125;
                gvStudMarkList.Columns[3].Width = 125;
                gvStudMarkList.Columns[1].Width = this.Width - (gvStudMarkList.Columns.Count * 125);

                myGridView = gvStudMarkList;
                // Counts are refreshed here because the rows were filled directly, without editor
                // events.
                this.Present_Absent_Count(gvStudMarkList);
            }
            catch (Exception ex)
            {
                Messaging.DefaultMessaging.Show("CBSCMarkEdit_frm.fnEvaluateFromPrevExam", ex);
            }
        }

        private void cboAssement_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Either combo changing refreshes the plannings. LoadPlanning does nothing until both
            // combos have a selection.
            LoadPlanning();
        }

        private void cboClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadPlanning();
        }

        /// <summary>
        /// Stores the planning picked by name. A name that matches nothing leaves the previous
        /// PlanningName in place.
        /// </summary>
        private void cboPlanningName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboPlanningName.SelectedIndex >= 0)
            {
                // The lookup uses the planning name alone, without the chosen class or assessment,
                // and FindObject returns a single match.
                SectionExamPlanning spg = this.ObjectSpace.FindObject<SectionExamPlanning>(CriteriaOperator.Parse("PlanningName=?", cboPlanningName.SelectedItem));
                if (spg != null)
                    this.PlanningName = spg;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The components container holds the image list and the tooltip controller. Controls
            // added to the form are disposed by the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the layout, combos, buttons and grid and wires every event handler above.
        /// gvStudMarkList gets no columns here; they appear when a DataTable is bound to it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZalroTor.Module.Win.Controllers.CBSE.CBSEMarkAllSub_frm));
            this.lcFeeDueList = new DevExpress.XtraLayout.LayoutControl();
            this.cboAssement = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboClass = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.lbltotal = new System.Windows.Forms.Label();
            this.lblabsent = new System.Windows.Forms.Label();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.lblpresent = new System.Windows.Forms.Label();
            this.dctEventDate = new DevExpress.XtraEditors.DateEdit();
            this.cboPlanningName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.img = new System.Windows.Forms.ImageList(this.components);
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.gcStudMarkList = new DevExpress.XtraGrid.GridControl();
            this.gvStudMarkList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lcgFeeDueList = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciFeeDueList = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.StudentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.lcFeeDueList)).BeginInit();
            this.lcFeeDueList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboAssement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboClass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dctEventDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dctEventDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPlanningName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStudMarkList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStudMarkList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            this.SuspendLayout();
            // 
            // lcFeeDueList
            // 
            this.lcFeeDueList.Controls.Add(this.cboAssement);
            this.lcFeeDueList.Controls.Add(this.cboClass);
            this.lcFeeDueList.Controls.Add(this.label4);
            this.lcFeeDueList.Controls.Add(this.label3);
            this.lcFeeDueList.Controls.Add(this.label2);
            this.lcFeeDueList.Controls.Add(this.label1);
            this.lcFeeDueList.Controls.Add(this.button2);
            this.lcFeeDueList.Controls.Add(this.lbltotal);
            this.lcFeeDueList.Controls.Add(this.lblabsent);
            this.lcFeeDueList.Controls.Add(this.simpleButton1);
            this.lcFeeDueList.Controls.Add(this.lblpresent);
            this.lcFeeDueList.Controls.Add(this.dctEventDate);
            this.lcFeeDueList.Controls.Add(this.cboPlanningName);
            this.lcFeeDueList.Controls.Add(this.checkBox1);
            this.lcFeeDueList.Controls.Add(this.btnCancel);
            this.lcFeeDueList.Controls.Add(this.btnOk);
            this.lcFeeDueList.Controls.Add(this.gcStudMarkList);
            this.lcFeeDueList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcFeeDueList.Location = new System.Drawing.Point(0, 0);
            this.lcFeeDueList.Name = "lcFeeDueList";
            this.lcFeeDueList.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(339, 576, 250, 350);
            this.lcFeeDueList.OptionsView.AllowHotTrack = true;
            this.lcFeeDueList.OptionsView.DrawItemBorders = true;
            this.lcFeeDueList.Root = this.lcgFeeDueList;
            this.lcFeeDueList.Size = new System.Drawing.Size(1300, 660);
            this.lcFeeDueList.TabIndex = 0;
            this.lcFeeDueList.Text = "Fee Due List";
            // 
            // cboAssement
            // 
            this.cboAssement.Location = new System.Drawing.Point(85, 40);
            this.cboAssement.Name = "cboAssement";
            this.cboAssement.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboAssement.Size = new System.Drawing.Size(392, 20);
            this.cboAssement.StyleController = this.lcFeeDueList;
            this.cboAssement.TabIndex = 35;
            this.cboAssement.SelectedIndexChanged += new System.EventHandler(this.cboAssement_SelectedIndexChanged);
            // 
            // cboClass
            // 
            this.cboClass.Location = new System.Drawing.Point(554, 12);
            this.cboClass.Name = "cboClass";
            this.cboClass.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboClass.Size = new System.Drawing.Size(493, 20);
            this.cboClass.StyleController = this.lcFeeDueList;
            this.cboClass.TabIndex = 34;
            this.cboClass.SelectedIndexChanged += new System.EventHandler(this.cboClass_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(12, 602);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(505, 22);
            this.label4.TabIndex = 30;
            this.label4.Text = "Desktop FileName : MarkImport.xls";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(521, 602);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 22);
            this.label3.TabIndex = 29;
            this.label3.Text = "Present";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(690, 602);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 22);
            this.label2.TabIndex = 28;
            this.label2.Text = "Absent";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(867, 602);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 22);
            this.label1.TabIndex = 27;
            this.label1.Text = "Total";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button2
            // 
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(1051, 41);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(237, 20);
            this.button2.TabIndex = 13;
            this.button2.Text = "Import";
            this.button2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // lbltotal
            // 
            this.lbltotal.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbltotal.Location = new System.Drawing.Point(948, 602);
            this.lbltotal.Name = "lbltotal";
            this.lbltotal.Size = new System.Drawing.Size(78, 22);
            this.lbltotal.TabIndex = 9;
            this.lbltotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblabsent
            // 
            this.lblabsent.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblabsent.Location = new System.Drawing.Point(778, 602);
            this.lblabsent.Name = "lblabsent";
            this.lblabsent.Size = new System.Drawing.Size(85, 22);
            this.lblabsent.TabIndex = 9;
            this.lblabsent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Appearance.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton1.Appearance.Options.UseFont = true;
            this.simpleButton1.Location = new System.Drawing.Point(1051, 12);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(237, 25);
            this.simpleButton1.StyleController = this.lcFeeDueList;
            this.simpleButton1.TabIndex = 26;
            this.simpleButton1.Text = "List";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // lblpresent
            // 
            this.lblpresent.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblpresent.Location = new System.Drawing.Point(605, 602);
            this.lblpresent.Name = "lblpresent";
            this.lblpresent.Size = new System.Drawing.Size(81, 22);
            this.lblpresent.TabIndex = 7;
            this.lblpresent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dctEventDate
            // 
            this.dctEventDate.EditValue = null;
            this.dctEventDate.Location = new System.Drawing.Point(85, 12);
            this.dctEventDate.Name = "dctEventDate";
            this.dctEventDate.Properties.Appearance.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dctEventDate.Properties.Appearance.Options.UseFont = true;
            this.dctEventDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dctEventDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dctEventDate.Size = new System.Drawing.Size(392, 24);
            this.dctEventDate.StyleController = this.lcFeeDueList;
            this.dctEventDate.TabIndex = 18;
            this.dctEventDate.EditValueChanged += new System.EventHandler(this.dctEventDate_EditValueChanged);
            // 
            // cboPlanningName
            // 
            this.cboPlanningName.Location = new System.Drawing.Point(554, 36);
            this.cboPlanningName.Name = "cboPlanningName";
            this.cboPlanningName.Properties.Appearance.Font = new System.Drawing.Font("Trebuchet MS", 9F);
            this.cboPlanningName.Properties.Appearance.Options.UseFont = true;
            this.cboPlanningName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboPlanningName.Size = new System.Drawing.Size(493, 24);
            this.cboPlanningName.StyleController = this.lcFeeDueList;
            this.cboPlanningName.TabIndex = 17;
            this.cboPlanningName.SelectedIndexChanged += new System.EventHandler(this.cboPlanningName_SelectedIndexChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(1030, 602);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(108, 20);
            this.checkBox1.TabIndex = 17;
            this.checkBox1.Text = "Select All";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageOptions.ImageIndex = 1;
            this.btnCancel.ImageOptions.ImageList = this.img;
            this.btnCancel.Location = new System.Drawing.Point(1217, 602);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(71, 22);
            this.btnCancel.StyleController = this.lcFeeDueList;
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // img
            // 
            this.img.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img.ImageStream")));
            this.img.TransparentColor = System.Drawing.Color.Transparent;
            this.img.Images.SetKeyName(0, "5.ico");
            this.img.Images.SetKeyName(1, "db cancel.ico");
            this.img.Images.SetKeyName(2, "db post.ico");
            // 
            // btnOk
            // 
            this.btnOk.ImageOptions.ImageIndex = 2;
            this.btnOk.ImageOptions.ImageList = this.img;
            this.btnOk.Location = new System.Drawing.Point(1142, 602);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(71, 22);
            this.btnOk.StyleController = this.lcFeeDueList;
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // gcStudMarkList
            // 
            this.gcStudMarkList.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcStudMarkList.Location = new System.Drawing.Point(12, 65);
            this.gcStudMarkList.MainView = this.gvStudMarkList;
            this.gcStudMarkList.Name = "gcStudMarkList";
            this.gcStudMarkList.Size = new System.Drawing.Size(1276, 533);
            this.gcStudMarkList.TabIndex = 4;
            this.gcStudMarkList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStudMarkList,
            this.gridView1});
            this.gcStudMarkList.Click += new System.EventHandler(this.gcStudMarkList_Click);
            // 
            // gvStudMarkList
            // 
            this.gvStudMarkList.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.gvStudMarkList.Appearance.ColumnFilterButtonActive.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            this.gvStudMarkList.Appearance.CustomizationFormHint.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.CustomizationFormHint.Options.UseFont = true;
            this.gvStudMarkList.Appearance.DetailTip.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.DetailTip.Options.UseFont = true;
            this.gvStudMarkList.Appearance.Empty.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.Empty.Options.UseFont = true;
            this.gvStudMarkList.Appearance.EvenRow.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.EvenRow.Options.UseFont = true;
            this.gvStudMarkList.Appearance.FilterCloseButton.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.FilterCloseButton.Options.UseFont = true;
            this.gvStudMarkList.Appearance.FilterPanel.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.FilterPanel.Options.UseFont = true;
            this.gvStudMarkList.Appearance.FixedLine.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.FixedLine.Options.UseFont = true;
            this.gvStudMarkList.Appearance.FocusedCell.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.FocusedCell.Options.UseFont = true;
            this.gvStudMarkList.Appearance.FocusedRow.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.FocusedRow.Options.UseFont = true;
            this.gvStudMarkList.Appearance.FooterPanel.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.FooterPanel.Options.UseFont = true;
            this.gvStudMarkList.Appearance.GroupButton.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.GroupButton.Options.UseFont = true;
            this.gvStudMarkList.Appearance.GroupFooter.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.GroupFooter.Options.UseFont = true;
            this.gvStudMarkList.Appearance.GroupPanel.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.GroupPanel.Options.UseFont = true;
            this.gvStudMarkList.Appearance.GroupRow.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.GroupRow.Options.UseFont = true;
            this.gvStudMarkList.Appearance.HeaderPanel.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvStudMarkList.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.HideSelectionRow.Options.UseFont = true;
            this.gvStudMarkList.Appearance.HorzLine.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.HorzLine.Options.UseFont = true;
            this.gvStudMarkList.Appearance.OddRow.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.OddRow.Options.UseFont = true;
            this.gvStudMarkList.Appearance.Preview.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.Preview.Options.UseFont = true;
            this.gvStudMarkList.Appearance.Row.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.Row.Options.UseFont = true;
            this.gvStudMarkList.Appearance.RowSeparator.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.RowSeparator.Options.UseFont = true;
            this.gvStudMarkList.Appearance.SelectedRow.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.SelectedRow.Options.UseFont = true;
            this.gvStudMarkList.Appearance.TopNewRow.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.TopNewRow.Options.UseFont = true;
            this.gvStudMarkList.Appearance.VertLine.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.VertLine.Options.UseFont = true;
            this.gvStudMarkList.Appearance.ViewCaption.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStudMarkList.Appearance.ViewCaption.Options.UseFont = true;
            this.gvStudMarkList.GridControl = this.gcStudMarkList;
            this.gvStudMarkList.Name = "gvStudMarkList";
            this.gvStudMarkList.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvStudMarkList.OptionsView.ShowFooter = true;
            this.gvStudMarkList.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gvStudMarkList_CustomDrawRowIndicator);
            this.gvStudMarkList.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvStudMarkList_ShowingEditor);
            this.gvStudMarkList.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvStudMarkList_CellValueChanging);
            this.gvStudMarkList.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.gvStudMarkList_InvalidRowException);
            this.gvStudMarkList.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gvStudMarkList_ValidateRow);
            this.gvStudMarkList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvStudMarkList_KeyDown);
            this.gvStudMarkList.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gvStudMarkList_ValidatingEditor);
            this.gvStudMarkList.RowCountChanged += new System.EventHandler(this.gvStudMarkList_RowCountChanged);
            this.gvStudMarkList.InvalidValueException += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.gvStudMarkList_InvalidValueException);
            // 
            // lcgFeeDueList
            // 
            this.lcgFeeDueList.CustomizationFormText = "lcgFeeDueList";
            this.lcgFeeDueList.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgFeeDueList.GroupBordersVisible = false;
            this.lcgFeeDueList.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciFeeDueList,
            this.lciBtnOk,
            this.lciBtnCancel,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem1,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.emptySpaceItem1,
            this.layoutControlItem6,
            this.layoutControlItem12,
            this.layoutControlItem23,
            this.layoutControlItem24,
            this.layoutControlItem3});
            this.lcgFeeDueList.Name = "lcgFeeDueList";
            this.lcgFeeDueList.Size = new System.Drawing.Size(1300, 660);
            this.lcgFeeDueList.TextVisible = false;
            // 
            // lciFeeDueList
            // 
            this.lciFeeDueList.Control = this.gcStudMarkList;
            this.lciFeeDueList.CustomizationFormText = "lciFeeDueList";
            this.lciFeeDueList.Location = new System.Drawing.Point(0, 53);
            this.lciFeeDueList.Name = "lciFeeDueList";
            this.lciFeeDueList.Size = new System.Drawing.Size(1280, 537);
            this.lciFeeDueList.TextSize = new System.Drawing.Size(0, 0);
            this.lciFeeDueList.TextVisible = false;
            // 
            // lciBtnOk
            // 
            this.lciBtnOk.Control = this.btnOk;
            this.lciBtnOk.CustomizationFormText = "lciBtnOk";
            this.lciBtnOk.Location = new System.Drawing.Point(1130, 590);
            this.lciBtnOk.MaxSize = new System.Drawing.Size(75, 26);
            this.lciBtnOk.MinSize = new System.Drawing.Size(75, 26);
            this.lciBtnOk.Name = "lciBtnOk";
            this.lciBtnOk.Size = new System.Drawing.Size(75, 26);
            this.lciBtnOk.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnOk.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnOk.TextVisible = false;
            // 
            // lciBtnCancel
            // 
            this.lciBtnCancel.Control = this.btnCancel;
            this.lciBtnCancel.CustomizationFormText = "lciBtnCancel";
            this.lciBtnCancel.Location = new System.Drawing.Point(1205, 590);
            this.lciBtnCancel.MaxSize = new System.Drawing.Size(75, 26);
            this.lciBtnCancel.MinSize = new System.Drawing.Size(75, 26);
            this.lciBtnCancel.Name = "lciBtnCancel";
            this.lciBtnCancel.Size = new System.Drawing.Size(75, 26);
            this.lciBtnCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnCancel.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.checkBox1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(1018, 590);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(112, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.dctEventDate;
            this.layoutControlItem4.CustomizationFormText = "EventDate";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(469, 28);
            this.layoutControlItem4.Text = "Event Date";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.lblpresent;
            this.layoutControlItem14.CustomizationFormText = "layoutControlItem14";
            this.layoutControlItem14.Location = new System.Drawing.Point(593, 590);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(85, 26);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.lblabsent;
            this.layoutControlItem15.CustomizationFormText = "layoutControlItem15";
            this.layoutControlItem15.Location = new System.Drawing.Point(766, 590);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(89, 26);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.lbltotal;
            this.layoutControlItem16.CustomizationFormText = "layoutControlItem16";
            this.layoutControlItem16.Location = new System.Drawing.Point(936, 590);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(82, 26);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.label1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(855, 590);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(81, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.label2;
            this.layoutControlItem17.CustomizationFormText = "layoutControlItem17";
            this.layoutControlItem17.Location = new System.Drawing.Point(678, 590);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(88, 26);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.label3;
            this.layoutControlItem18.CustomizationFormText = "layoutControlItem18";
            this.layoutControlItem18.Location = new System.Drawing.Point(509, 590);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(84, 26);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.label4;
            this.layoutControlItem19.CustomizationFormText = "layoutControlItem19";
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 590);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(509, 26);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 616);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(1280, 24);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.simpleButton1;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(1039, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(241, 29);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.button2;
            this.layoutControlItem12.CustomizationFormText = "layoutControlItem12";
            this.layoutControlItem12.Location = new System.Drawing.Point(1039, 29);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(241, 24);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.cboClass;
            this.layoutControlItem23.Location = new System.Drawing.Point(469, 0);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(570, 24);
            this.layoutControlItem23.Text = "Class";
            this.layoutControlItem23.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cboPlanningName;
            this.layoutControlItem3.CustomizationFormText = "PlanningName";
            this.layoutControlItem3.Location = new System.Drawing.Point(469, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(570, 29);
            this.layoutControlItem3.Text = "Planning Name";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.cboAssement;
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(469, 25);
            this.layoutControlItem24.Text = "Assement";
            this.layoutControlItem24.TextSize = new System.Drawing.Size(70, 13);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gcStudMarkList;
            this.gridView1.Name = "gridView1";
            // 
            // StudentName
            // 
            this.StudentName.Caption = "gridColumn1";
            this.StudentName.Name = "StudentName";
            this.StudentName.Visible = true;
            this.StudentName.VisibleIndex = 0;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // toolTipController1
            // 
            this.toolTipController1.Rounded = true;
            // 
            // button1
            // 
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(808, 62);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(480, 20);
            this.button1.TabIndex = 13;
            this.button1.Text = "Import";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.CustomizationFormText = "layoutControlItem13";
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 614);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(509, 26);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(50, 20);
            // 
            // CBSEMarkAllSub_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1300, 660);
            this.Controls.Add(this.lcFeeDueList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CBSEMarkAllSub_frm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CBSE Mark Entry";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShowFeeDueList_frm_FormClosing);
            this.Load += new System.EventHandler(this.ShowCBSEMark_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lcFeeDueList)).EndInit();
            this.lcFeeDueList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboAssement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboClass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dctEventDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dctEventDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPlanningName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStudMarkList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStudMarkList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            this.ResumeLayout(false);

        }

       


       
    }
}
