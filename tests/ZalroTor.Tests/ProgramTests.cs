using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Reports;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Win.Layout;
using DevExpress.Persistent.Base.ReportsV2;
using DevExpress.Persistent.BaseImpl;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Preview;
using Xunit;
using ZalroTor.Module;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.Controllers;
using ZalroTor.Module.Win.Controllers;
using ZalroTor.Module.Win.Controllers.ReportV2;
using ZalroTor.Module.Win.Controllers.Section;
using ZalroTor.Module.Win.Design_Report.Controller;
using ZalroTor.Module.Utils;
using ZalroTor.Win;

namespace ZalroTor.Tests
{
    public class ProgramTests
    {
        // Each run in an application domain of its own, as the program runs: the application's setup registers
        // every business class and leaves the data layer, the session state and the security system set.
        internal static void RunInOwnDomain(CrossAppDomainDelegate run, string password, string config = null)
        {
            AppDomainSetup setup = AppDomain.CurrentDomain.SetupInformation;
            if (config != null) setup.ConfigurationFile = config;
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "ZalroTor.Win", "ZalroTor.xml"))) dir = dir.Parent;
            string data = Path.Combine(Path.GetTempPath(), "zalrotor-" + Guid.NewGuid().ToString("N") + ".xml");
            File.Copy(Path.Combine(dir.FullName, "ZalroTor.Win", "ZalroTor.xml"), data);
            AppDomain domain = AppDomain.CreateDomain("ZalroTor.Win", null, setup);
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
                Show(app, main, receipts);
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

        // A view shown in the main window as the navigation shows one: with view controllers made for it.
        internal static void Show(XafApplication app, Window main, View view)
        {
            app.ShowViewStrategy.ShowView(new ShowViewParameters(view) { TargetWindow = TargetWindow.Current }, new ShowViewSource(main, null));
        }

        // New in a detail view's nested list (its own toolbar's New): the new row's detail view.
        internal static DetailView NewRow(XafApplication app, DetailView master, string collection)
        {
            var rowNew = ((ListPropertyEditor)master.FindItem(collection)).Frame.GetController<NewObjectViewController>().NewObjectAction;
            rowNew.DoExecute(rowNew.Items.Single());
            return (DetailView)app.Windows.Last().View;
        }

        // List → New: the new record's detail view, in a window of its own.
        static DetailView New(XafApplication app, Window main, string listViewId)
        {
            ShowNavigationItem(main, listViewId);
            SingleChoiceAction newAction = main.GetController<NewObjectViewController>().NewObjectAction;
            newAction.DoExecute(newAction.Items.Single());
            return (DetailView)app.Windows.Last().View;
        }

        // The main window's navigation item of a list, run as a click on it does.
        internal static void ShowNavigationItem(Window main, string id)
        {
            var nav = main.GetController<ShowNavigationItemController>().ShowNavigationItemAction;
            nav.DoExecute(nav.Items.SelectMany(g => g.Items).Single(i => i.Id == id));
        }

        // Homework → New opens a detail view laid out in the layout manager's LayoutControl; the title typed into its
        // editor and Save store the homework, its hidden school, academic year and data input filled by the module's
        // SetSchoolId, SetAcademicYearId and SetDataInput from the logged-on session.
        [Fact]
        public void NewHomeworkIsSavedThroughItsEditorsWithTheSessionsSchoolYearAndDataInput()
        {
            RunInOwnDomain(SaveNewHomework, "admin");
        }
        static void SaveNewHomework()
        {
            using (var app = SetUp())
            {
                app.Logon();
                Window main = app.ShowMainWindow();
                DetailView view = New(app, main, "HomeWorkEntry_ListView");
                Window window = app.Windows.Last();
                Assert.Same(((WinLayoutManager)view.LayoutManager).Container, view.Control);
                Assert.Equal("Views", view.Model.Parent.ToString());

                var title = (PropertyEditor)view.FindItem("Title");
                ((System.Windows.Forms.Control)title.Control).Text = "Fractions, exercise 4";
                Assert.Null(view.FindItem("SchoolId").Control);
                window.GetController<ModificationsController>().SaveAction.DoExecute();

                IObjectSpace os = app.CreateObjectSpace();
                HomeWorkEntry saved = os.GetObjects<HomeWorkEntry>().Single();
                Assert.Equal("Fractions, exercise 4", saved.Title);
                Assert.Equal("Demo School", saved.SchoolId.Name);
                Assert.Equal("2026-2027", saved.AcademicYearId.AcademicYear);
                Assert.Same(os.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()")), saved.DataInput);
            }
        }

        static void Type(DetailView view, string member, string text) => ((System.Windows.Forms.Control)((PropertyEditor)view.FindItem(member)).Control).Text = text;
        // The entry of the given name chosen in an enumeration's drop-down.
        static void Pick(DetailView view, string member, string name)
        {
            var editor = (ComboBoxEdit)((PropertyEditor)view.FindItem(member)).Control;
            editor.EditValue = editor.Properties.Items.Cast<object>().Single(i => i.ToString() == name);
        }
        static void Save(XafApplication app) => app.Windows.Last().GetController<ModificationsController>().SaveAction.DoExecute();
        // Class I of the school, in a class room.
        static ClassMaster ClassOne(IObjectSpace os)
        {
            var classroom = os.CreateObject<ERPMaster>();
            classroom.MasterName = ERPMaster.ERPMasterName.RoomCategory; classroom.ShortName = "CR"; classroom.Description = "Class Room";
            var one = os.CreateObject<ClassMaster>();
            one.ClassName = "I"; one.SchoolId = os.FindObject<School>(null); one.RoomCategory = classroom;
            return one;
        }

        // The school's staff keep the application statuses (constant group 6) in Constant Info; Student Master → New:
        // the application (status A, which its save gave it) chosen in its lookup, the admission number typed and the
        // class chosen; Save stores the student with the session's school, academic year and data input, marks the
        // application admitted, and the student is there after a restart.
        [Fact]
        public void NewStudentIsSavedThroughItsEditorsFromAnApplication()
        {
            RunInOwnDomain(SaveNewStudent, "admin");
        }
        static void SaveNewStudent()
        {
            using (var app = SetUp())
            {
                app.Logon();
                Window main = app.ShowMainWindow();

                DetailView status = New(app, main, "ConstantInfo_ListView");
                Pick(status, "constantName", "ApplicationStatus");
                Type(status, "ShortDesc", "A");
                Type(status, "Description", "Applied");
                Save(app);

                IObjectSpace os = app.CreateObjectSpace();
                FeesTests.Constant(os, 6, "Adm", "Admitted");
                FeesTests.Constant(os, 34, "N", "Newly Admitted");
                FeesTests.Constant(os, 34, "A", "Active");
                var one = ClassOne(os);
                os.CommitChanges();
                var application = os.CreateObject<StudentApplication>();
                application.ApplicationNo = "AP1"; application.Title = StudTitle.Boy; application.FirstName = "Arun"; application.LastName = "Kumar"; application.Birthday = new DateTime(2020, 6, 1);
                application.Gender = FeesTests.Constant(os, 109, "M", "Male"); application.ClassApplied = one; application.SchoolId = one.SchoolId;
                application.AcademicYearId = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                application.DataInput = os.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                os.CommitChanges();

                DetailView student = New(app, main, "StudentMaster_ListView");
                FeesTests.Choose(student, "ApplicationNo", (StudentApplication a) => a.ApplicationNo == "AP1");
                Type(student, "AdmissionNo", "ADM1");
                FeesTests.Choose(student, "ClassJoined", (ClassMaster c) => c.ClassName == "I");
                Save(app);
            }
            using (var app = FeesTests.Restart("2026-2027"))
            {
                IObjectSpace os = app.CreateObjectSpace();
                StudentMaster saved = os.GetObjects<StudentMaster>().Single();
                Assert.Equal("ADM1 Arun  Kumar I", string.Join(" ", saved.AdmissionNo, saved.StudentName, saved.ClassJoined.ClassName));
                Assert.Equal("Demo School", saved.SchoolId.Name);
                Assert.Equal("2026-2027", saved.AcademicYearJoined.AcademicYear);
                Assert.Same(os.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()")), saved.DataInput);
                Assert.Equal("Adm", saved.ApplicationNo.ApplicationStatus.ShortDesc);
            }
        }

        // The school's staff make a fee month in Constant Info, choosing its group (Month, 50) in the group editor;
        // Settings → Fee structure → New with Fee Type Month: the Fee Index lookup offers that month, and Save stores
        // the monthly fee.
        [Fact]
        public void MonthMadeInConstantInfoIsTheFeeIndexOfAMonthlyFeeStructure()
        {
            RunInOwnDomain(SaveMonthlyFeeStructure, "admin");
        }
        static void SaveMonthlyFeeStructure()
        {
            using (var app = SetUp())
            {
                app.Logon();
                Window main = app.ShowMainWindow();

                DetailView month = New(app, main, "ConstantInfo_ListView");
                Pick(month, "constantName", "Month");
                Type(month, "ShortDesc", "Jun");
                Type(month, "Description", "June");
                Save(app);

                IObjectSpace os = app.CreateObjectSpace();
                var one = ClassOne(os);
                var fee = os.CreateObject<FeeMaster>();
                fee.FeeName = "Tuition Fee"; fee.StudentWiseFee = FeesTests.Constant(os, 29, "N", "No"); fee.SchoolId = one.SchoolId;
                os.CommitChanges();

                DetailView structure = New(app, main, "FeeStructure_ListView");
                FeesTests.Choose(structure, "ClassName", (ClassMaster c) => c.ClassName == "I");
                Pick(structure, "FeeType", "Month");
                FeesTests.Choose(structure, "FeeIndex", (ConstantInfo c) => c.Description == "June");
                FeesTests.Choose(structure, "FeeName", (FeeMaster f) => f.FeeName == "Tuition Fee");
                Type(structure, "Amount", "800");
                Save(app);
            }
            using (var app = FeesTests.Restart("2026-2027"))
            {
                FeeStructure saved = app.CreateObjectSpace().GetObjects<FeeStructure>().Single();
                Assert.Equal("I Month June Tuition Fee 800", string.Join(" ", saved.ClassName.ClassName, saved.FeeType, saved.FeeIndex.Description, saved.FeeName.FeeName, saved.Amount));
            }
        }

        // New from the navigation opens the flat fee and sales-bill collection rows (the data location set as the text
        // the fee row keeps), a store return's line without its return yet, and a bus-stop landmark, whose main bus
        // stop lookup, entered, names the bus-stop group for an entry made from it.
        [Fact]
        public void NewOpensTheCollectionRowsAReturnLineAndALandmarkWithItsBusStopGroup()
        {
            RunInOwnDomain(OpenNewRecords, "admin");
        }
        static void OpenNewRecords()
        {
            using (var app = SetUp())
            {
                app.Logon();
                Window main = app.ShowMainWindow();
                var location = app.CreateObjectSpace().FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                Assert.Equal(location.SystemRef, ((FeeCollection)New(app, main, "FeeCollection_ListView").CurrentObject).DataInput);
                Assert.IsType<SalesBillCollection>(New(app, main, "SalesBillCollection_ListView").CurrentObject);
                Assert.Null(((ZalroTor.Module.BusinessObjects.Stock.ItemIssueReturnDetail)New(app, main, "ItemIssueReturnDetail_ListView").CurrentObject).ReturnNo);

                var busStop = (System.Windows.Forms.Control)((PropertyEditor)New(app, main, "Landmark_ListView").FindItem("MainBusStop")).Control;
                typeof(System.Windows.Forms.Control).GetMethod("OnEnter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(busStop, new object[] { EventArgs.Empty });
                Assert.Equal(36, Captions.ERPMAsterID);
            }
        }

        // A list opened from the navigation gets view controllers made as it opens, after the main window's
        // HideItemWindowController set the session's flags from the user's rights: for a user allowed rescoring,
        // StudentScore, made then, has its ReScore action.
        [Fact]
        public void NavigationListGetsControllersMadeAfterTheSessionFlagsAreSet()
        {
            RunInOwnDomain(OpenListAfterLogon, "admin");
        }
        static void OpenListAfterLogon()
        {
            using (var app = SetUp())
            {
                IObjectSpace rights = app.CreateObjectSpace();
                var admin = rights.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = 'admin'"));
                admin.Rescoring = true;
                rights.SetModified(admin);
                rights.CommitChanges();
                app.Logon();
                Window main = app.ShowMainWindow();
                Assert.Null(main.GetController<ZalroTor.Module.Controllers.CBSE.StudentScore>().Actions["ReScore"]);
                ShowNavigationItem(main, "HomeWorkEntry_ListView");
                Assert.NotNull(main.GetController<ZalroTor.Module.Controllers.CBSE.StudentScore>().Actions["ReScore"]);
            }
        }

        // Stock Reports on the Item list shows its dialog over a StockParameters detail view; "With Value" ticked and
        // Preview (its OK) run the action's handler, which previews the stock value report and keeps the dialog open
        // until Cancel.
        [Fact]
        public void StockReportsDialogPreviewsTheReportItsParametersChoose()
        {
            RunInOwnDomain(PreviewStockReport, "admin");
        }
        static void PreviewStockReport()
        {
            using (var app = SetUp())
            {
                app.Logon();
                Window main = app.ShowMainWindow();
                ShowNavigationItem(main, "ItemMaster_ListView");
                var stockReports = (PopupWindowShowAction)main.GetController<ShowCustomXtraReport>().Actions["StockReports"];
                string preview = null;
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    HostWindowForm dialog = System.Windows.Forms.Application.OpenForms.OfType<HostWindowForm>().SingleOrDefault(f => f.Window.View?.CurrentObject is StockParameters);
                    if (dialog == null) return;
                    var view = (DetailView)dialog.Window.View;
                    var shown = System.Windows.Forms.Application.OpenForms.OfType<PrintPreviewFormEx>().SingleOrDefault();
                    System.Windows.Forms.Button Button(string text) => dialog.Toolbar.Controls.OfType<System.Windows.Forms.Button>().Single(b => b.Text == text);
                    if (shown == null && preview == null)
                    {
                        ((CheckEdit)view.FindItem("WithValue").Control).Checked = true;
                        Button("Preview").PerformClick();
                    }
                    else if (shown != null)
                    {
                        preview = shown.PrintingSystem.Lines.First();
                        shown.Close();
                        Button("Cancel").PerformClick();
                        timer.Stop();
                    }
                };
                timer.Start();
                stockReports.ShowPopupWindow();
                Assert.Equal("Overall Stock Value", preview);
                Assert.True(Captions.DeptStock);
                Assert.False(Captions.ShowQty);  // Cancel closed the dialog through the action's Cancel handler
            }
        }

        // "Convert V2" on the stored v1 reports' list carries the v1 report's filter into the v2 report's data source;
        // the v2 reports' list then opens, its layout bytes shown as no image.
        [Fact]
        public void ConvertV2KeepsTheV1ReportsFilterAndTheV2ListOpens()
        {
            RunInOwnDomain(ConvertReportWithFilter, "admin");
        }
        static void ConvertReportWithFilter()
        {
            using (var app = SetUp())
            {
                app.Logon();
                IObjectSpace seed = app.CreateObjectSpace();
                var report = new XafReport { DisplayName = "Demo school only", DataType = typeof(School) };
                report.Filtering.Filter = "[Name] = 'Demo School'";
                seed.CreateObject<ReportData>().SaveReport(report);
                seed.CommitChanges();

                Window main = app.ShowMainWindow();
                ListView reports = app.CreateListView(app.CreateObjectSpace(), typeof(ReportData), true);
                Show(app, main, reports);
                ((SimpleAction)main.GetController<ConvertV1toV2>().Actions["ConvertV2"]).DoExecute();
                reports.ObjectSpace.CommitChanges();

                ListView converted = app.CreateListView(app.CreateObjectSpace(), typeof(ReportDataV2), true);
                Show(app, main, converted);
                Assert.Equal(10, ((GridListEditor)converted.Editor).GridView.RowCount);  // with the module's nine bundled reports
                var source = (CollectionDataSource)ReportDataProvider.ReportsStorage.LoadReport(converted.CollectionSource.List.Cast<ReportDataV2>().Single(r => r.DisplayName == "Demo school only")).DataSource;
                Assert.Equal(typeof(School).FullName, source.ObjectTypeName);
                Assert.Equal("[Name] = 'Demo School'", source.CriteriaString);
            }
        }

        // The dialog or message of type T with the caption, when it shows, answered as the user answers it; an exception
        // in the answer closes it and is kept for the test.
        static Func<Exception> WhenShown<T>(string caption, Action<T> answer) where T : System.Windows.Forms.Form
        {
            Exception error = null;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = System.Windows.Forms.Application.OpenForms.OfType<T>().FirstOrDefault(f => caption == null || f.Text == caption);
                if (form == null) return;
                timer.Stop();
                try { answer(form); }
                catch (Exception ex) { error = ex; form.Close(); }
            };
            timer.Start();
            return () => error;
        }
        // xunit's assertion exceptions do not cross application domains; their text does.
        internal static void Reported(Action test)
        {
            try { test(); }
            catch (Exception e) { throw new Exception(e.ToString()); }
        }
        // The text a message box shows (Mono's message form holds it in msgbox_text).
        static string MessageText(System.Windows.Forms.Form message) => (string)message.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(message);
        static System.Windows.Forms.Control Named(System.Windows.Forms.Form form, string name) => form.Controls.Find(name, true).Single();

        // A class room of the school with its section A, as the school's staff keep them.
        static ClassMaster ClassRoom(IObjectSpace os, School school, string name)
        {
            var room = os.CreateObject<ERPMaster>();
            room.MasterName = ERPMaster.ERPMasterName.RoomCategory; room.ShortName = "CR"; room.Description = "Class Room";
            var c = os.CreateObject<ClassMaster>();
            c.ClassName = name; c.SchoolId = school; c.RoomCategory = room;
            var a = os.CreateObject<SectionMaster>();
            a.ClassID = c; a.SectionName = "A"; a.MaxStudent = 40; a.Medium = FeesTests.Constant(os, 139, "E", "English");
            return c;
        }

        // A boy admitted to the class in the year from his application; admitted this year, his save places him in the
        // class without a section (status N).
        static StudentMaster Admit(IObjectSpace os, ClassMaster c, AcademicYearMaster year, string no)
        {
            var application = os.CreateObject<StudentApplication>();
            application.ApplicationNo = "AP" + no; application.Title = StudTitle.Boy; application.FirstName = "Boy"; application.LastName = no; application.Birthday = new DateTime(2020, 6, 1);
            application.Gender = os.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 109"));
            application.ClassApplied = c; application.SchoolId = c.SchoolId; application.AcademicYearId = year;
            application.DataInput = os.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
            os.CommitChanges();
            var student = os.CreateObject<StudentMaster>();
            student.ApplicationNo = application; student.AdmissionNo = no; student.ClassJoined = c; student.SchoolId = c.SchoolId;
            student.AcademicYearJoined = year; student.DataInput = application.DataInput;
            os.CommitChanges();
            return student;
        }

        static AcademicYearMaster ThisYear(IObjectSpace os) => os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));

        // Student Section → Section Alloted: class I chosen in the dialog lists its two students without a section (the
        // check columns show Images\Check.png), A ticked for AD1 and Ok: AD1 is in I-A, AD2 still waits for a section.
        [Fact]
        public void SectionAllotedDialogAllotsTheTickedSection()
        {
            RunInOwnDomain(AllotSection, "admin");
        }
        static void AllotSection()
        {
            Reported(() =>
            {
                using (var app = SetUp())
                {
                    app.Logon();
                    IObjectSpace os = app.CreateObjectSpace();
                    FeesTests.Constant(os, 34, "N", "Newly Admitted"); FeesTests.Constant(os, 34, "A", "Active"); FeesTests.Constant(os, 109, "M", "Male");
                    ClassMaster one = ClassRoom(os, os.FindObject<School>(null), "I");
                    os.CommitChanges();
                    Admit(os, one, ThisYear(os), "AD1"); Admit(os, one, ThisYear(os), "AD2");

                    Window main = app.ShowMainWindow();
                    ShowNavigationItem(main, "StudentSection_ListView");
                    int listed = 0;
                    var dialog = WhenShown<ShowSectionAlloted>(null, f =>
                    {
                        f.comboBoxEdit1.SelectedItem = "I";
                        listed = f.gvStud.RowCount - 1;  // the grid's last row is blank
                        f.gvStud.SetRowCellValue(Enumerable.Range(0, listed).Single(r => (string)f.gvStud.GetRowCellValue(r, "Admin No") == "AD1"), "A", true);
                        ((System.Windows.Forms.Button)Named(f, "btnOk")).PerformClick();
                    });
                    string done = null;
                    WhenShown<System.Windows.Forms.Form>("Sucess", f => { done = MessageText(f); f.Close(); });
                    ((SimpleAction)main.GetController<SectionAlloted>().Actions["SectionAlloted"]).DoExecute();
                    Assert.Null(dialog());
                    Assert.Equal(2, listed);
                    Assert.Equal("New Student Section Alloted Sucessfully Generated...!", done);

                    var sections = app.CreateObjectSpace().GetObjects<StudentSection>().OrderBy(s => s.StudentName.AdmissionNo);
                    Assert.Equal(new[] { "AD1 I A A", "AD2 I  N" }, sections.Select(s => string.Join(" ", s.StudentName.AdmissionNo, s.ClassName.ClassName, s.SectionName?.SectionName, s.Status.ShortDesc)));
                }
            });
        }

        // Sibling Details → New: the sibling chosen in its lookup and Save; the record is there after a restart.
        [Fact]
        public void SiblingRecordIsSavedAndLasts()
        {
            RunInOwnDomain(SaveSibling, "admin");
        }
        static void SaveSibling()
        {
            Reported(() =>
            {
                using (var app = SetUp())
                {
                    app.Logon();
                    IObjectSpace os = app.CreateObjectSpace();
                    FeesTests.Constant(os, 34, "N", "Newly Admitted"); FeesTests.Constant(os, 34, "A", "Active"); FeesTests.Constant(os, 109, "M", "Male");
                    ClassMaster one = ClassRoom(os, os.FindObject<School>(null), "I");
                    os.CommitChanges();
                    Admit(os, one, ThisYear(os), "AD1");

                    DetailView view = New(app, app.ShowMainWindow(), "SiblingDetails_ListView");
                    FeesTests.Choose(view, "SiblingName", (StudentMaster s) => s.AdmissionNo == "AD1");
                    app.Windows.Last().GetController<ModificationsController>().SaveAction.DoExecute();
                }
                using (var app = FeesTests.Restart("2026-2027"))
                {
                    Assert.Equal("AD1", app.CreateObjectSpace().GetObjects<SiblingDetails>().Single().SiblingName.AdmissionNo);
                }
            });
        }

        // Student Master → Student Transfer: B7 of the branch school's I-A last year chosen in the dialog, with this school's
        // class II and the new admission number A9, which this school gave a student last year: refused; with T1 instead,
        // Transfer admits him here as T1 in class II this year (his application copied) and records the transfer in.
        [Fact]
        public void StudentTransfersFromABranchSchool()
        {
            RunInOwnDomain(TransferFromBranch, "admin");
        }
        static void TransferFromBranch()
        {
            Reported(() =>
            {
                using (var app = SetUp())
                {
                    app.Logon();
                    IObjectSpace os = app.CreateObjectSpace();
                    FeesTests.Constant(os, 34, "N", "Newly Admitted"); FeesTests.Constant(os, 109, "M", "Male");
                    ConstantInfo active = FeesTests.Constant(os, 34, "A", "Active");
                    var branch = os.CreateObject<School>();
                    branch.Name = branch.FullName = branch.DisplayName = "Branch School";
                    var last = os.CreateObject<AcademicYearMaster>();
                    last.StartYear = 2025; last.EndYear = 2026;
                    ClassMaster there = ClassRoom(os, branch, "I");
                    ClassMaster two = ClassRoom(os, os.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()")), "II");
                    os.CommitChanges();
                    StudentMaster boy = Admit(os, there, last, "B7");
                    Admit(os, two, last, "A9");
                    var placed = os.CreateObject<StudentSection>();
                    placed.StudentName = boy; placed.ClassName = there; placed.SectionName = there.Sections.Single();
                    placed.AcademicYearId = last; placed.SchoolId = branch; placed.Status = active;
                    os.CommitChanges();

                    Window main = app.ShowMainWindow();
                    ShowNavigationItem(main, "StudentMaster_ListView");
                    string refused = null, done = null;
                    var dialog = WhenShown<StudInterTransfer_frm>(null, f =>
                    {
                        f.cboClass.SelectedItem = "I";
                        f.cboSection.SelectedItem = "A";
                        f.cboAdmissionNo.SelectedItem = "B7";
                        f.cboToClass.SelectedItem = "II";
                        Named(f, "txtNewAdmNo").Text = "A9";
                        WhenShown<System.Windows.Forms.Form>("OK", m => { refused = MessageText(m); m.Close(); });
                        ((System.Windows.Forms.Button)Named(f, "btnOk")).PerformClick();
                        Assert.Equal("New Admission No already in use...", refused);
                        Named(f, "txtNewAdmNo").Text = "T1";
                        WhenShown<System.Windows.Forms.Form>("OK", m => { done = MessageText(m); m.Close(); });
                        ((System.Windows.Forms.Button)Named(f, "btnOk")).PerformClick();
                    });
                    ((SimpleAction)main.GetController<StudInterTransfer>().Actions["StudentTransfer"]).DoExecute();
                    Assert.Null(dialog());
                    Assert.Equal("Boy  B7 From Branch School(2025-2026) To (2026-2027)  Transferred....!", done);

                    IObjectSpace fresh = app.CreateObjectSpace();
                    var moved = fresh.FindObject<StudentSection>(CriteriaOperator.Parse("StudentName.AdmissionNo = 'T1'"));
                    Assert.Equal("Demo School Demo School II 2026-2027 N", string.Join(" ", moved.StudentName.SchoolId.Name, moved.SchoolId.Name, moved.ClassName.ClassName, moved.AcademicYearId.AcademicYear, moved.Status.ShortDesc));
                    Assert.Equal("T1 Boy  B7", moved.StudentName.ApplicationNo.ApplicationNo + " " + moved.StudentName.StudentName);
                    var transfer = fresh.GetObjects<ZalroTor.Module.BusinessObjects.Fees.StudentTransferForReceipt>().Single();
                    Assert.Equal("B7 In II", string.Join(" ", transfer.StudentName.StudentName.AdmissionNo, transfer.Mode, transfer.ToClass.ClassName));
                    Assert.Equal("Boy  A9", fresh.GetObjects<StudentMaster>(CriteriaOperator.Parse("AdmissionNo = 'A9'")).Single().StudentName);
                }
            });
        }

        // The school's settings name its SMTP server (this machine, on a port nothing listens on); Settings → Testing,
        // No (e-mail): the message tells that the mail failed and why. Users → Testing, the user having an SMTP server and
        // password of his own but no e-mail address: the mail goes out from the built-in account, not refused for want
        // of the user's address.
        [Fact]
        public void MailTestShowsItsFailure()
        {
            RunInOwnDomain(TestMailFails, "admin");
        }
        static void TestMailFails()
        {
            Reported(() =>
            {
                using (var app = SetUp())
                {
                    IObjectSpace own = app.CreateObjectSpace();
                    var admin = own.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = 'admin'"));
                    admin.SMTP = own.CreateObject<ERPMaster>(); admin.SMTP.Description = "localhost"; admin.PassWord = "secret";
                    own.SetModified(admin);
                    own.CommitChanges();
                    app.Logon();
                    var closed = new TcpListener(IPAddress.Loopback, 0);
                    closed.Start();
                    int port = ((IPEndPoint)closed.LocalEndpoint).Port;
                    closed.Stop();
                    IObjectSpace os = app.CreateObjectSpace();
                    var smtp = os.CreateObject<ERPMaster>();
                    smtp.Description = "127.0.0.1";
                    var settings = os.FindObject<ZalroTor.Module.BusinessObjects.Settings.Settings>(CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId()"));
                    settings.SMTP = smtp; settings.PortNo = port.ToString();
                    settings.EMailID = "office@school.example"; settings.PassWord = "secret"; settings.CCEmail = "head@school.example";
                    os.SetModified(settings);
                    os.CommitChanges();

                    Window main = app.ShowMainWindow();
                    ShowNavigationItem(main, "Settings_ListView");
                    WhenShown<System.Windows.Forms.Form>("Information!", f => f.Controls.OfType<System.Windows.Forms.Button>().Single(b => b.Text.Replace("&", "") == "No").PerformClick());
                    string shown = null;
                    WhenShown<System.Windows.Forms.Form>("Error Mail Send !", f => { shown = MessageText(f); f.Close(); });
                    ((SimpleAction)main.GetController<TestSMS>().Actions["FTest"]).DoExecute();
                    Assert.StartsWith("Mail sent failed. " + Environment.NewLine, shown);

                    ShowNavigationItem(main, "UserAccess_ListView");
                    shown = null;
                    WhenShown<System.Windows.Forms.Form>("Error Mail Send !", f => { shown = MessageText(f); f.Close(); });
                    ((SimpleAction)main.GetController<TestSMS>().Actions["FTest"]).DoExecute();
                    Assert.StartsWith("Mail sent failed. " + Environment.NewLine, shown);
                    Assert.DoesNotContain("address", shown);
                }
            });
        }

        // The program's settings file names the SMS gateway on this machine; moved to a listener's port, Settings → Testing,
        // Yes (SMS) with the ViaNett provider sends the test message to it. With the SSSH provider at a gateway that answers
        // success, the test tells the SMS was sent; once that gateway is gone, it tells the SMS failed.
        [Fact]
        public void SmsTestReachesTheGatewayTheSettingNames()
        {
            var gateway = new TcpListener(IPAddress.Loopback, 0);
            gateway.Start();
            string request = null;
            var serve = new System.Threading.Thread(() =>
            {
                using (TcpClient client = gateway.AcceptTcpClient())
                {
                    var reader = new StreamReader(client.GetStream());
                    string line = reader.ReadLine();
                    while (reader.ReadLine() != "") { }
                    byte[] reply = System.Text.Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Type: text/xml\r\n\r\n<reply errorcode=\"0\">OK</reply>");
                    client.GetStream().Write(reply, 0, reply.Length);
                    request = line;
                }
            });
            serve.IsBackground = true;
            serve.Start();
            XDocument config = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZalroTor.Win.exe.config"));
            XElement url = config.Descendants("add").Single(a => (string)a.Attribute("key") == "ViaNettSMSUrl");
            var shipped = new Uri((string)url.Attribute("value"));
            Assert.Equal("127.0.0.1", shipped.Host);
            url.SetAttributeValue("value", new UriBuilder(shipped) { Port = ((IPEndPoint)gateway.LocalEndpoint).Port }.Uri.ToString());
            string file = Path.Combine(Path.GetTempPath(), "zalrotor-" + Guid.NewGuid().ToString("N") + ".config");
            config.Save(file);
            try
            {
                RunInOwnDomain(SendTestSms, "admin", file);
                Assert.True(serve.Join(10000));
                Assert.StartsWith("GET " + shipped.AbsolutePath + "?", request);
                Assert.Contains("tel=919000000000", request);
            }
            finally
            {
                gateway.Stop();
                File.Delete(file);
            }
        }
        static void SendTestSms()
        {
            Reported(() =>
            {
                using (var app = SetUp())
                {
                    app.Logon();
                    IObjectSpace os = app.CreateObjectSpace();
                    var settings = os.FindObject<ZalroTor.Module.BusinessObjects.Settings.Settings>(CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId()"));
                    settings.Provider = eSMSProvider.ViaNett; settings.SMSMobileNo = "9000000000";
                    os.SetModified(settings);
                    os.CommitChanges();

                    Window main = app.ShowMainWindow();
                    ShowNavigationItem(main, "Settings_ListView");
                    WhenShown<System.Windows.Forms.Form>("Information!", f => f.Controls.OfType<System.Windows.Forms.Button>().Single(b => b.Text.Replace("&", "") == "Yes").PerformClick());
                    ((SimpleAction)main.GetController<TestSMS>().Actions["FTest"]).DoExecute();

                    string SendBySssh()
                    {
                        string shown = null;
                        WhenShown<System.Windows.Forms.Form>("Information!", f => f.Controls.OfType<System.Windows.Forms.Button>().Single(b => b.Text.Replace("&", "") == "Yes").PerformClick());
                        WhenShown<System.Windows.Forms.Form>("Success!", f => { shown = MessageText(f); f.Close(); });
                        ((SimpleAction)main.GetController<TestSMS>().Actions["FTest"]).DoExecute();
                        return shown;
                    }
                    try
                    {
                        AttendanceTests.Gateway(app, s => { string url = s.SMSUrl; s.Provider = eSMSProvider.SSSH; s.SMSUrl = url + "/send?mobile"; },
                            () => Assert.Equal("SMS Sent Successfully.............!", SendBySssh()), "success|sent");
                        Assert.Equal("SMS Sent Failed..............!", SendBySssh());
                    }
                    finally
                    {
                        File.Delete(Path.Combine(System.Windows.Forms.Application.StartupPath, "SMS.xml"));
                    }
                }
            });
        }

        // Default → Users → New: the clerk's name, staff record and school, Change Password On First Logon ticked, Reset Password (its
        // dialog's password pw1, OK) and Save. The clerk's logon with a wrong password is refused; with pw1 it asks for a new password
        // (pw2, confirmed, OK) before going on; the next logon refuses pw1 and takes pw2.
        [Fact]
        public void UserGetsAPasswordThroughResetPasswordAndChangesItAtFirstLogon()
        {
            RunInOwnDomain(ResetAndChangePassword, "admin");
        }
        static void ResetAndChangePassword()
        {
            Reported(() =>
            {
                using (var app = SetUp())
                {
                    app.Logon();
                    IObjectSpace os = app.CreateObjectSpace();
                    var staff = os.CreateObject<ZalroTor.Module.BusinessObjects.StaffInfo.StaffMaster>();
                    staff.StaffCode = "ST1"; staff.SchoolId = os.FindObject<School>(null);
                    ((DevExpress.ExpressApp.Xpo.XPObjectSpace)os).Session.CommitChanges();

                    DetailView user = New(app, app.ShowMainWindow(), "UserAccess_ListView");
                    Window window = app.Windows.Last();
                    ((System.Windows.Forms.Control)user.FindItem("UserName").Control).Text = "clerk";
                    FeesTests.Choose(user, "StaffName", (ZalroTor.Module.BusinessObjects.StaffInfo.StaffMaster m) => m.StaffCode == "ST1");
                    FeesTests.Choose(user, "School", (School m) => m.Name == "Demo School");
                    ((CheckEdit)user.FindItem("ChangePasswordOnFirstLogon").Control).Checked = true;
                    var reset = window.GetController<ResetPasswordController>().ResetPasswordAction;
                    Assert.True(reset.IsActive && reset.IsEnabled);
                    Answer<ResetPasswordParameters>("Password", "pw1");
                    reset.ShowPopupWindow();
                    window.GetController<ModificationsController>().SaveAction.DoExecute();
                    app.Logoff();

                    void LogOn(string password)
                    {
                        var p = (CustomLogonParameters)SecuritySystem.LogonParameters;
                        p.ObjectSpace = app.CreateObjectSpace();
                        p.AcademicYear = p.AvailableAcademicYear.Single();
                        p.School = p.AvailableSchools.Single();
                        p.LoginAs = p.AvailableUsers.Single(u => u.UserName == "clerk");
                        p.Password = password;
                        app.Logon();
                    }
                    Assert.Equal("Password mismatch.", Assert.Throws<AuthenticationException>(() => LogOn("wrong")).Message);
                    Answer<ChangePasswordOnLogonParameters>("NewPassword", "pw2", "ConfirmPassword", "pw2");
                    LogOn("pw1");
                    Assert.Equal("clerk", SecuritySystem.CurrentUserName);
                    Assert.False(app.CreateObjectSpace().FindObject<UserAccess>(CriteriaOperator.Parse("UserName = 'clerk'")).ChangePasswordOnFirstLogon);
                    app.Logoff();
                    Assert.Throws<AuthenticationException>(() => LogOn("pw1"));
                    LogOn("pw2");
                    Assert.Equal("clerk", SecuritySystem.CurrentUserName);
                }
            });
        }
        // The dialog of a T, when it shows: its editors typed as given (member, text, ...) and OK.
        static void Answer<T>(params string[] typed)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                HostWindowForm dialog = System.Windows.Forms.Application.OpenForms.OfType<HostWindowForm>().FirstOrDefault(f => f.Window.View?.CurrentObject is T);
                if (dialog == null) return;
                timer.Stop();
                for (int i = 0; i < typed.Length; i += 2) ((System.Windows.Forms.Control)((DetailView)dialog.Window.View).FindItem(typed[i]).Control).Text = typed[i + 1];
                dialog.Toolbar.Controls.OfType<System.Windows.Forms.Button>().Single(b => b.Text == "OK").PerformClick();
            };
            timer.Start();
        }
    }
}
