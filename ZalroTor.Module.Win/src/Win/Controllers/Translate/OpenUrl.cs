/*
 * Adds two Tools actions that open web pages. "Translate" has no activation condition in this
 * class and shows its page in the app's WebBrowser form. "EMIS" is active only for StudentSection
 * views and hands its page to the system default browser. Both pass the address through the shared
 * static Captions.AlbetroUrl.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using ZalroTor.Module.BusinessObjects.Settings;
using System.ComponentModel;
using System.Windows.Forms;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Win.Controllers.Translate
{
    public class OpenUrl : ViewController
    {
        private SimpleAction action1;
        private IContainer components = null;
        public OpenUrl()
        {
            InitializeComponent();
            RegisterActions(components);
            // The Translate action is created in code and its handler is attached once here, not
            // in OnActivated.
            var action = new SimpleAction(this, "Translate", PredefinedCategory.Tools);
            action.ImageName = "BO_Country_v92";
            action.Execute += action_Execute;
            action1 = new SimpleAction(this, "EMIS", PredefinedCategory.Tools);
            action1.ImageName = "BO_Country_v92";
        }
        protected override void OnActivated()
        {
            base.OnActivated();

            // EMIS is switched off at the start of every activation, so it stays hidden for every
            // other view, including views with no type info.
            action1.Active.SetItemValue("EMIS", false);

            if (View.ObjectTypeInfo == null) return;
            if (View.ObjectTypeInfo.Type == typeof(StudentSection))
            {
                this.action1.Active.SetItemValue("EMIS", true);
                // The handler is removed before it is added, so exactly one subscription exists
                // even though OnActivated runs on every activation.
                action1.Execute -= action1_Execute;
                action1.Execute += action1_Execute;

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
        private void action_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // The browser form is given no address directly; the shared Captions.AlbetroUrl is
            // set before it opens.
            Captions.AlbetroUrl = "https://translate.google.com/#en/ta/Welcomes to Sample Company";

            WebBrowser frm = new WebBrowser();
            frm.WindowState = FormWindowState.Normal;
            frm.ShowDialog();
        }
        private void action1_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            Captions.AlbetroUrl = "https://emis.tnschools.gov.in/accounts/login/?next=/";
            // Opens the page in the system default browser, not the in-app form.
            // Captions.AlbetroUrl keeps this value afterwards.
            System.Diagnostics.Process.Start(Captions.AlbetroUrl);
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
        }
    }
}
