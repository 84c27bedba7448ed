using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.XtraEditors;
using Xunit;
using ZalroTor.Module.BusinessObjects.Accounts;
using ZalroTor.Module.BusinessObjects.Library;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Payroll;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.Controllers;
using ZalroTor.Module.Win.Controllers.Library;

namespace ZalroTor.Tests
{
    public class SessionTests
    {
        // The school's Settings row has the payroll switch off: the logon makes no payroll year and the payroll
        // menus are hidden. Ticked in the row's detail view (Settings list, Open) and saved, the next start's logon
        // makes the payroll year that CurrentYearId() finds, and the main window shows the payroll menus.
        [Fact]
        public void PayrollSwitchInSettingsMakesThePayrollYearAtTheNextLogon()
        {
            ProgramTests.RunInOwnDomain(SwitchPayrollOnAndLogOnAgain, "admin");
        }
        static bool Shown(Window main, string id)
        {
            var nav = main.GetController<ShowNavigationItemController>().ShowNavigationItemAction;
            return nav.Items.Any(g => g.Active && g.Items.Any(i => i.Id == id && i.Active));
        }
        static void SwitchPayrollOnAndLogOnAgain()
        {
            using (var app = ProgramTests.SetUp())
            {
                app.Logon();
                Assert.False(Captions.HR_Enable);
                Window main = app.ShowMainWindow();
                Assert.False(Shown(main, "ISalaryProcess_ListView"));
                ProgramTests.ShowNavigationItem(main, "Settings_ListView");
                main.GetController<ListViewProcessCurrentObjectController>().ProcessCurrentObjectAction.DoExecute();
                Window window = app.Windows.Last();
                ((CheckEdit)((DetailView)window.View).FindItem("Payroll").Control).Checked = true;
                window.GetController<ModificationsController>().SaveAction.DoExecute();
                Assert.Empty(app.CreateObjectSpace().GetObjects<IGenericYear>());
            }
            using (var app = ProgramTests.SetUp())
            {
                app.Logon();
                Assert.True(Captions.HR_Enable);
                Assert.True(Shown(app.ShowMainWindow(), "ISalaryProcess_ListView"));
                IGenericYear year = app.CreateObjectSpace().FindObject<IGenericYear>(CriteriaOperator.Parse("Oid = CurrentYearId()"));
                Assert.Equal("2026-2027", year.PayYear);
                Assert.Equal(new DateTime(2026, 3, 1), year.StartDate);
                Assert.Equal(new DateTime(2027, 2, 28), year.EndDate);
            }
        }

        // On the LedgerBook list (Accounts, shown with the school's accounts switch on) the finance-year choice
        // offers the years of the academic year's start and end, the logon's year chosen; choosing the other makes
        // it the session's finance year and filters the list by it. The lists are opened from the navigation of the shown
        // main window, the finance years' list (with its row) before the LedgerBook list.
        [Fact]
        public void FinanceYearChoiceOnTheLedgerBookListSwitchesTheYear()
        {
            ProgramTests.RunInOwnDomain(SwitchFinanceYear, "admin");
        }
        static void SwitchFinanceYear()
        {
            using (var app = ProgramTests.SetUp())
            {
                IObjectSpace setup = app.CreateObjectSpace();
                var next = setup.CreateObject<FinanceYearMaster>();
                next.FinanceYear = "2027-2028";
                next.StartYear = 2027;
                next.EndYear = 2028;
                next.StartDate = new DateTime(2027, 3, 1);
                next.EndDate = new DateTime(2028, 2, 29);
                Settings settings = setup.GetObjects<Settings>().Single();
                settings.Accounts = true;
                setup.SetModified(settings);
                setup.CommitChanges();
                app.Logon();

                Window main = app.ShowMainWindow();
                app.MainForm.Show();
                ProgramTests.ShowNavigationItem(main, "FinanceYearMaster_ListView");
                ProgramTests.ShowNavigationItem(main, "LedgerBook_ListView");
                var ledger = (ListView)main.View;
                var choice = (SingleChoiceAction)main.GetController<DisplayFinanceYear>().Actions["AY"];
                Assert.True(choice.IsActive);
                Assert.Equal(new[] { "2026-2027", "2027-2028" }, choice.Items.Select(i => i.Caption).OrderBy(c => c));
                Assert.Equal("2026-2027", choice.SelectedItem.Caption);

                choice.DoExecute(choice.Items.Single(i => i.Caption == "2027-2028"));
                Assert.Equal("2027-2028", Captions.GlobalFinanceYear);
                Assert.Equal(new DateTime(2027, 3, 1), Captions.GlobalFinancialStartDate);
                Assert.Equal(new BinaryOperator("FinanceYearId", next.Oid), ledger.CollectionSource.Criteria["FilterByFinanceYear"]);
                Assert.Equal("2027-2028", app.CreateObjectSpace().FindObject<FinanceYearMaster>(CriteriaOperator.Parse("Oid = CurrentFinanceYearId()")).FinanceYear);
            }
        }

        // A Tax Register row of the earlier finance year, opened from its list after logon, keeps its year:
        // SetFinanceYearId gives the session's year to a new record only.
        [Fact]
        public void RowOfAnEarlierFinanceYearKeepsItsYearWhenOpened()
        {
            ProgramTests.RunInOwnDomain(OpenEarlierYearsTaxRow, "admin");
        }
        static void OpenEarlierYearsTaxRow()
        {
            using (var app = ProgramTests.SetUp())
            {
                IObjectSpace setup = app.CreateObjectSpace();
                var earlier = setup.CreateObject<FinanceYearMaster>();
                earlier.FinanceYear = "2025-2026";
                earlier.StartYear = 2025;
                earlier.EndYear = 2026;
                var row = setup.CreateObject<VATRegister>();
                row.InvoiceNo = "P-17";
                row.FinanceYearId = earlier;
                setup.CommitChanges();
                app.Logon();

                Window main = app.ShowMainWindow();
                ProgramTests.ShowNavigationItem(main, "VATRegister_ListView");
                main.GetController<ListViewProcessCurrentObjectController>().ProcessCurrentObjectAction.DoExecute();
                var view = (DetailView)app.Windows.Last().View;
                Assert.Equal("2025-2026", ((VATRegister)view.CurrentObject).FinanceYearId.FinanceYear);
            }
        }

        // The rights in the user's record reach the session when the main window sets up its navigation: the shipped
        // admin's open the library's Book Reader (shown on the lending list), progress generation and date edits;
        // rescoring, unticked here, stays off.
        [Fact]
        public void RightsInTheUsersRecordReachTheSessionWithTheMainWindow()
        {
            ProgramTests.RunInOwnDomain(TickRightsAndLogOn, "admin");
        }
        static void TickRightsAndLogOn()
        {
            using (var app = ProgramTests.SetUp())
            {
                IObjectSpace os = app.CreateObjectSpace();
                UserAccess admin = os.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", "admin"));
                admin.Rescoring = false;
                admin.Save();
                os.CommitChanges();
                app.Logon();
                Assert.False(Captions.EditBookReader);

                Window main = app.ShowMainWindow();
                Assert.True(Captions.EditBookReader && Captions.ExamProgressGenerate && Captions.GlobalSeqDateChange);
                Assert.False(Captions.Rescore);
                ProgramTests.Show(app, main, app.CreateListView(app.CreateObjectSpace(), typeof(LendingBooks), true));
                Assert.True(main.GetController<LibBarcode>().Actions["Barcode"].IsActive);
            }
        }

        // The logon records its session (user, school, year, login time) and keeps the row's key; closing the
        // main window runs the application's show-view strategy, which stamps the logout on that row and exits.
        [Fact]
        public void LogonRecordsTheSessionAndClosingTheProgramStampsItsLogout()
        {
            ProgramTests.RunInOwnDomain(LogOnAndClose, "admin");
        }
        static void LogOnAndClose()
        {
            using (var app = ProgramTests.SetUp())
            {
                app.Logon();
                IObjectSpace os = app.CreateObjectSpace();
                UserTracking session = os.GetObjects<UserTracking>().Single();
                Assert.Equal("admin", session.LoginUser.UserName);
                Assert.Equal("Demo School", session.SchoolId.Name);
                Assert.Equal("2026-2027", session.AcademicYearId.AcademicYear);
                Assert.Equal(Captions.LoginDatetime, session.LoginDateTime);
                Assert.Contains("(" + session.Oid + ")", Captions.UTOid);
                // An unrestricted user's receipt screens, read by the criteria function through the start's data layer.
                Assert.Single(os.GetObjects<UserAccess>(CriteriaOperator.Parse("CurrentShowReceipt() = ?", "1,2,4,8,16,32,64,128,256,512,1024")));

                app.ShowMainWindow();
                Assert.IsType<MyShowViewStrategy>(app.ShowViewStrategy);
                app.MainForm.Show();
                app.MainForm.Close();
                Assert.Null(app.MainWindow);
            }
        }
    }
}
