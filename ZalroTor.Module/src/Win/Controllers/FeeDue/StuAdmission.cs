/*
 * Adds an Admission action to list views that turns the selected StudentApplication into a
 * StudentMaster for the current academic year. UpdateView hides the action on activation and on
 * each selection change. It shows the action again only in a StudentApplication view with a
 * current object whose ApplicationStatus ShortDesc is not "Adm". Executing looks up the academic
 * year, user, data location and the school's StudentMaster sequence, creates and commits the
 * student when none exists for that application and year, and refreshes the view. A wait form is
 * shown throughout and is closed in a finally block.
 */
using System;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Templates;
using DevExpress.ExpressApp.Xpo;

using DevExpress.ExpressApp.Security;
using DevExpress.Persistent.Validation;
using DevExpress.XtraPrinting;
using DevExpress.XtraPivotGrid;
using DevExpress.ExpressApp.PivotGrid.Controllers;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects;
using DevExpress.ExpressApp.MasterDetail;

namespace ZalroTor.Module.Win.Controllers.FeeDue
{
    public class StuAdmission : ViewController
    {
        private SimpleAction SA_Admission;
        private System.ComponentModel.IContainer components = null;

        public StuAdmission()
        {
            InitializeComponent();
            RegisterActions(components);
            // Unlike the action's visibility, the controller itself applies to any list view;
            // UpdateView narrows the action to StudentApplication.
            TargetViewType = ViewType.ListView;
            
            // Target required Views (via the TargetXXX properties) and create their Actions.

            SA_Admission = new SimpleAction(this, "SA_Admission", PredefinedCategory.Tools);
            SA_Admission.Caption = "Admission";
            SA_Admission.ImageName = "BO_Category";
            SA_Admission.PaintStyle = ActionItemPaintStyle.Caption;
            SA_Admission.Execute += new SimpleActionExecuteEventHandler(SA_Admission_Execute);

        }
        private void SA_Admission_Activated(object sender, EventArgs e)
        {
            UpdateView();
        }

        private void ObjectSpace_ObjectChanged(object sender, ObjectChangedEventArgs e)
        {
            if (e.Object is StudentApplication)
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
            // Each selection change re-runs UpdateView for the newly current application.
            View.SelectionChanged += new EventHandler(View_SelectionChanged);
            UpdateView();
        }
        private void View_SelectionChanged(object sender, EventArgs e)
        {
            UpdateView();
        }
        private void UpdateView()
        {
            // Hidden by default; a view of another type or an empty selection keeps it hidden.
            SA_Admission.Active.SetItemValue("ObjectType", false);

            if (View.ObjectTypeInfo.Type == typeof(StudentApplication))
            {
                if (View.CurrentObject == null) return;

                // Reads ApplicationStatus directly, so every application reaching this line needs
                // a status object.
                string appStatus = ((StudentApplication)View.CurrentObject).ApplicationStatus.ShortDesc;
                if (appStatus != "Adm") // Admitted Status Skip
                    SA_Admission.Active.SetItemValue("ObjectType", (View.ObjectTypeInfo.Type == typeof(StudentApplication)));
            }
        }
        private void SA_Admission_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            try
            {

                Session uow = ((XPObjectSpace)this.ObjectSpace).Session;
                // Stays empty when the student already exists, so the message then shows an empty
                // admission number.
                string AdmissionNumber="";
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm1));

                AcademicYearMaster AcademicYear = this.ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));

                UserAccess UserInput = this.ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));

                DataLocation DataInput = this.ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));

                StudentApplication obj = (StudentApplication)View.CurrentObject;

                StudentApplication studentApplication = ObjectSpace.FindObject<StudentApplication>(CriteriaOperator.Parse("Oid =? ", obj.Oid));

                // Matching on application and current academic year means a second run for the
                // same application creates no new student.
                StudentMaster Student = this.ObjectSpace.FindObject<StudentMaster>(CriteriaOperator.Parse("ApplicationNo=? and CurrentAcademicYear=? ",  studentApplication, AcademicYear));

                if (Student == null)
                {

                    //Generate Admission Number
                    Sequence objSequence = ObjectSpace.FindObject<Sequence>(CriteriaOperator.Parse("ModelName = 'StudentMaster' and SchoolId = ?", studentApplication.SchoolId));
                    AdmissionNumber = objSequence.PreFixCode + objSequence.NextSequence;

                    Student = ObjectSpace.CreateObject<StudentMaster>();
                    Student.AdmissionNo = AdmissionNumber;
                    Student.AdmnDate = DateTime.Now;
                    Student.ApplicationNo = studentApplication;
                    Student.ClassJoined = studentApplication.ClassApplied;
                    Student.AcademicYearJoined = AcademicYear;
                    Student.CurrentAcademicYear = AcademicYear;
                    Student.SchoolId = studentApplication.SchoolId;
                    Student.DataInput = DataInput;
                    Student.UserInput = UserInput;
                    Student.Save();
                    // The new student is committed at once, and the refresh lets the list show it.
                    ObjectSpace.CommitChanges();
                    View.ObjectSpace.Refresh();
                }
                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Sucess", "New Student  ( Admission No : " + AdmissionNumber + ")  Sucessfully Generated...!");
            }
            catch (Exception ex)
            {
                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Information", ex.Message);
            }
            finally
            {
                // Runs on success and on error, so the wait form never stays open.
                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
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

        /// <summary>
        /// Creates the container that RegisterActions and Dispose use.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
