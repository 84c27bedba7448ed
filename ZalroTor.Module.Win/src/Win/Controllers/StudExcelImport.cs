/*
 * Adds an image-only "Import Wizard" action to detail views that opens a modal import form. The
 * action is shown only while the view's object type is Settings. OnActivated and each selection
 * change call UpdateView to recompute its "ObjectType" activity item. When the action runs, any
 * exception is reported in a message box, and a registered splash screen is then closed.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.XtraSplashScreen;
using DevExpress.ExpressApp.Win.Core;
namespace ZalroTor.Module.Win.Controllers {
    // Summary description for StudExcelImport.
    public class StudExcelImport : DevExpress.ExpressApp.ViewController {
        /// <summary>
        /// Created in the constructor with this controller as owner; its Active list is what
        /// UpdateView toggles.
        /// </summary>
        SimpleAction SA_Admission;
        private System.ComponentModel.IContainer components = null;
        public StudExcelImport() {
            InitializeComponent();
            RegisterActions(components);
            // Target required Views (via the TargetXXX properties).
            TargetViewType = ViewType.DetailView;
            SA_Admission = new SimpleAction(this, "xlImport", DevExpress.Persistent.Base.PredefinedCategory.ListView);
            SA_Admission.Caption = "Import Wizard";
            SA_Admission.ImageName = "BO_Category";
            SA_Admission.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            SA_Admission.Execute += SA_Admission_Execute;
        }
        private void SA_Admission_Activated(object sender, EventArgs e) {
            UpdateView();
        }

        void ObjectSpace_ObjectChanged(object sender, ObjectChangedEventArgs e) {
            if (e.Object is ZalroTor.Module.BusinessObjects.Settings.Settings) {
                UpdateView();
            }
        }
        void ListView_CurrentObjectChanged(object sender, EventArgs e) {
            UpdateView();
        }

       protected override void OnActivated() {
            base.OnActivated();
            // Selection changes rerun the type check, so the action's visibility keeps following
            // the current view.
            View.SelectionChanged += new EventHandler(View_SelectionChanged);
            UpdateView();
        }

        void View_SelectionChanged(object sender, EventArgs e) {
            UpdateView();
        }

        void UpdateView() {
            // Resets to hidden first, so any non-Settings view ends inactive; a Settings detail
            // view ends with "ObjectType" true.
            SA_Admission.Active.SetItemValue("ObjectType", false);
            if (View.ObjectTypeInfo.Type == typeof(ZalroTor.Module.BusinessObjects.Settings.Settings)) {
                SA_Admission.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(ZalroTor.Module.BusinessObjects.Settings.Settings));
            }
        }

        void SA_Admission_Execute(object sender, SimpleActionExecuteEventArgs e) {
            try {

                // ShowDialog blocks until the form closes, so the finally block runs only after
                // the form is closed or failed to open.
                StudExcelImport_frm dc = new StudExcelImport_frm();
                dc.ShowDialog();
            }
            catch (Exception ex) {
                // Errors from creating or showing the form are shown to the user instead of
                // leaving the action handler.
                Messaging.DefaultMessaging.Show("Information", ex.Message);
            }
            finally {
                // Runs after success and failure alike, closing any splash screen still open when
                // a default manager exists.
                if (SplashScreenManager.Default != null)
                    SplashScreenManager.CloseForm();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing) {
            // Managed components are released only on explicit disposal.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
