/*
 * Adds a Transfer action to list views that records a student's move from the previous academic
 * year into the current one as a StudentTransferForReceipt. OnActivated decides whether the action
 * is shown. For fee receipt and challan lists it is shown when the previous year has active
 * student sections. For student lists, UpdateView re-checks the selected student on each selection
 * change. Running the action stores the session and the selected student, then fnShowTransfer
 * looks up the school and years, shows StudentTransfer_frm and, after OK, fills the class, section
 * and group fields that Transfer reads, so Transfer must only run after those lookups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ListView = DevExpress.ExpressApp.ListView;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Actions;
using DevExpress.XtraReports.Parameters;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Editors;
using DevExpress.Xpo.DB;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.XtraPrinting;
using DevExpress.Data;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Win;
using DevExpress.XtraEditors;
using DevExpress.Data.PivotGrid;
using DevExpress.Data.Utils;
using DevExpress.ExpressApp.Win.Utils;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraCharts;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Win.Controls;
using DevExpress.ExpressApp.Model.NodeGenerators;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.XtraSplashScreen;
using Microsoft.VisualBasic;
using ZalroTor.Module.BusinessObjects;

using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Master;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace ZalroTor.Module.Win.Controllers.FeeDue
{
    public class StudentMove : ViewController<ListView>
    {
        private SimpleAction actionStuTransfer;
        /// <summary>
        /// Set from the XPObjectSpace each time the action runs. It is the ObjectSpace's own
        /// session, so Transfer's lookup through it sees the same data that
        /// ObjectSpace.CreateObject writes to.
        /// </summary>
        private Session mySession;
        private School objSchool;
        private AcademicYearMaster objCurrentAcademicYear;
        private AcademicYearMaster objprevAcademicYear;
        private ClassMaster objClass;
        private SectionMaster objSection;
        /// <summary>
        /// Target class: the next class by Hierarchy before the dialog, then the class named in the
        /// form after OK.
        /// </summary>
        private ClassMaster objToClass;
        /// <summary>
        /// Section group chosen in the form, stored on the transfer record.
        /// </summary>
        private ERPMaster ObjGroup;
        private StudentSection objStudentSection;
        /// <summary>
        /// Student selected when the action ran; null when the view is not a StudentMaster list or
        /// nothing is selected.
        /// </summary>
        private StudentMaster CurrentObj;

        public static DevExpress.XtraGrid.Views.Grid.GridView myGridView;
        bool valid = true;
        private System.ComponentModel.IContainer components = null;

        public StudentMove()
        {
            InitializeComponent();
            RegisterActions(components);
            TargetViewType = ViewType.ListView;
            // Caption "Transfer" in the ObjectsCreation category; visibility is controlled only
            // through the "ObjectType" item of Active.
            this.actionStuTransfer = new SimpleAction(this, "Transfer", DevExpress.Persistent.Base.PredefinedCategory.ObjectsCreation);
            this.actionStuTransfer.ImageName = "BO_Category";
            this.actionStuTransfer.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            this.actionStuTransfer.Execute += new SimpleActionExecuteEventHandler(actionStuTransfer_Execute);
        }

        private void ObjectSpace_ObjectChanged(object sender, ObjectChangedEventArgs e)
        {
            if (e.Object is StudentMaster)
            {
                UpdateView();
            }
        }

        private void ListView_CurrentObjectChanged(object sender, EventArgs e)
        {
            UpdateView();
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            // Hidden first, so every early return below leaves the action hidden.
            this.actionStuTransfer.Active.SetItemValue("ObjectType", false);
            // These two settings can rule out the action before the view type is checked.
            if (Captions.StudentTransfer == false) return;
            if (Captions.GroupReceipt != eGroupReceipt.None) return;
            if (View.ObjectTypeInfo.Type == typeof(ZalroTor.Module.BusinessObjects.Fees.FeeReceipt) || View.ObjectTypeInfo.Type == typeof(ZalroTor.Module.BusinessObjects.Fees.Challan))
            {
                this.actionStuTransfer.Active.SetItemValue("ObjectType", false);
                objCurrentAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                if (objCurrentAcademicYear == null) return;
                // The previous year is found by shifting both ends back by one: a current year
                // with StartYear 10 and EndYear 11 gives a lookup for 9 and 10.
                int StartYear = Convert.ToInt32(objCurrentAcademicYear.StartYear) - 1;
                int EndYear = Convert.ToInt32(objCurrentAcademicYear.EndYear) - 1;
                objprevAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("StartYear = ? and EndYear = ?", StartYear, EndYear));
                if (objprevAcademicYear == null) return;
                // Only sections with status 'A' in the previous year count; the action shows only
                // if at least one exists.
                IList<StudentSection> objStStud = ObjectSpace.GetObjects<StudentSection>(CriteriaOperator.Parse("AcademicYearId = ? and Status.ShortDesc='A'", objprevAcademicYear));
                if (objStStud == null) return;
                if (objStStud.Count > 0) this.actionStuTransfer.Active.SetItemValue("ObjectType", true); else this.actionStuTransfer.Active.SetItemValue("ObjectType", false);
            }
            else if (View.ObjectTypeInfo.Type == typeof(StudentMaster))
            {                
                ListView dv = this.View as ListView;
                // Selection changes re-run UpdateView so the action follows the highlighted
                // student.
                dv.CurrentObjectChanged += new EventHandler(ListView_CurrentObjectChanged);
                UpdateView();
            }
        }       
      
        /// <summary>
        /// Shows the action only for a student whose CurrentAcademicYear is the previous year and
        /// who has no section in the current year yet, meaning they have not been moved.
        /// </summary>
        private void UpdateView()
        {
            // Reset to hidden so a stale value from the last selection never remains.
            this.actionStuTransfer.Active.SetItemValue("ObjectType", false);
            if (View.CurrentObject == null) return;
            if (((StudentMaster)View.CurrentObject).CurrentAcademicYear == null) return;
            // Matched by admission number within the current academic year; a null result means
            // the student has no section there.
            StudentSection _StudSec = ObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("AcademicYearId = CurrentAcademicYearId() and StudentName.AdmissionNo=?",((StudentMaster)View.CurrentObject).AdmissionNo));
            objCurrentAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            if (objCurrentAcademicYear == null) return;
            // Here the previous year is the one whose EndYear equals the current StartYear: a
            // current year starting at 11 matches a year ending at 11.
            objprevAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("EndYear = ?", objCurrentAcademicYear.StartYear));
            if (objprevAcademicYear == null) return;
            
            if (((StudentMaster)View.CurrentObject).CurrentAcademicYear.Oid == objprevAcademicYear.Oid && _StudSec == null)
                this.actionStuTransfer.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(StudentMaster));
        }
        private void fnShowTransfer(Session session)
        {
            // School comes from the logged-in user; with no school or no current year, no dialog
            // is shown.
            objSchool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));            
            if (objSchool == null) return;
            objCurrentAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            if (objCurrentAcademicYear == null) return;
            int StartYear = Convert.ToInt32(objCurrentAcademicYear.StartYear) - 1;
            int EndYear = Convert.ToInt32(objCurrentAcademicYear.EndYear) - 1;
            objprevAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("StartYear = ? and EndYear = ?", StartYear, EndYear));
            if (objprevAcademicYear == null) return;
            IList<StudentSection> objStStud = ObjectSpace.GetObjects<StudentSection>(CriteriaOperator.Parse("AcademicYearId = ?", objprevAcademicYear));
            StudentTransfer_frm frm = new StudentTransfer_frm();
            // When started from a student list with a selected student, the form is prefilled with
            // that student and the promoted class, and the selection fields are locked.
            if (View.ObjectTypeInfo.Type == typeof(StudentMaster) && CurrentObj!=null)
            {
                objStudentSection = ObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("AcademicYearId=? And SchoolId=? And Status.ShortDesc='A' and StudentName.AdmissionNo=?", objprevAcademicYear,objSchool,CurrentObj.AdmissionNo));
                // The next class is the one whose Hierarchy is one higher in the same school, e.g.
                // Hierarchy 4 gives 5.
                objToClass = ObjectSpace.FindObject<ClassMaster>(CriteriaOperator.Parse("Hierarchy=? and SchoolId=?",objStudentSection.ClassName.Hierarchy+1,objSchool));
                // A target class flagged for course completion ends the flow with a message; no
                // dialog opens and nothing is saved.
                if (objToClass.AllowToCourseCompletion)
                { DevExpress.XtraEditors.XtraMessageBox.Show(objStudentSection.StudentName.StudentName + " Course Completed ...... !", "OK"); return; }


                frm.txtAdmnNo.Text = CurrentObj.AdmissionNo;
                frm.cboToClass.Text = objToClass.ClassName;
                frm.txtAdmnNo.Enabled = false;
                frm.cboClass.Enabled = false;
                frm.cboSection.Enabled = false;
                frm.cboAdmissionNo.Enabled = false;
            }
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The wait form is closed in the finally block, so it closes whether the steps
                // below complete, return early or fail.
                SplashScreenManager.ShowForm(typeof(WaitForm1));
                try
                {
                    // The section is looked up again from the form's admission number, among the
                    // active previous-year sections of this school; if none is found, nothing is
                    // saved.
                    objStudentSection = ObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("AcademicYearId=? And SchoolId=? And Status.ShortDesc='A' and StudentName.AdmissionNo=?", objprevAcademicYear,objSchool,frm.cboAdmissionNo.Text));
                    if (objStudentSection == null) return;
                    objToClass = ObjectSpace.FindObject<ClassMaster>(CriteriaOperator.Parse("ClassName=? and SchoolId=?", frm.cboToClass.Text, objSchool));
                    // Group is the ERPMaster row with MasterName 8 whose Description matches the
                    // form's Group text.
                    ObjGroup = ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName =8 and Description=?", frm.Group.Text));
                    // From class and section come from the previous-year section, not from the
                    // form.
                    objClass = objStudentSection.ClassName;
                    objSection = objStudentSection.SectionName;
                    Transfer();
                }
                finally
                {
                    SplashScreenManager.CloseForm();
                }
            }
        }

        /// <summary>
        /// Captures session and selection at click time, so fnShowTransfer and Transfer work on
        /// that student even if the selection later changes.
        /// </summary>
        void actionStuTransfer_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            mySession = ((XPObjectSpace)this.ObjectSpace).Session;
            CurrentObj = View.CurrentObject as StudentMaster;
            fnShowTransfer(mySession);
        }

        /// <summary>
        /// Creates at most one transfer record per student section and previous year; if one
        /// already exists, a message is shown and nothing is changed.
        /// </summary>
        private void Transfer()
        {
            StudentTransferForReceipt obj = mySession.FindObject<StudentTransferForReceipt>(CriteriaOperator.Parse("StudentName=? and AcademicYearId=?", objStudentSection, objprevAcademicYear));
            if (obj == null)
            {
                try
                {
                    obj = ObjectSpace.CreateObject<StudentTransferForReceipt>();
                    // Only the date part is stored, so the time of the transfer is dropped.
                    obj.TransferDate = DateTime.Now.Date;
                    obj.StudentName = objStudentSection;
                    obj.AcademicYearId = objprevAcademicYear;
                    obj.ToAcademicYear = objCurrentAcademicYear;                    
                    obj.FromClass = objClass;
                    obj.FromSection = objSection;
                    obj.ToClass = objToClass;
                    // Marks this as a class transfer; the from and to classes recorded above
                    // describe the move.
                    obj.Mode = TransferMode.Class;
                    obj.SchoolId = objSchool;
                    obj.SectionGroup = ObjGroup;

                    // Save and then commit write the record; any exception from either is shown as
                    // a warning, and the success message is skipped.
                    obj.Save();
                    ObjectSpace.CommitChanges();

                    // The message names the student and both academic years.
                    DevExpress.XtraEditors.XtraMessageBox.Show(objStudentSection.StudentName.StudentName + " " + objprevAcademicYear.AcademicYear + " To " + objCurrentAcademicYear.AcademicYear + "  Transferred....!", "OK");
                }
                catch (Exception ex) { DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Warning"); }
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Already Exist Transfer Student Name", "OK");
            }
        }

        /// <summary>
        /// Releases the container created in InitializeComponent before the base controller is
        /// disposed.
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
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
