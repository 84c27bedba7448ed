/*
 * Imports one section's marks from a desktop spreadsheet into MarksEntry records from a MarksEntry
 * list view. The action first shows a dialog to pick an exam plan and an assessment. The Execute
 * handler then resolves the current year, school, chosen plan, class and section into fields, and
 * fnimportfromExcel reads those fields, so it must run only after the handler has set them. The
 * import reads sheet1 through OLE DB and walks each subject column. For each column it finds or
 * creates a MarksEntry (one per optional subject for optional-group subjects), then one area grade
 * row and one rubric grade row per student, committing once per column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

using System.Data.OleDb;
using System.IO;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.SystemModule;
using System.Windows.Forms;

using DevExpress.Xpo;

using DevExpress.XtraEditors;

using DevExpress.XtraSplashScreen;

using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.Scholastic;
namespace ZalroTor.Module.Win.Controllers.CBSE
{
    /// <summary>
    /// Most fields hold working state passed from the Execute handler to the import method, and the
    /// controller instance keeps them between runs, so they keep the previous run's values until
    /// they are overwritten.
    /// </summary>
    public class ImportExcelMark : ViewController
    {
        AcademicYearMaster objAcademicyear;
        School objSchool;
        FinalGrade objFinalGrade;
        GradeSetting GradeS;

        SimpleAction ImportMark;

        DetailView dv;
        ImportExcelMark_Frm frmImport;
        StudentSection objStudentName;

        /// <summary>
        /// Stud is the MarksEntry being filled for the current column, or for the current optional
        /// subject. It is reassigned for each of these, and the per-student loops read it.
        /// </summary>
        MarksEntry Stud, CurrentObj;
        /// <summary>
        /// The plan chosen in the dialog. Its MasterId supplies the board, year, term and
        /// assessment for the file name, and it becomes PlanningName on new entries.
        /// </summary>
        SectionExamPlanning myPlanName;
        ConstantInfo myAssment;
        
        /// <summary>
        /// Kept as a field so the finally block in fnimportfromExcel can close whatever connection
        /// the current run opened.
        /// </summary>
        OleDbConnection oleDbConnection;
        /// <summary>
        /// The scholastic area matched from the third part of a column header. It is part of the
        /// mark-setting lookup.
        /// </summary>
        ERPMaster objScholastic;
        /// <summary>
        /// The mark setting for the plan, subject, school, year and area. Its MasterId becomes
        /// SubjectMarkName, and the setting itself becomes ScholasticArea on the entry.
        /// </summary>
        MarkEntrySettingDetail objMarkSetting;

        double dblTotalMarks = 0;
        double dblPercentage = 0;
        double dblMarksEarned = 0;

        /// <summary>
        /// The section subject matched by the first part of the header. It picks the mark setting
        /// and the subject teacher, and its OptionalGroup flag chooses the branch taken.
        /// </summary>
        SectionSubject SecSubject = null;
        StaffClassSubjectHandling SubjectTeacher = null;

        int NoofMainSub = 0;
        PointScale PS = 0; PointScale MainSubPS = 0;
        /// <summary>
        /// Class and section come from the chosen plan and scope the subject, teacher and
        /// optional-subject lookups.
        /// </summary>
        ClassMaster ClassName;
        SectionMaster SectionName;
        /// <summary>
        /// Reset to false for each sheet row before that row's score is tested.
        /// </summary>
        Boolean Absent = false;
        Boolean ExamResult = true;

        double dblConvertionMark = 0;
        eMarksEvaluationMethod eMethod = 0;

        ConstantInfo objPass = null;
        ConstantInfo objFail = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Registers the ImportMarks action in the Edit category and limits the controller to
        /// MarksEntry list views. The action's Execute event runs StudentProgress_Execute.
        /// </summary>
        public ImportExcelMark()
        {
            InitializeComponent();
            RegisterActions(components);
            TargetObjectType = typeof(ZalroTor.Module.BusinessObjects.Scholastic.MarksEntry);
            TargetViewType = ViewType.ListView;

            ImportMark = new SimpleAction(this, "ImportMarks", DevExpress.Persistent.Base.PredefinedCategory.Edit);
            ImportMark.ImageName = "BO_StateMachine";
            ImportMark.ToolTip = "Import Excel Marks";
            ImportMark.Execute += new SimpleActionExecuteEventHandler(StudentProgress_Execute);

        }
        /// <summary>
        /// Visibility is recomputed on every activation from the Settings row that matches the
        /// current user's school, so a settings change takes effect the next time the view is
        /// activated.
        /// </summary>
        protected override void OnActivated()
        {
            base.OnActivated();

            Settings objSettings = ObjectSpace.FindObject<Settings>(CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId()"));
            // The import action is shown only when settings say one spreadsheet holds all subjects
            // and the view lists MarksEntry.
            if (objSettings.SingleXlForAllSubjects == true)
                ImportMark.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(ZalroTor.Module.BusinessObjects.Scholastic.MarksEntry));
            else
                ImportMark.Active.SetItemValue("ObjectType", false);
        }
        /// <summary>
        /// Runs only for list views. It shows the selection dialog, resolves the session year,
        /// school, plan, assessment, class and section into fields, then starts the import.
        /// Exceptions raised here before the import starts are shown under the "Generate" caption.
        /// </summary>
        private void StudentProgress_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            try
            {
                if (View is DevExpress.ExpressApp.ListView)
                {
                    frmImport = new ImportExcelMark_Frm();
                    // Nothing is read or changed unless the user confirms the plan and assessment
                    // selection.
                    if (frmImport.ShowDialog() != DialogResult.OK) return;

                    MarksEntry objImport = (MarksEntry)e.CurrentObject;

                    if (ObjectSpace == null) return;
                    // The current year and school come from session criteria functions, and every
                    // later lookup in the import filters on these two objects.
                    objAcademicyear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                    objSchool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("oid = CurrentUserSchoolId()"));
                    objPass = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 97 And ShortDesc = 'P'"));
                    objFail = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 97 And ShortDesc = 'F'"));

                    // Plan is matched by name for the current school and year; a missing plan
                    // makes the next lines throw, which is reported by the catch below.
                    myPlanName = ObjectSpace.FindObject<SectionExamPlanning>(CriteriaOperator.Parse("PlanningName=? and MasterId.SchoolId = ? and MasterId.AcademicYearId=?", frmImport.cboPlan.SelectedItem, objSchool, objAcademicyear));
                    // The assessment is matched by the description picked in the dialog. The
                    // import itself takes the assessment short name from the plan master, not from
                    // this object.
                    myAssment = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("Description=?", frmImport.cboAssess.SelectedItem));

                    // These must be set before the import, which reads ClassName and SectionName
                    // as fields rather than from the plan.
                    ClassName = myPlanName.ClassName;
                    SectionName = myPlanName.SectionName;

                    fnimportfromExcel();
                }
            }
            catch (System.Exception ex)
            {
                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Generate", ex);
            }
        }
        /// <summary>
        /// Reads the sheet and writes MarksEntry, MarksEntryAreaGrade and MarksEntryRubricsGrade
        /// objects, relying on the fields set by StudentProgress_Execute. Errors are shown under
        /// the "ImportExcelMark.fnimport" caption and do not reach the caller. Columns committed
        /// before a failure stay saved.
        /// </summary>
        private void fnimportfromExcel()
        {
            try
            {
               
                // SpecialFolders.Item takes its key by ref, so the folder name is held in an
                // object variable.
                Object CourtesyAddress = "Desktop";
                // The Windows Script Host shell is used only to resolve the current user's Desktop
                // folder.
                IWshRuntimeLibrary.WshShell MyshellObj = new IWshRuntimeLibrary.WshShell();
                

                // The short name is read from the plan master's assessment, and a null assessment
                // there makes this line throw into the catch below.
                string AssessmentShortName = myPlanName.MasterId.Assessments.ShortDesc;
                // Header parts and the column counter are declared once and overwritten for each
                // column. SubjectName carries the optional subject chosen for the current student.
                string Subcol = "";
                string Subject = "";
                string SubjectRubrics = "";
                double SubjectAssMark = 0;
                double RubricsMark = 0;
                int TotalCol = 0;
                Boolean boolResult = false;
                SectionSubject SubjectName = null;

                //collect Exam Marks
                string SubjectExamMark = myPlanName.MasterId.SchoolId.Board.Description + "_" + myPlanName.MasterId.AcademicYearId.AcademicYear + "_" + myPlanName.MasterId.Term + "_" + AssessmentShortName + "_" + myPlanName.ClassName.ClassName + "_" + myPlanName.SectionName.SectionName;
                // The file is expected at
                // Desktop\ExamMark\<board>_<year>_<term>_<assessment>_<class>_<section>.xls with
                // any asterisks removed.
                string CIdNamedel = MyshellObj.SpecialFolders.Item(ref CourtesyAddress).ToString() + "\\ExamMark\\" + SubjectExamMark.Replace("*", "") + ".xls";

                // A missing file ends the import before the connection or wait form is opened, so
                // the finally block has nothing of this run to close.
                if (!File.Exists(CIdNamedel))
                {
                    XtraMessageBox.Show("Desktop File ( " + CIdNamedel + " ) Not Found");
                    return;
                }
                // The Jet 4.0 provider only reads the older .xls format and needs a 32-bit
                // process.
                string connectionString = string.Format("provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=Excel 8.0;", CIdNamedel);

                // The connection is opened here and closed only in the finally block, whichever
                // way the method exits.
                oleDbConnection = new OleDbConnection(connectionString);
                oleDbConnection.Open();
                OleDbCommand oconn = new OleDbCommand();
                // Only the sheet named "sheet1" is read; its first row supplies the column names.
                oconn.CommandText = "SELECT * FROM [sheet1$] ";
                oconn.Connection = oleDbConnection;
                OleDbDataAdapter sda = new OleDbDataAdapter();
                sda.SelectCommand = oconn;
                DataSet ds = new DataSet();

                // Fill loads the whole sheet into memory before any row is processed. The single
                // SELECT yields one table, so the outer loop runs once.
                sda.Fill(ds);

                // The wait form appears only after the sheet has loaded, and the finally block
                // closes it.
                SplashScreenManager.ShowForm(typeof(WaitForm1));
                SplashScreenManager.Default.SetWaitFormDescription("Processing Starting ............");

                foreach (DataTable dt in ds.Tables)
                {
                    TotalCol = dt.Columns.Count;
                    int intTotalRDic = 1;
                    // intTotalSubDic is both the header being parsed and the index used to read
                    // each row's mark for that header.
                    int intTotalSubDic = 1;

                    // Columns 0 to 2 are skipped; subject columns start at index 3 and scanning
                    // stops at the first blank column name.
                    for (intTotalSubDic = 3; intTotalSubDic <= TotalCol - 1; intTotalSubDic++)
                    {
                        Subcol = dt.Columns[intTotalSubDic].ColumnName;
                        if ((Subcol == "") || (dt.Columns[intTotalSubDic].ToString() == ""))
                        {
                            break;
                        }

                        // Each column header after the third reads as Subject/MaxMark/Area, e.g.
                        // "Maths/80/Written" gives subject "Maths", exam marks 80 and scholastic
                        // area "Written"; a header without a slash makes Substring throw and
                        // aborts the import.
                        Subject = Subcol.Substring(0, Subcol.IndexOf("/"));
                        // For "Maths/80/Written", IndexOf("/") is 5 and LastIndexOf("/") is 8, so
                        // Substring(6, 2) gives "80" and Substring(9, 7) gives "Written". With
                        // only one slash, as in "Maths/80", the length becomes -1 and Substring
                        // throws. The number is parsed with the current culture.
                        SubjectAssMark = Convert.ToDouble(Subcol.Substring(Subcol.IndexOf("/") + 1, Subcol.LastIndexOf("/") - Subcol.IndexOf("/") - 1));
                        SubjectRubrics = Subcol.Substring(Subcol.LastIndexOf("/") + 1, Subcol.Length - Subcol.LastIndexOf("/") - 1);

                        // The "Over All" rubric for the CCE pattern is required; if missing the
                        // import stops before this column is written.
                        Rubrics CCERubrics = ObjectSpace.FindObject<Rubrics>(CriteriaOperator.Parse("RubricName =? and  Pattern = ?", "Over All",  Captions.CCEPattern));
                        if (CCERubrics == null)
                        {
                            DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("ImportExcelMark.fnimport", "Over All -Rubrics not found");
                            return;
                        }

                        // The area is matched by its Description against the third header part, so
                        // the header text must equal the stored description exactly.
                        objScholastic = ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName=68 and Description=?", SubjectRubrics));

                        // If no section subject matches the header's subject name, SecSubject is
                        // null and the OptionalGroup check below throws.
                        SecSubject = ObjectSpace.FindObject<SectionSubject>(CriteriaOperator.Parse("SectionName = ? and SubjectName.SubjectName=?", SectionName, Subject));
                        // All five conditions must match one setting detail. If none matches,
                        // objMarkSetting is null and the entry lookup that follows throws.
                        objMarkSetting = ObjectSpace.FindObject<MarkEntrySettingDetail>(CriteriaOperator.Parse("MasterId.PlanningName = ? and MasterId.SubjectName=? and MasterId.SchoolId=? and MasterId.AcademicYearId=?   and ScholasticArea=?", myPlanName, SecSubject, objSchool, objAcademicyear, objScholastic));

                        // The data input and user come from session functions and are stamped only
                        // on newly created entries.
                        DataLocation objDataInput = ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                        UserAccess objUserInput = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));

                        // A non-optional subject gets a single entry for the column. A subject in
                        // an optional group takes the else branch and gets one entry per optional
                        // subject of the section.
                        if (SecSubject.SubjectName.OptionalGroup == false)
                        {
                            // Looks up an existing entry for this subject and area so a re-import
                            // updates it rather than duplicating; objMarkSetting must exist or
                            // this line throws.
                            Stud = ObjectSpace.FindObject<MarksEntry>(CriteriaOperator.Parse("SubjectMarkName= ? and ScholasticArea=? and  AcademicYearId=? and SchoolId=?", objMarkSetting.MasterId, objMarkSetting, objAcademicyear, objSchool));
                            if (Stud == null)
                            {
                                // New entries are mark based and take ExamMarks from the header's
                                // middle part. An existing entry keeps its stored ExamMarks, and
                                // the conversion below uses that stored value.
                                Stud = ObjectSpace.CreateObject<MarksEntry>();
                                Stud.PlanningName = myPlanName;
                                Stud.SubjectMarkName = objMarkSetting.MasterId;
                                Stud.EvaluationMethod = eMarksEvaluationMethod.Mark_Based;
                                Stud.EntryType = EntryType.Applicable;
                                Stud.ScholasticEntryType = eScholasticEntryType.None;
                                Stud.ScholasticArea = objMarkSetting;
                                Stud.ExamMarks = SubjectAssMark;
                                // The teacher is found by class, section, subject, year and
                                // school. No match leaves SubjectTeacher null.
                                Stud.SubjectTeacher = ObjectSpace.FindObject<StaffClassSubjectHandling>(CriteriaOperator.Parse("ClassName =? and SectionName=? and SubjectName=? and AcademicYearId=? and SchoolId=?", ClassName, SectionName, SecSubject, objAcademicyear, objSchool));
                                Stud.AcademicYearId = objAcademicyear;
                                Stud.SchoolId = objSchool;
                                Stud.DataInput = objDataInput;
                                Stud.UserInput = objUserInput;
                            }
                            // Note records whether the entry was newly generated or regenerated,
                            // based on whether a note already existed.
                            if (Stud.Note == null)
                                Stud.Note = "Generated  on " + DateTime.Now.ToString();
                            else
                                Stud.Note = "Re-Generated  on " + DateTime.Now.ToString();

                            // Saved before grade lookup so the new entry is available to the
                            // student row queries that follow.
                            Stud.Save();

                            // GradeSe supplies ConversionMark for scaling and is chosen by the
                            // entry's Scale, which this method never assigns. If nothing matches,
                            // GradeSe is null and the conversion throws for the first present
                            // student when ExamMarks is above zero.
                            GradeSetting GradeSe = ObjectSpace.FindObject<GradeSetting>(CriteriaOperator.Parse("Scale =? and Pattern=?", Stud.Scale, Captions.CCEPattern));
                            // Every sheet row is checked against this column. Column 1 holds the
                            // student name.
                            foreach (DataRow dr in dt.Rows)
                            {
                                Absent = false;
                                // Rows with an empty name column are skipped; the student is
                                // matched by exact name within the year and school.
                                if (dr[1].ToString().Trim() == "") continue;

                                objStudentName = ObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("StudentName.StudentName=? and AcademicYearId=? and SchoolId=?", dr[1].ToString(), objAcademicyear, objSchool));
                                if (objStudentName == null) continue;

                                RubricsMark = dr[intTotalSubDic] == DBNull.Value ? 0 : Convert.ToDouble(dr[intTotalSubDic]);

                                // Any score below 1, including zero, is treated as absent, so no
                                // rubric grade row is written for that student.
                                if (RubricsMark < 1) Absent = true;

                                // An existing area row for this entry and student is reused, so a
                                // re-import overwrites its mark instead of adding a second row.
                                MarksEntryAreaGrade SubArea = ObjectSpace.FindObject<MarksEntryAreaGrade>(CriteriaOperator.Parse("MarksEntryMaster= ? and StudentName=?", Stud, objStudentName));

                                if (SubArea == null)
                                {
                                    SubArea = ObjectSpace.CreateObject<MarksEntryAreaGrade>();
                                    SubArea.MarksEntryMaster = Stud;

                                    SubArea.StudentName = objStudentName;
                                    // Absent is set only when the area row is first created, so
                                    // re-importing a changed score does not update an existing
                                    // row's absent flag.
                                    SubArea.Absent = Absent;
                                }
                                // MarkEarned is overwritten on every import, even when the row
                                // already existed.
                                SubArea.MarkEarned = RubricsMark;
                                // Grade is chosen by the raw sheet score within the scale's
                                // from/to range, not by the converted mark.
                                SubArea.FinalGrade = ObjectSpace.FindObject<GradeSetting>(CriteriaOperator.Parse("Scale =? and FromRange<= ? and ToRange>=? and Pattern=?", Stud.Scale, RubricsMark, RubricsMark, Captions.CCEPattern));

                                // Rubric rows are created or updated only for present students.
                                if (Absent == false)
                                {
                                    MarksEntryRubricsGrade SubRub = ObjectSpace.FindObject<MarksEntryRubricsGrade>(CriteriaOperator.Parse("MarksEntryAreaMaster =? and RubricsName=?", SubArea, CCERubrics));
                                    if (SubRub == null)
                                    {
                                        SubRub = ObjectSpace.CreateObject<MarksEntryRubricsGrade>();
                                        SubRub.MarksEntryAreaMaster = SubArea;
                                        SubRub.RubricsName = CCERubrics;
                                    }
                                    // SkillMark keeps the raw sheet score, while MarkEarned below
                                    // holds the scaled value.
                                    SubRub.SkillMark = Convert.ToDouble(dr[intTotalSubDic]);

                                    // For example, a score of 40 with ExamMarks 80 and
                                    // ConversionMark 10 gives 40 / 80 * 10 = 5. With ExamMarks 0,
                                    // the raw score is stored unscaled.
                                    if (Stud.ExamMarks > 0)
                                        SubRub.MarkEarned = Convert.ToDouble(dr[intTotalSubDic]) / Stud.ExamMarks * GradeSe.ConversionMark;
                                    else
                                        SubRub.MarkEarned = Convert.ToDouble(dr[intTotalSubDic]);
                                }
                            }
                        }

                        else
                        {
                            // Counts student rows written for the current optional subject; it
                            // is reset for each column but not for each optional subject.
                            int TotalOptional = 0;
                            // Every optional subject in the section gets its own entry for this
                            // column, so one sheet column feeds all of them, split by each
                            // student's optional subject.
                            IList<SectionSubject> objMark = ObjectSpace.GetObjects<SectionSubject>(CriteriaOperator.Parse("SectionName = ? and Optional=1", SectionName));

                            foreach (SectionSubject myOptionalSubject in objMark)
                            {
                                // Optional subjects share one mark setting, so the entry is also
                                // keyed by the optional subject to keep one MarksEntry per
                                // optional subject.
                                Stud = ObjectSpace.FindObject<MarksEntry>(CriteriaOperator.Parse("SubjectMarkName= ? and ScholasticArea=? and  AcademicYearId=? and SchoolId=? and OptionalSubject=? ", objMarkSetting.MasterId, objMarkSetting, objAcademicyear, objSchool, myOptionalSubject));

                                if (Stud == null)
                                {
                                    Stud = ObjectSpace.CreateObject<MarksEntry>();
                                    Stud.PlanningName = myPlanName;
                                    Stud.SubjectMarkName = objMarkSetting.MasterId;
                                    Stud.EvaluationMethod = eMarksEvaluationMethod.Mark_Based;
                                    Stud.EntryType = EntryType.Applicable;
                                    Stud.ScholasticEntryType = eScholasticEntryType.None;
                                    Stud.ScholasticArea = objMarkSetting;
                                    Stud.ExamMarks = SubjectAssMark;
                                    // The teacher lookup uses SecSubject, the subject from the
                                    // header, not the optional subject being processed.
                                    Stud.SubjectTeacher = ObjectSpace.FindObject<StaffClassSubjectHandling>(CriteriaOperator.Parse("ClassName =? and SectionName=? and SubjectName=? and AcademicYearId=? and SchoolId=?", ClassName, SectionName, SecSubject, objAcademicyear, objSchool));
                                    Stud.AcademicYearId = objAcademicyear;
                                    Stud.SchoolId = objSchool;
                                    Stud.DataInput = objDataInput;
                                    Stud.OptionalSubject = myOptionalSubject;
                                    Stud.UserInput = objUserInput;
                                }

                                if (Stud.Note == null)
                                    Stud.Note = "Generated  on " + DateTime.Now.ToString();
                                else
                                    Stud.Note = "Re-Generated  on " + DateTime.Now.ToString();

                                // Saved before its rows are written so that the area-grade lookups
                                // below can match it as MarksEntryMaster.
                                Stud.Save();
                                // ConversionMark comes from this optional entry's own Scale, so
                                // scaling can differ between optional subjects.
                                GradeSetting GradeSe = ObjectSpace.FindObject<GradeSetting>(CriteriaOperator.Parse("Scale =? and Pattern=?", Stud.Scale, Captions.CCEPattern));

                                // The whole sheet is rescanned for each optional subject, and only
                                // the students whose subject matches are kept.
                                foreach (DataRow dr in dt.Rows)
                                {
                                    Absent = false;
                                    if (dr[1].ToString().Trim() == "") continue;

                                    objStudentName = ObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("StudentName.StudentName=? and AcademicYearId=? and SchoolId=?", dr[1].ToString(), objAcademicyear, objSchool));
                                    if (objStudentName == null) continue;

                                    RubricsMark = dr[intTotalSubDic] == DBNull.Value ? 0 : Convert.ToDouble(dr[intTotalSubDic]);

                                    if (RubricsMark < 1) Absent = true;

                                    if (objStudentName.OptionalSubject == null)
                                    {
                                        // With no default optional subject in the section,
                                        // SubjectName is cleared so the student is skipped.
                                        SectionSubject objOptional = ObjectSpace.FindObject<SectionSubject>(CriteriaOperator.Parse("SectionName = ? and DefaultOptionalSubject=1 and Optional=1", myOptionalSubject.SectionName));
                                        if (objOptional != null)
                                            SubjectName = objOptional;
                                        else
                                            SubjectName = null;
                                    }
                                    else
                                    {
                                        // A student's own optional subject takes precedence over
                                        // the section default.
                                        SubjectName = objStudentName.OptionalSubject;
                                    }

                                    // Students whose optional subject, or the section default when
                                    // they have none, differs from this entry's optional subject
                                    // are skipped, so each student is written under one optional
                                    // entry only.
                                    if (SubjectName != Stud.OptionalSubject)
                                    {
                                        continue;
                                    }

                                    MarksEntryAreaGrade SubArea = ObjectSpace.FindObject<MarksEntryAreaGrade>(CriteriaOperator.Parse("MarksEntryMaster= ? and StudentName=?", Stud, objStudentName));

                                    if (SubArea == null)
                                    {
                                        SubArea = ObjectSpace.CreateObject<MarksEntryAreaGrade>();
                                        SubArea.MarksEntryMaster = Stud;

                                        SubArea.StudentName = objStudentName;
                                        SubArea.Absent = Absent;
                                    }
                                    // The count is raised only after the subject match, so skipped
                                    // rows do not count as written.
                                    TotalOptional = TotalOptional + 1;
                                    SubArea.MarkEarned = RubricsMark;
                                    // As in the non-optional branch, the grade band is chosen by
                                    // the raw score against the entry's scale.
                                    SubArea.FinalGrade = ObjectSpace.FindObject<GradeSetting>(CriteriaOperator.Parse("Scale =? and FromRange<= ? and ToRange>=? and Pattern=?", Stud.Scale, RubricsMark, RubricsMark, Captions.CCEPattern));
                                    if (Absent == false)
                                    {
                                        MarksEntryRubricsGrade SubRub = ObjectSpace.FindObject<MarksEntryRubricsGrade>(CriteriaOperator.Parse("MarksEntryAreaMaster =? and RubricsName=?", SubArea, CCERubrics));
                                        if (SubRub == null)
                                        {
                                            SubRub = ObjectSpace.CreateObject<MarksEntryRubricsGrade>();
                                            SubRub.MarksEntryAreaMaster = SubArea;
                                            SubRub.RubricsName = CCERubrics;
                                        }
                                        SubRub.SkillMark = Convert.ToDouble(dr[intTotalSubDic]);

                                        // For example, 30 out of ExamMarks 50 with ConversionMark
                                        // 20 gives 30 / 50 * 20 = 12.
                                        if (Stud.ExamMarks > 0)
                                            SubRub.MarkEarned = Convert.ToDouble(dr[intTotalSubDic]) / Stud.ExamMarks * GradeSe.ConversionMark;
                                        else
                                            SubRub.MarkEarned = Convert.ToDouble(dr[intTotalSubDic]);
                                    }
                                }
                                // An optional-subject entry with no student rows written in this
                                // run is deleted.
                                if (TotalOptional == 0) Stud.Delete();
                            }

                        }
                        // Committed once per subject column, so a failure in a later column leaves
                        // the earlier columns saved.
                        ObjectSpace.CommitChanges();
                    }
                }
                // Reached only after every column has been committed. The finally block closes the
                // wait form right after.
                SplashScreenManager.Default.SetWaitFormDescription("Processing Completed ............");



            }
            catch (System.Exception ex)
            {
                // Exceptions from any step, including lookups that return null, end here. Changes
                // made after the last commit are not rolled back in this method.
                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("ImportExcelMark.fnimport", ex);
            }
            finally
            {
                // The wait form is closed even when processing fails part way.
                if (SplashScreenManager.Default != null)
                    SplashScreenManager.CloseForm();

                // The spreadsheet connection is released on every exit path so the file is not
                // left locked.
                if (oleDbConnection != null && oleDbConnection.State == ConnectionState.Open)
                {
                    // Closing and disposing releases the spreadsheet file, and the null and Open
                    // checks cover runs that failed before or while opening it.
                    oleDbConnection.Close();
                    oleDbConnection.Dispose();
                }
            }
        }
        /// <summary>
        /// Disposes the designer component container that was passed to RegisterActions, then the
        /// base controller.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }

        #endregion
    }
}
