/*
 * Builds monthly attendance registers for one or more class sections and marks a chosen day for
 * each matching student. The Register action reopens a dialog until it is cancelled. Each accepted
 * dialog stores its choices in controller fields, and fnStudentAttenanceDetail reads them to find
 * or create one AttendanceRegisterMast per section and month and one AttendanceRegisterDet per
 * student. New student rows get all 31 day columns prefilled, while existing rows only have the
 * chosen day rewritten, from an overlapping leave application if there is one and otherwise from
 * the selected status. Changes are committed per section header and per student.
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

    public class StudentRegister : ViewController<DevExpress.ExpressApp.ListView>
    {
        private SimpleAction actionStuAttendance;
        private eAttend myStatus;
        private Session mySession;
        /// <summary>
        /// objClass, objSection, objdate, WorkDays and objatt keep the last accepted dialog values
        /// for the life of the controller and prefill the next dialog. objType, myStatus and
        /// objCheck pass the other choices to fnStudentAttenanceDetail.
        /// </summary>
        private ZalroTor.Module.BusinessObjects.Master.ClassMaster objClass;
        private ZalroTor.Module.BusinessObjects.Master.SectionMaster objSection;
        private AttendanceRegisterMast Currentobj;
        private DateTime objdate;
        private string objatt;
        private string objType;
        int WorkDays;

        private System.ComponentModel.IContainer components = null;
        bool objCheck = false;

        public static GridView myGridView;
        public StudentRegister()
        {
            InitializeComponent();
            RegisterActions(components);
            TargetViewType = ViewType.ListView;
            TargetObjectType = typeof(AttendanceRegisterMast);
            actionStuAttendance = new SimpleAction(this, "Register", DevExpress.Persistent.Base.PredefinedCategory.PopupActions);
            actionStuAttendance.ImageName = "BO_Task";
            actionStuAttendance.Execute += actionStuAttendance_Execute;

        }
        protected override void OnActivated()
        {
            base.OnActivated();
            // Hides the action unless the view's object type is exactly AttendanceRegisterMast,
            // even though TargetObjectType also admits derived types.
            actionStuAttendance.Active.SetItemValue("ObjectType", this.View.ObjectTypeInfo.Type == typeof(AttendanceRegisterMast));
        }
        private void fnShowAttendace(Session session)
        {
            // objCheck is reset on each action execution, while the other remembered choices carry
            // over from earlier executions.
            objCheck = false;
            // The dialog reopens after every generation, so the user can process several dates or
            // sections in a row; only a cancelled dialog leaves the loop.
            while (true)
            {
                StudRegister_frm AddNew_frm = new StudRegister_frm();
                // Once a class has been chosen, the new dialog is prefilled from the last run. If
                // the last class name matched nothing, objClass is null and only a working-day
                // count of 0 is filled in.
                if (objClass != null)
                {
                    AddNew_frm.cboClass.Text = objClass.ClassName;
                    if (objSection != null) AddNew_frm.cboSection.Text = objSection.SectionName;
                    AddNew_frm.Dt1.Value = objdate;
                    AddNew_frm.txtWork.Text = WorkDays.ToString();
                    AddNew_frm.cboatt.Text = objatt;
                }
                else
                {
                    AddNew_frm.txtWork.Text = "0";

                }
                if (AddNew_frm.ShowDialog() == DialogResult.OK)
                {
                    // checkEdit1 decides whether ordinary weekdays of newly created student rows
                    // are filled with the chosen status or keep their default.
                    objCheck = AddNew_frm.checkEdit1.Checked;
                    // The radio item's Value is the scope code: A for every class of the school, C
                    // for all sections of the chosen class, and S for the chosen section only.
                    objType = AddNew_frm.radioGroup1.Properties.Items[AddNew_frm.radioGroup1.SelectedIndex].Value.ToString();
                    objClass = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ClassMaster>(CriteriaOperator.Parse("ClassName=?", AddNew_frm.cboClass.Text));
                    objSection = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.SectionMaster>(CriteriaOperator.Parse("ClassID=? and SectionName=?", objClass, AddNew_frm.cboSection.Text));
                    objdate = AddNew_frm.Dt1.Value.Date;
                    string S = AddNew_frm.cboatt.Text;
                    objatt = S;
                    // TryParse also accepts numeric text. When the text names no eAttend member,
                    // it returns false and myStatus becomes eAttend's zero value, which is then
                    // written like any other status.
                    Enum.TryParse(S, out myStatus);
                    // An empty box counts as 0 working days. Text that is not a whole number makes
                    // Convert.ToInt32 throw a FormatException before any generation starts.
                    if (AddNew_frm.txtWork.Text == "") AddNew_frm.txtWork.Text = "0";
                    WorkDays = Convert.ToInt32(AddNew_frm.txtWork.Text);
                    fnStudentAttenanceDetail();
                }
                else
                {
                    return;
                }
            }
        }

        private void actionStuAttendance_Execute(Object sender, SimpleActionExecuteEventArgs e)
        {
            mySession = ((XPObjectSpace)(this.ObjectSpace)).Session;
            Currentobj = (AttendanceRegisterMast)e.CurrentObject;
            fnShowAttendace(mySession);
        }

        /// <summary>
        /// Works from the fields set by fnShowAttendace. For each section it saves a month header
        /// and then a detail row for each matching student, committing after each, so earlier work
        /// stays saved if a later step throws.
        /// </summary>
        public void fnStudentAttenanceDetail()
        {
            DateTime StrDate = System.DateTime.Now.Date;
            IList<ZalroTor.Module.BusinessObjects.Master.ClassMaster> objClassList = null;
            IList<ZalroTor.Module.BusinessObjects.Master.SectionMaster> objSectionList = null;
            bool bCheck = false;
            ZalroTor.Module.BusinessObjects.Master.ConstantInfo objSDeactive;
            // Only Sunday dates are rejected. A Saturday passes, and students without leave then
            // get the chosen status written over the Sa mark.
            if (objdate.DayOfWeek == DayOfWeek.Sunday)
            {
                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Sunday Not Allowed", "Infomation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                bCheck = false;
                // The ConstantInfo with constantName 34 and ShortDesc 'A' is the Status value
                // students must have to be included; if it is missing, nothing is generated.
                objSDeactive = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Master.ConstantInfo>(CriteriaOperator.Parse("constantName = 34 And ShortDesc = 'A'"));
                if (objSDeactive == null) return;
                AcademicYearMaster aYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                School aSchool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                DataLocation cDataInput = ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                // Scope A takes every class of the school. C and S take only the chosen class,
                // still restricted to the current school.
                if (objType == "A") objClassList = ObjectSpace.GetObjects<ZalroTor.Module.BusinessObjects.Master.ClassMaster>(CriteriaOperator.Parse("SchoolId = ?", aSchool));
                if (objType == "C" || objType == "S") objClassList = ObjectSpace.GetObjects<ZalroTor.Module.BusinessObjects.Master.ClassMaster>(CriteriaOperator.Parse("SchoolId = ? and Oid=?", aSchool, objClass));
                try
                {
                    SplashScreenManager.ShowForm(typeof(WaitForm1));
                    foreach (ZalroTor.Module.BusinessObjects.Master.ClassMaster ei in objClassList)
                    {

                        // Sections flagged DeActive are skipped. Scope S narrows the list to the
                        // chosen section, which gives an empty list if that section is
                        // deactivated.
                        if (objType == "C" || objType == "A") objSectionList = ObjectSpace.GetObjects<ZalroTor.Module.BusinessObjects.Master.SectionMaster>(CriteriaOperator.Parse("DeActive = 'false' and ClassID=?", ei));
                        if (objType == "S") objSectionList = ObjectSpace.GetObjects<ZalroTor.Module.BusinessObjects.Master.SectionMaster>(CriteriaOperator.Parse("DeActive = 'false' and ClassID=? and Oid=?", ei, objSection));
                        foreach (ZalroTor.Module.BusinessObjects.Master.SectionMaster ej in objSectionList)
                        {
                            SplashScreenManager.Default.SetWaitFormDescription("Class Name/ Section Name  => " + ei.ClassName + " / " + ej.SectionName + "...........");
                            // One header exists per class, section, year, school and calendar
                            // month. For example, a run for 14 March of a year finds a header
                            // dated 3 March of the same year and reuses it.
                            AttendanceRegisterMast MyLeaveMas = ObjectSpace.FindObject<AttendanceRegisterMast>(CriteriaOperator.Parse("ClassName=? and SectionName=? and AcademicYearId=? and SchoolId=? and GetYear(YearMonth)=? and GetMonth(YearMonth)=?", ei, ej, aYear, aSchool, objdate.Year, objdate.Month));
                            AttendanceRegisterMast MyNewLeaveMas = MyLeaveMas;
                            if (MyLeaveMas == null)
                            {
                                MyNewLeaveMas = ObjectSpace.CreateObject<AttendanceRegisterMast>();

                            }
                            try
                            {
                                // EDate keeps the day, so YearMonth holds the full chosen date. In
                                // the 3 March example, a run for 14 March moves YearMonth to 14
                                // March and TotalWorkingDays to the newest count.
                                DateTime EDate = new DateTime(objdate.Year, objdate.Month, objdate.Day);
                                MyNewLeaveMas.TotalWorkingDays = WorkDays;
                                MyNewLeaveMas.YearMonth = EDate;
                                MyNewLeaveMas.ClassName = ei;
                                MyNewLeaveMas.SectionName = ej;
                                MyNewLeaveMas.DataInput = cDataInput;
                                MyNewLeaveMas.AcademicYearId = aYear;
                                MyNewLeaveMas.SchoolId = aSchool;
                                MyNewLeaveMas.Save();
                            }
                            catch
                            {
                                // Rethrowing sends the error to the outer catch, which reports it
                                // and abandons the remaining sections and students.
                                throw;
                            }
                            // The header is committed before its students are processed, so the
                            // MasterID lookup below compares against a saved header.
                            ObjectSpace.CommitChanges();
                            // Students are read through mySession, the session behind this
                            // ObjectSpace, filtered by section, year, school and the required
                            // Status. The using block disposes the collection after the loop.
                            using (XPCollection<ZalroTor.Module.BusinessObjects.StudentInfo.StudentSection> objSectionStudents = new XPCollection<ZalroTor.Module.BusinessObjects.StudentInfo.StudentSection>(mySession, CriteriaOperator.Parse("ClassName = ? And SectionName = ? and AcademicYearId = ? And SchoolId = ? And Status = ?", ei, ej, aYear, aSchool, objSDeactive)))
                                foreach (ZalroTor.Module.BusinessObjects.StudentInfo.StudentSection objStud in objSectionStudents)
                                {
                                    // An existing row for this header and student is reused as it
                                    // is, so its 31 day columns are not rebuilt; only the chosen
                                    // day is rewritten below.
                                    AttendanceRegisterDet MyMA = ObjectSpace.FindObject<AttendanceRegisterDet>(CriteriaOperator.Parse("MasterID=? and StudentName=?", MyNewLeaveMas.Oid, objStud));
                                    AttendanceRegisterDet StdAttDet = MyMA;
                                    StudentLeaveApplication objStuLea;
                                    if (MyMA == null)
                                    {
                                        StdAttDet = ObjectSpace.CreateObject<AttendanceRegisterDet>();

                                        StdAttDet.StudentName = objStud;
                                        StdAttDet.MasterID = MyNewLeaveMas;

                                        // The format # prints no leading zeros, so day 5 addresses
                                        // column D5 and day 31 addresses D31. Because i starts at
                                        // 1, the number is never empty.
                                        for (int i = 1; i < 32; i++)
                                        {

                                            // Days past the month's end are marked A. In a
                                            // 28-day February, D29 to D31 get it.
                                            if (i > DateTime.DaysInMonth(objdate.Year, objdate.Month))
                                            {
                                                StdAttDet.SetMemberValue("D" + i.ToString("#"), eAttend.A);

                                            }
                                            else
                                            {
                                                DateTime seDate = new DateTime(objdate.Year, objdate.Month, i);
                                                // Weekend days are marked Sa or Su. Other
                                                // weekdays take myStatus only when objCheck is set,
                                                // and otherwise keep their default.
                                                if (seDate.DayOfWeek == DayOfWeek.Saturday) StdAttDet.SetMemberValue("D" + i.ToString("#"), eAttend.Sa);

                                                else if (seDate.DayOfWeek == DayOfWeek.Sunday) StdAttDet.SetMemberValue("D" + i.ToString("#"), eAttend.Su);

                                                else if (objCheck == true) StdAttDet.SetMemberValue("D" + i.ToString("#"), myStatus);
                                            }
                                        }

                                    }
                                    // A leave applies when its FromDate is on or before the chosen
                                    // date and its ToDate is on or after it. FindObject returns
                                    // one of them if several overlap.
                                    objStuLea = ObjectSpace.FindObject<StudentLeaveApplication>(CriteriaOperator.Parse("StudentName=? And (FromDate <= ? And ToDate >= ?)", objStud, objdate.Date
                                                                                       , objdate.Date));

                                    if (objStuLea != null)
                                    {
                                        // Single-day leave: FN to FN gives LP, AN to AN
                                        // gives PL, and FN to AN gives L. AN to
                                        // FN sets nothing, so the day keeps its earlier value.
                                        if (objStuLea.FromDate == objStuLea.ToDate)
                                        {
                                            if (objStuLea.FromSession == StudentLeaveApplication.eLeaveSession.Morning && objStuLea.ToSession == StudentLeaveApplication.eLeaveSession.Morning)
                                                StdAttDet.SetMemberValue("D" + objdate.Day.ToString("#"), eAttend.LP);
                                            if (objStuLea.FromSession == StudentLeaveApplication.eLeaveSession.Evening && objStuLea.ToSession == StudentLeaveApplication.eLeaveSession.Evening)
                                                StdAttDet.SetMemberValue("D" + objdate.Day.ToString("#"), eAttend.PL);
                                            if (objStuLea.FromSession == StudentLeaveApplication.eLeaveSession.Morning && objStuLea.ToSession == StudentLeaveApplication.eLeaveSession.Evening)
                                                StdAttDet.SetMemberValue("D" + objdate.Day.ToString("#"), eAttend.L);


                                        }
                                        else
                                        {    // objStuLea.FromDate != objStuLea.ToDate
                                            // For a leave that spans several days, the first day
                                            // gives L when it starts in the Morning and PL when it
                                            // starts in the Evening. The last day gives LP when it
                                            // ends in the Morning and L when it ends in the
                                            // Evening, and the days between give L. Example:
                                            // Monday Evening to Wednesday Morning marks Monday PL,
                                            // Tuesday L and Wednesday LP.
                                            if (objStuLea.FromDate != objStuLea.ToDate)
                                            {
                                                if (objStuLea.FromDate.Date == objdate.Date)
                                                {
                                                    if (objStuLea.FromSession == StudentLeaveApplication.eLeaveSession.Morning) StdAttDet.SetMemberValue("D" + objdate.Day.ToString("#"), eAttend.L);
                                                    if (objStuLea.FromSession == StudentLeaveApplication.eLeaveSession.Evening) StdAttDet.SetMemberValue("D" + objdate.Day.ToString("#"), eAttend.PL);

                                                }
                                                else if (objStuLea.ToDate.Date == objdate.Date)
                                                {
                                                    if (objStuLea.ToSession == StudentLeaveApplication.eLeaveSession.Morning) StdAttDet.SetMemberValue("D" + objdate.Day.ToString("#"), eAttend.LP);
                                                    if (objStuLea.ToSession == StudentLeaveApplication.eLeaveSession.Evening) StdAttDet.SetMemberValue("D" + objdate.Day.ToString("#"), eAttend.L);

                                                }
                                                else
                                                {
                                                    StdAttDet.SetMemberValue("D" + objdate.Day.ToString("#"), eAttend.L);

                                                }
                                            }

                                        }
                                    }
                                    else
                                    {
                                        // Without a leave, every branch sets the chosen day to
                                        // myStatus, including over the Sa mark placed on new
                                        // rows.
                                        DateTime WrkDate = new DateTime(objdate.Year, objdate.Month, objdate.Day);
                                        if (WrkDate.DayOfWeek == DayOfWeek.Saturday && objCheck == true) StdAttDet.SetMemberValue("D" + objdate.Day.ToString("#"), myStatus);

                                        else if (WrkDate.DayOfWeek == DayOfWeek.Sunday && objCheck == true) StdAttDet.SetMemberValue("D" + objdate.Day.ToString("#"), myStatus);

                                        else StdAttDet.SetMemberValue("D" + objdate.Day.ToString("#"), myStatus);
                                    }
                                    // Each student row is saved and committed on its own, so
                                    // students processed before an exception stay stored.
                                    StdAttDet.Save();
                                    ObjectSpace.CommitChanges();
                                }

                        }

                    }

                }//try block
                catch (Exception ex)
                {
                    // Errors from the section and student loops, including the rethrow above, are
                    // reported here instead of escaping the action. The dialog loop in
                    // fnShowAttendace then opens the dialog again.
                    DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Closes the wait form whether the loops finish or throw. The earlier returns
                    // for a Sunday or a missing ConstantInfo happen before the form is opened.
                    SplashScreenManager.CloseForm();
                }

                return;
            }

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
