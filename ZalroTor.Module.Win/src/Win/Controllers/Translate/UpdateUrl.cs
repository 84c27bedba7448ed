/*
 * Adds a "Download" Tools action, active only on Settings views, that offers two ways to fetch an
 * application update. Yes starts an external downloader beside the running executable with one
 * pipe-separated argument. No opens the WebBrowser form on an update page through
 * Captions.AlbetroUrl. Cancel does nothing.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using ZalroTor.Module.BusinessObjects.Settings;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using System.Windows.Forms;
using System.IO;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Win.Controllers.Translate
{
    public class UpdateUrl : ViewController
    {
        private SimpleAction action;
        private IContainer components = null;
        public UpdateUrl()
        {
            InitializeComponent();
            RegisterActions(components);
            action = new SimpleAction(this, "Download", PredefinedCategory.Tools);
            action.ImageName = "BO_Address";
        }

        protected override void OnActivated()
        {
            base.OnActivated();

            // The action is off by default, turned on only for Settings views, and its handler is
            // re-subscribed so that only one subscription exists.
            action.Active.SetItemValue("Download", false);
            if (View.ObjectTypeInfo == null) return;
            if (View.ObjectTypeInfo.Type == typeof(Settings))
            {
                this.action.Active.SetItemValue("Download", true);
                action.Execute -= action_Execute;
                action.Execute += action_Execute;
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
            DialogResult result = XtraMessageBox.Show(UserLookAndFeel.Default, " Automatically Dowload (Yes) / Open Browser (No)  .......? ", "Information!", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
            if (result == DialogResult.Yes)
            {
                // dLocation is the folder of the running executable, where the downloader is
                // expected. uLocation is the destination handed to the downloader, and it falls
                // back to dLocation when Captions.UpdateLocation is null or empty.
                string dLocation = System.Windows.Forms.Application.StartupPath;
                string uLocation;
                if ((Captions.UpdateLocation == "") || (Captions.UpdateLocation == null))
                    uLocation = dLocation;
                else
                    uLocation = Captions.UpdateLocation;

                try
                {
                    // Renames the FTP downloader on first use. If the target already exists or the
                    // source is missing, the move throws and the exception is ignored, so the
                    // existing ZalroTor.Down.exe is started.
                    File.Move(dLocation + "\\" + "ZalroTor.FTPDown.exe", dLocation + "\\" + "ZalroTor.Down.exe");
                }
                catch
                {

                }

                try
                {
                    // The single argument joins three parts with "|": the source from
                    // Captions.AlbetroDownloadUrl, the destination folder, and the file name
                    // LatestExe.rar. If the process fails to start, for example because the
                    // executable is absent, the exception is swallowed and the user sees no
                    // message.
                    System.Diagnostics.Process.Start(dLocation + "\\" + "ZalroTor.Down.exe", Captions.AlbetroDownloadUrl + "|" + uLocation + "|" + "LatestExe.rar");
                }
                catch
                {
                }
            }
            if (result == DialogResult.No)
            {
                // No address is passed to the form itself; the shared Captions.AlbetroUrl is set
                // before the form opens.
                Captions.AlbetroUrl = "ftp://updates.example/latestexe/";

                WebBrowser frm = new WebBrowser();
                frm.WindowState = FormWindowState.Normal;
                frm.ShowDialog();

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
            this.components = new System.ComponentModel.Container();
        }
    }
}
