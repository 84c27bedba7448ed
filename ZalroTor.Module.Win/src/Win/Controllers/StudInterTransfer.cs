/*
 * Provides an image-only Edit action, "StudentTransfer", for list views of students and records a
 * student's move from the previous academic year into the current one. OnActivated shows the
 * action only for StudentMaster lists. UpdateView, called from the object-change and
 * current-object handlers, narrows that to a student whose current academic year is the previous
 * year and who has no StudentSection in the current year. Executing the action takes the XPO
 * session, looks up the school and both academic years, and opens a dialog. Transfer writes a
 * StudentTransferForReceipt from the shared fields, skipping duplicates.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using System.Data.SqlClient;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using System.Windows.Forms;
using ListView = DevExpress.ExpressApp.ListView;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using System.Drawing;
using DevExpress.ExpressApp.Templates;

namespace ZalroTor.Module.Win.Controllers
{
    // For more typical usage scenarios, be sure to check out http://documentation.devexpress.com/#Xaf/clsDevExpressExpressAppViewControllertopic.
    public class StudInterTransfer : ViewController<ListView>
    {

        /// <summary>
        /// The fields below hold state shared across calls: the lookups fill the school and year
        /// fields, and Transfer copies whatever the class, section, group and student-section
        /// fields hold into the new record.
        /// </summary>
        private SimpleAction actionStuTransfer;
        Session mySession;
        School objSchool;
        AcademicYearMaster objCurrentAcademicYear;
        AcademicYearMaster objprevAcademicYear;
        ClassMaster objClass;
        SectionMaster objSection;
        ClassMaster objToClass;
        ERPMaster ObjGroup;
        StudentSection objStudentSection;
        StudentMaster CurrentObj;
        public static GridView myGridView;
        bool valid = true;
        private System.ComponentModel.IContainer components = null;

        public StudInterTransfer()
        {
            InitializeComponent();
            this.RegisterActions(components);
            this.TargetViewType = ViewType.ListView;
            // The action is built in code with the id "StudentTransfer" in the Edit category, and
            // its Execute handler is attached here.
            actionStuTransfer = new DevExpress.ExpressApp.Actions.SimpleAction(this, "StudentTransfer", PredefinedCategory.Edit);
            actionStuTransfer.ImageName = "BO_Category";
            actionStuTransfer.PaintStyle = ActionItemPaintStyle.Image;
            actionStuTransfer.Execute += new SimpleActionExecuteEventHandler(actionStuTransfer_Execute);
            
        }
        private void ObjectSpace_ObjectChanged(object sender, DevExpress.ExpressApp.ObjectChangedEventArgs e)
        {
            // Changes to objects of any other type leave the action's state as it is.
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
            // The item is reset to false first, so the action stays hidden unless the type check
            // below passes. UpdateView writes the same "ObjectType" key, so the last of the two
            // calls decides.
            actionStuTransfer.Active.SetItemValue("ObjectType", false);
            if (View.ObjectTypeInfo.Type == typeof(StudentMaster))
            {
                actionStuTransfer.Active.SetItemValue("ObjectType", true);
            }
        }

        private void UpdateView()
        {
            // The action starts hidden, and each early return below leaves it hidden.
            actionStuTransfer.Active.SetItemValue("ObjectType", false);
            if (View.CurrentObject == null) return;
            if (((StudentMaster)View.CurrentObject).CurrentAcademicYear == null) return;
            // A null result means the student has no section record in the current academic year.
            StudentSection objstu = ObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("AcademicYearId = CurrentAcademicYearId() and StudentName.AdmissionNo=?", ((StudentMaster)View.CurrentObject).AdmissionNo));
            
            objCurrentAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            // Here the previous year is the one whose EndYear equals the current StartYear. For
            // example, a current year starting at 11 matches a previous year ending at 11.
            objprevAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("EndYear = ?", objCurrentAcademicYear.StartYear));
            // Both conditions must hold: the student still belongs to the previous year, and the
            // student has not been placed in a section this year.
            if ((((StudentMaster)View.CurrentObject).CurrentAcademicYear).Oid == objprevAcademicYear.Oid && objstu == null)
                actionStuTransfer.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(StudentMaster));
        }

        private void fnShowTransfer(Session session)
        {
            objSchool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            if (objSchool == null) return;
            objCurrentAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            if (objCurrentAcademicYear == null) return;
       
            // Here the previous year is found by subtracting one from both bounds. For example, a
            // current year of 11 to 12 looks up a year with StartYear 10 and EndYear 11.
            int intStartYear = Convert.ToInt32(objCurrentAcademicYear.StartYear) - 1;
            int intEndYear = Convert.ToInt32(objCurrentAcademicYear.EndYear) - 1;
            objprevAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("StartYear = ? and EndYear = ?", intStartYear, intEndYear));

            StudInterTransfer_frm frmReport = new StudInterTransfer_frm();

            // Any result other than OK returns at once. An OK result also reaches the end of the
            // method, so the dialog result changes nothing further here.
            if (frmReport.ShowDialog() != DialogResult.OK) return;
            
        }

        private void actionStuTransfer_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // The cast requires the controller's object space to be an XPObjectSpace.
            mySession = ((XPObjectSpace)(this.ObjectSpace)).Session;
            fnShowTransfer(mySession);
        }

        private void Transfer()
        {
            // mySession is set only in the Execute handler, so this lookup depends on the action
            // having run first.
            StudentTransferForReceipt obj = mySession.FindObject<StudentTransferForReceipt>
            (
                CriteriaOperator.Parse("StudentName=? and AcademicYearId=? ", objStudentSection, objprevAcademicYear)
            );
            if (obj == null)
            {
                try
                {
                    // The record is created in the view's ObjectSpace, and the commit below saves
                    // it together with any other pending changes in that space.
                    obj = ObjectSpace.CreateObject<StudentTransferForReceipt>();
                    obj.TransferDate = System.DateTime.Now.Date;
                    obj.StudentName = objStudentSection;
                    obj.AcademicYearId = objprevAcademicYear;
                    obj.ToAcademicYear = objCurrentAcademicYear;
                    obj.FromClass = objClass;
                    obj.FromSection = objSection;
                    obj.ToClass = objToClass;
                    obj.Mode = TransferMode.Student;
                    obj.SchoolId = objSchool;
                    obj.SectionGroup = ObjGroup;
                    obj.Save();

                    ObjectSpace.CommitChanges();
                    XtraMessageBox.Show(objStudentSection.StudentName.StudentName + " " + objprevAcademicYear.AcademicYear + " To " + objCurrentAcademicYear.AcademicYear + "  Transferred....!", "OK");

                }
                catch (Exception ex)
                {

                    // Any failure during creation or commit is shown as a warning and is not
                    // rethrown.
                    XtraMessageBox.Show(ex.Message, "Warning");
                }
            }
            else
            {

                // A record already exists for this student section and previous year, so no second
                // one is created.
                XtraMessageBox.Show("Already Exist Transfer Student Name", "OK");
            }
            
        }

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
