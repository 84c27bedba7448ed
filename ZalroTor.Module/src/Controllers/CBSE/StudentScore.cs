/*
 * Adds a ReScore button to ProgressEntry list views when Captions.Rescore is set. Pressing it runs
 * Func.UpdateScore under a wait form and then reloads the view's object space so the list shows
 * the new values. The constructor creates the action only under that flag, and OnActivated checks
 * the same flag before it touches the action. Errors end in a message box, and the wait form is
 * closed in every case.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.PivotGrid;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraSplashScreen;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Master;


using ZalroTor.Module.BusinessObjects.Scholastic;
using DevExpress.ExpressApp.Win.Editors;
using ZalroTor.Module.BusinessObjects.StudentInfo;

namespace ZalroTor.Module.Controllers.CBSE
{
    public class StudentScore : ViewController
    {
        private SimpleAction actionExecuteStoreProcedure;
        private System.ComponentModel.IContainer components = null;










        public StudentScore()
        {

            InitializeComponent();
            RegisterActions(components);
            TargetViewType = ViewType.ListView;

            // Without the flag no action is created and TargetObjectType stays unset, so the
            // controller attaches to any list view but adds nothing to it.
            if(Captions.Rescore)
            {
                TargetObjectType = typeof(ProgressEntry);

                actionExecuteStoreProcedure = new SimpleAction(this, "ReScore", DevExpress.Persistent.Base.PredefinedCategory.ObjectsCreation);
                actionExecuteStoreProcedure.ImageName = "Action_Reload";
                actionExecuteStoreProcedure.Execute += new SimpleActionExecuteEventHandler(actionExecuteStoreProcedureForCompare_Execute);
            }
        }

        protected override void OnActivated()
        {
            base.OnActivated();

            // The action stays active only while the view's object type is exactly ProgressEntry;
            // a derived type makes it inactive.
            if(Captions.Rescore)
                actionExecuteStoreProcedure.Active.SetItemValue("ObjectType", (View.ObjectTypeInfo.Type == typeof(ProgressEntry)));
        }

        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();



        }

        protected override void OnDeactivated()
        {

            base.OnDeactivated();


        }

        private void actionExecuteStoreProcedureForCompare_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
           
            try
            {

                // ShowForm is the first step inside try, so the finally block's CloseForm(false)
                // closes the form on both success and failure, and it does not throw if the form
                // never opened.
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm1));
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Initializing Data Inputs ...");

                XPObjectSpace os = (XPObjectSpace)View.ObjectSpace;
                Session session = ((XPObjectSpace)View.ObjectSpace).Session;

                School SchoolInfo = base.ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                AcademicYearMaster AcademicYear = base.ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));


                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Please Wait Data ReScorng  ...");

                
                // The rescoring itself is done by Func.UpdateScore with a null argument; anything
                // it throws reaches the catch and is shown as a message.
                Func.UpdateScore(null);  


                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Refreshing Data ...");
                // Reloading the object space after the update makes the list show the rescored
                // values instead of the objects loaded before the run.
                os.Refresh();
            }
            catch (Exception err)
            { MessageBox.Show(err.Message.ToString()); }
            finally { DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false); }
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
            components = new System.ComponentModel.Container();
        }
    }
}
