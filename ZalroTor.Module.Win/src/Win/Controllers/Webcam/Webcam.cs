/*
 * Puts a "Take Picture" action on detail views whose layout has a property editor captioned
 * "Photo". The action opens a capture dialog and, on OK, writes the captured photo into that
 * editor and refreshes the view. Visibility is decided once the view's controls exist, because the
 * editors are inspected then.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using System.ComponentModel;


namespace ZalroTor.Module.Win.Controllers.Webcam
{
    public class Webcam : ViewController
    {
        private DevExpress.ExpressApp.Actions.SimpleAction DisplayWebCam;
        private IContainer components = null;
        public Webcam()
        {
            InitializeComponent();
            RegisterActions(components);
            this.TargetViewType = ViewType.DetailView;
        }
        private void DisplayWebCam_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            using (ZalroTor.Module.Win.Webcam.TakePicture_frm webcam = new ZalroTor.Module.Win.Webcam.TakePicture_frm())
            {
                if (webcam.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
                // The target editor is matched by its caption, not its property name, and only the
                // first match receives the photo. If no editor has that caption, nothing is
                // written.
                foreach (DevExpress.ExpressApp.Editors.PropertyEditor pe in ((DevExpress.ExpressApp.DetailView)View).GetItems<DevExpress.ExpressApp.Editors.PropertyEditor>())
                {
                    if (pe.Caption == "Photo")
                    {
                        pe.PropertyValue = webcam.Photo;
                        break;
                    }
                }

                View.Refresh();

            }
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
            // The action starts hidden. It is shown only when a "Photo" editor exists and the
            // current object's runtime type equals the view's object type, so it stays hidden when
            // there is no current object.
            DisplayWebCam.Active.SetItemValue("ObjectType", false); // Disable the action by default

            if (this.TargetViewType != ViewType.DetailView) return;
            if (View.CurrentObject == null) return;
            Type ty;
            foreach (DevExpress.ExpressApp.Editors.PropertyEditor pe in ((DevExpress.ExpressApp.DetailView)View).GetItems<DevExpress.ExpressApp.Editors.PropertyEditor>())
            {
                if (pe.Caption == "Photo")
                {
                    // Comparing the runtime type hides the action when the view shows an object of
                    // a derived type.
                    ty = ((DevExpress.ExpressApp.DetailView)View).CurrentObject.GetType();
                    DisplayWebCam.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == ty);
                    break;
                }
            }

        }

        private void WebCam_Activated(object sender, EventArgs e)
        {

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
            this.components = new System.ComponentModel.Container();
            this.DisplayWebCam = new SimpleAction(this.components);
            // 
            // DisplayWebCam
            // 
            this.DisplayWebCam.Caption = "Take Picture";
            this.DisplayWebCam.Category = "RecordEdit";
            this.DisplayWebCam.ConfirmationMessage = null;
            this.DisplayWebCam.Id = "DisplayWebCam";
            this.DisplayWebCam.ImageName = "Action_ShowItemOnDashboard";
            this.DisplayWebCam.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
            this.DisplayWebCam.ToolTip = null;
            this.DisplayWebCam.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
            this.DisplayWebCam.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.DisplayWebCam_Execute);
            this.Activated += new System.EventHandler(this.WebCam_Activated);
        }
    }
}
