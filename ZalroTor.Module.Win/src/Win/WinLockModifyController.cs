/*
 * Sets frame actions according to the status of the current academic year, for every view except a
 * fixed list of dashboard, password and lookup views. When the year is open for entry, New, Delete
 * and all three save actions are switched off. When it is running, New, Delete and Save-and-New
 * are switched off, while Save and Save-and-Close are switched on. Any other status leaves the
 * actions as they are. Any exception in this step, such as a missing year or controller, is
 * swallowed.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win.SystemModule;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp.Security;
using DevExpress.Data.Filtering;

namespace ZalroTor.Module.Win
{
    public class WinLockModifyController : ViewController
    {
        private System.ComponentModel.IContainer components = null;

        public WinLockModifyController()
        {
            InitializeComponent();
            RegisterActions(components);
        }
        protected override void OnActivated()
        {
            base.OnActivated();    
         

            // The excluded ids are the dashboard list, the two password dialogs, and the school,
            // academic year and user lookups; their actions are not touched here.
            if (View.Id != "DashboardName_ListView" && View.Id != "ChangePasswordOnLogonParameters_DetailView" && View.Id != "School_LookupListView" && View.Id != "AcademicYearMaster_LookupListView" && View.Id != "ResetPasswordParameters_DetailView" && View.Id != "UserAccess_LookupListView")
            {
                // The academic year comes from the criteria function CurrentAcademicYearId,
                // evaluated in the view's object space.
                var Objects = View.ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                try
                {
                    if (Objects.Status == eAcademicYearStatus.OpenforEntry)
                    {
                        // Each SetItemValue writes a named key into the action's Active list, and
                        // the action is active only when every key is true. A false here therefore
                        // hides the action whatever other controllers set, while true only lifts
                        // this controller's own key.
                        Frame.GetController<DeleteObjectsViewController>().DeleteAction.Active.SetItemValue("DeleteActionHide", false);
                        Frame.GetController<WinNewObjectViewController>().NewObjectAction.Active.SetItemValue("NewActionHide", false);
                        Frame.GetController<WinModificationsController>().SaveAction.Active.SetItemValue("SaveHide", false);
                        Frame.GetController<WinModificationsController>().SaveAndCloseAction.Active.SetItemValue("SaveCloseHide", false);
                        Frame.GetController<WinModificationsController>().SaveAndNewAction.Active.SetItemValue("SaveNewHide", false);
                    }
                    else if (Objects.Status == eAcademicYearStatus.Running)
                    {
                        Frame.GetController<DeleteObjectsViewController>().DeleteAction.Active.SetItemValue("DeleteActionHide", false);
                        Frame.GetController<WinNewObjectViewController>().NewObjectAction.Active.SetItemValue("NewActionHide", false);
                        Frame.GetController<WinModificationsController>().SaveAction.Active.SetItemValue("SaveHide", true);
                        Frame.GetController<WinModificationsController>().SaveAndCloseAction.Active.SetItemValue("SaveCloseHide", true);
                        Frame.GetController<WinModificationsController>().SaveAndNewAction.Active.SetItemValue("SaveNewHide", false);

                    }
                }
                catch { }
            }
        }

        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }

        protected override void OnDeactivated()
        {
            base.OnDeactivated();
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
