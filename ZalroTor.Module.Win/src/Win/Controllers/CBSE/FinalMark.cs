/*
 * Reads the final-result workbook that CreateExcel creates for a StudentClassPromotion back into
 * the promotion's details, through the "Final Mark" action. The Activated handler wires UpdateView
 * to object changes, current-object changes and the Status editor's creation, so the action is
 * shown only while the promotion is not Completed. FinalMark_Execute rebuilds the same desktop
 * path and opens the sheet through the Jet OLE DB provider. For every data row it updates each
 * detail with the same admission number: mark, percentage, grade, result and promotion mode. An
 * existing student transfer for the current academic year then overrides the result and mode taken
 * from the sheet.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.IO;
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
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Win.Controllers.CBSE
{
    public class FinalMark : DevExpress.ExpressApp.ViewController
    {
        protected int intGridTrueValueCount = 0;
        /// <summary>
        /// Set on each Execute to the promotion's own session, and used for the ConstantInfo
        /// lookups in the transfer override.
        /// </summary>
        DevExpress.Xpo.Session mySession;
        StudentSection myStudentName;
        SectionExamPlanning myPlanName;
        FeeReceiptScreenType FeeReceiptScreenType;
        public static GridView myGridView = null;
        private DevExpress.ExpressApp.Actions.SimpleAction Final_Mark;
        private System.ComponentModel.IContainer components = null;

        public FinalMark()
        {
            InitializeComponent();
            RegisterActions(components);
            // Activation is limited to StudentClassPromotion detail views. FinalMark_Activated is
            // attached in InitializeComponent instead of through an OnActivated override.
            TypeOfView = typeof(DetailView);
            TargetObjectType = typeof(StudentClassPromotion);
        }

        private void FinalMark_Activated(object sender, EventArgs e)
        {
            // Perform various tasks depending on the target View.
            ObjectSpace.ObjectChanged += ObjectSpace_ObjectChanged;
            // The cast holds because TypeOfView limits the controller to detail views.
            DetailView dv = (DetailView)View;
            PropertyEditor pFishName = ((DetailView)View).FindItem("Status") as PropertyEditor;
            if (pFishName != null)
            {
                // When the Status editor's control already exists, its ControlCreated event has
                // passed, so the state is evaluated at once.
                if (pFishName.Control != null) UpdateView();
                else pFishName.ControlCreated += listPropertyEditor_ControlCreated;
            }
            dv.CurrentObjectChanged += detailView_CurrentObjectChanged;
            UpdateView();
        }

        void ObjectSpace_ObjectChanged(object sender, ObjectChangedEventArgs e)
        {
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

        void UpdateView()
        {
            // The action stays active until the promotion's Status is Completed, so results can be
            // reloaded any number of times before then.
            if (View.ObjectTypeInfo.Type == typeof(StudentClassPromotion))
            {
                if (((StudentClassPromotion)View.CurrentObject).Status != TaskStatus.Completed)
                    Final_Mark.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(StudentClassPromotion));
                else
                    Final_Mark.Active.SetItemValue("ObjectType", false);
            }
            else
                Final_Mark.Active.SetItemValue("ObjectType", false);
        }

        private void FinalMark_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            mySession = ((StudentClassPromotion)e.CurrentObject).Session;          

            StudentClassPromotion promotions = (StudentClassPromotion)e.CurrentObject;

            object desktopFolderName = "Desktop";
            var dynamicWsh = new IWshRuntimeLibrary.WshShell();

            // Must match, character for character, the file name CreateExcel builds for the same
            // promotion, or the file is reported as not found.
            String strFn = promotions.SchoolId.Board.Description + "_" + promotions.AcademicYearId.AcademicYear + "_" + promotions.FromClass.ClassName + "_" + promotions.FromSection.SectionName + "_Result.xls";

            string desktopPath = (string)dynamicWsh.SpecialFolders.Item(ref desktopFolderName);

            String strPath = desktopPath + "\\FinalResult\\" + strFn;
            if (!System.IO.File.Exists(strPath))
            {
                // Nothing is read or changed when the file is missing.
                XtraMessageBox.Show("Desktop File (" + strPath + ") Not Found");
            }
            else
            {
                // Counts the rows under the column names from 1. Jet reads the sheet's title row
                // as column names, so row 1 is the heading row and is skipped; only rows with
                // index greater than 1 (the students) are processed.
                int intIndex = 1;
                // Looked up once per run. Its Oid is first read inside the try block, so a null
                // result there closes the wait form and shows the message.
                AcademicYearMaster myAcademicyear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                // Jet 4.0 with Excel 8.0 reads the binary .xls format that NPOI writes, and by
                // default treats the first sheet row as column names.
                string xConnStr = string.Format("provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=Excel 8.0;", strPath);
                using (OleDbConnection conn = new OleDbConnection(xConnStr))
                using (OleDbCommand command = new OleDbCommand())
                using (OleDbDataAdapter adapter = new OleDbDataAdapter())
                {                    
                    // sheet1 is the sheet name CreateExcel gives the workbook; the trailing $
                    // addresses the whole worksheet.
                    command.CommandText = "SELECT * FROM [sheet1$]";
                    command.Connection = conn;
                    adapter.SelectCommand = command;
                    // The wait form is closed on both the error path and the success path.
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm1));
                    try
                    {
                        using (DataSet ds = new DataSet())
                        {
                            adapter.Fill(ds);
                            foreach (DataTable dt in ds.Tables)
                            {
                                foreach (DataRow row in dt.Rows)
                                {
                                    if (row[2].ToString().Trim() != null)
                                    {
                                        if (intIndex > 1)
                                        {
                                            // Every detail is scanned for each row, so n students
                                            // against m details take n×m comparisons, and every
                                            // detail sharing the admission number is updated.
                                            foreach (var Finalmark in promotions.StuClassPromotionDetails)
                                            {                                                
                                                // Column 2 is Admission No in the layout CreateExcel
                                                // writes. The comparison is exact and
                                                // case-sensitive, and the cell text is not trimmed
                                                // here.
                                                if (Finalmark.AdmissionNo == row[2].ToString())
                                                {
                                                    Finalmark.Mark = Convert.ToDouble(row[3]);
                                                    Finalmark.Percentage = Convert.ToDouble(row[4]);

                                                    // A blank grade keeps the existing grade. Grade text
                                                    // not found in the promotion's GradeScale sets
                                                    // FinalGrade to null.
                                                    if (row[5].ToString().Trim() != "")
                                                        Finalmark.FinalGrade = ObjectSpace.FindObject<GradeSetting>(CriteriaOperator.Parse("Scale=? and Grade =?", promotions.GradeScale, row[5].ToString().Trim()));
                                                    
                                                    //Result Paas, Fail or Double promotion
                                                    if (row[6].ToString().Trim() != "")
                                                    {
                                                        // Letters are compared after trimming and
                                                        // upper-casing. P gives a pass with Normal mode, F a
                                                        // fail with DePromote, and D a pass with
                                                        // DoublePromote. Any other letter leaves Result and
                                                        // DoublePromotion unchanged.
                                                        if (row[6].ToString().Trim().ToUpper() == "P")
                                                        {
                                                            Finalmark.Result = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 97 And ShortDesc = 'P'"));
                                                            Finalmark.DoublePromotion = TransferMode.Normal;
                                                        }
                                                        else if (row[6].ToString().Trim().ToUpper() == "F")
                                                        {
                                                            Finalmark.Result = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 97 And ShortDesc = 'F'"));
                                                            Finalmark.DoublePromotion = TransferMode.DePromote;
                                                        }
                                                        else if (row[6].ToString().Trim().ToUpper() == "D")
                                                        {
                                                            Finalmark.Result = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 97 And ShortDesc = 'P'"));
                                                            Finalmark.DoublePromotion = TransferMode.DoublePromote;
                                                        }
                                                    }

                                                    //For Defaulter Double promotion or Depromote
                                                    StudentTransferForReceipt Writestudenttransfer = ObjectSpace.FindObject<StudentTransferForReceipt>(CriteriaOperator.Parse("StudentName = ? And AcademicYearId = ?", Finalmark.StudentName.Oid, myAcademicyear.Oid),true);
                                                    // Writestudenttransfer is looked up with
                                                    // inTransaction true, so uncommitted objects in the
                                                    // object space are found as well. When a transfer
                                                    // exists, its target class decides over the sheet. A
                                                    // transfer to hierarchy 5 while the promotion
                                                    // targets 6 forces DePromote and a fail, a transfer
                                                    // to 7 forces DoublePromote and a pass, and an equal
                                                    // hierarchy keeps the sheet's values.
                                                    if (Writestudenttransfer != null)
                                                    {
                                                        if (Writestudenttransfer.ToClass.Hierarchy < Finalmark.PromotionNo.ToClass.Hierarchy)
                                                        {
                                                            Finalmark.DoublePromotion = TransferMode.DePromote;
                                                            Finalmark.Result = mySession.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 97 And ShortDesc = 'F'"));
                                                            // The Status text records why the sheet's result was
                                                            // replaced.
                                                            Finalmark.Status = "Already Advance Fee Transfer Mode DePromote";
                                                        }
                                                        else if (Writestudenttransfer.ToClass.Hierarchy > Finalmark.PromotionNo.ToClass.Hierarchy)
                                                        {
                                                            Finalmark.DoublePromotion = TransferMode.DoublePromote;
                                                            Finalmark.Result = mySession.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 97 And ShortDesc = 'P'"));
                                                            Finalmark.Status = "Already Advance Fee Transfer Mode DoublePromote";
                                                        }
                                                    }
                                                    // Save is called on the parent promotion after each
                                                    // matched detail, not once per import.
                                                    promotions.Save();
                                                }                                                
                                            }
                                        }
                                    }
                                    // Counted for every row, matched or not, so the index stays
                                    // tied to the row's position in the sheet.
                                    intIndex = intIndex + 1;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // On any failure the wait form is closed before the message so that it
                        // does not cover it, and the method returns.
                        SplashScreenManager.CloseForm();
                        XtraMessageBox.Show(ex.Message);
                        return;
                    }                    
                    SplashScreenManager.CloseForm();
                }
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
            this.Final_Mark = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.Final_Mark.Caption = "Final Mark";
            this.Final_Mark.Category = "RecordEdit";
            this.Final_Mark.ConfirmationMessage = null;
            this.Final_Mark.Id = "FinalMark";
            this.Final_Mark.ImageName = "Action_Paste";
            this.Final_Mark.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            this.Final_Mark.ToolTip = null;
            this.Final_Mark.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.FinalMark_Execute);
            this.Activated += new System.EventHandler(this.FinalMark_Activated);
        }
    }
}
