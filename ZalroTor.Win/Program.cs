using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Win
{
    static class Program
    {
        /// <summary>
        /// The main program: sets up the application with the module's logon and starts it.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The workstation that logon records (DataLocation) and the data-input criteria function looks up.
            Captions.SystemName = Environment.MachineName;
            Captions.IPAdd = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork)?.ToString() ?? "";
            // The desktop program (controllers branch on the mode the program runs in).
            Captions.XAFRunningType = XAFModeType.Desktop;
            ZalroTorWindowsFormsApplication winApplication = new ZalroTorWindowsFormsApplication();
            if (ConfigurationManager.ConnectionStrings["ConnectionString"] != null)
            {
                winApplication.ConnectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;
            }
            try
            {
                winApplication.Setup();
                winApplication.Start();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, winApplication.Title);
            }
        }
    }
}
