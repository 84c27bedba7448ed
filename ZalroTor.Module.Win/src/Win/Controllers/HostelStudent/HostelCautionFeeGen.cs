/*
 * Adds a "CautionFee" action to the Hostel list view that records a caution fee for one hostel
 * student. On activation the controller finds the current academic year and shows the action only
 * when that year has at least one Hostel record. When the action runs, it takes the object space's
 * XPO session, looks up the current user's school and academic year, and shows an entry dialog. It
 * then finds the active student section by admission number and the matching Hostel record.
 * Finally it copies the dialog fields into a new HostelCautionFee and commits, unless one already
 * exists for that student and year. The steps pass data through instance fields, so the lookups
 * must run before the insert.
 */
using System;
using System.Collections.Generic;
using DevExpress.Xpo;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Actions;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using System.Collections;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;
using System.Reflection;
using DevExpress.XtraCharts.Designer;
using DevExpress.Xpo.DB;
using System.Security.Policy;
using System.Linq.Expressions;
using DevExpress.XtraMap;
using System.Data.SqlClient;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.Win;
using ZalroTor.Module.BusinessObjects;
using DevExpress.XtraSplashScreen;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Model;
using System.Diagnostics.Eventing.Reader;

#pragma warning disable AW0006

namespace ZalroTor.Module.Win.Controllers.HostelStudent
{
    public class HostelCautionFeeGen : ViewController<ListView>
    {
        SimpleAction actionStuTransfer;
        public static GridView myGridView;
        /// <summary>
        /// Set by the Execute handler before anything else runs; the duplicate check in
        /// fnInsertHostelCautionFee queries through it.
        /// </summary>
        Session mySession;
        School objSchool;
        ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster objCurrentAcademicYear;
        StudentSection objStudentSection;
        /// <summary>
        /// Kept as a field so the insert step can still read the dialog's controls after ShowDialog
        /// has returned.
        /// </summary>
        HostelCautionFee_frm frmHostelCautionFee;
        ZalroTor.Module.BusinessObjects.StudentInfo.Hostel objHostelStudent;
        private bool valid = true;
        private System.ComponentModel.IContainer components = null;
        public HostelCautionFeeGen()
        {
            InitializeComponent();
            RegisterActions(components);
            TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            TargetObjectType = typeof(ZalroTor.Module.BusinessObjects.StudentInfo.Hostel);
            actionStuTransfer = new SimpleAction(this, "CautionFee", DevExpress.Persistent.Base.PredefinedCategory.Edit);
            actionStuTransfer.ImageName = "BO_Category";
            actionStuTransfer.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            actionStuTransfer.Execute += ActionStuTransfer_Execute;
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            if (View.ObjectTypeInfo.Type == typeof(ZalroTor.Module.BusinessObjects.StudentInfo.Hostel))
            {
                // The action starts inactive under the "ObjectType" key, so every early return
                // below leaves it hidden.
                actionStuTransfer.Active.SetItemValue("ObjectType", false);
                objCurrentAcademicYear = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                if (objCurrentAcademicYear == null) return;
                int iStartYear = Convert.ToInt32(objCurrentAcademicYear.StartYear) - 1;
                int iEndYear = Convert.ToInt32(objCurrentAcademicYear.EndYear) - 1;
                // Hostel rows are matched on their AcademicYearId reference to the current year
                // object.
                IList<ZalroTor.Module.BusinessObjects.StudentInfo.Hostel> objHostels = ObjectSpace.GetObjects<ZalroTor.Module.BusinessObjects.StudentInfo.Hostel>(CriteriaOperator.Parse("AcademicYearId = ?", objCurrentAcademicYear));
                if (objHostels == null) return;
                // For example, no Hostel rows this year keeps the action hidden, while one or more
                // rows shows it.
                if (objHostels.Count > 0)
                {
                    actionStuTransfer.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(ZalroTor.Module.BusinessObjects.StudentInfo.Hostel));
                }
                else
                {
                    actionStuTransfer.Active.SetItemValue("ObjectType", false);
                }
            }
            else
            {
                actionStuTransfer.Active.SetItemValue("ObjectType", false);
            }
        }
        private void fnShowCautionFee(Session session)
        {
            // A missing school or academic year ends the action silently, with no message and no
            // dialog.
            objSchool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            if (objSchool == null) return;
            objCurrentAcademicYear = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            if (objCurrentAcademicYear == null) return;
            int iStartYear = Convert.ToInt32(objCurrentAcademicYear.StartYear) - 1;
            int iEndYear = Convert.ToInt32(objCurrentAcademicYear.EndYear) - 1;
            frmHostelCautionFee = new HostelCautionFee_frm();
            // Cancelling the dialog returns before the wait form opens, so nothing is queried or
            // created.
            if (frmHostelCautionFee.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            SplashScreenManager.ShowForm(typeof(WaitForm1));
            // The student must have status 'A' in the current year and school, and an admission
            // number equal to the combo box text; with no match the field becomes null and the
            // insert step warns.
            objStudentSection = ObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("AcademicYearId=" +
                "? And SchoolId=? And Status.ShortDesc='A' and StudentName.AdmissionNo=?", objCurrentAcademicYear, objSchool, frmHostelCautionFee.cboAdmissionNo.Text));
            // The Hostel record is found through its StudentName reference to the section located
            // above, in the same year and school.
            objHostelStudent = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.StudentInfo.Hostel>(CriteriaOperator.Parse("AcademicYearId=" +
                "? And SchoolId=? And StudentName=?", objCurrentAcademicYear, objSchool, objStudentSection));
            fnInsertHostelCautionFee();
           
            SplashScreenManager.CloseForm();
        }


        private void ActionStuTransfer_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // The cast needs the view's object space to be an XPObjectSpace; any other kind throws
            // InvalidCastException here.
            mySession = ((XPObjectSpace)(this.ObjectSpace)).Session;
            fnShowCautionFee(mySession);
        }

        private void fnInsertHostelCautionFee()
        {
            // The same warning covers both a missing section and a missing hostel record.
            if (objStudentSection == null || objHostelStudent == null)
            {
                XtraMessageBox.Show("Hostel Student Not Found", "Warning");
                return;
            }
            // A fee counts as a duplicate when it points to the same hostel student and that
            // student belongs to the current academic year.
            ZalroTor.Module.BusinessObjects.StudentInfo.HostelCautionFee objHostelCautionFee = mySession.FindObject<ZalroTor.Module.BusinessObjects.StudentInfo.HostelCautionFee>(CriteriaOperator.Parse(
                "StudentName=? and StudentName.AcademicYearId=?", objHostelStudent, objCurrentAcademicYear));
            if (objHostelCautionFee == null)
            {
                try
                {
                    objHostelCautionFee = ObjectSpace.CreateObject<ZalroTor.Module.BusinessObjects.StudentInfo.HostelCautionFee>();
                    objHostelCautionFee.Date = DateTime.Now.Date;
                    objHostelCautionFee.StudentName = objHostelStudent;
                    // Convert.ToDateTime parses the editor text with the current culture;
                    // unparsable text throws FormatException, which the catch below reports.
                    objHostelCautionFee.Date = Convert.ToDateTime(frmHostelCautionFee.dctDate.Text);
                    // For example, the text "1500" becomes 1500.0, while empty or non-numeric text
                    // throws and goes to the catch.
                    objHostelCautionFee.Amount = Convert.ToDouble(frmHostelCautionFee.txtAmount.Text);
                    objHostelCautionFee.Reason = frmHostelCautionFee.txtReason.Text;
                    // The expense type is the ERPMaster row whose Description equals the selected
                    // combo item; if no row matches, ExpensesType stays null.
                    objHostelCautionFee.ExpensesType = ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName=79 and Description=?", frmHostelCautionFee.cboExpensesType.SelectedItem));
                    objHostelCautionFee.Remarks = frmHostelCautionFee.txtRemarks.Text;
                    objHostelCautionFee.Save();
                    ObjectSpace.CommitChanges();
                    XtraMessageBox.Show(objStudentSection.StudentName.StudentName + "  Inserted....!", "OK");
                }
                catch (Exception ex)
                {
                    // If the new object was created before the failure, it is deleted from the
                    // object space before the exception text is shown.
                    if (objHostelCautionFee != null) ObjectSpace.Delete(objHostelCautionFee);
                    XtraMessageBox.Show(ex.Message, "Warning");
                }
            }
            else
            {
                // An existing fee is left unchanged; only this message is shown.
                XtraMessageBox.Show("Already Exist Transfer Student Name", "OK");
            }
        }

        /// <summary>
        /// Releases the component container created in InitializeComponent, then lets the base
        /// controller dispose.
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
            components = new System.ComponentModel.Container();
        }
    }
}
