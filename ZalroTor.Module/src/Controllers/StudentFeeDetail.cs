/*
 * Adds a Reload action to StudentFeeDetails list views and shows the list footer only to
 * administrators. The action's handler shows a wait form and resolves the current school and
 * academic year. It then calls Func.UpdateStudentFeeDetails with a null argument and refreshes the
 * object space so the list reloads its rows after that call. Errors are reported in a message box,
 * and the wait form is closed in the finally block.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using System.ComponentModel; 
using DevExpress.Data.Filtering; 
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Xpo;


namespace ZalroTor.Module.Controllers
{
    public class StudentFeeDetail : ViewController 
    {
        IContainer components = null; 

        SimpleAction actionExecuteStoreProcedureForCompare;  
        public StudentFeeDetail()
        {
            InitializeComponent();
            RegisterActions(components);
             
            // TargetViewType confines activation to list views, which the ListView casts in
            // OnActivated depend on.
            TargetViewType = ViewType.ListView;
            TargetObjectType = typeof(StudentFeeDetails);

            actionExecuteStoreProcedureForCompare = new SimpleAction(this, "Reload", DevExpress.Persistent.Base.PredefinedCategory.ObjectsCreation);
            actionExecuteStoreProcedureForCompare.ImageName = "Action_Reload";

            actionExecuteStoreProcedureForCompare.Execute += new SimpleActionExecuteEventHandler(actionExecuteStoreProcedureForCompare_Execute);

        }
        protected override void OnActivated()
        {
            base.OnActivated();

            // TargetObjectType also matches derived types; this exact type comparison hides the
            // action in views of a subclass.
            actionExecuteStoreProcedureForCompare.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(StudentFeeDetails) ? true : false);
            

            // Both branches below set IsFooterVisible on this same list view model, whether read
            // through this variable or by casting again.
            DevExpress.ExpressApp.Model.IModelListView modelListView = ((ListView)View).Model;

            // The model is set on every activation, so the footer follows whoever is signed in at
            // that moment.
            if (Captions.IsAdministrator)
                modelListView.IsFooterVisible = true;
            else ((ListView)View).Model.IsFooterVisible = false;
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
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm1));
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Initializing Data Inputs ...");

                XPObjectSpace objOS = (XPObjectSpace)View.ObjectSpace;
                Session Xpo = ((XPObjectSpace)View.ObjectSpace).Session; 

                School School = View.ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                AcademicYearMaster AcademicYearMaster = View.ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));

                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Please Wait Data Reloading  ...");

                // The null argument is passed as it stands; what the update does with it is
                // decided inside Func.
                ZalroTor.Module.BusinessObjects.StudentInfo.Func.UpdateStudentFeeDetails(null);

                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Refreshing Data ...");

                // Refresh reloads the list's objects so the view reflects the data after the
                // update call.
                objOS.Refresh();

            }
            catch (System.Exception ex)
            {
                // Only the message text is shown, and the exception goes no further.
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Runs after both success and failure, so the wait form opened at the start is
                // closed either way.
                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false);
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
            components = new System.ComponentModel.Container();
        }
    }
}
