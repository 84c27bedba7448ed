using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Reports;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win;
using DevExpress.Persistent.BaseImpl;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;
using Xunit;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Scholastic;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.Win.Controllers;
using ZalroTor.Module.Win.Design_Report.Controller;
using ZalroTor.Module.Win.ShowFeeDueList;

namespace ZalroTor.Tests
{
    public class ReportTests
    {

        // A modal dialog the next action opens is answered as the user answers it.
        static void WhenShown<T>(Action<T> answer) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (form == null) return;
                timer.Stop();
                answer(form);
            };
            timer.Start();
        }

        // A receipt saved in its detail view (both dues ticked in the fee due list) opens the bundled FeeReceipt_RPrint
        // preview of that receipt, with its lines, total and amount in words, and is marked printed; the next start's
        // updater adds none of the bundled reports again.
        [Fact]
        public void SavedReceiptPreviewsItsLinesAndTotalAndIsMarkedPrinted()
        {
            ProgramTests.RunInOwnDomain(SaveReceipt, "admin");
        }
        static void SaveReceipt()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    FeesTests.MakeSchool(app.CreateObjectSpace());
                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "FeeReceipt_ListView");
                    var newAction = main.GetController<NewObjectViewController>().NewObjectAction;
                    newAction.DoExecute(newAction.Items.Single());
                    Window window = app.Windows.Last();
                    FeesTests.Choose((DetailView)window.View, "StudentName", (StudentSection s) => s.StudentName.AdmissionNo == "AD1");
                    WhenShown<ShowFeeDueList_frm>(f =>
                    {
                        for (int i = 0; i < f.gvFeeDueList.RowCount; i++) f.gvFeeDueList.SetRowCellValue(i, "IsAdd", true);
                        ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick();
                    });
                    ((SimpleAction)window.GetController<ZalroTor.Module.Win.Controllers.FeeDue.StudentFeeDueList>().Actions["SFLD"]).DoExecute();
                    window.GetController<ModificationsController>().SaveAction.DoExecute();

                    var preview = Application.OpenForms.OfType<PrintPreviewFormEx>().Single();
                    string text = string.Join("\n", preview.PrintingSystem.Lines);
                    var receipt = app.CreateObjectSpace().GetObjects<FeeReceipt>().Single();
                    Assert.Contains("Receipt No:  " + receipt.ReceiptCode, text);
                    Assert.Contains("Student:  Boy  No1  Adm No:  AD1", text);
                    Assert.Contains("Term1  Tuition Fee  5,000.00", text);
                    Assert.Contains("Term2  Tuition Fee  1,200.00", text);
                    Assert.Contains("Total:  6,200.00", text);
                    Assert.Contains(receipt.RupeesInWords, text);
                    Assert.True(receipt.Print);
                }
                using (var app = FeesTests.Restart("2026-2027"))
                {
                    var names = app.CreateObjectSpace().GetObjects<ReportDataV2>().Select(r => r.DisplayName).ToList();
                    Assert.Equal(9, names.Count);
                    Assert.Equal(9, names.Distinct().Count());
                }
            });
        }

        // The Bonafide certificate of a student (Student Master → Reports → Student Bonafied Certificate) previews with
        // its Reason and Reference No in the preview's parameters panel; the typed values print after Submit.
        [Fact]
        public void BonafidePrintsTheReasonTypedInThePreviewsParametersPanel()
        {
            ProgramTests.RunInOwnDomain(PreviewBonafide, "admin");
        }
        static void PreviewBonafide()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    FeesTests.MakeSchool(app.CreateObjectSpace());
                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "StudentMaster_ListView");
                    var list = (DevExpress.ExpressApp.ListView)main.View;
                    list.CurrentObject = list.CollectionSource.List.Cast<StudentMaster>().Single(s => s.AdmissionNo == "AD1");
                    var reports = (SingleChoiceAction)main.GetController<ShowCustomXtraReport>().Actions["Stud_M"];
                    reports.DoExecute(reports.Items.Single(i => i.Caption == "Student Bonafied Certificate"));

                    var preview = Application.OpenForms.OfType<PrintPreviewFormEx>().Single();
                    preview.Controls.Find("Reason", true).OfType<TextBox>().Single().Text = "Passport application";
                    preview.Controls.Find("ReferenceNo", true).OfType<TextBox>().Single().Text = "REF-7";
                    preview.Controls.Find("ParametersPanel", true).Single().Controls.OfType<Button>().Single(b => b.Text == "Submit").PerformClick();
                    string text = string.Join("\n", preview.PrintingSystem.Lines);
                    Assert.Contains("Passport application", text);
                    Assert.Contains("REF-7", text);
                }
            });
        }

        // "Report Card" on the progress entries, with only the stored report chosen (every assessment, every class):
        // the preview lists the school's report card rows of the year.
        [Fact]
        public void ReportCardWithNoAssessmentOrClassChosenPreviewsTheSchoolsRows()
        {
            ProgramTests.RunInOwnDomain(PreviewReportCard, "admin");
        }
        static void PreviewReportCard()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace os = app.CreateObjectSpace();
                    var report = new XafReport { DisplayName = "Report Card", DataType = typeof(FinalGrade) };
                    var area = new XRLabel(); area.DataBindings.Add(new XRBinding("Text", null, "AreaName"));
                    var detail = new DetailBand(); detail.Controls.Add(area); report.Bands.Add(detail);
                    os.CreateObject<ReportData>().SaveReport(report);
                    var entry = os.CreateObject<ProgressEntry>();
                    entry.Assessments = os.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 141 and ShortDesc = 'FA1'"));
                    entry.AcademicYearId = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                    entry.SchoolId = os.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                    var grade = os.CreateObject<FinalGrade>(); grade.ProgressEntry = entry; grade.AreaName = "Written";
                    ((DevExpress.ExpressApp.Xpo.XPObjectSpace)os).Session.CommitChanges();

                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "ProgressEntry_ListView");
                    string[] lines = null; string error = null; bool asked = false;
                    var timer = new Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        var dialog = Application.OpenForms.OfType<HostWindowForm>().SingleOrDefault(f => f.Window.View?.CurrentObject is ReportCardParameters);
                        if (dialog == null) return;
                        Button button(string text) => dialog.Toolbar.Controls.OfType<Button>().Single(b => b.Text == text);
                        if (!asked)
                        {
                            asked = true;
                            FeesTests.Choose((DetailView)dialog.Window.View, "Rpt", (ReportData r) => r.ReportName == "Report Card");
                            dialog.BeginInvoke((Action)(() => button("Preview").PerformClick()));
                            return;
                        }
                        // the preview, or the message of an error in the action
                        var preview = Application.OpenForms.OfType<PrintPreviewFormEx>().SingleOrDefault();
                        var message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !(f is HostWindowForm) && !(f is PrintPreviewFormEx));
                        if (preview == null && message == null) return;
                        timer.Stop();
                        if (preview != null) { lines = preview.PrintingSystem.Lines.ToArray(); preview.Close(); }
                        if (message != null) { error = message.Text; message.Close(); }
                        button("Cancel").PerformClick();
                    };
                    timer.Start();
                    ((PopupWindowShowAction)main.GetController<ShowCustomXtraReport>().Actions["ReportCard"]).ShowPopupWindow();
                    Assert.Null(error);
                    Assert.Equal(new[] { "Written" }, lines);
                }
            });
        }
        // The application form of an applicant with previous marks in two subjects (Student Application → Reports → Student
        // Application Form) previews a subject row for each of them.
        [Fact]
        public void ApplicationFormPrintsARowForEachPreviousSubjectMark()
        {
            ProgramTests.RunInOwnDomain(PreviewApplicationForm, "admin");
        }
        static void PreviewApplicationForm()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace os = app.CreateObjectSpace();
                    var application = os.CreateObject<StudentApplication>();
                    application.ApplicationNo = "AP9"; application.FirstName = "Anu"; application.ApplicationStatus = FeesTests.Constant(os, 6, "A", "Applied");
                    application.AcademicYearId = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                    application.SchoolId = os.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                    foreach (string name in new[] { "Maths", "Science" })
                    {
                        var subject = os.CreateObject<SubjectMaster>(); subject.SubjectName = name;
                        var mark = os.CreateObject<StudentPrevSubjectMarks>(); mark.ApplicationNo = application; mark.Subject = subject; mark.Mark = 80;
                    }
                    ((DevExpress.ExpressApp.Xpo.XPObjectSpace)os).Session.CommitChanges();

                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "StudentApplication_ListView");
                    var list = (DevExpress.ExpressApp.ListView)main.View;
                    list.CurrentObject = list.CollectionSource.List.Cast<StudentApplication>().Single(a => a.ApplicationNo == "AP9");
                    var reports = (SingleChoiceAction)main.GetController<ShowCustomXtraReport>().Actions["Stud_A"];
                    reports.DoExecute(reports.Items.Single(i => i.Caption == "Student Application Form"));

                    var preview = Application.OpenForms.OfType<PrintPreviewFormEx>().Single();
                    Assert.Equal(2, preview.PrintingSystem.Lines.Count(l => l.Contains("SubjectMark")));
                }
            });
        }
        // A staff member who is not a category in-charge, granted one of the bundled v2 reports, logs on and opens the
        // v2 reports list: it lists that report alone.
        [Fact]
        public void StaffMemberSeesOnlyTheGrantedV2Report()
        {
            ProgramTests.RunInOwnDomain(ListGrantedV2Reports, "admin");
        }
        static void ListGrantedV2Reports()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace os = app.CreateObjectSpace();
                    var staff = os.CreateObject<ZalroTor.Module.BusinessObjects.StaffInfo.StaffMaster>();
                    staff.StaffCode = "ST1"; staff.SchoolId = os.FindObject<School>(null);
                    var user = os.CreateObject<UserAccess>();
                    user.UserName = "clerk"; user.StaffName = staff; user.School = staff.SchoolId; user.SetPassword("pw");
                    var granted = os.GetObjects<ReportDataV2>().First();
                    var right = os.CreateObject<UserRightReportV2>(); right.UserAccess = user; right.ReportName = granted;
                    ((DevExpress.ExpressApp.Xpo.XPObjectSpace)os).Session.CommitChanges();
                    app.Logoff();

                    var p = (ZalroTor.Module.CustomLogonParameters)SecuritySystem.LogonParameters;
                    p.ObjectSpace = app.CreateObjectSpace();
                    p.AcademicYear = p.AvailableAcademicYear.Single();
                    p.School = p.AvailableSchools.Single();
                    p.LoginAs = p.AvailableUsers.Single(u => u.UserName == "clerk");
                    p.Password = "pw";
                    app.Logon();
                    Window main = app.ShowMainWindow();
                    var reports = app.CreateListView(app.CreateObjectSpace(), typeof(ReportDataV2), true);
                    ProgramTests.Show(app, main, reports);
                    Assert.Equal(new[] { granted.DisplayName }, reports.CollectionSource.List.Cast<ReportDataV2>().Select(r => r.DisplayName));
                }
            });
        }
    }
}
