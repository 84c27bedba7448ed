using System;
using System.IO;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Security;
using Xunit;
using ZalroTor.Module;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.Controllers;
using ZalroTor.Module.Utils;
using ZalroTor.Win;

namespace ZalroTor.Tests
{
    public class ProgramTests
    {
        // Each run in an application domain of its own, as the program runs: the application's setup registers
        // every business class and leaves the data layer, the session state and the security system set.
        internal static void RunInOwnDomain(CrossAppDomainDelegate run, string password)
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "ZalroTor.Win", "ZalroTor.xml"))) dir = dir.Parent;
            string data = Path.Combine(Path.GetTempPath(), "zalrotor-" + Guid.NewGuid().ToString("N") + ".xml");
            File.Copy(Path.Combine(dir.FullName, "ZalroTor.Win", "ZalroTor.xml"), data);
            AppDomain domain = AppDomain.CreateDomain("ZalroTor.Win", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.SetData("data", data);
                domain.SetData("password", password);
                domain.DoCallBack(run);
            }
            finally
            {
                AppDomain.Unload(domain);
                File.Delete(data);
            }
        }

        // The application set up headless on the copy of the shipped data file, its logon parameters filled
        // as the logon dialog fills them: academic year, school, the user and the password.
        internal static ZalroTorWindowsFormsApplication SetUp()
        {
            var app = new ZalroTorWindowsFormsApplication { ConnectionString = "XpoProvider=InMemoryDataStore;Data Source=" + AppDomain.CurrentDomain.GetData("data") };
            app.Setup();
            var p = (CustomLogonParameters)SecuritySystem.LogonParameters;
            p.ObjectSpace = app.CreateObjectSpace();
            p.AcademicYear = p.AvailableAcademicYear.Single();
            p.School = p.AvailableSchools.Single();
            p.LoginAs = p.AvailableUsers.Single(u => u.UserName == "admin");
            p.Password = (string)AppDomain.CurrentDomain.GetData("password");
            return app;
        }

        // The shipped user logs on through CustomAuthentication, which fills the session state and seeds the
        // year's receipt sequences; on a receipt list the receipt-cancel choice filters the list by its item.
        [Fact]
        public void ShippedUserLogsOnAndReceiptCancelChoiceFiltersTheReceiptList()
        {
            RunInOwnDomain(LogOnAndFilterReceipts, "admin");
        }
        static void LogOnAndFilterReceipts()
        {
            using (var app = SetUp())
            {
                app.Logon();
                Assert.Equal("admin", SecuritySystem.CurrentUserName);
                Assert.True(Captions.IsAdministrator);
                Assert.Equal("2026-2027", Captions.GlobalFinanceYear);
                IObjectSpace os = app.CreateObjectSpace();
                Assert.Equal(new[] { "SA", "SA", "SA", "TF", "TU", "HM" }.OrderBy(x => x), os.GetObjects<Sequence>().Where(s => s.PreFixCode != null).Select(s => s.PreFixCode).OrderBy(x => x));

                Window main = app.ShowMainWindow();
                ListView receipts = app.CreateListView(os, typeof(FeeReceipt), true);
                main.SetView(receipts);
                var choice = (SingleChoiceAction)main.GetController<DisplayReceipt_Cancel>().Actions["ReceiptCancel"];
                Assert.True(choice.Active);
                Assert.Equal("([Cancel] = 0) Or ([Cancel] Is Null)", receipts.CollectionSource.Criteria["FilterByStatus"].ToString());

                choice.DoExecute(choice.Items.Single(i => (string)i.Data == "1"));
                Assert.Equal("[Cancel] = 1", receipts.CollectionSource.Criteria["FilterByStatus"].ToString());
                choice.DoExecute(choice.Items.Single(i => (string)i.Data == "All"));
                Assert.Null(receipts.CollectionSource.Criteria["FilterByStatus"]);
            }
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            RunInOwnDomain(LogOnWithWrongPassword, "wrong");
        }
        static void LogOnWithWrongPassword()
        {
            using (var app = SetUp())
            {
                var e = Assert.Throws<AuthenticationException>(() => app.Logon());
                Assert.Equal("Password mismatch.", e.Message);
                Assert.False(SecuritySystem.IsAuthenticated);
            }
        }
    }
}
