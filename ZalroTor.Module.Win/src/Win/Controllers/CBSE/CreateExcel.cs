/*
 * Offers a "Create Or Open" action on MarksEntry and StudentClassPromotion detail views. The
 * action writes a prefilled .xls workbook to a desktop folder, or opens the file when it already
 * exists. OnActivated subscribes to object changes, to current-object changes and, when the key
 * property editor has no control yet, to its ControlCreated event. Each of these funnels into
 * UpdateView, which decides from the current object's state whether the action is active.
 * Create_Excel_Execute builds the NPOI workbook in memory and then either writes it or hands the
 * existing file to the shell. The promotion workbook's layout is the one FinalMark reads back by
 * column position.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using DevExpress.XtraSplashScreen;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using DevExpress.Xpo.Generators;
using DevExpress.Data.Utils;
using DevExpress.XtraEditors;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Data;
using System.Security.Cryptography;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Scholastic;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.StudentExam;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.ExpressApp.Win.Core;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Win.Controllers.CBSE
{
    public partial class CreateExcel : DevExpress.ExpressApp.ViewController
    {
        DevExpress.Xpo.Session mySession;
        
        /// <summary>
        /// Holds the planning of the last MarksEntry exported; Create_Excel_Execute reassigns it on
        /// each run before using it.
        /// </summary>
        SectionExamPlanning myPlanName;
        private DevExpress.ExpressApp.Actions.SimpleAction Create_Excel;
        private System.ComponentModel.IContainer components = null;

        public CreateExcel()
        {
            InitializeComponent();
            RegisterActions(components);
            // Only the view kind is restricted, not the object type, so the controller activates
            // on every detail view and UpdateView hides the action for other types.
            TypeOfView = typeof(DetailView);
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            // Perform various tasks depending on the target View.
            ObjectSpace.ObjectChanged += ObjectSpace_ObjectChanged;
            // The cast holds because TypeOfView limits activation to detail views.
            DetailView dv = (DetailView)View;
            if (View.ObjectTypeInfo.Type == typeof(MarksEntry))
            {
                PropertyEditor pFishName = ((DetailView)View).FindItem("EntryType") as PropertyEditor;
                if (pFishName != null)
                {
                    // If the editor's control already exists, its ControlCreated event has already
                    // fired, so the state is evaluated now instead of waiting for the event.
                    if (pFishName.Control != null) UpdateView();
                    else pFishName.ControlCreated += listPropertyEditor_ControlCreated;
                }
            }
            if (View.ObjectTypeInfo.Type == typeof(StudentClassPromotion))
            {
                PropertyEditor pFishName = ((DetailView)View).FindItem("Status") as PropertyEditor;
                if (pFishName != null)
                {
                    if (pFishName.Control != null) UpdateView();
                    else pFishName.ControlCreated += listPropertyEditor_ControlCreated;
                }
            }
            dv.CurrentObjectChanged += detailView_CurrentObjectChanged;
            // Evaluated once more unconditionally so the action's state is set even when neither
            // editor is found.
            UpdateView();
        }

        void ObjectSpace_ObjectChanged(object sender, ObjectChangedEventArgs e)
        {
            if (e.Object is MarksEntry)
            {
                UpdateView();
            }

            if (e.Object is StudentClassPromotion)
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
        /// Every branch writes the same "ObjectType" key, so each call replaces the previous
        /// verdict. For a MarksEntry the action stays active only when all of these hold: it has a
        /// planning whose ProcessCompleted is null, its EntryType is Subject, its Status is not
        /// Completed, and both SubjectName and ScholasticArea are set. A missing planning is tested
        /// first, so the later PlanningName.ProcessCompleted read cannot hit null.
        /// </summary>
        void UpdateView()
        {
            if (View.ObjectTypeInfo.Type == typeof(MarksEntry))
            {
                if (((MarksEntry)View.CurrentObject).PlanningName == null)
                    Create_Excel.Active.SetItemValue("ObjectType", false);
                else if (((MarksEntry)View.CurrentObject).EntryType == EntryType.Subject && ((MarksEntry)View.CurrentObject).Status != TaskStatus.Completed && ((MarksEntry)View.CurrentObject).PlanningName.ProcessCompleted == null && ((MarksEntry)View.CurrentObject).SubjectName != null && ((MarksEntry)View.CurrentObject).ScholasticArea != null)
                    Create_Excel.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(MarksEntry));
                else
                    Create_Excel.Active.SetItemValue("ObjectType", false);
            }
            else if (View.ObjectTypeInfo.Type == typeof(StudentClassPromotion))
            {
                // A promotion can be exported until its Status reaches Completed.
                if (((StudentClassPromotion)View.CurrentObject).Status != TaskStatus.Completed)
                    Create_Excel.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(StudentClassPromotion));
                else
                    Create_Excel.Active.SetItemValue("ObjectType", false);
            }
            else
                Create_Excel.Active.SetItemValue("ObjectType", false);
        }

        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
        }
       
        /// <summary>
        /// Creates the workbook the imports read, or opens it with the shell when it is already on
        /// the desktop. For a MarksEntry: Desktop\ExamMark\<board>_<year>_<term>_<assessment>_<class>_<section>.xls,
        /// sheet1 with admission no, name and roll no of each active student and one
        /// Subject/MaxMark/Area column per scholastic area of the planning's subjects
        /// (ImportExcelMark). For a StudentClassPromotion: Desktop\FinalResult\<board>_<year>_<class>_<section>_Result.xls,
        /// a title row, a heading row and one row per promotion detail with its admission no in
        /// column 2 and mark, percentage, grade and result after it (FinalMark).
        /// </summary>
        private void Create_Excel_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            try
            {
                // WshShell.SpecialFolders.Item takes its key by ref as an object, hence the boxed
                // string.
                object desktopFolderName = "Desktop";
                IWshRuntimeLibrary.WshShell MyshellObj = new IWshRuntimeLibrary.WshShell();
                string desktopPath = (string)MyshellObj.SpecialFolders.Item(ref desktopFolderName);
                string strPath;
                // HSSFWorkbook produces the binary .xls format, which the Jet Excel 8.0 driver in
                // FinalMark can read. The workbook is built even when the file exists, and is then
                // discarded.
                HSSFWorkbook workbook = new HSSFWorkbook();
                ISheet sheet = workbook.CreateSheet("sheet1");
                IRow row;
                int intRow = 0;
                if (e.CurrentObject is MarksEntry)
                {
                    myPlanName = ((MarksEntry)e.CurrentObject).PlanningName;
                    string SubjectExamMark = myPlanName.MasterId.SchoolId.Board.Description + "_" + myPlanName.MasterId.AcademicYearId.AcademicYear + "_" + myPlanName.MasterId.Term + "_" + myPlanName.MasterId.Assessments.ShortDesc + "_" + myPlanName.ClassName.ClassName + "_" + myPlanName.SectionName.SectionName;
                    // Asterisks are removed from the joined name because '*' cannot appear in a
                    // Windows file name; other characters in the parts are kept as they are.
                    strPath = desktopPath + "\\ExamMark\\" + SubjectExamMark.Replace("*", "") + ".xls";
                    if (!File.Exists(strPath))
                    {
                        row = sheet.CreateRow(intRow++);
                        row.CreateCell(0).SetCellValue("Admission No");
                        row.CreateCell(1).SetCellValue("Student Name");
                        row.CreateCell(2).SetCellValue("Roll No");
                        // Mark columns start after the three student columns. Each detail of each
                        // setting adds one header, so a planning with two subjects of three areas
                        // each gets columns 3 to 8, each labelled subject/max marks/area.
                        int intCol = 3;
                        foreach (MarkEntrySetting objSetting in ObjectSpace.GetObjects<MarkEntrySetting>(CriteriaOperator.Parse("PlanningName=?", myPlanName)))
                            foreach (MarkEntrySettingDetail objDetail in objSetting.MarkEntrySettingDetail)
                                row.CreateCell(intCol++).SetCellValue(objSetting.SubjectName.SubjectName.SubjectName + "/" + objDetail.ExamMarks + "/" + objDetail.ScholasticArea.Description);
                        // Only students of the planning's year, school, class and section whose
                        // status short code is 'A' get a row. Their mark cells are left empty for
                        // filling in.
                        foreach (StudentSection objStudent in ObjectSpace.GetObjects<StudentSection>(CriteriaOperator.Parse("AcademicYearId=? And SchoolId=? and ClassName =? and SectionName =? and Status.ShortDesc='A' ", myPlanName.MasterId.AcademicYearId, myPlanName.MasterId.SchoolId, myPlanName.ClassName, myPlanName.SectionName)))
                        {
                            row = sheet.CreateRow(intRow++);
                            row.CreateCell(0).SetCellValue(objStudent.StudentName.AdmissionNo);
                            row.CreateCell(1).SetCellValue(objStudent.StudentName.StudentName);
                            row.CreateCell(2).SetCellValue(objStudent.RollNo);
                        }
                    }
                }
                else
                {
                    StudentClassPromotion promotions = (StudentClassPromotion)e.CurrentObject;
                    String strFn = promotions.SchoolId.Board.Description + "_" + promotions.AcademicYearId.AcademicYear + "_" + promotions.FromClass.ClassName + "_" + promotions.FromSection.SectionName + "_Result.xls";
                    strPath = desktopPath + "\\FinalResult\\" + strFn;
                    if (!File.Exists(strPath))
                    {
                        // The title row holds the file name without ".xls". FinalMark's reader
                        // treats this row as column names and counts the heading row below it as
                        // its first data row.
                        sheet.CreateRow(intRow++).CreateCell(0).SetCellValue(strFn.Replace(".xls", ""));
                        row = sheet.CreateRow(intRow++);
                        string[] strHeading = { "Roll No", "Student Name", "Admission No", "Mark", "Percentage", "Grade", "Result" };
                        for (int intCol = 0; intCol < strHeading.Length; intCol++)
                            row.CreateCell(intCol).SetCellValue(strHeading[intCol]);
                        foreach (var Finalmark in promotions.StuClassPromotionDetails)
                        {
                            row = sheet.CreateRow(intRow++);
                            row.CreateCell(0).SetCellValue(Finalmark.StudentName.RollNo);
                            row.CreateCell(1).SetCellValue(Finalmark.StudentName.StudentName.StudentName);
                            row.CreateCell(2).SetCellValue(Finalmark.AdmissionNo);
                            row.CreateCell(3).SetCellValue(Finalmark.Mark);
                            row.CreateCell(4).SetCellValue(Finalmark.Percentage);
                            // A missing grade or result is written as empty text, which FinalMark
                            // takes as leaving the stored value unchanged.
                            row.CreateCell(5).SetCellValue(Finalmark.FinalGrade == null ? "" : Finalmark.FinalGrade.Grade);
                            row.CreateCell(6).SetCellValue(Finalmark.Result == null ? "" : Finalmark.Result.ShortDesc);
                        }
                    }
                }
                // An existing file is never overwritten: it is opened with the shell's associated
                // program and the newly built workbook is dropped. So the first click creates the
                // file and a second click opens it.
                if (File.Exists(strPath))
                {
                    System.Diagnostics.Process.Start(strPath);
                    return;
                }
                // CreateDirectory does nothing when the ExamMark or FinalResult folder already
                // exists, and creates the folder on the first export.
                Directory.CreateDirectory(Path.GetDirectoryName(strPath));
                using (FileStream fs = File.Create(strPath))
                    workbook.Write(fs);
            }
            catch (Exception ex)
            {
                // Any failure ends the export and is reported through the application's message
                // helper. Examples are a null relation among the name parts, a COM error from the
                // shell or an I/O error.
                Messaging.DefaultMessaging.Show("CreateExcel.Create_Excel", ex);
            }
        }

        /// <summary>
        /// Releases a COM wrapper through Marshal.ReleaseComObject and shows the exception text if
        /// that fails. It forces a garbage collection in every case. Assigning null only clears the
        /// parameter.
        /// </summary>
        private void releaseObject(object obj)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                XtraMessageBox.Show("Unable to release the Object " + ex.ToString());
            }
            finally
            {
                GC.Collect();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Create_Excel = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.Create_Excel.Caption = "Create Or Open";
            this.Create_Excel.Category = "RecordEdit";
            this.Create_Excel.ConfirmationMessage = null;
            this.Create_Excel.Id = "Excel";
            this.Create_Excel.ImageName = "Action_Export_ToExcel";
            this.Create_Excel.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            this.Create_Excel.ToolTip = null;
            this.Create_Excel.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.Create_Excel_Execute);
        }
    }
}
