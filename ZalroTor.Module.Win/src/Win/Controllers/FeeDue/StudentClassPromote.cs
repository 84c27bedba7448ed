/*
 * Adds a "Promote" tool action to StudentSection detail views that records a class promotion as a
 * StudentTransferForReceipt. OnActivated enables the action only when Captions.GlobalAdmin is true
 * and the current record's status short description is A, T or N. Executing the action fills a
 * StudentClassPromte_frm dialog with the student's details. fnShowPromote then resolves the school
 * and academic year, shows the dialog, and on OK looks up the target class and section before
 * calling Promote. These steps pass state through instance fields, so Promote relies on
 * fnShowPromote and the execute handler having set them first.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Utils;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using DevExpress.ExpressApp.Actions;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using System.Data.OleDb;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraGrid.Editors;
using DevExpress.ExpressApp.Security;
using DevExpress.Xpo.DB;
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid;
using DevExpress.XtraBars.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.BandedGrid;


namespace ZalroTor.Module.Win.Controllers.FeeDue
{
    // For more typical usage scenarios, be sure to check out https://documentation.devexpress.com/eXpressAppFramework/clsDevExpressExpressAppViewControllertopic.aspx.
    public class StudentClassPromote : DevExpress.ExpressApp.ViewController<DevExpress.ExpressApp.DetailView>
    {
        private DevExpress.ExpressApp.Actions.SimpleAction actionStuPromote;
        private bool valid = true;
        /// <summary>
        /// Session of the controller's XPO object space, reassigned on every execution of the
        /// action.
        /// </summary>
        private DevExpress.Xpo.Session mySession;
        private System.ComponentModel.IContainer components = null;
        public StudentClassPromote()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the components container the actions
            // are registered with.
            this.RegisterActions(this.components);
            // Target required Views (via the TargetXXX properties) and create their Actions.
            this.TargetViewType = ViewType.DetailView;
            this.TargetObjectType = typeof(StudentSection);
            // The action id "Promote" places it in the Tools category; the paint style below shows
            // it as an image only.
            actionStuPromote = new DevExpress.ExpressApp.Actions.SimpleAction(this, "Promote", DevExpress.Persistent.Base.PredefinedCategory.Tools);
            actionStuPromote.ImageName = "BO_Category";
            actionStuPromote.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            actionStuPromote.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(actionStuTransfer_Execute);
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            // Perform various tasks depending on the target View.
            if (View.ObjectTypeInfo.Type == typeof(StudentSection) && Captions.GlobalAdmin == true)
            {
                // Returning here leaves the "ObjectType" active item at whatever value it last
                // had.
                if (View.CurrentObject == null) return;
                String Desc = ((StudentSection)View.CurrentObject).Status.ShortDesc;
                if (Desc=="A" || Desc=="T" || Desc=="N")
                    actionStuPromote.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(StudentSection));
                else
                    actionStuPromote.Active.SetItemValue("ObjectType", false);
            }
            else
            {
                actionStuPromote.Active.SetItemValue("ObjectType", false);
            }
        }

        private School objSchool;
        private AcademicYearMaster objCurrentAcademicYear;
        private ClassMaster objClass;
        private SectionMaster objSection;
        private ClassMaster objToClass;
        private SectionMaster objToSection;
        private StudentSection objStudentSection;

        private StudentClassPromte_frm fstudentPromote;
        private StudentSection Currentobj;
        private TransferMode Mode;
        public static GridView myGridView;

        void fnShowPromote(DevExpress.Xpo.Session session)
        {
            // CurrentUserSchoolId() is a criteria function evaluated by the framework; without a
            // matching school the dialog is never shown.
            objSchool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            if (objSchool == null) return;

            objCurrentAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            if (objCurrentAcademicYear == null) return;

            // The dialog is modal, and only an OK result leads to a promotion attempt.
            if (fstudentPromote.ShowDialog() == DialogResult.OK)
            {
                SplashScreenManager.ShowForm(typeof(WaitForm1));
                try
                {
                    objStudentSection = Currentobj;

                    // The target class is matched by the combo box's display text within the
                    // current school, and the section by that class plus the section text.
                    objToClass = ObjectSpace.FindObject<ClassMaster>(CriteriaOperator.Parse("ClassName=? and SchoolId=?", fstudentPromote.cboToClass.Text, objSchool));
                    objToSection = ObjectSpace.FindObject<SectionMaster>(CriteriaOperator.Parse("ClassID=? and SectionName=?", objToClass, fstudentPromote.cboToSection.Text));
                    // Any mode text other than "DoublePromote" is treated as a plain Promote.
                    Mode = fstudentPromote.cboMode.Text == "DoublePromote" ? TransferMode.DoublePromote : TransferMode.Promote;
                    // When no class matches the chosen text, nothing is saved and no message is
                    // shown.
                    if (objToClass != null) Promote();

                    SplashScreenManager.CloseForm();
                }
                catch (Exception)
                {
                    // Closes the wait form on failure too, so it is not left open; the exception
                    // is not rethrown or reported.
                    SplashScreenManager.CloseForm();
                }
            }
        }

        void actionStuTransfer_Execute(System.Object sender, DevExpress.ExpressApp.Actions.SimpleActionExecuteEventArgs e)
        {
            // The cast requires the controller's object space to be an XPObjectSpace.
            mySession = ((DevExpress.ExpressApp.Xpo.XPObjectSpace)this.ObjectSpace).Session;

            Currentobj = (StudentSection)e.CurrentObject;

            fstudentPromote = new StudentClassPromte_frm();
            fstudentPromote.lblAdmissionNo.Text = "AdmissionNo :" + Currentobj.StudentName.AdmissionNo;
            fstudentPromote.lblClass.Text = "Class :" + Currentobj.ClassName.ClassName;
            // A student section may have no section, so the section label is only set when one
            // exists.
            if (Currentobj.SectionName != null) fstudentPromote.lblSection.Text = "Section :" + Currentobj.SectionName.SectionName;
            
            fstudentPromote.StudName.Text = "StudentName :" + Currentobj.StudentName.StudentName;
            fstudentPromote.objClass = Currentobj.ClassName;
            fstudentPromote.objSection = Currentobj.SectionName;
            fstudentPromote.objStudentSection = Currentobj;
            fstudentPromote.StudOID = Currentobj.Oid.ToString();
            // These become FromClass and FromSection of the receipt written in Promote.
            objClass = Currentobj.ClassName;
            objSection = Currentobj.SectionName;
            fnShowPromote(mySession);

        }

        void Promote()
        {
            // Uniqueness key is student section, current academic year and mode, so the same
            // student can hold one Promote and one DoublePromote record in a year, but a second
            // Promote in that year is rejected.
            StudentTransferForReceipt objReceipt = ObjectSpace.FindObject<StudentTransferForReceipt>(CriteriaOperator.Parse("StudentName=? and AcademicYearId=? and Mode=?", objStudentSection, objCurrentAcademicYear, Mode));
            if (objReceipt == null)
            {
                try
                {
                    objReceipt = ObjectSpace.CreateObject<StudentTransferForReceipt>();
                    objReceipt.TransferDate = System.DateTime.Now.Date;
                    objReceipt.StudentName = objStudentSection;
                    objReceipt.AcademicYearId = objCurrentAcademicYear;
                    // Both year fields receive the current academic year, so the promotion is
                    // recorded within the same year.
                    objReceipt.ToAcademicYear = objCurrentAcademicYear;
                    objReceipt.FromClass = objClass;
                    objReceipt.FromSection = objSection;
                    objReceipt.ToClass = objToClass;
                    // ToSection stays unset when no section matched the dialog's text.
                    if (objToSection != null) objReceipt.ToSection = objToSection;
                    objReceipt.Mode = Mode;
                    objReceipt.SchoolId = objSchool;
                    objReceipt.Save();
                    // CommitChanges persists the new receipt; any exception from saving or
                    // committing is shown as a warning instead of propagating.
                    ObjectSpace.CommitChanges();
                    XtraMessageBox.Show(objStudentSection.StudentName.StudentName + "   -->    " + objClass.ClassName + "    To    " + objToClass.ClassName +  "     " + fstudentPromote.cboMode.Text + "....!", "OK");
                }
                catch (Exception ex)
                { XtraMessageBox.Show(ex.Message, "Warning"); }

            }
            else
            { XtraMessageBox.Show("Already Exist " +fstudentPromote.cboMode.Text+ " Student Name", "OK"); }
        }

        protected override void Dispose(bool disposing)
        {
            // Only the container created in InitializeComponent is disposed here; other resources
            // go through the base class.
            if (disposing && (components != null))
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
