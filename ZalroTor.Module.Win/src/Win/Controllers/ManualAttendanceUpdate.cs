/*
 * Adds a toolbar action to attendance register list views. The action opens the ManualAttendance
 * dialog and writes one day's mark into each student's register row. After the dialog returns OK,
 * the execute handler resolves the class and section from the dialog's combo texts and finds the
 * monthly register master for the chosen date. It then walks the dialog grid, mapping each row's
 * checkbox columns to an eAttend value stored in that detail's day column. All saves are committed
 * once after the loop, and the list view is refreshed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using ZalroTor.Module.BusinessObjects;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.XtraEditors.Controls;
using ZalroTor.Module.BusinessObjects.StudentAttendance;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.ExpressApp.Win.Layout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Columns;
using DevExpress.ExpressApp.Win.Core;
using DevExpress.XtraTreeList.Columns;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using DevExpress.XtraPrinting;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Native;
using System.Windows;
using DevExpress.XtraSplashScreen;
using ZalroTor.Module.Win.Design_Report.Controller;
using MySql.Data.MySqlClient;

namespace ZalroTor.Module.Win.Controllers
{
    public class ManualAttendanceUpdate : ViewController
    {
        public ManualAttendanceUpdate()
        {
            InitializeComponent();
            // Target required Views (via the TargetXXX properties) and create their Actions.
            RegisterActions(components);

            // Together these limit the controller to list views of AttendanceRegisterMast; the
            // Activated handler wired in InitializeComponent then sets the action's ObjectType
            // activity item for those views.
            TargetViewType = ViewType.ListView;
            TargetObjectType = typeof(AttendanceRegisterMast);
        }
        
        protected int intGridTrueValueCount;
        public static GridView myGridView;
        private SimpleAction Manual_Attendance;
        private System.ComponentModel.IContainer components = null;


        private void SectionAlloted_Activated(object sender, EventArgs e)
        {
            // The lookup list view returns before the action is touched, so no ObjectType item is
            // written for it.
            if (View.Id == "AttendanceRegisterMast_LookupListView")
                return;
            if (View.ObjectTypeInfo.Type == typeof(AttendanceRegisterMast))
            {
                Manual_Attendance.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(AttendanceRegisterMast));
            }
            else
                Manual_Attendance.Active.SetItemValue("ObjectType", false);
        }
        private void UpdateView()
        {
            if (View.ObjectTypeInfo.Type == typeof(AttendanceRegisterMast))
            {
                Manual_Attendance.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(StudentSection));
            }
            else
                Manual_Attendance.Active.SetItemValue("ObjectType", false);
        }

        private void Section_Alloted_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            ManualAttendance frm = new ManualAttendance();
            // Nothing happens unless the dialog closes with OK; the wait form shown next is closed
            // in the finally block on every path through the try, including the early return.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    SplashScreenManager.ShowForm(typeof(ZalroTor.Module.Win.WaitForm1));

                    School school = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid=CurrentUserSchoolId()"));
                    AcademicYearMaster currAcadYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid= CurrentAcademicYearId()"));
                    
                    // The class is matched by its displayed name within the current user's school,
                    // and the section by name under that class among rows with DeActive false; if
                    // either is not found, reading its Oid throws and the catch below shows the
                    // exception message.
                    ClassMaster objclass = ObjectSpace.FindObject<ClassMaster>(CriteriaOperator.Parse("ClassName =? and SchoolId = CurrentUserSchoolId()", frm.comboBoxEdit1.Text));
                    SectionMaster objsection = ObjectSpace.FindObject<SectionMaster>(CriteriaOperator.Parse("DeActive = 'false' and ClassID = ? and SectionName=?  ", objclass.Oid, frm.cboSection.Text));

                    //check that the attendance master exists
                    AttendanceRegisterMast objmast = ObjectSpace.FindObject<AttendanceRegisterMast>(CriteriaOperator.Parse("ClassName = ? and SectionName = ? and Month=? and Year=? ", objclass.Oid, objsection.Oid, frm.dctDate.DateTime.Month, frm.dctDate.DateTime.Year));
                    // Without a register for that month there is no row to write the day into, so
                    // the run ends here before any commit.
                    if (objmast == null)
                    {
                        XtraMessageBox.Show("Attendance Master Not Found.");
                        return;
                    }

                    // The day of the month picks the detail column: a date on the 7th writes to
                    // the member D7.
                    int iDate = frm.dctDate.DateTime.Day;
                    for (int ro = 0; ro < frm.gvStud.RowCount - 1; ro++)
                    {
                        eAttend Attend = eAttend.P;
                        // Each grid row carries the Oid of an AttendanceRegisterDet; the first row
                        // whose Oid matches no record ends the loop, and marks already saved for
                        // earlier rows are still committed below.
                        AttendanceRegisterDet objdet = ObjectSpace.FindObject<AttendanceRegisterDet>(CriteriaOperator.Parse("Oid=?" , frm.gvStud.GetListSourceRowCellValue(ro, "Oid")));
                        if (objdet == null)
                        {
                            break;
                        }

                        // The four checks run in order, and a later true value overrides an
                        // earlier one, so AP outranks PA, which outranks Absent, which outranks
                        // Present. A row with both Absent and PA ticked stores PA, and a row with
                        // nothing ticked keeps the default P. A null or non-bool cell makes the
                        // cast throw, and the empty catch leaves the current value.
                        try
                        {
                            if ((bool)frm.gvStud.GetListSourceRowCellValue(ro, "Present")) Attend = eAttend.P;
                        }
                        catch { }

                        try
                        {
                            if ((bool)frm.gvStud.GetListSourceRowCellValue(ro, "Absent")) Attend = eAttend.A;
                        }
                        catch { }

                        try
                        {
                            if ((bool)frm.gvStud.GetListSourceRowCellValue(ro, "PA")) Attend = eAttend.PA;
                        }
                        catch { }

                        try
                        {
                            if ((bool)frm.gvStud.GetListSourceRowCellValue(ro, "AP")) Attend = eAttend.AP;
                        }
                        catch { }
                        

                        // The day column is addressed by name, so the detail class must have a
                        // member named D followed by the day number.
                        objdet.SetMemberValue("D" + iDate.ToString(), Attend);

                        objdet.Save();
                    }
                    // One commit covers every row saved in the loop; the refresh then reloads the
                    // list so the new marks appear.
                    ObjectSpace.CommitChanges();
                    View.ObjectSpace.Refresh();
                    Messaging.DefaultMessaging.Show("Sucess", "Generated...!");
                }
                catch (Exception ex)
                {
                    // Any exception, whether from a lookup, a cast or the commit, is shown as an
                    // information message rather than propagating.
                    Messaging.DefaultMessaging.Show("Information", ex.Message);
                }

                finally
                {
                    SplashScreenManager.CloseForm();
                }

            }
        }

        /// <summary>
        /// Disposes the container that owns the action created in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the single action, adds it to Actions and hooks the Activated handler; it runs
        /// from the constructor before RegisterActions and the target settings.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Manual_Attendance = new SimpleAction(components);
            Manual_Attendance.Caption = "Manual Attendance";
            Manual_Attendance.Category = "RecordEdit";
            Manual_Attendance.ConfirmationMessage = null;
            Manual_Attendance.Id = "ManualAttendance";
            Manual_Attendance.ImageName = "Action_Paste";
            Manual_Attendance.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            Manual_Attendance.ToolTip = null;
            Manual_Attendance.Execute += new SimpleActionExecuteEventHandler(Section_Alloted_Execute);
            Actions.Add(Manual_Attendance);
            Activated += new System.EventHandler(SectionAlloted_Activated);
        }
    }
}
