/*
 * Manages StudentFeeDetails list views with two mutually exclusive actions. Reload regenerates fee
 * detail rows through Func.UpdateStudentFeeDetails, and Clear deletes the current school's and
 * academic year's rows through a SQL delete. UpdateView picks which action shows by checking
 * Captions.IsAdministrator and whether any rows exist for the current school and year. It runs on
 * activation and again after either action, so the choice follows the data. Both actions show a
 * wait form, report errors in a message box and refresh the object space before re-evaluating.
 */
using System;
using System.Windows;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Model;
using System.ComponentModel;
using DevExpress.ExpressApp.Win.Core;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Templates;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using DevExpress.XtraSplashScreen;
using System.Windows.Forms;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Win.Controllers
{
    public class StudentFeeDetailClear : ViewController
    {
        /// <summary>
        /// Both actions use the Action_Reload image; only Clear is painted with its caption as
        /// well.
        /// </summary>
        public StudentFeeDetailClear()
        {
            InitializeComponent();
            RegisterActions(components);

            this.TargetViewType = ViewType.ListView;
            this.TargetObjectType = typeof(StudentFeeDetails);

            actionExecuteStoreProcedureForCompare = new SimpleAction(this, "Reload", DevExpress.Persistent.Base.PredefinedCategory.RecordEdit);
            actionExecuteStoreProcedureForCompare.ImageName = "Action_Reload";
            actionExecuteStoreProcedureForCompare.Execute += new SimpleActionExecuteEventHandler(actionExecuteStoreProcedureForCompare_Execute);

            actioClearRecord = new SimpleAction(this, "SFDClear", DevExpress.Persistent.Base.PredefinedCategory.RecordEdit);
            actioClearRecord.Caption = "Clear";
            actioClearRecord.ImageName = "Action_Reload";
            actioClearRecord.PaintStyle = ActionItemPaintStyle.CaptionAndImage;
            actioClearRecord.Execute += new SimpleActionExecuteEventHandler(actioClearRecord_Execute);
        }
        protected override void OnActivated()
        {
            base.OnActivated();
             UpdateView(); 
        }
        /// <summary>
        /// e.g. an administrator with 120 rows for the current year and school sees Clear; a
        /// non-administrator, or any user when the count is 0, sees Reload instead.
        /// </summary>
        private void UpdateView()
        {
            IModelListView _targetModel = ((DevExpress.ExpressApp.ListView)base.View).Model;

            if (Captions.IsAdministrator)
                _targetModel.IsFooterVisible = true;
            else _targetModel.IsFooterVisible = false;

            XPObjectSpace xpos = (XPObjectSpace)View.ObjectSpace;

            // CurrentUserSchoolId() and CurrentAcademicYearId() are criteria functions resolved by
            // the application; both objects are needed because their Oid values are read right
            // after, and a null result throws there.
            School CurSchool = base.ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            AcademicYearMaster CurAcademicYear = base.ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));

            // Loads the StudentFeeDetails of the current year and school; only whether the count
            // is above zero matters.
            var res = xpos.GetObjects<StudentFeeDetails>(CriteriaOperator.Parse("AcademicYearId =? and SchoolId =?", CurAcademicYear.Oid, CurSchool.Oid));

            // The type check holds because of TargetObjectType, so the outcome rests on the
            // administrator flag and the row count.
            if (View.ObjectTypeInfo.Type == typeof(StudentFeeDetails) && Captions.IsAdministrator==true && res.Count >0)
            {
                actioClearRecord.Active.SetItemValue("ObjectType", true);
                actionExecuteStoreProcedureForCompare.Active.SetItemValue("ObjectType", false);
            }
            else
            {
                actioClearRecord.Active.SetItemValue("ObjectType", false);
                actionExecuteStoreProcedureForCompare.Active.SetItemValue("ObjectType", true);
            }
        }

        /// <summary>
        /// Deletes directly in the database rather than through the object space, so the Refresh
        /// that follows is needed for the list to drop the removed rows.
        /// </summary>
        void actioClearRecord_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            try
            {

                SplashScreenManager.ShowForm(typeof(WaitForm1));
                SplashScreenManager.Default.SetWaitFormCaption("Please Wait Clear Data ...");

                School CurSchool = base.ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                AcademicYearMaster CurAcademicYear = base.ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));


                // The Oids are written into the statement as quoted strings; a false result from
                // DeleteQuery shows a Failed status, but the view is still refreshed.
                if (Func.DeleteQuery("Delete from studentfeedetails where AcademicYearId ='" + CurAcademicYear.Oid.ToString() + "' and SchoolId = '" + CurSchool.Oid.ToString() + "'") == false)
                    DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Status", "Failed");
                base.ObjectSpace.Refresh();
                // After a successful delete the count is 0, so UpdateView hides Clear and shows
                // Reload.
                UpdateView();

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                SplashScreenManager.CloseForm(false);
            }

        }

        /// <summary>
        /// Passes null for both arguments to Func.UpdateStudentFeeDetails, which performs the
        /// regeneration.
        /// </summary>
        void actionExecuteStoreProcedureForCompare_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            try
            {
                SplashScreenManager.ShowForm(typeof(WaitForm1));
                SplashScreenManager.Default.SetWaitFormCaption("Initializing Data Inputs ...");

                XPObjectSpace os = (XPObjectSpace)this.View.ObjectSpace;
                DevExpress.Xpo.Session session = ((XPObjectSpace)View.ObjectSpace).Session;

                School CurSchool = base.ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                AcademicYearMaster CurAcademicYear = base.ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));

                SplashScreenManager.Default.SetWaitFormCaption("Please Wait Data Reloading  ...");

                Func.UpdateStudentFeeDetails(null, null);

              SplashScreenManager.Default.SetWaitFormCaption("Refreshing Data ...");

                // Refresh must come before UpdateView so its row count sees the regenerated data;
                // for an administrator, a non-empty result switches the visible action to Clear.
                os.Refresh();
                UpdateView();
            }
            catch (Exception ex)
            {
                // A failure skips the refresh and UpdateView, leaving the action state as it was.
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                SplashScreenManager.CloseForm(false);
            }
        }

        /// <summary>
        /// Releases the components container only on explicit disposal, then defers to the base
        /// controller.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }
        private IContainer components = null;
        private SimpleAction actioClearRecord;
        private SimpleAction actionExecuteStoreProcedureForCompare;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
