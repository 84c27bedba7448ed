/*
 * Customizes the main application window once it activates: it hooks the window template
 * controller's caption and status-bar events and shows or hides the skin chooser depending on
 * whether the user is an administrator. The caption handler swaps the caption's two parts. The
 * status handler rebuilds the status bar from the current user, their UserAccess record, shared
 * Captions values and the assembly file's write time.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.ExpressApp.SystemModule;
using ZalroTor.Module.BusinessObjects;
using System.Reflection;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.Master;
using System.IO;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Model;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Win;

namespace ZalroTor.Module.Win.Controllers
{
    public class CustomizeWindowController : WindowController
    {
        private WindowTemplateController controller;
        /// <summary>
        /// Created at each activation and kept so the status handler can query UserAccess every
        /// time the status bar refreshes.
        /// </summary>
        private IObjectSpace objectSpace;
        private IContainer components = null;
        public CustomizeWindowController()
        {
            this.TargetWindowType = WindowType.Main;
            this.Activated += CustomizeWindowController_Activated;
        }
        void CustomizeWindowController_Activated(object sender, EventArgs e)
        {
            controller = Frame.GetController<WindowTemplateController>();
            objectSpace = controller.Application.CreateObjectSpace();
            controller.CustomizeWindowCaption +=new EventHandler<CustomizeWindowCaptionEventArgs>(controller_CustomizeWindowCaption);
            controller.CustomizeWindowStatusMessages += new EventHandler<CustomizeWindowStatusMessagesEventArgs>(controller_CustomizeWindowStatusMessages);
            // Active is false if any item is false, so non-administrators lose the skin chooser
            // through a false "Deactivated" item, while administrators add a true item under
            // another key.
            if (!Captions.IsAdministrator) Frame.GetController<ChooseSkinController>().Active.SetItemValue("Deactivated", false);
            else Frame.GetController<ChooseSkinController>().Active.SetItemValue("Activated", true);
        }
        static void controller_CustomizeWindowCaption(object sender, CustomizeWindowCaptionEventArgs e)
        {
            string title = e.WindowCaption.FirstPart;
            // A caption whose first part is "A" and second part is "B" is shown with "B" first and
            // "A" second.
            e.WindowCaption.FirstPart = e.WindowCaption.SecondPart;
            e.WindowCaption.SecondPart = title;
        }
        void controller_CustomizeWindowStatusMessages(object sender, CustomizeWindowStatusMessagesEventArgs e)
        {
            e.StatusMessages.Clear();
            e.StatusMessages.Add("User: " + SecuritySystem.CurrentUserName);
            UserAccess oUA = objectSpace.FindObject<UserAccess>(new BinaryOperator("UserName", SecuritySystem.CurrentUserName)) as UserAccess;
            // If no UserAccess matches the user name, the school and staff lines are left out; if
            // a record exists without staff, the staff line still appears with an empty value.
            if (oUA != null)
            {
                if (oUA.School != null)
                {
                    e.StatusMessages.Add("School : " + oUA.School.FullName);
                }
            }
            e.StatusMessages.Add("Year : " + Captions.GlobalAcademicYear);
            if (oUA != null)
            {
                if (oUA.StaffName == null) e.StatusMessages.Add("Working Staff : ");
                else e.StatusMessages.Add("Working Staff : " + oUA.StaffName.StaffName);
            }
            e.StatusMessages.Add("Login Time : " + Captions.LoginDatetime.ToString());
            string location = Assembly.GetExecutingAssembly().Location;
            // The date shown is the last write time of the executing assembly file, followed by
            // the server and database name.
            DateTime buildDate = new FileInfo(location).LastWriteTime;
            e.StatusMessages.Add("Appli.Dt : " + buildDate.ToString("dd/MMM/yyyy") + "  (" + Captions.Server + "/" + Captions.StrDBName + ")");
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
            components = new Container();
        }
    }
}
