/*
 * Provides a "Reload Stock" action on ClosingStock list views. The action rebuilds stock ledger
 * data through Func.UpdateStockLedger and then refreshes the view's object space so the list shows
 * the result. On activation the controller also shows the list footer only to administrators. A
 * wait form tracks each stage and is closed in the finally block whether the rebuild succeeds or
 * fails.
 */
using System;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using System.ComponentModel;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects;
using System.Windows;
using DevExpress.XtraSplashScreen;
using System.Windows.Forms;
using ZalroTor.Module.BusinessObjects.Stock;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using DevExpress.ExpressApp.Win.Core;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Controllers
{
    public class ResetStockLedger : ViewController
    {
        public ResetStockLedger()
        {
            InitializeComponent();
            RegisterActions(components);

            this.TargetViewType = ViewType.ListView;
            // With TargetObjectType set, the controller activates only on ClosingStock list views,
            // so the Active check in OnActivated is true whenever it runs.
            this.TargetObjectType = typeof(ClosingStock);

            actionExecuteStoreProcedureForCompare = new SimpleAction(this, "Reload Stock", PredefinedCategory.RecordEdit);
            actionExecuteStoreProcedureForCompare.ImageName = "Action_Reload";
            actionExecuteStoreProcedureForCompare.Execute += new SimpleActionExecuteEventHandler(actionExecuteStoreProcedureForCompare_Execute);
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            actionExecuteStoreProcedureForCompare.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(ClosingStock));

            // Writes to the list view's model node, so footer visibility follows
            // Captions.IsAdministrator: true shows the footer, false hides it.
            DevExpress.ExpressApp.Model.IModelListView _targetModel = ((DevExpress.ExpressApp.ListView)base.View).Model;

            if (Captions.IsAdministrator)
                _targetModel.IsFooterVisible = true;
            else _targetModel.IsFooterVisible = false;


        }

        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();

        }

        protected override void OnDeactivated()
        {
            base.OnDeactivated();

        }

        /// <summary>
        /// The rebuild must finish before the refresh; refreshing first would leave the old rows on
        /// screen.
        /// </summary>
        void actionExecuteStoreProcedureForCompare_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            {
                try
                {


                    SplashScreenManager.ShowForm(typeof(WaitForm1));
                    SplashScreenManager.Default.SetWaitFormCaption("Initializing Data Inputs ...");

                    // The view's object space is cast to XPObjectSpace; a non-XPO object space
                    // throws here, and the catch shows the message.
                    XPObjectSpace os = (XPObjectSpace)this.View.ObjectSpace;

                    SplashScreenManager.Default.SetWaitFormCaption("Please Wait Data Reloading  ...");

                    // Null is passed as the only argument; the rebuild itself happens inside Func.
                    Func.UpdateStockLedger(null);

                    SplashScreenManager.Default.SetWaitFormCaption("Refreshing Data ...");

                    // Reloads the objects so the rows and footer totals reflect the rebuilt
                    // ledger.
                    os.Refresh();
                }
                catch (Exception ex)
                {
                    // An error from any step surfaces only as a message box, and the refresh is
                    // skipped in that case.
                    System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
                }
                finally
                {
                    // Closes the wait form in every outcome, after any error message has been
                    // dismissed.
                    SplashScreenManager.CloseForm(false);
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }

        private IContainer components = null;
        private SimpleAction actionExecuteStoreProcedureForCompare;
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
