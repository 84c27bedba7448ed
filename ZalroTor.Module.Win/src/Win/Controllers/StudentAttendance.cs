/*
 * Creates daily AttendanceMaster header records for the class sections a user picks and skips any
 * that already exist for the chosen date. The Attendance action on AttendanceMaster list views
 * opens a dialog. On OK, fnShowAttendace stores the chosen scope, class, section and date in
 * controller fields. fnStudentAttenanceDetail then reads those fields and walks the classes and
 * sections of the current school and academic year, skipping sections marked DeActive. Each
 * section is committed on its own while a wait form shows progress, and an exception during the
 * walk is reported in a message box.
 */
using System;
using System.Collections.Generic;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Model;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base.General;
using DevExpress.ExpressApp.Actions;

using ZalroTor.Module.BusinessObjects.Master;

using ZalroTor.Module.BusinessObjects;


using ZalroTor.Module.BusinessObjects.Settings;

using ZalroTor.Module.BusinessObjects.StudentAttendance;

using ZalroTor.Module.BusinessObjects.StudentInfo;



using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Win.ListEditors;
using DevExpress.XtraScheduler;
using DevExpress.ExpressApp.Win.Core;
using DevExpress.ExpressApp.Model.DomainLogics;


using System.Data.SqlClient;


using System.Windows.Forms;
namespace ZalroTor.Module.Win.Controllers
{
    using DevExpress.ExpressApp;


    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DevExpress.XtraScheduler;
    using DevExpress.XtraEditors;
    using DevExpress.XtraScheduler.Drawing;
    using DevExpress.Data.Filtering;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.Actions;
    using DevExpress.Persistent.Base;

    using ZalroTor.Module.BusinessObjects;
    using ZalroTor.Module.Controllers;
    using ZalroTor.Module.Utils;
    using ZalroTor.Module.BusinessObjects.Master;
    using ZalroTor.Module.BusinessObjects.Settings;
    using ZalroTor.Module.BusinessObjects.StudentAttendance;
    using ZalroTor.Module.BusinessObjects.StudentInfo;
    using DevExpress.ExpressApp.Xpo;
    using DevExpress.Xpo;
    using ZalroTor.Module.Win.StudentAttendance;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid;
    using DevExpress.ExpressApp.Win;
    using DevExpress.ExpressApp.Editors;
    using DevExpress.XtraSplashScreen;

    public class StudentAttendance : ViewController<DevExpress.ExpressApp.ListView>
    {
        private SimpleAction actionStuAttendance;
        private Session mySession;
        /// <summary>
        /// objClass, objSection, objdate and objType carry the dialog choices from fnShowAttendace
        /// to fnStudentAttenanceDetail, which takes no parameters.
        /// </summary>
        private ZalroTor.Module.BusinessObjects.Master.ClassMaster objClass;
        private ZalroTor.Module.BusinessObjects.Master.SectionMaster objSection;
        private AttendanceMaster Currentobj;
        private DateTime objdate;

        private string objType;

        private System.ComponentModel.IContainer components = null;


        public static GridView myGridView;
        public StudentAttendance()
        {
            InitializeComponent();
            RegisterActions(components);
            TargetViewType = ViewType.ListView;
            TargetObjectType = typeof(AttendanceMaster);



            actionStuAttendance = new SimpleAction(this, "Attendance", DevExpress.Persistent.Base.PredefinedCategory.PopupActions);
            actionStuAttendance.ImageName = "BO_Task";
            actionStuAttendance.Execute += actionStuAttendance_Execute;


        }
        protected override void OnActivated()
        {
            base.OnActivated();
            // TargetObjectType also lets the controller activate for types derived from
            // AttendanceMaster, so this item hides the action unless the view's type is exactly
            // AttendanceMaster.
            actionStuAttendance.Active.SetItemValue("ObjectType", this.View.ObjectTypeInfo.Type == typeof(AttendanceMaster));
        }
        private void fnShowAttendace(Session session)
        {

            StuAttendanceGenerate_frm AddNew_frm = new StuAttendanceGenerate_frm();

            if (AddNew_frm.ShowDialog() == DialogResult.OK)
            {
                // The selected radio item's Value is the scope code: A for every class of the
                // school, C for all sections of the chosen class, and S for the chosen section
                // only.
                objType = AddNew_frm.radioGroup1.Properties.Items[AddNew_frm.radioGroup1.SelectedIndex].Value.ToString();
                // The class is found by its name alone, and the section by its name within that
                // class.
                objClass = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ClassMaster>(CriteriaOperator.Parse("ClassName=?", AddNew_frm.cboClass.Text));
                objSection = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.SectionMaster>(CriteriaOperator.Parse("ClassID=? and SectionName=?", objClass, AddNew_frm.cboSection.Text));
                // Only the date part is kept, so the AttendanceDate equality in the duplicate
                // lookup compares against the same midnight value that new headers store.
                objdate = AddNew_frm.Dt1.Value.Date;

                fnStudentAttenanceDetail();
            }
            else
            {
                // Cancelling leaves the fields unchanged and generates nothing.
                return;
            }

        }

        private void actionStuAttendance_Execute(Object sender, SimpleActionExecuteEventArgs e)
        {
            // The cast throws InvalidCastException unless the view's object space is an
            // XPObjectSpace.
            mySession = ((XPObjectSpace)(this.ObjectSpace)).Session;
            Currentobj = (AttendanceMaster)e.CurrentObject;

            fnShowAttendace(mySession);

        }




        /// <summary>
        /// Needs fnShowAttendace to have set objType, objClass, objSection and objdate first. Only
        /// AttendanceMaster headers are created here, one per section and date.
        /// </summary>
        public void fnStudentAttenanceDetail()
        {
            // Today's date becomes EntryDate, while AttendanceDate takes the chosen objdate, so
            // the two differ when headers are generated for another day.
            DateTime StrDate = System.DateTime.Now.Date;
            IList<ZalroTor.Module.BusinessObjects.StudentInfo.StudentSection> objStudlist = null;
            IList<ZalroTor.Module.BusinessObjects.Master.ClassMaster> objClassList = null;
            IList<ZalroTor.Module.BusinessObjects.Master.SectionMaster> objSectionList = null;
            // Without a ConstantInfo whose constantName is 34 and whose ShortDesc is 'A', the
            // method returns before opening the wait form and creates nothing.
            ZalroTor.Module.BusinessObjects.Master.ConstantInfo objSDeactive = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ConstantInfo>(CriteriaOperator.Parse("constantName = 34 And ShortDesc = 'A'"));
            if (objSDeactive == null) return;
            // These three lookups tie every query and every new header to the current academic
            // year, the current user's school and the current data input.
            AcademicYearMaster aYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            School aSchool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            DataLocation cDataInput = ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
            // Scope A takes every class of the school. C and S take only the chosen class, and the
            // SchoolId condition returns no class when that class belongs to another school.
            if (objType == "A") objClassList = ObjectSpace.GetObjects<ZalroTor.Module.BusinessObjects.Master.ClassMaster>(CriteriaOperator.Parse("SchoolId = ?", aSchool));
            if (objType == "C" || objType == "S") objClassList = ObjectSpace.GetObjects<ZalroTor.Module.BusinessObjects.Master.ClassMaster>(CriteriaOperator.Parse("SchoolId = ? and Oid=?", aSchool, objClass));
            try
            {
                SplashScreenManager.ShowForm(typeof(WaitForm1));
                foreach (ZalroTor.Module.BusinessObjects.Master.ClassMaster ei in objClassList)
                {

                    // Example: take a class with active sections X and Y and a deactivated section
                    // Z. Scope A or C processes X and Y, and scope S processes only the chosen
                    // section, provided it is X or Y.
                    if (objType == "C" || objType == "A") objSectionList = ObjectSpace.GetObjects<ZalroTor.Module.BusinessObjects.Master.SectionMaster>(CriteriaOperator.Parse("DeActive = 'false' and ClassID=?", ei));
                    if (objType == "S") objSectionList = ObjectSpace.GetObjects<ZalroTor.Module.BusinessObjects.Master.SectionMaster>(CriteriaOperator.Parse("DeActive = 'false' and ClassID=? and Oid=?", ei, objSection));
                    foreach (ZalroTor.Module.BusinessObjects.Master.SectionMaster ej in objSectionList)
                    {
                        SplashScreenManager.Default.SetWaitFormDescription("Class Name/ Section Name  => " + ei.ClassName + " / " + ej.SectionName + "...........");
                        // An existing header for the same class, section, year, school and date is
                        // left untouched, so running again for the same date creates no
                        // duplicates.
                        AttendanceMaster MyLeaveMas = ObjectSpace.FindObject<AttendanceMaster>(CriteriaOperator.Parse("Class=? and Section=? and AcademicYearId=? and SchoolId=? and AttendanceDate=?", ei, ej, aYear, aSchool, objdate));
                        AttendanceMaster MyNewLeaveMas;
                        if (MyLeaveMas == null)
                        {
                            // Exceptions while the new header is being created or filled are
                            // caught and ignored here, and the commit below still runs.
                            try
                            {
                                MyNewLeaveMas = ObjectSpace.CreateObject<AttendanceMaster>();
                                MyNewLeaveMas.EntryDate = StrDate;
                                MyNewLeaveMas.AttendanceDate = objdate;
                                MyNewLeaveMas.Class = ei;
                                MyNewLeaveMas.Section = ej;
                                MyNewLeaveMas.DataInput = cDataInput;
                                MyNewLeaveMas.AcademicYearId = aYear;
                                MyNewLeaveMas.SchoolId = aSchool;
                            }
                            catch
                            {

                            }

                        }
                        // Committing once per section keeps earlier sections saved when a later
                        // one throws; the outer catch then ends the loop for the remaining
                        // sections.
                        ObjectSpace.CommitChanges();

                    }

                }

            }//try block
            catch (Exception ex)
            {
                // Exceptions from the class and section loops or from a commit are shown here as
                // an error message instead of escaping the action.
                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the wait form whether the loop finishes or throws. The early return for a
                // missing ConstantInfo happens before the form is opened.
                SplashScreenManager.CloseForm();
            }
            return;

        }






        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();

        }


        #endregion
    }
}
