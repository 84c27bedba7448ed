using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win.Editors;
using Xunit;
using ZalroTor.Module;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Scholastic;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.StudentExam;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.Win.Controllers.CBSE;
using ZalroTor.Module.Win.Controllers.FeeDue;
using ZalroTor.Module.Win.Design_Report.Controller;
using ZalroTor.Module.Win.ShowFeeDueList;
using ZalroTor.Win;

namespace ZalroTor.Tests
{
    public class FeesTests
    {

        internal static ConstantInfo Constant(IObjectSpace os, int group, string shortDesc, string description)
        {
            var c = os.CreateObject<ConstantInfo>();
            c.constantName = (ConstantInfo.ConstantName)group;
            c.ShortDesc = shortDesc;
            c.Description = description;
            return c;
        }

        // The year's data a fee clerk and a class teacher work with, made through the module's classes: the
        // constants the code looks up (student status 34, result 97, gender 109, admission type 5, gender group 110,
        // terms 121, payment type 77, medium 139), class rooms I and II with a section A each, the year's
        // settings, the next year with its settings (promotion on), the tuition fee of class I (5000 in Term1,
        // 1200 in Term2) and two boys admitted to I-A.
        internal static void MakeSchool(IObjectSpace os)
        {
            foreach (var s in new[] { "A", "N", "T", "P", "R", "E", "B" }) Constant(os, 34, s, "Status " + s);
            Constant(os, 97, "P", "Pass");
            Constant(os, 97, "F", "Fail");
            var male = Constant(os, 109, "M", "Male");
            Constant(os, 5, "N", "New Admission");
            Constant(os, 5, "O", "Old Admission");
            var everyAdmission = Constant(os, 5, "A", "All");
            Constant(os, 110, "B", "Boys");
            Constant(os, 110, "G", "Girls");
            var everyGender = Constant(os, 110, "A", "All");
            var no = Constant(os, 100, "N", "No");
            Constant(os, 77, "C", "Cash");
            var medium = Constant(os, 139, "E", "English");
            var school = os.FindObject<School>(null);
            var year = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            var input = os.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
            var next = os.CreateObject<AcademicYearMaster>();
            next.StartYear = 2027;
            next.EndYear = 2028;
            var yearSettings = os.CreateObject<YearlySettings>();
            yearSettings.AcademicYearId = year;
            yearSettings.SchoolId = school;
            var nextSettings = os.CreateObject<YearlySettings>();
            nextSettings.EffectiveOn = DateTime.Today.AddDays(1);
            nextSettings.AcademicYearId = next;
            nextSettings.SchoolId = school;
            nextSettings.StudentPromotion = true;
            var classroom = os.CreateObject<ERPMaster>();
            classroom.MasterName = (ERPMaster.ERPMasterName)67; classroom.ShortName = "CR"; classroom.Description = "Class Room";
            var one = os.CreateObject<ClassMaster>();
            one.ClassName = "I"; one.Hierarchy = 1; one.SchoolId = school; one.RoomCategory = classroom;
            var two = os.CreateObject<ClassMaster>();
            two.ClassName = "II"; two.Hierarchy = 2; two.SchoolId = school; two.RoomCategory = classroom;
            foreach (var c in new[] { one, two })
            {
                var section = os.CreateObject<SectionMaster>();
                section.ClassID = c; section.SectionName = "A"; section.MaxStudent = 40; section.Medium = medium;
            }
            var fee = os.CreateObject<FeeMaster>();
            fee.FeeName = "Tuition Fee"; fee.CollectOn = FeeReceiptScreenType.TuitionFeeReceipt; fee.StudentWiseFee = no; fee.SchoolId = school;
            fee.Applicablefor = everyAdmission; fee.GenderGroup = everyGender;
            foreach (var term in new[] { "Term1", "Term2" })
            {
                var structure = os.CreateObject<FeeStructure>();
                structure.ClassName = one; structure.FeeType = eFeeType.Term; structure.FeeIndex = Constant(os, 121, term, term);
                structure.FeeName = fee; structure.Amount = term == "Term1" ? 5000 : 1200; structure.AcademicYearId = year; structure.SchoolId = school;
            }
            os.CommitChanges();
            for (int i = 1; i <= 2; i++)
            {
                var application = os.CreateObject<StudentApplication>();
                application.ApplicationNo = "AP" + i; application.FirstName = "Boy"; application.LastName = "No" + i;
                application.Birthday = new DateTime(2019, 6, i); application.Gender = male; application.ClassApplied = one;
                application.AcademicYearId = year; application.SchoolId = school; application.DataInput = input;
                os.CommitChanges();
                var student = os.CreateObject<StudentMaster>();
                student.ApplicationNo = application; student.AdmissionNo = "AD" + i; student.ClassJoined = one;
                student.SectionJoined = one.Sections.Single(); student.SchoolId = school; student.DataInput = input;
                os.CommitChanges();
            }
        }

        // The program started anew on the same data file: the logon reads the settings the data now holds.
        internal static ZalroTorWindowsFormsApplication Restart(string academicYear)
        {
            var app = new ZalroTorWindowsFormsApplication { ConnectionString = "XpoProvider=InMemoryDataStore;Data Source=" + AppDomain.CurrentDomain.GetData("data") };
            app.Setup();
            var p = (CustomLogonParameters)SecuritySystem.LogonParameters;
            p.ObjectSpace = app.CreateObjectSpace();
            p.AcademicYear = p.AvailableAcademicYear.Single(y => y.AcademicYear == academicYear);
            p.School = p.AvailableSchools.Single();
            p.LoginAs = p.AvailableUsers.Single(u => u.UserName == "admin");
            p.Password = (string)AppDomain.CurrentDomain.GetData("password");
            app.Logon();
            return app;
        }

        // A modal dialog the next action opens is answered as the user answers it.
        internal static void WhenShown<T>(Action<T> answer, string caption = null) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => caption == null || f.Text == caption);
                if (form == null) return;
                timer.Stop();
                answer(form);
            };
            timer.Start();
        }

        // The main window with a list opened from its navigation, as the user clicks it.
        static Window Open(ZalroTorWindowsFormsApplication app, string listViewId)
        {
            Window main = app.ShowMainWindow();
            var navigation = main.GetController<ShowNavigationItemController>().ShowNavigationItemAction;
            navigation.DoExecute(navigation.Items.SelectMany(g => g.Items).Single(i => i.Id == listViewId));
            return main;
        }

        // List → New: the new record's detail view, in a window of its own.
        internal static DetailView NewRecord(ZalroTorWindowsFormsApplication app, string listViewId)
        {
            Window main = Open(app, listViewId);
            var newAction = main.GetController<NewObjectViewController>().NewObjectAction;
            newAction.DoExecute(newAction.Items.Single());
            return (DetailView)app.Windows.Last().View;
        }

        // A lookup editor of the view set to the entry the user picks from its list.
        internal static void Choose<T>(DetailView view, string member, Func<T, bool> entry)
        {
            var editor = (LookupEdit)view.FindItem(member).Control;
            editor.EditValue = ((System.Collections.IEnumerable)editor.Properties.DataSource).Cast<T>().Single(entry);
        }

        static StudentSection Student(IObjectSpace os, string admissionNo)
        {
            return os.FindObject<StudentSection>(CriteriaOperator.Parse("StudentName.AdmissionNo = ?", admissionNo));
        }

        // A new receipt for the student, in his school and year, from the current data input.
        static FeeReceipt NewReceipt(IObjectSpace os, string admissionNo)
        {
            var receipt = os.CreateObject<FeeReceipt>();
            receipt.StudentName = Student(os, admissionNo);
            receipt.SchoolId = receipt.StudentName.SchoolId;
            receipt.AcademicYearId = receipt.StudentName.AcademicYearId;
            receipt.DataInput = os.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
            return receipt;
        }

        // A receipt taken for a student through the fee due list: the clerk ticks both dues in the dialog and
        // saves; the receipt holds both lines and their total. The school's settings have receipt SMS on, through
        // the F9 gateway (a listener on this machine that takes the message): the save texts the father's number
        // the amount and the receipt is marked as texted.
        [Fact]
        public void ReceiptTakenThroughTheFeeDueListHoldsEveryLineAndItsTotal()
        {
            ProgramTests.RunInOwnDomain(() => ProgramTests.Reported(TakeReceiptThroughFeeDueList), "admin");
        }
        static void TakeReceiptThroughFeeDueList()
        {
            using (var app = ProgramTests.SetUp())
            {
                app.Logon();
                IObjectSpace os = app.CreateObjectSpace();
                MakeSchool(os);
                os.FindObject<StudentApplication>(CriteriaOperator.Parse("ApplicationNo = 'AP1'")).FatherMobileNo = "9000000001";
                os.CommitChanges();
                FeeReceipt saved = null;
                var texts = AttendanceTests.Gateway(app, settings =>
                {
                    string url = settings.SMSUrl;
                    settings.Provider = eSMSProvider.F9;
                    settings.SMSUrl = url + "/send?user";
                    settings.SMSUserName = "school";
                    settings.FeeReceiptSMS = true;
                    settings.FeeReceiptSMSMsg = "Received {0} for {1}";
                }, () =>
                {
                    DetailView view = NewRecord(app, "FeeReceipt_ListView");
                    Window window = app.Windows.Last();
                    Choose(view, "StudentName", (StudentSection s) => s.StudentName.AdmissionNo == "AD1");
                    int dues = 0;
                    WhenShown<ShowFeeDueList_frm>(f =>
                    {
                        dues = f.gvFeeDueList.RowCount;
                        for (int i = 0; i < f.gvFeeDueList.RowCount; i++) f.gvFeeDueList.SetRowCellValue(i, "IsAdd", true);
                        ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick();
                    });
                    ((SimpleAction)window.GetController<ZalroTor.Module.Win.Controllers.FeeDue.StudentFeeDueList>().Actions["SFLD"]).DoExecute();
                    Assert.Equal(2, dues);
                    Assert.Equal(6200, ((FeeReceipt)view.CurrentObject).Amountpaid);
                    WhenShown<Form>(f => f.Close(), "Success!");
                    try { window.GetController<ModificationsController>().SaveAction.DoExecute(); }
                    finally { System.IO.File.Delete(System.IO.Path.Combine(Application.StartupPath, "SMS.xml")); }
                    saved = app.CreateObjectSpace().GetObjects<FeeReceipt>().Single();
                }, "<response><status>sent</status></response>", "mobiles", "sms");

                Assert.Equal(new[] { 1200.0, 5000.0 }, saved.FeeReceiptDetails.Select(d => d.Payable).OrderBy(x => x));
                Assert.Equal(6200, saved.Amountpaid);
                Assert.Equal(new[] { "9000000001 Received 6200 for Boy  No1" }, texts);
                Assert.True(saved.SMS);
            }
        }

        // AD1's receipt of both terms (5000 and 1200) opened from the receipt list: its Term2 line moved to a new receipt
        // leaves the open receipt's Amountpaid showing 5000.
        [Fact]
        public void LineMovedFromAnOpenReceiptLeavesItsAmountPaidShowingTheRest()
        {
            ProgramTests.RunInOwnDomain(() => ProgramTests.Reported(MoveReceiptLine), "admin");
        }
        static void MoveReceiptLine()
        {
            using (var app = ProgramTests.SetUp())
            {
                app.Logon();
                IObjectSpace os = app.CreateObjectSpace();
                MakeSchool(os);
                var receipt = NewReceipt(os, "AD1");
                foreach (var fee in os.GetObjects<FeeStructure>())
                {
                    var line = os.CreateObject<FeeReceiptDetail>();
                    line.FeeType = fee.FeeType; line.FeeIndex = fee.FeeIndex; line.FeeName = fee.FeeName;
                    line.FeeAmount = line.NetAmount = line.Payable = fee.Amount;
                    receipt.FeeReceiptDetails.Add(line);
                }
                os.CommitChanges();

                Window main = Open(app, "FeeReceipt_ListView");
                var receipts = (DevExpress.ExpressApp.ListView)main.View;
                receipts.CurrentObject = receipts.CollectionSource.List.Cast<object>().Single();
                main.GetController<ListViewProcessCurrentObjectController>().ProcessCurrentObjectAction.DoExecute();
                var view = (DetailView)app.Windows.Last().View;
                var term2 = ((FeeReceipt)view.CurrentObject).FeeReceiptDetails.Single(d => d.Payable == 1200);
                term2.ReceiptNo = view.ObjectSpace.CreateObject<FeeReceipt>();
                Assert.Equal(5000.0, Convert.ToDouble(((DevExpress.XtraEditors.BaseEdit)view.FindItem("Amountpaid").Control).EditValue));
            }
        }

        // AD1 paid 2000 of Term1 on an earlier receipt; a receipt then taken through the fee due list with both dues ticked
        // shows on its Term1 line the 2000 paid before and nothing left to pay, as it reads when opened again.
        [Fact]
        public void ReceiptLineShowsWhatWasPaidBeforeAndItsBalance()
        {
            ProgramTests.RunInOwnDomain(() => ProgramTests.Reported(PayTheRestOfTerm1), "admin");
        }
        static void PayTheRestOfTerm1()
        {
            using (var app = ProgramTests.SetUp())
            {
                app.Logon();
                IObjectSpace os = app.CreateObjectSpace();
                MakeSchool(os);
                var receipt = NewReceipt(os, "AD1");
                // Term1 of the tuition fee named by the term the fee due list finds by its description.
                var term1 = os.GetObjects<FeeStructure>().Single(f => f.Amount == 5000);
                term1.FeeIndex = os.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = ? And Description = 'Term1'", ((int)eFeeType.Term).ToString()));
                os.SetModified(term1);
                var line = os.CreateObject<FeeReceiptDetail>();
                line.FeeType = term1.FeeType; line.FeeIndex = term1.FeeIndex; line.FeeName = term1.FeeName;
                line.FeeAmount = line.NetAmount = 5000; line.Payable = 2000;
                receipt.FeeReceiptDetails.Add(line);
                os.CommitChanges();

                DetailView view = NewRecord(app, "FeeReceipt_ListView");
                Window window = app.Windows.Last();
                Choose(view, "StudentName", (StudentSection s) => s.StudentName.AdmissionNo == "AD1");
                WhenShown<ShowFeeDueList_frm>(f =>
                {
                    for (int i = 0; i < f.gvFeeDueList.RowCount; i++) f.gvFeeDueList.SetRowCellValue(i, "IsAdd", true);
                    ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick();
                });
                ((SimpleAction)window.GetController<ZalroTor.Module.Win.Controllers.FeeDue.StudentFeeDueList>().Actions["SFLD"]).DoExecute();
                window.GetController<ModificationsController>().SaveAction.DoExecute();

                var saved = app.CreateObjectSpace().GetObjects<FeeReceipt>().Single(r => r.ReceiptNo == 2).FeeReceiptDetails.Single(d => d.NetAmount == 5000);
                Assert.Equal(3000, saved.Payable);
                Assert.Equal(2000, saved.PaidAmount);
                Assert.Equal(0, saved.BalanceAmount);
            }
        }

        // Two boys with a challan each: the challan reference of AD1 (as AD1's credit sales bill reads it) holds AD1's
        // challan only.
        [Fact]
        public void ChallanReferenceOfAStudentHoldsOnlyHisChallans()
        {
            ProgramTests.RunInOwnDomain(() => ProgramTests.Reported(ReadChallanReference), "admin");
        }
        static void ReadChallanReference()
        {
            using (var app = ProgramTests.SetUp())
            {
                app.Logon();
                IObjectSpace os = app.CreateObjectSpace();
                MakeSchool(os);
                foreach (var admissionNo in new[] { "AD1", "AD2" })
                {
                    var challan = os.CreateObject<Challan>();
                    challan.StudentName = Student(os, admissionNo);
                    challan.SchoolId = challan.StudentName.SchoolId;
                    challan.AcademicYearId = challan.StudentName.AcademicYearId;
                    challan.DataInput = os.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                    challan.PaymentType = os.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 77 and ShortDesc = 'C'"));
                    challan.CollectOn = FeeReceiptScreenType.TuitionFeeReceipt;
                    var fee = os.GetObjects<FeeStructure>().First();
                    var line = os.CreateObject<ChallanDetail>();
                    line.FeeType = fee.FeeType; line.FeeIndex = fee.FeeIndex; line.FeeName = fee.FeeName;
                    line.FeeAmount = line.NetAmount = line.Payable = fee.Amount;
                    challan.ChallanDetails.Add(line);
                    os.CommitChanges();
                }
                var mine = os.GetObjects<Challan>().Single(c => c.StudentName.StudentName.AdmissionNo == "AD1");
                Assert.Equal(mine.FeeReceiptCode, Func.ChallanRefNo(Student(app.CreateObjectSpace(), "AD1")));
            }
        }

        // The day's collection (F10 on the receipt list) counts the user's receipts of the day and the
        // receipts the user cancelled today, with their amounts.
        [Fact]
        public void DaysCollectionShowsTheDaysReceiptsAndCancellations()
        {
            ProgramTests.RunInOwnDomain(ShowDaysCollection, "admin");
        }
        static void ShowDaysCollection()
        {
            using (var app = ProgramTests.SetUp())
            {
                app.Logon();
                IObjectSpace os = app.CreateObjectSpace();
                MakeSchool(os);
                foreach (var amount in new[] { 5000, 1200, 700 })
                {
                    var receipt = NewReceipt(os, "AD1");
                    var line = os.CreateObject<FeeReceiptDetail>();
                    line.FeeType = eFeeType.Term;
                    line.FeeIndex = os.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 121 and ShortDesc = 'Term1'"));
                    line.FeeName = os.FindObject<FeeMaster>(null);
                    line.FeeAmount = line.NetAmount = line.Payable = amount;
                    receipt.FeeReceiptDetails.Add(line);
                    os.CommitChanges();
                }
                var cancelled = os.GetObjects<FeeReceipt>().Single(r => r.Amountpaid == 700);
                cancelled.Cancel = true;
                os.CommitChanges();

                Window main = Open(app, "FeeReceipt_ListView");
                string[] shown = null;
                WhenShown<ZalroTor.Module.Win.Controllers.FeeDue.FeeCollection>(f =>
                {
                    shown = new[] { f.LabelReceipts.Text, f.LabelAmount.Text, f.LabelNoOfCancel.Text, f.LabelCancelAmount.Text, f.LabelUserName.Text };
                    f.Close();
                });
                ((SimpleAction)main.GetController<UserFeeCollection>().Actions["UserFeeCollectionForm"]).DoExecute();
                Assert.Equal(new[] { "2", "6200", "1", "700", "admin" }, shown);
            }
        }

        // A challan of the tuition fee taken to a receipt ("Receipt", its date dialog's OK) gets a receipt with the
        // challan's lines; cancelling the receipted challan (Cancel/Pending, Yes) cancels the receipt and stamps
        // the challan's cancel date and user, as the day's collection reads them.
        [Fact]
        public void ChallanTakenToReceiptAndCancelledKeepsItsLinesAndWhoCancelled()
        {
            ProgramTests.RunInOwnDomain(TakeChallanToReceipt, "admin");
        }
        static void TakeChallanToReceipt()
        {
            using (var app = ProgramTests.SetUp())
            {
                app.Logon();
                IObjectSpace os = app.CreateObjectSpace();
                MakeSchool(os);
                Constant(os, 77, "L", "Challan");
                var ledger = os.CreateObject<ZalroTor.Module.BusinessObjects.Accounts.AccountLedger>();
                ledger.LedgerName = "Tuition"; ledger.SchoolId = os.FindObject<School>(null);
                ledger.GroupName = os.CreateObject<ZalroTor.Module.BusinessObjects.Accounts.AccountGroup>();
                ledger.GroupName.GroupName = "Fee Income";
                os.FindObject<FeeMaster>(null).AccountLedger = ledger;
                os.CommitChanges();
                var challan = os.CreateObject<Challan>();
                challan.StudentName = Student(os, "AD1");
                challan.SchoolId = challan.StudentName.SchoolId;
                challan.AcademicYearId = challan.StudentName.AcademicYearId;
                challan.DataInput = os.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                challan.PaymentType = os.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 77 and ShortDesc = 'C'"));
                challan.CollectOn = FeeReceiptScreenType.TuitionFeeReceipt;
                foreach (var fee in os.GetObjects<FeeStructure>())
                {
                    var line = os.CreateObject<ChallanDetail>();
                    line.FeeType = fee.FeeType; line.FeeIndex = fee.FeeIndex; line.FeeName = fee.FeeName;
                    line.FeeAmount = line.NetAmount = line.Payable = fee.Amount;
                    challan.ChallanDetails.Add(line);
                }
                os.CommitChanges();

                Window main = app.ShowMainWindow();
                DevExpress.ExpressApp.ListView challans = app.CreateListView(app.CreateObjectSpace(), typeof(Challan), true);
                ProgramTests.Show(app, main, challans);
                challans.CurrentObject = challans.CollectionSource.List.Cast<object>().Single();
                var controller = main.GetController<ZalroTor.Module.Win.Controllers.FeeDue.ChallanToFeeReceipt>();
                WhenShown<ChallanToFeeReceipt_frm>(f => ((DevExpress.XtraEditors.SimpleButton)f.Controls.Find("btnOk", true)[0]).PerformClick());
                ((SimpleAction)controller.Actions["ChallanReceipt"]).DoExecute();
                var receipt = app.CreateObjectSpace().GetObjects<FeeReceipt>().Single();
                Assert.Equal(new[] { 1200.0, 5000.0 }, receipt.FeeReceiptDetails.Select(d => d.Payable).OrderBy(x => x));
                Assert.Equal(6200, receipt.Amountpaid);

                challans.CurrentObject = challans.CollectionSource.List.Cast<object>().Single();
                WhenShown<Form>(f => f.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == "Yes").PerformClick(), "Information!");
                ((SimpleAction)controller.Actions["ChallanCancel"]).DoExecute();
                IObjectSpace after = app.CreateObjectSpace();
                Assert.True(after.GetObjects<FeeReceipt>().Single().Cancel);
                var cancelled = after.GetObjects<Challan>().Single();
                Assert.Equal(DateTime.Today, cancelled.CancelDate.Date);
                Assert.Equal("admin", cancelled.CancelUser.UserName);
            }
        }

        // A general purchase inward entered in its detail view: supplier, department and purchase ledger chosen, the
        // line added through the inward's nested New (item chosen, received quantity and rate typed); Save stores
        // the inward with its net amount and the line's verified quantity (the school verifies inward quantities).
        [Fact]
        public void PurchaseInwardEnteredWithItsLineSavesItsNetAmount()
        {
            ProgramTests.RunInOwnDomain(EnterPurchaseInward, "admin");
        }
        static void EnterPurchaseInward()
        {
            using (var app = ProgramTests.SetUp())
            {
                IObjectSpace setup = app.CreateObjectSpace();
                var settings = setup.FindObject<ZalroTor.Module.BusinessObjects.Settings.Settings>(null);
                settings.VerifyQuantity = true;
                setup.SetModified(settings);
                var school = setup.FindObject<School>(null);
                foreach (var (name, group) in new[] { ("Stationers", "Sundry Creditors"), ("Purchase", "Purchase Accounts") })
                {
                    var ledger = setup.CreateObject<ZalroTor.Module.BusinessObjects.Accounts.AccountLedger>();
                    ledger.LedgerName = name; ledger.SchoolId = school;
                    ledger.GroupName = setup.CreateObject<ZalroTor.Module.BusinessObjects.Accounts.AccountGroup>();
                    ledger.GroupName.GroupName = group;
                }
                var office = setup.CreateObject<ERPMaster>();
                office.MasterName = ERPMaster.ERPMasterName.Department; office.Description = "Office"; office.DepartmentType = DepartmentType.Store;
                var nos = setup.CreateObject<ERPMaster>();
                nos.MasterName = ERPMaster.ERPMasterName.UnitOfMeasurement; nos.Description = "Nos";
                setup.CommitChanges();
                app.Logon();
                IObjectSpace items = app.CreateObjectSpace();
                var pencil = items.CreateObject<ZalroTor.Module.BusinessObjects.Stock.ItemMaster>();
                pencil.ItemType = eItemType.Stationary; pencil.ItemCode = "P1"; pencil.ItemName = "Pencil"; pencil.ShortName = "PN"; pencil.UnitOfMeasurement = items.GetObject(nos);
                items.CommitChanges();

                DetailView inward = NewRecord(app, "PurchaseInWardMaster_ListView");
                Window window = app.Windows.Last();
                ((Control)inward.FindItem("InvoiceNo").Control).Text = "INV-1";
                Choose(inward, "SupplierName", (ZalroTor.Module.BusinessObjects.Accounts.AccountLedger l) => l.LedgerName == "Stationers");
                ((DevExpress.XtraEditors.ComboBoxEdit)inward.FindItem("InwardType").Control).EditValue = ZalroTor.Module.BusinessObjects.Stock.PurchaseInWardMaster.InwardTypes.General;
                Choose(inward, "Department", (ERPMaster d) => d.Description == "Office");
                Choose(inward, "PurchaseUnit", (ZalroTor.Module.BusinessObjects.Accounts.AccountLedger l) => l.LedgerName == "Purchase");
                var line = ProgramTests.NewRow(app, inward, "InWardDetails");
                ((DevExpress.XtraEditors.ComboBoxEdit)line.FindItem("ItemType").Control).EditValue = eItemType.Stationary;
                Choose(line, "ItemName", (ZalroTor.Module.BusinessObjects.Stock.ItemMaster i) => i.ItemName == "Pencil");
                ((DevExpress.XtraEditors.BaseEdit)line.FindItem("BilledQuantity").Control).EditValue = 10.0;
                ((DevExpress.XtraEditors.BaseEdit)line.FindItem("Rate").Control).EditValue = 2.5;
                window.GetController<ModificationsController>().SaveAction.DoExecute();

                var saved = app.CreateObjectSpace().GetObjects<ZalroTor.Module.BusinessObjects.Stock.PurchaseInWardMaster>().Single();
                Assert.Equal(25.0, saved.NetAmount);
                Assert.Equal(10.0, saved.InWardDetails.Single().Quantity);
            }
        }

        // A receipt of both dues taken for each student through the fee due list; then the school turns Accounts on
        // (fee receipts posted as its setting says) with the ledgers a cash receipt posts to: Tuition on the tuition
        // fee, Cash the counter ledger. The receipt list opens with the first receipt chosen.
        static Window TakeReceiptsToPost(ZalroTorWindowsFormsApplication app, ePostLedger posting, params string[] admissionNos)
        {
            app.Logon();
            IObjectSpace os = app.CreateObjectSpace();
            MakeSchool(os);
            foreach (var no in admissionNos)
            {
                DetailView view = NewRecord(app, "FeeReceipt_ListView");
                Window window = app.Windows.Last();
                Choose(view, "StudentName", (StudentSection st) => st.StudentName.AdmissionNo == no);
                WhenShown<ShowFeeDueList_frm>(f =>
                {
                    for (int i = 0; i < f.gvFeeDueList.RowCount; i++) f.gvFeeDueList.SetRowCellValue(i, "IsAdd", true);
                    ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick();
                });
                ((SimpleAction)window.GetController<ZalroTor.Module.Win.Controllers.FeeDue.StudentFeeDueList>().Actions["SFLD"]).DoExecute();
                window.GetController<ModificationsController>().SaveAction.DoExecute();
            }
            var school = os.FindObject<School>(null);
            var cash = os.CreateObject<ZalroTor.Module.BusinessObjects.Accounts.AccountLedger>();
            var tuition = os.CreateObject<ZalroTor.Module.BusinessObjects.Accounts.AccountLedger>();
            foreach (var (ledger, name, group) in new[] { (cash, "Cash", "Cash-in-Hand"), (tuition, "Tuition", "Fee Income") })
            {
                ledger.LedgerName = name; ledger.SchoolId = school;
                ledger.GroupName = os.CreateObject<ZalroTor.Module.BusinessObjects.Accounts.AccountGroup>();
                ledger.GroupName.GroupName = group;
            }
            os.FindObject<FeeMaster>(null).Ledger = tuition;
            var settings = os.FindObject<ZalroTor.Module.BusinessObjects.Settings.Settings>(null);
            settings.Accounts = true;
            settings.FeeReceipt = posting;
            os.SetModified(settings);
            os.CommitChanges();
            Window main = Open(app, "FeeReceipt_ListView");
            main.View.CurrentObject = ((DevExpress.ExpressApp.ListView)main.View).CollectionSource.List.Cast<FeeReceipt>().OrderBy(r => r.ReceiptNo).First();
            return main;
        }

        static string[] LedgerRows(ZalroTorWindowsFormsApplication app)
        {
            return app.CreateObjectSpace().GetObjects<ZalroTor.Module.BusinessObjects.Accounts.LedgerBook>()
                .Select(l => l.AccountLedger.LedgerName + " " + l.DebitAmount + "/" + l.CreditAmount).OrderBy(x => x).ToArray();
        }

        // Receipt-wise posting from the receipt list: "Accounts" writes the receipt's pair (Tuition debit, Cash credit)
        // and marks it Posted; on the row chosen again the action reads "Cancel", and Yes removes the pair and sets
        // the receipt Active again.
        [Fact]
        public void ReceiptPostedToAccountsAndItsPostingCancelled()
        {
            ProgramTests.RunInOwnDomain(() => ProgramTests.Reported(PostAndCancelReceipt), "admin");
        }
        static void PostAndCancelReceipt()
        {
            using (var app = ProgramTests.SetUp())
            {
                Window main = TakeReceiptsToPost(app, ePostLedger.ReceiptWise, "AD1");
                var post = (SimpleAction)main.GetController<PostReceiptToAccounts>().Actions["PostAccounts"];
                post.DoExecute();
                Assert.Equal(new[] { "Cash 0/6200", "Tuition 6200/0" }, LedgerRows(app));
                Assert.Equal(eTallyPost.Posted, app.CreateObjectSpace().GetObjects<FeeReceipt>().Single().PostingStatus);

                var receipt = main.View.CurrentObject;
                main.View.CurrentObject = null;  // the user clicks the row again
                main.View.CurrentObject = receipt;
                Assert.Equal("Cancel", post.Caption);
                WhenShown<Form>(f => f.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == "Yes").PerformClick(), "Cancel Warning!");
                post.DoExecute();
                Assert.Empty(LedgerRows(app));
                Assert.Equal(eTallyPost.Active, app.CreateObjectSpace().GetObjects<FeeReceipt>().Single().PostingStatus);
            }
        }

        // With Accounts on, saving a receipt in its detail view posts its lines (receipt-wise): AD2's, paid Online with
        // its transaction number and no bank chosen (none is asked for), posts against the fee's account ledger Bank.
        // The clerk then ticks Cancel in the same view and saves again, which removes every row the receipt posted.
        [Fact]
        public void ReceiptCancelledInItsDetailViewLosesItsLedgerRows()
        {
            ProgramTests.RunInOwnDomain(() => ProgramTests.Reported(CancelPostedReceipt), "admin");
        }
        static void CancelPostedReceipt()
        {
            using (var app = ProgramTests.SetUp())
            {
                TakeReceiptsToPost(app, ePostLedger.ReceiptWise, "AD1");
                IObjectSpace os = app.CreateObjectSpace();
                Constant(os, 77, "O", "Online");
                var bank = os.CreateObject<ZalroTor.Module.BusinessObjects.Accounts.AccountLedger>();
                bank.LedgerName = "Bank"; bank.SchoolId = os.FindObject<School>(null);
                bank.GroupName = os.CreateObject<ZalroTor.Module.BusinessObjects.Accounts.AccountGroup>(); bank.GroupName.GroupName = "Bank Accounts";
                os.FindObject<FeeMaster>(null).AccountLedger = bank;
                os.CommitChanges();
                DetailView view = NewRecord(app, "FeeReceipt_ListView");
                Window window = app.Windows.Last();
                Choose(view, "StudentName", (StudentSection st) => st.StudentName.AdmissionNo == "AD2");
                WhenShown<ShowFeeDueList_frm>(f =>
                {
                    for (int i = 0; i < f.gvFeeDueList.RowCount; i++) f.gvFeeDueList.SetRowCellValue(i, "IsAdd", true);
                    ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick();
                });
                ((SimpleAction)window.GetController<ZalroTor.Module.Win.Controllers.FeeDue.StudentFeeDueList>().Actions["SFLD"]).DoExecute();
                Choose(view, "PaymentType", (ConstantInfo c) => c.ShortDesc == "O");
                ((Control)view.FindItem("ChequeDDChallanNo").Control).Text = "T1";
                ((Control)view.FindItem("ReceivedChequeBankName").Control).Text = "Gateway";
                window.GetController<ModificationsController>().SaveAction.DoExecute();
                Assert.Equal(new[] { "Bank 0/1200", "Bank 0/5000", "Tuition 1200/0", "Tuition 5000/0" }, LedgerRows(app).Distinct());

                ((DevExpress.XtraEditors.BaseEdit)view.FindItem("Cancel").Control).EditValue = true;
                window.GetController<ModificationsController>().SaveAction.DoExecute();
                Assert.Empty(LedgerRows(app));
            }
        }

        // With Accounts on (receipt-wise), AD1's receipt opened from the receipt list and saved twice, its cheque number
        // changed each time, keeps the rows of the first save, all under its receipt code.
        [Fact]
        public void ReceiptSavedTwiceInItsDetailViewKeepsItsLedgerRows()
        {
            ProgramTests.RunInOwnDomain(() => ProgramTests.Reported(SaveReceiptTwice), "admin");
        }
        static void SaveReceiptTwice()
        {
            using (var app = ProgramTests.SetUp())
            {
                Window main = TakeReceiptsToPost(app, ePostLedger.ReceiptWise, "AD1");
                main.GetController<ListViewProcessCurrentObjectController>().ProcessCurrentObjectAction.DoExecute();
                var view = (DetailView)app.Windows.Last().View;
                Window window = app.Windows.Last();
                string[] once = null;
                foreach (var no in new[] { "C1", "C2" })
                {
                    ((Control)view.FindItem("ChequeDDChallanNo").Control).Text = no;
                    window.GetController<ModificationsController>().SaveAction.DoExecute();
                    once = once ?? LedgerRows(app);
                }
                Assert.Equal(once, LedgerRows(app));
                string code = app.CreateObjectSpace().GetObjects<FeeReceipt>().Single().ReceiptCode;
                Assert.All(app.CreateObjectSpace().GetObjects<ZalroTor.Module.BusinessObjects.Accounts.LedgerBook>(), l => Assert.Equal(code, l.VoucherNo));
            }
        }

        // A library fine receipt entered in the fine list with its amount and no loan chosen: Save answers with the
        // validation message that the loan is required, and nothing is saved.
        [Fact]
        public void FineReceiptWithoutALoanIsRefusedWithTheValidationMessage()
        {
            ProgramTests.RunInOwnDomain(() => ProgramTests.Reported(SaveFineWithoutLoan), "admin");
        }
        static void SaveFineWithoutLoan()
        {
            using (var app = ProgramTests.SetUp())
            {
                app.Logon();
                Window main = app.ShowMainWindow();
                ProgramTests.Show(app, main, app.CreateListView(app.CreateObjectSpace(), typeof(ZalroTor.Module.BusinessObjects.Library.LibraryFineAmount), true));
                var newAction = main.GetController<NewObjectViewController>().NewObjectAction;
                newAction.DoExecute(newAction.Items.Single());
                var view = (DetailView)app.Windows.Last().View;
                ((DevExpress.XtraEditors.BaseEdit)view.FindItem("PaidAmount").Control).EditValue = 2.0;
                var e = Assert.Throws<DevExpress.Persistent.Validation.ValidationException>(() => app.Windows.Last().GetController<ModificationsController>().SaveAction.DoExecute());
                Assert.Contains("Lending", e.Message);
                Assert.Empty(app.CreateObjectSpace().GetObjects<ZalroTor.Module.BusinessObjects.Library.LibraryFineAmount>());
            }
        }

        // Day-wise posting (Settings' fee receipt posting Consolidated): "Accounts" on one receipt writes the day's pair
        // over both students' receipts and marks the chosen receipt Posted.
        [Fact]
        public void DayWisePostingWritesTheDaysPair()
        {
            ProgramTests.RunInOwnDomain(() => ProgramTests.Reported(PostTheDay), "admin");
        }
        static void PostTheDay()
        {
            using (var app = ProgramTests.SetUp())
            {
                Window main = TakeReceiptsToPost(app, ePostLedger.Consolidated, "AD1", "AD2");
                ((SimpleAction)main.GetController<PostReceiptToAccounts>().Actions["PostAccounts"]).DoExecute();
                Assert.Equal(new[] { "Cash 0/12400", "Tuition 12400/0" }, LedgerRows(app));
                Assert.Equal(new[] { "1 Posted", "2 Active" }, app.CreateObjectSpace().GetObjects<FeeReceipt>().Select(r => r.ReceiptNo + " " + r.PostingStatus).OrderBy(x => x));
            }
        }

        // Last year's dues carried over: AD1 paid Term1 (5000) of 2026-2027 and owes 1200, AD2 owes 6200; both study in
        // II-A in 2027-2028, whose yearly settings name the transport fee and deposit (the import reads both). Logged on
        // to 2027-2028, Fee Arrear Detail → Previous Arrear writes each student's dues as one "General Arrear Fee" row on
        // the student's new section, which the fee due list of AD1's new receipt then offers.
        [Fact]
        public void PreviousArrearWritesLastYearsDuesAsOneArrearAStudent()
        {
            ProgramTests.RunInOwnDomain(() => ProgramTests.Reported(ImportPreviousArrear), "admin");
        }
        static void ImportPreviousArrear()
        {
            using (var app = ProgramTests.SetUp())
            {
                app.Logon();
                IObjectSpace os = app.CreateObjectSpace();
                MakeSchool(os);
                var school = os.FindObject<School>(null);
                var no = os.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 100 and ShortDesc = 'N'"));
                foreach (var name in new[] { "General Arrear Fee", "Transport Fee" })
                {
                    var fee = os.CreateObject<FeeMaster>();
                    fee.FeeName = name; fee.StudentWiseFee = no; fee.SchoolId = school; fee.CollectOn = FeeReceiptScreenType.TuitionFeeReceipt;
                }
                os.CommitChanges();
                var next = os.FindObject<YearlySettings>(CriteriaOperator.Parse("AcademicYearId.StartYear = 2027"));
                next.TransportFee = next.TransportDeposit = os.FindObject<FeeMaster>(CriteriaOperator.Parse("FeeName = 'Transport Fee'"));
                var receipt = os.CreateObject<FeeReceipt>();
                receipt.StudentName = Student(os, "AD1");
                receipt.SchoolId = school;
                receipt.AcademicYearId = receipt.StudentName.AcademicYearId;
                receipt.DataInput = os.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                var line = os.CreateObject<FeeReceiptDetail>();
                line.FeeType = eFeeType.Term;
                line.FeeIndex = os.FindObject<FeeStructure>(CriteriaOperator.Parse("Amount = 5000")).FeeIndex;
                line.FeeName = os.FindObject<FeeMaster>(CriteriaOperator.Parse("FeeName = 'Tuition Fee'"));
                line.FeeAmount = line.NetAmount = line.Payable = 5000;
                receipt.FeeReceiptDetails.Add(line);
                var two = os.FindObject<ClassMaster>(CriteriaOperator.Parse("ClassName = 'II'"));
                foreach (var student in os.GetObjects<StudentMaster>())
                {
                    var section = os.CreateObject<StudentSection>();
                    section.StudentName = student; section.AcademicYearId = next.AcademicYearId; section.SchoolId = school;
                    section.ClassName = two; section.SectionName = two.Sections.Single();
                    section.Status = os.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 34 and ShortDesc = 'A'"));
                }
                os.CommitChanges();
            }
            using (var app = Restart("2027-2028"))
            {
                Window main = Open(app, "FeeArrearDetail_ListView");
                ((SimpleAction)main.GetController<ZalroTor.Module.Controllers.Fees.ImportFeeArrearDetail>().Actions["PreviousArrear"]).DoExecute();
                var arrears = app.CreateObjectSpace().GetObjects<FeeArrearDetail>();
                Assert.Equal(new[] { "AD1 2027-2028 General Arrear Fee 1200", "AD2 2027-2028 General Arrear Fee 6200" },
                    arrears.Select(a => string.Join(" ", a.StudentName.StudentName.AdmissionNo, a.StudentName.AcademicYearId.AcademicYear, a.ArrearFeeName.FeeName, a.ArrearAmount)).OrderBy(x => x));

                DetailView view = NewRecord(app, "FeeReceipt_ListView");
                Choose(view, "StudentName", (StudentSection st) => st.StudentName.AdmissionNo == "AD1");
                string[] offered = null;
                WhenShown<ShowFeeDueList_frm>(f =>
                {
                    offered = Enumerable.Range(0, f.gvFeeDueList.RowCount).Select(i => f.gvFeeDueList.GetRowCellValue(i, "FeeName") + " " + f.gvFeeDueList.GetRowCellValue(i, "BalanceAmount")).ToArray();
                    ((Button)f.Controls.Find("btnCancel", true)[0]).PerformClick();
                });
                ((SimpleAction)app.Windows.Last().GetController<ZalroTor.Module.Win.Controllers.FeeDue.StudentFeeDueList>().Actions["SFLD"]).DoExecute();
                Assert.Equal(new[] { "General Arrear Fee 1200" }, offered);
            }
        }

        // A refund against a receipt line with Accounts on: the year's settings name the refund ledger (Fee Refund), the
        // refund account ledger (Cash) and an application fee (without which the posting shows "Yearly Setting Not
        // Available"). A refund posts and words its lines (FeeWiseBreakup, set on every new refund). Fee Refund / Reversal → New: student, date, amount 500, a line refunding 500 of AD1's
        // Term1 receipt line; Save stores the refund with its amount in words and posts its pair.
        [Fact]
        public void FeeRefundSavedWithItsWordsAndLedgerPair()
        {
            ProgramTests.RunInOwnDomain(() => ProgramTests.Reported(RefundFee), "admin");
        }
        static void RefundFee()
        {
            using (var app = ProgramTests.SetUp())
            {
                Window main = TakeReceiptsToPost(app, ePostLedger.ReceiptWise, "AD1");
                IObjectSpace os = app.CreateObjectSpace();
                var settings = os.FindObject<YearlySettings>(CriteriaOperator.Parse("AcademicYearId = CurrentAcademicYearId()"));
                settings.RefundAccountLedger = os.FindObject<ZalroTor.Module.BusinessObjects.Accounts.AccountLedger>(CriteriaOperator.Parse("LedgerName = 'Cash'"));
                settings.RefundLedger = os.CreateObject<ZalroTor.Module.BusinessObjects.Accounts.AccountLedger>();
                settings.RefundLedger.LedgerName = "Fee Refund"; settings.RefundLedger.SchoolId = settings.SchoolId;
                settings.RefundLedger.GroupName = settings.RefundAccountLedger.GroupName;
                settings.ApplicationFee = os.FindObject<FeeMaster>(null);
                os.SetModified(settings);
                os.CommitChanges();

                DetailView refund = NewRecord(app, "FeeRefund_ListView");
                Window window = app.Windows.Last();
                Choose(refund, "StudentName", (StudentSection st) => st.StudentName.AdmissionNo == "AD1");
                ((DevExpress.XtraEditors.BaseEdit)refund.FindItem("ReceiptDate").Control).EditValue = DateTime.Today;
                ((DevExpress.XtraEditors.BaseEdit)refund.FindItem("RefundAmount").Control).EditValue = 500.0;
                var line = ProgramTests.NewRow(app, refund, "FeeRefundDetails");
                Choose(line, "FeeReceiptNo", (FeeReceiptDetail d) => d.Payable == 5000);
                ((DevExpress.XtraEditors.BaseEdit)line.FindItem("RefundAmount").Control).EditValue = 500.0;
                window.GetController<ModificationsController>().SaveAction.DoExecute();

                var saved = app.CreateObjectSpace().GetObjects<FeeRefund>().Single();
                Assert.Equal("Five Hundred", saved.RupeesInWords);
                Assert.Equal(new[] { "Cash 500/0", "Fee Refund 0/500" }, app.CreateObjectSpace().GetObjects<ZalroTor.Module.BusinessObjects.Accounts.LedgerBook>()
                    .Where(l => l.VoucherName == "FeeRefund").Select(l => l.AccountLedger.LedgerName + " " + l.DebitAmount + "/" + l.CreditAmount).OrderBy(x => x));
            }
        }

        // The school's store: the supplier and purchase ledgers, the Office department (a store), the unit Nos, the taxes
        // GST 5% (active) and VAT 4% (no longer active), then, logged on, the item Pencil.
        static void StockSchool(ZalroTorWindowsFormsApplication app)
        {
            IObjectSpace setup = app.CreateObjectSpace();
            var settings = setup.FindObject<ZalroTor.Module.BusinessObjects.Settings.Settings>(null);
            settings.VerifyQuantity = true;
            setup.SetModified(settings);
            var school = setup.FindObject<School>(null);
            foreach (var (name, group) in new[] { ("Stationers", "Sundry Creditors"), ("Purchase", "Purchase Accounts"), ("Input GST", "Duties & Taxes") })
            {
                var ledger = setup.CreateObject<ZalroTor.Module.BusinessObjects.Accounts.AccountLedger>();
                ledger.LedgerName = name; ledger.SchoolId = school;
                ledger.GroupName = setup.CreateObject<ZalroTor.Module.BusinessObjects.Accounts.AccountGroup>();
                ledger.GroupName.GroupName = group;
            }
            var office = setup.CreateObject<ERPMaster>();
            office.MasterName = ERPMaster.ERPMasterName.Department; office.Description = "Office"; office.DepartmentType = DepartmentType.Store;
            var nos = setup.CreateObject<ERPMaster>();
            nos.MasterName = ERPMaster.ERPMasterName.UnitOfMeasurement; nos.Description = "Nos";
            setup.CommitChanges();
            foreach (var (name, rate, active) in new[] { ("GST 5%", 5.0, true), ("VAT 4%", 4.0, false) })
            {
                var tax = setup.CreateObject<ZalroTor.Module.BusinessObjects.Accounts.VATClause>();
                tax.TaxName = name; tax.TaxPer = rate; tax.Active = active; tax.SchoolId = school;
                tax.InputVATLedger = setup.FindObject<ZalroTor.Module.BusinessObjects.Accounts.AccountLedger>(CriteriaOperator.Parse("LedgerName = 'Input GST'"));
                tax.PurchaseVATLedger = setup.FindObject<ZalroTor.Module.BusinessObjects.Accounts.AccountLedger>(CriteriaOperator.Parse("LedgerName = 'Purchase'"));
            }
            setup.CommitChanges();
            app.Logon();
            IObjectSpace items = app.CreateObjectSpace();
            var pencil = items.CreateObject<ZalroTor.Module.BusinessObjects.Stock.ItemMaster>();
            pencil.ItemType = eItemType.Stationary; pencil.ItemCode = "P1"; pencil.ItemName = "Pencil"; pencil.ShortName = "PN"; pencil.UnitOfMeasurement = items.GetObject(nos);
            items.CommitChanges();
        }

        // Purchase Inward → New: invoice INV-1 from Stationers into Office, GST 5% chosen (the only tax its lookup offers),
        // a line of 10 pencils at 150 (or the rate given), GST 5% on the line too when asked; Save.
        static ZalroTor.Module.BusinessObjects.Stock.PurchaseInWardMaster EnterTaxedInward(ZalroTorWindowsFormsApplication app, double rate = 150, bool lineTax = false)
        {
            DetailView inward = NewRecord(app, "PurchaseInWardMaster_ListView");
            Window window = app.Windows.Last();
            ((Control)inward.FindItem("InvoiceNo").Control).Text = "INV-1";
            Choose(inward, "SupplierName", (ZalroTor.Module.BusinessObjects.Accounts.AccountLedger l) => l.LedgerName == "Stationers");
            ((DevExpress.XtraEditors.ComboBoxEdit)inward.FindItem("InwardType").Control).EditValue = ZalroTor.Module.BusinessObjects.Stock.PurchaseInWardMaster.InwardTypes.General;
            Choose(inward, "Department", (ERPMaster d) => d.Description == "Office");
            Choose(inward, "PurchaseUnit", (ZalroTor.Module.BusinessObjects.Accounts.AccountLedger l) => l.LedgerName == "Purchase");
            Choose(inward, "TaxName", (ZalroTor.Module.BusinessObjects.Accounts.VATClause t) => true);
            var line = ProgramTests.NewRow(app, inward, "InWardDetails");
            ((DevExpress.XtraEditors.ComboBoxEdit)line.FindItem("ItemType").Control).EditValue = eItemType.Stationary;
            Choose(line, "ItemName", (ZalroTor.Module.BusinessObjects.Stock.ItemMaster i) => i.ItemName == "Pencil");
            ((DevExpress.XtraEditors.BaseEdit)line.FindItem("BilledQuantity").Control).EditValue = 10.0;
            ((DevExpress.XtraEditors.BaseEdit)line.FindItem("Rate").Control).EditValue = rate;
            if (lineTax) Choose(line, "TaxName", (ZalroTor.Module.BusinessObjects.Accounts.VATClause t) => t.TaxName == "GST 5%");
            window.GetController<ModificationsController>().SaveAction.DoExecute();
            return app.CreateObjectSpace().GetObjects<ZalroTor.Module.BusinessObjects.Stock.PurchaseInWardMaster>().Single();
        }

        // Once taxes exist, a purchase order and an inward take the active one: Purchase Order → New with Stationers,
        // Office, the purchase ledger and GST 5% (its only tax offered), a line of 10 pencils at 150; Save. Then the
        // inward of the same. Both save with the tax, at 1500 + 5%.
        [Fact]
        public void PurchaseOrderAndInwardSaveWithTheActiveTax()
        {
            ProgramTests.RunInOwnDomain(() => ProgramTests.Reported(OrderAndInwardWithTax), "admin");
        }
        static void OrderAndInwardWithTax()
        {
            using (var app = ProgramTests.SetUp())
            {
                StockSchool(app);
                DetailView order = NewRecord(app, "PurchaseOrderMaster_ListView");
                Window window = app.Windows.Last();
                Choose(order, "SupplierName", (ZalroTor.Module.BusinessObjects.Accounts.AccountLedger l) => l.LedgerName == "Stationers");
                Choose(order, "Department", (ERPMaster d) => d.Description == "Office");
                Choose(order, "PurchaseUnit", (ZalroTor.Module.BusinessObjects.Accounts.AccountLedger l) => l.LedgerName == "Purchase");
                Choose(order, "TaxName", (ZalroTor.Module.BusinessObjects.Accounts.VATClause t) => true);
                var line = ProgramTests.NewRow(app, order, "Purchase_Details");
                Choose(line, "ItemName", (ZalroTor.Module.BusinessObjects.Stock.ItemMaster i) => i.ItemName == "Pencil");
                ((DevExpress.XtraEditors.BaseEdit)line.FindItem("OrderQty").Control).EditValue = 10.0;
                ((DevExpress.XtraEditors.BaseEdit)line.FindItem("OrderPrice").Control).EditValue = 150.0;
                window.GetController<ModificationsController>().SaveAction.DoExecute();
                var saved = app.CreateObjectSpace().GetObjects<ZalroTor.Module.BusinessObjects.Stock.PurchaseOrderMaster>().Single();
                Assert.Equal("GST 5% 1575", saved.TaxName.TaxName + " " + saved.NetAmount);

                var inward = EnterTaxedInward(app);
                Assert.Equal("GST 5% 1575", inward.TaxName.TaxName + " " + inward.NetAmount);
            }
        }

        // The inward's line taxed GST 5% as well, then brought to its received figures by "Posted" (Yes) on the inward list:
        // the tax register holds the line's tax, 75, and the header tax, 75 on the gross of 1500, as a row of its own.
        [Fact]
        public void InwardWithALineTaxAndAHeaderTaxRegistersEach()
        {
            ProgramTests.RunInOwnDomain(() => ProgramTests.Reported(RegisterInwardTaxes), "admin");
        }
        static void RegisterInwardTaxes()
        {
            using (var app = ProgramTests.SetUp())
            {
                StockSchool(app);
                EnterTaxedInward(app, lineTax: true);
                Window main = Open(app, "PurchaseInWardMaster_ListView");
                main.View.CurrentObject = ((DevExpress.ExpressApp.ListView)main.View).CollectionSource.List.Cast<object>().Single();
                WhenShown<Form>(f => f.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == "Yes").PerformClick(), "Re-Update");
                ((SimpleAction)main.GetController<ZalroTor.Module.Controllers.Inven.StockQty>().Actions["Update2"]).DoExecute();
                Assert.Equal(new[] { "GST 5% 75 False", "GST 5% 75 True" }, app.CreateObjectSpace().GetObjects<ZalroTor.Module.BusinessObjects.Accounts.VATRegister>()
                    .Select(r => r.TaxName + " " + r.TaxValue + " " + r.MasterTax).OrderBy(r => r));
            }
        }

        // Supplier credit: the inward of 1575 (GST 5%) brought to its invoice figures by "Posted" (Yes) on the inward list;
        // Payment Approval → New for Stationers, a line on that inward (offered while it has a balance) approving 800;
        // Save leaves the inward 800 under approval and 775 still to approve.
        [Fact]
        public void PaymentApprovalOnAnInwardLeavesItsBalance()
        {
            ProgramTests.RunInOwnDomain(() => ProgramTests.Reported(ApprovePayment), "admin");
        }
        static void ApprovePayment()
        {
            using (var app = ProgramTests.SetUp())
            {
                StockSchool(app);
                EnterTaxedInward(app);
                Window main = Open(app, "PurchaseInWardMaster_ListView");
                main.View.CurrentObject = ((DevExpress.ExpressApp.ListView)main.View).CollectionSource.List.Cast<object>().Single();
                WhenShown<Form>(f => f.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == "Yes").PerformClick(), "Re-Update");
                ((SimpleAction)main.GetController<ZalroTor.Module.Controllers.Inven.StockQty>().Actions["Update2"]).DoExecute();

                DetailView approval = NewRecord(app, "PaymentApproval_ListView");
                Window window = app.Windows.Last();
                Choose(approval, "SupplierName", (ZalroTor.Module.BusinessObjects.Accounts.AccountLedger l) => l.LedgerName == "Stationers");
                var line = ProgramTests.NewRow(app, approval, "ApprovalInvoiceDetails");
                Choose(line, "InwardNo", (ZalroTor.Module.BusinessObjects.Stock.PurchaseInWardMaster i) => i.InvoiceNo == "INV-1");
                ((DevExpress.XtraEditors.BaseEdit)line.FindItem("PayableAmount").Control).EditValue = 800.0;
                window.GetController<ModificationsController>().SaveAction.DoExecute();

                var saved = app.CreateObjectSpace().GetObjects<ZalroTor.Module.BusinessObjects.Stock.Payment.PaymentApprovalDetails>().Single();
                Assert.Equal("1575 800 775", saved.InvoiceAmount + " " + saved.PaymentApproval + " " + saved.ApprovalWithBalance);
            }
        }

        // Stock after a sale: 10 pencils came into Office by the inward; Sales Bill → New from Office with a line of 3
        // pencils; Save. Office's stock of pencils then reads 7.
        [Fact]
        public void StockAfterASalesBillReadsLessTheSoldQuantity()
        {
            ProgramTests.RunInOwnDomain(() => ProgramTests.Reported(SellPencils), "admin");
        }
        static void SellPencils()
        {
            using (var app = ProgramTests.SetUp())
            {
                StockSchool(app);
                EnterTaxedInward(app);
                DetailView bill = NewRecord(app, "SalesBill_ListView");
                Window window = app.Windows.Last();
                Choose(bill, "Department", (ERPMaster d) => d.Description == "Office");
                var line = ProgramTests.NewRow(app, bill, "SalesBillDetails");
                ((DevExpress.XtraEditors.ComboBoxEdit)line.FindItem("ItemType").Control).EditValue = eItemType.Stationary;
                Choose(line, "ItemName", (ZalroTor.Module.BusinessObjects.Stock.ItemMaster i) => i.ItemName == "Pencil");
                ((DevExpress.XtraEditors.BaseEdit)line.FindItem("Quantity").Control).EditValue = 3.0;
                ((DevExpress.XtraEditors.BaseEdit)line.FindItem("Rate").Control).EditValue = 5.0;
                WhenShown<Form>(f => f.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == "Cancel").PerformClick(), "Information!");  // print the bill? no
                window.GetController<ModificationsController>().SaveAction.DoExecute();

                Assert.Equal(3, app.CreateObjectSpace().GetObjects<ZalroTor.Module.BusinessObjects.Stock.SalesBillDetail>().Single().Quantity);
                var stock = app.CreateObjectSpace().FindObject<ZalroTor.Module.BusinessObjects.Stock.ItemOpening>(CriteriaOperator.Parse("ItemName.ItemName = 'Pencil' and Department.Description = 'Office'"));
                Assert.Equal(7, stock.StockInHand);
            }
        }

        // Pencils came into Office at 5 by the inward INV-1; Purchase Return → New from Stationers and Office on INV-1, a row of
        // 2 of its pencils; Save stores the return with gross 10, net 10 and its words.
        [Fact]
        public void PurchaseReturnSavesWithItsTotalsAndWords()
        {
            ProgramTests.RunInOwnDomain(() => ProgramTests.Reported(ReturnPencils), "admin");
        }
        static void ReturnPencils()
        {
            using (var app = ProgramTests.SetUp())
            {
                StockSchool(app);
                EnterTaxedInward(app, 5);
                var saved = EnterReturn(app, 2);
                Assert.Equal("10 10 Ten", saved.GrossTotal + " " + saved.NetAmount + " " + saved.RupeesInWords);
            }
        }

        // A second return on INV-1, of 1 pencil: each return keeps its own debit note, 10 and 5, under its own number.
        [Fact]
        public void TwoPurchaseReturnsKeepTheirOwnPostings()
        {
            ProgramTests.RunInOwnDomain(() => ProgramTests.Reported(ReturnPencilsTwice), "admin");
        }
        static void ReturnPencilsTwice()
        {
            using (var app = ProgramTests.SetUp())
            {
                StockSchool(app);
                EnterTaxedInward(app, 5);
                EnterReturn(app, 2);
                EnterReturn(app, 1);
                Assert.Equal(new[] { 5.0, 10 }, app.CreateObjectSpace().GetObjects<ZalroTor.Module.BusinessObjects.Accounts.LedgerBook>()
                    .Where(l => l.VoucherName == "Debit Note" && l.VoucherSNo == 1).Select(l => l.DebitAmount).OrderBy(a => a));
            }
        }

        // Purchase Return → New from Stationers and Office on INV-1, a row of the given number of its pencils; Save.
        static ZalroTor.Module.BusinessObjects.Stock.PurchaseReturnMaster EnterReturn(ZalroTorWindowsFormsApplication app, double quantity)
        {
            DetailView ret = NewRecord(app, "PurchaseReturnMaster_ListView");
            Choose(ret, "Department", (ERPMaster d) => d.Description == "Office");
            Choose(ret, "SupplierName", (ZalroTor.Module.BusinessObjects.Accounts.AccountLedger l) => l.LedgerName == "Stationers");
            Choose(ret, "InvoiceNo", (ZalroTor.Module.BusinessObjects.Stock.PurchaseInWardMaster i) => i.InvoiceNo == "INV-1");
            var line = ProgramTests.NewRow(app, ret, "PurchaseReturnDetails");
            Choose(line, "ProductName", (ZalroTor.Module.BusinessObjects.Stock.PurchaseInWardDetails d) => true);
            ((DevExpress.XtraEditors.BaseEdit)line.FindItem("Quantity").Control).EditValue = quantity;
            app.Windows.First(w => w.View == ret).GetController<ModificationsController>().SaveAction.DoExecute();
            return app.CreateObjectSpace().GetObjects<ZalroTor.Module.BusinessObjects.Stock.PurchaseReturnMaster>().OrderBy(r => r.ReturnNo).Last();
        }

        // Class Items of class I: 2 notebooks at 50 and 5 pencils at 6; Item Due Generate → New for class I, Generate ItemDue:
        // each student's items are 100 + 30, Gross Total 130, and the open view lists their dues.
        [Fact]
        public void ItemDuesGeneratedForAClassTotalEachStudentsItems()
        {
            ProgramTests.RunInOwnDomain(() => ProgramTests.Reported(GenerateItemDues), "admin");
        }
        static void GenerateItemDues()
        {
            using (var app = ProgramTests.SetUp())
            {
                app.Logon();
                IObjectSpace os = app.CreateObjectSpace();
                MakeSchool(os);
                var nos = os.CreateObject<ERPMaster>();
                nos.MasterName = ERPMaster.ERPMasterName.UnitOfMeasurement; nos.Description = "Nos";
                foreach (var (name, type, quantity, rate) in new[] { ("Notebook", eItemType.NoteBook, 2, 50.0), ("Pencil", eItemType.Stationary, 5, 6.0) })
                {
                    var item = os.CreateObject<ZalroTor.Module.BusinessObjects.Stock.ItemMaster>();
                    item.ItemType = type; item.ItemCode = item.ItemName = item.ShortName = name; item.UnitOfMeasurement = nos;
                    var classItem = os.CreateObject<ZalroTor.Module.BusinessObjects.Stock.ClassItems>();
                    classItem.Class = os.FindObject<ClassMaster>(CriteriaOperator.Parse("ClassName = 'I'")); classItem.ClassItemName = item;
                    classItem.Quantity = quantity; classItem.SalesRate = rate; classItem.SchoolId = os.FindObject<School>(null);
                    classItem.AcademicYearId = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                }
                os.CommitChanges();
                DetailView due = NewRecord(app, "ItemDueGenerate_ListView");
                Choose(due, "ClassName", (ClassMaster c) => c.ClassName == "I");
                WhenShown<Form>(f => f.Close(), "Sucess");
                ((SimpleAction)app.Windows.Last().GetController<GenerateItemDueList>().Actions["GenerateItemDue"]).DoExecute();

                var dues = app.CreateObjectSpace().GetObjects<ZalroTor.Module.BusinessObjects.Stock.StudentItemMaster>();
                Assert.Equal(new[] { "130 100+30", "130 100+30" }, dues.Select(m => m.GrossTotal + " " + string.Join("+", m.StudentItemDetail.Select(d => d.NetAmount).OrderByDescending(a => a))));
                Assert.Equal(2, ((DevExpress.ExpressApp.ListView)((DevExpress.ExpressApp.Editors.ListPropertyEditor)due.FindItem("StudentItemMasters")).Frame.View).CollectionSource.List.Count);  // the open view shows them
            }
        }

        // 10 pencils (stationery) came in at 150 today and 6 went back; IStock Consolidate Value → New with today's dates, Save: its
        // rows are there for each item type, the stationery purchase valued 1500, the return 900 and the closing 600.
        [Fact]
        public void StockConsolidationListsTheValuesOfEachItemType()
        {
            ProgramTests.RunInOwnDomain(() => ProgramTests.Reported(ConsolidateStock), "admin");
        }
        static void ConsolidateStock()
        {
            using (var app = ProgramTests.SetUp())
            {
                StockSchool(app);
                EnterTaxedInward(app);
                EnterReturn(app, 6);
                DetailView view = NewRecord(app, "IStockConsolidateValue_ListView");
                foreach (var date in new[] { "FromDate", "ToDate" }) ((DevExpress.XtraEditors.BaseEdit)view.FindItem(date).Control).EditValue = DateTime.Today;
                app.Windows.Last().GetController<ModificationsController>().SaveAction.DoExecute();

                var rows = app.CreateObjectSpace().GetObjects<IStockConsolidateValue>().Single().Details;
                Assert.Equal(Enum.GetValues(typeof(eItemType)).Length - 1, rows.Count(r => r.Title == eheaderTitle.Puchase));
                Assert.Equal(new[] { 1500.0, 900, 600 }, new[] { eheaderTitle.Puchase, eheaderTitle.Return, eheaderTitle.ClosingValue }
                    .Select(t => rows.Single(r => r.ItemType == eItemType.Stationary && r.Title == t).Value));
            }
        }

        // The MarksEntry list opens; its assessment filter offers the assessments of the school's pattern, not
        // those of another pattern.
        [Fact]
        public void MarksEntryListOpensWithTheAssessmentsOfThePattern()
        {
            ProgramTests.RunInOwnDomain(OpenMarksEntry, "admin");
        }
        static void OpenMarksEntry()
        {
            using (var app = ProgramTests.SetUp())
            {
                app.Logon();
                IObjectSpace os = app.CreateObjectSpace();
                MakeSchool(os);
                foreach (var pattern in new[] { Captions.CCEPattern, CCEPattern.NEP2020 })
                {
                    var assessment = Constant(os, 141, "F", "Final " + pattern);
                    assessment.Display = "Final " + pattern;
                    assessment.Pattern = pattern;
                }
                os.CommitChanges();

                Window main = Open(app, "MarksEntry_ListView");
                var filter = (SingleChoiceAction)main.GetController<ZalroTor.Module.Controllers.DisplayExamPlanning>().Actions["Ftr_MarksEntry"];
                var offered = filter.Items.Select(i => i.Caption).ToList();
                Assert.Contains("Final " + Captions.CCEPattern, offered);
                Assert.DoesNotContain("Final " + CCEPattern.NEP2020, offered);
            }
        }

        // A new promotion: choosing the section loads the section's students as its rows.
        [Fact]
        public void PromotionLoadsTheSectionsStudentsWhenTheSectionIsChosen()
        {
            ProgramTests.RunInOwnDomain(ChooseSection, "admin");
        }
        static void ChooseSection()
        {
            using (var app = ProgramTests.SetUp())
            {
                app.Logon();
                MakeSchool(app.CreateObjectSpace());
                DetailView view = NewRecord(app, "StudentClassPromotion_ListView");
                Choose(view, "FromClass", (ClassMaster c) => c.ClassName == "I");
                Choose(view, "FromSection", (SectionMaster s) => s.SectionName == "A");
                ((Control)view.Control).FindForm().ValidateChildren();  // the user leaves the section's editor
                var promotion = (StudentClassPromotion)view.CurrentObject;
                Assert.Equal(new[] { "AD1", "AD2" }, promotion.StuClassPromotionDetails.Select(d => d.AdmissionNo).OrderBy(x => x));
            }
        }

        // A marks-based promotion, the final assessment having failed AD1 and holding no entry for AD2: choosing the section
        // lists AD1 as failed and discontinued, AD2 as passed and promoted.
        [Fact]
        public void MarksBasedPromotionPassesAStudentWithoutAFinalEntryListedAfterOneWhoFailed()
        {
            ProgramTests.RunInOwnDomain(ChooseSectionMarksBased, "admin");
        }
        static void ChooseSectionMarksBased()
        {
            using (var app = ProgramTests.SetUp())
            {
                app.Logon();
                IObjectSpace os = app.CreateObjectSpace();
                MakeSchool(os);
                var one = os.FindObject<ClassMaster>(CriteriaOperator.Parse("ClassName = 'I'"));
                var final = os.CreateObject<ProgressEntry>();
                final.Assessments = Constant(os, 141, "F", "Final"); final.ClassName = one; final.SectionName = one.Sections.Single();
                final.AcademicYearId = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()")); final.SchoolId = one.SchoolId;
                var grade = os.CreateObject<GradeSetting>(); grade.Grade = "E"; grade.ExamResult = false;
                var failed = os.CreateObject<ProgressEntryDetail>(); failed.ProgressEntry = final; failed.StudentName = Student(os, "AD1"); failed.Grade = grade; failed.TotalMarksEarned = 20;
                ((DevExpress.ExpressApp.Xpo.XPObjectSpace)os).Session.CommitChanges();

                DetailView view = NewRecord(app, "StudentClassPromotion_ListView");
                ((DevExpress.XtraEditors.ComboBoxEdit)view.FindItem("PromotionMode").Control).EditValue = StudentClassPromotion.EPromotionMode.MarksBased;
                Choose(view, "FromClass", (ClassMaster c) => c.ClassName == "I");
                Choose(view, "FromSection", (SectionMaster s) => s.SectionName == "A");
                ((Control)view.Control).FindForm().ValidateChildren();
                var promotion = (StudentClassPromotion)view.CurrentObject;
                Assert.Equal(new[] { "AD1 F DisContinue", "AD2 P Promote" }, promotion.StuClassPromotionDetails.Select(d => d.AdmissionNo + " " + d.Result.ShortDesc + " " + d.DoublePromotion).OrderBy(x => x));
            }
        }

        // A completed promotion of class I to the next class, and its "Allocate To Next Year" run from the promotion list,
        // which stays shown in the returned main window.
        internal static Window AllocateClassIToNextYear(ZalroTorWindowsFormsApplication app)
        {
            IObjectSpace os = app.CreateObjectSpace();
            var promotion = os.CreateObject<StudentClassPromotion>();
            promotion.FromClass = os.FindObject<ClassMaster>(CriteriaOperator.Parse("ClassName = 'I'"));
            promotion.FromSection = promotion.FromClass.Sections.Single();
            promotion.ToSection = promotion.ToClass.Sections.Single();
            promotion.CurrentYearStatus = os.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 34 and ShortDesc = 'P'"));
            promotion.Status = TaskStatus.Completed;
            promotion.SchoolId = promotion.FromClass.SchoolId;
            promotion.AcademicYearId = promotion.FromAcademicYear;
            promotion.DataInput = os.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
            os.CommitChanges();

            Window main = Open(app, "StudentClassPromotion_ListView");
            main.View.CurrentObject = ((DevExpress.ExpressApp.ListView)main.View).CollectionSource.List.Cast<object>().Single();
            WhenShown<Form>(f => f.Close(), "Information");  // the confirmation, when it shows
            ((SimpleAction)main.GetController<StudentPromotion>().Actions["AllocateToNextYear"]).DoExecute();
            return main;
        }

        // Next-year allocation of a completed promotion: each student gets next year's section in the next
        // class, and this year's section is marked promoted.
        [Fact]
        public void NextYearAllocationSavesTheNextYearsSections()
        {
            ProgramTests.RunInOwnDomain(AllocateToNextYear, "admin");
        }
        static void AllocateToNextYear()
        {
            using (var app = ProgramTests.SetUp())
            {
                app.Logon();
                MakeSchool(app.CreateObjectSpace());
            }
            using (var app = Restart(Captions.GlobalAcademicYear))
            {
                AllocateClassIToNextYear(app);

                var sections = app.CreateObjectSpace().GetObjects<StudentSection>().ToList();
                Assert.Equal(new[] { "AD1 2026-2027 I A P", "AD1 2027-2028 II A A", "AD2 2026-2027 I A P", "AD2 2027-2028 II A A" },
                    sections.Select(s => string.Join(" ", s.StudentName.AdmissionNo, s.AcademicYearId.AcademicYear, s.ClassName.ClassName, s.SectionName.SectionName, s.Status.ShortDesc)).OrderBy(x => x));
            }
        }

        // The receipt previews the last save opened, as text; closed, so that the next save's are the only ones open.
        static string PreviewText()
        {
            var previews = Application.OpenForms.OfType<DevExpress.XtraPrinting.Preview.PrintPreviewFormEx>().ToList();
            previews.ForEach(p => p.Close());
            return string.Join("\n", previews.SelectMany(p => p.PrintingSystem.Lines));
        }

        // Application fees, posted day-wise (the shipped setting) to the Forms ledger against Cash: the year's settings
        // name the Application Form fee (300), which the school takes with each enquiry given an application number.
        // Student Enquiry → New: Anu (application E1) → Save previews Anu's receipt of 300, once; Bala, with none, saves without.
        // Application Fee → New for the enquiry Bala, 250 → Save previews Bala's receipt of 250; its amount made 275 → Save
        // again posts the day's 575 (Anu's 300 and Bala's 275) and previews 275.
        [Fact]
        public void ApplicationFeeSavedFromTheEnquiryOrItsOwnViewPreviewsItsReceipt()
        {
            ProgramTests.RunInOwnDomain(() => ProgramTests.Reported(PreviewApplicationFees), "admin");
        }
        static void PreviewApplicationFees()
        {
            using (var app = ProgramTests.SetUp())
            {
                app.Logon();
                IObjectSpace os = app.CreateObjectSpace();
                MakeSchool(os);
                var fee = os.CreateObject<FeeMaster>();
                fee.FeeName = "Application Form"; fee.CollectOn = FeeReceiptScreenType.ApplicationFeeReceipt; fee.FixedAmount = 300; fee.SchoolId = os.FindObject<School>(null);
                foreach (var name in new[] { "Cash", "Forms" })
                {
                    var ledger = os.CreateObject<ZalroTor.Module.BusinessObjects.Accounts.AccountLedger>();
                    ledger.LedgerName = name; ledger.SchoolId = fee.SchoolId; ledger.GroupName = os.CreateObject<ZalroTor.Module.BusinessObjects.Accounts.AccountGroup>(); ledger.GroupName.GroupName = name;
                    if (name == "Cash") fee.AccountLedger = ledger; else fee.Ledger = ledger;
                }
                var yearSettings = os.FindObject<YearlySettings>(CriteriaOperator.Parse("AcademicYearId = CurrentAcademicYearId()"));
                yearSettings.ApplicationFee = fee;
                var settings = os.FindObject<ZalroTor.Module.BusinessObjects.Settings.Settings>(null);
                settings.AppliFee = true;
                os.SetModified(settings);
                os.SetModified(yearSettings);
                os.CommitChanges();
                string text = null;
                foreach (var (name, applicationNo) in new[] { ("Anu", "E1"), ("Bala", "") })
                {
                    DetailView enquiry = NewRecord(app, "StudentEnquiry_ListView");
                    ((Control)enquiry.FindItem("ApplicantName").Control).Text = name;
                    ((Control)enquiry.FindItem("ApplicationNo").Control).Text = applicationNo;
                    Choose(enquiry, "Gender", (ConstantInfo g) => g.ShortDesc == "M");
                    Choose(enquiry, "ClassEnquired", (ClassMaster c) => c.ClassName == "I");
                    app.Windows.Last().GetController<ModificationsController>().SaveAction.DoExecute();
                    // One receipt for the save, though the enquiry commits twice; none without a number.
                    Assert.Equal(applicationNo == "" ? 0 : 1, Application.OpenForms.OfType<DevExpress.XtraPrinting.Preview.PrintPreviewFormEx>().Count());
                    text = text ?? PreviewText();
                }
                Assert.Contains("Student:  Anu", text);
                Assert.Contains("Total:  300.00", text);

                DetailView view = NewRecord(app, "ApplicationFee_ListView");
                Choose(view, "EnquiryApplicantName", (StudentEnquiry e) => e.ApplicantName == "Bala");
                Choose(view, "FeeName", (FeeMaster f) => true);
                ((DevExpress.XtraEditors.BaseEdit)view.FindItem("Amount").Control).EditValue = 250.0;
                app.Windows.Last().GetController<ModificationsController>().SaveAction.DoExecute();
                text = PreviewText();
                Assert.Contains("Student:  Bala", text);
                Assert.Contains("Total:  250.00", text);

                ((DevExpress.XtraEditors.BaseEdit)view.FindItem("Amount").Control).EditValue = 275.0;
                app.Windows.Last().GetController<ModificationsController>().SaveAction.DoExecute();
                Assert.Equal(new[] { "Cash 0/575", "Forms 575/0" }, LedgerRows(app));
                Assert.Contains("Total:  275.00", PreviewText());
            }
        }

        // Registration Fee → New for the application AP1 (Boy No1), the Registration fee, 400 → Save previews that
        // application's receipt: its name, number and amount.
        [Fact]
        public void RegistrationFeeSavedInItsOwnViewPreviewsItsReceipt()
        {
            ProgramTests.RunInOwnDomain(() => ProgramTests.Reported(PreviewRegistrationFee), "admin");
        }
        static void PreviewRegistrationFee()
        {
            using (var app = ProgramTests.SetUp())
            {
                app.Logon();
                IObjectSpace os = app.CreateObjectSpace();
                MakeSchool(os);
                var fee = os.CreateObject<FeeMaster>();
                fee.FeeName = "Registration"; fee.CollectOn = FeeReceiptScreenType.RegistrationFeeReceipt; fee.SchoolId = os.FindObject<School>(null);
                os.CommitChanges();
                DetailView view = NewRecord(app, "RegistrationFee_ListView");
                Choose(view, "ApplicantName", (StudentApplication a) => a.ApplicationNo == "AP1");
                Choose(view, "FeeName", (FeeMaster f) => true);
                ((DevExpress.XtraEditors.BaseEdit)view.FindItem("Amount").Control).EditValue = 400.0;
                app.Windows.Last().GetController<ModificationsController>().SaveAction.DoExecute();
                string text = PreviewText();
                Assert.Contains("Student:  Boy  No1  Adm No:  AP1", text);
                Assert.Contains("Total:  400.00", text);
            }
        }

        // With Accounts on and registration fees posted receipt-wise: Registration Fee → New for AP1, the Registration
        // fee (no ledger), 400 → Save shows the missing-ledger message; the Registration Form fee (ledger Forms) chosen
        // instead → Save posts the pair of 400 (Forms debit, Cash credit).
        [Fact]
        public void RegistrationFeeSavedAgainAfterTheMissingLedgerMessagePostsItsPair()
        {
            ProgramTests.RunInOwnDomain(() => ProgramTests.Reported(PostRegistrationFeeAfterMessage), "admin");
        }
        static void PostRegistrationFeeAfterMessage()
        {
            using (var app = ProgramTests.SetUp())
            {
                app.Logon();
                IObjectSpace os = app.CreateObjectSpace();
                MakeSchool(os);
                var school = os.FindObject<School>(null);
                foreach (var name in new[] { "Registration", "Registration Form" })
                {
                    var fee = os.CreateObject<FeeMaster>();
                    fee.FeeName = name; fee.CollectOn = FeeReceiptScreenType.RegistrationFeeReceipt; fee.SchoolId = school;
                    var ledger = os.CreateObject<ZalroTor.Module.BusinessObjects.Accounts.AccountLedger>();
                    ledger.LedgerName = name == "Registration" ? "Cash" : "Forms"; ledger.SchoolId = school;
                    ledger.GroupName = os.CreateObject<ZalroTor.Module.BusinessObjects.Accounts.AccountGroup>(); ledger.GroupName.GroupName = ledger.LedgerName;
                    if (name != "Registration") fee.Ledger = ledger;
                }
                var settings = os.FindObject<ZalroTor.Module.BusinessObjects.Settings.Settings>(null);
                settings.Accounts = true;
                settings.MiscellaneousFee = ePostLedger.ReceiptWise;
                os.SetModified(settings);
                os.CommitChanges();
                DetailView view = NewRecord(app, "RegistrationFee_ListView");
                Choose(view, "ApplicantName", (StudentApplication a) => a.ApplicationNo == "AP1");
                Choose(view, "FeeName", (FeeMaster f) => f.FeeName == "Registration");
                ((DevExpress.XtraEditors.BaseEdit)view.FindItem("Amount").Control).EditValue = 400.0;
                string message = null;
                WhenShown<Form>(f => { message = f.GetType().Name; f.Close(); }, "");
                app.Windows.Last().GetController<ModificationsController>().SaveAction.DoExecute();
                Assert.Equal("MessageBoxForm", message);
                Assert.Empty(LedgerRows(app));

                Choose(view, "FeeName", (FeeMaster f) => f.FeeName == "Registration Form");
                app.Windows.Last().GetController<ModificationsController>().SaveAction.DoExecute();
                Assert.Equal(new[] { "Cash 0/400", "Forms 400/0" }, LedgerRows(app));
            }
        }
    }
}
