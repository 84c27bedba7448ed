using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Xpo;
using DevExpress.XtraEditors;
using ListView = DevExpress.ExpressApp.ListView;
using Xunit;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Library;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.StudentAttendance;
using ZalroTor.Module.BusinessObjects.Stock;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.Win.Controllers;
using ZalroTor.Module.Win.Design_Report.Controller;
using ZalroTor.Module.Win.StudentAttendance;

namespace ZalroTor.Tests
{
    public class AttendanceTests
    {

        // A wednesday of the year the shipped data holds.
        static readonly DateTime Day = new DateTime(2026, 7, 8);

        // The class a teacher keeps the register of, made through the module's classes: the student statuses
        // (constant group 34), class room I with section A, and three students admitted to I-A, their fathers'
        // mobile numbers 9000000001 to 9000000003.
        static void MakeClass(IObjectSpace os)
        {
            foreach (var s in new[] { "A", "N" }) FeesTests.Constant(os, 34, s, "Status " + s);
            var male = FeesTests.Constant(os, 109, "M", "Male");
            var school = os.FindObject<School>(null);
            var input = os.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
            var classroom = os.CreateObject<ERPMaster>();
            classroom.MasterName = ERPMaster.ERPMasterName.RoomCategory; classroom.ShortName = "CR"; classroom.Description = "Class Room";
            var one = os.CreateObject<ClassMaster>();
            one.ClassName = "I"; one.Hierarchy = 1; one.SchoolId = school; one.RoomCategory = classroom;
            var section = os.CreateObject<SectionMaster>();
            section.ClassID = one; section.SectionName = "A"; section.MaxStudent = 40; section.Medium = FeesTests.Constant(os, 139, "E", "English");
            os.CommitChanges();
            for (int i = 1; i <= 3; i++)
            {
                var application = os.CreateObject<StudentApplication>();
                application.ApplicationNo = "AP" + i; application.FirstName = "Child" + i; application.LastName = "K";
                application.Birthday = new DateTime(2019, 6, i); application.Gender = male; application.ClassApplied = one;
                application.FatherMobileNo = "900000000" + i;
                application.AcademicYearId = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                application.SchoolId = school; application.DataInput = input;
                os.CommitChanges();
                var student = os.CreateObject<StudentMaster>();
                student.ApplicationNo = application; student.AdmissionNo = "AD" + i; student.ClassJoined = one;
                student.SectionJoined = section; student.SchoolId = school; student.DataInput = input;
                os.CommitChanges();
            }
        }

        // Runs an action that shows, as a user would: each dialog of type T it opens is answered in turn (from a WinForms
        // timer, after the tick, so that a message box the answer opens is seen in its turn); any other modal form (a
        // message box) is noted by its caption and closed.
        static List<string> Execute<T>(ActionBase action, params Action<T>[] answers) where T : Form
        {
            var shown = new List<string>();
            var answered = new HashSet<Form>();
            var queue = new Queue<Action<T>>(answers);
            Exception failed = null;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !answered.Contains(f)).ToList())
                    {
                        answered.Add(form);
                        if (form is T dialog && queue.Count > 0)
                        {
                            var answer = queue.Dequeue();
                            form.BeginInvoke((Action)(() => { try { answer(dialog); } catch (Exception x) { failed = x; form.Close(); } }));
                        }
                        else { shown.Add(form.Text); form.Close(); }
                    }
                };
                timer.Start();
                Assert.True(action.IsActive, action.Id + " is not shown");
                ((SimpleAction)action).DoExecute();
            }
            if (failed != null) throw new Exception("The dialog's answer failed", failed);
            return shown;
        }

        // The program writes the gateway's reply (SMS.xml) beside itself (Application.StartupPath): it is taken away after a test.
        static void BesideTheProgram(Action test)
        {
            try { test(); }
            finally { System.IO.File.Delete(System.IO.Path.Combine(Application.StartupPath, "SMS.xml")); }
        }

        static void Click(Control form, string name) => ((Button)form.Controls.Find(name, true).Single()).PerformClick();

        // The register of I-A for the day's month made through Register on its list: class, section, the day, 22 working
        // days and the day's mark chosen, OK; the dialog opens again for the next class and Cancel ends.
        static void MakeRegister(XafApplication app, Window main, eAttend mark)
        {
            ProgramTests.ShowNavigationItem(main, "AttendanceRegisterMast_ListView");
            Execute<StudRegister_frm>(main.GetController<StudentRegister>().Actions["Register"], f =>
            {
                f.cboClass.SelectedItem = "I";
                f.cboSection.SelectedItem = "A";
                f.Dt1.Value = Day;
                f.txtWork.Text = "22";
                f.cboatt.SelectedItem = mark;
                Click(f, "btnOk");
            }, f => Click(f, "btnCancel"));
        }

        // The SMS gateway as a listener on this machine while the program runs: it records each request's number and text
        // and answers as a gateway that took the message ({"ErrorCode":"000"}), or with the reply given; the number and text
        // are read from the query keys given. The school's settings, set before the logon that reads them, point their SMS
        // URL at it.
        internal static List<string> Gateway(XafApplication app, Action<ZalroTor.Module.BusinessObjects.Settings.Settings> set, Action run,
            string reply = "{\"ErrorCode\":\"000\",\"JobId\":\"1\"}", string number = "number", string text = "text")
        {
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            IObjectSpace os = app.CreateObjectSpace();
            var settings = os.FindObject<ZalroTor.Module.BusinessObjects.Settings.Settings>(null);
            settings.Provider = eSMSProvider.CommGateway;
            settings.SMSUrl = "http://127.0.0.1:" + port;
            set(settings);
            os.SetModified(settings);
            os.CommitChanges();
            var requests = new List<string>();
            using (var listener = new System.Net.HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                AsyncCallback answer = null;
                answer = r =>
                {
                    System.Net.HttpListenerContext context;
                    try { context = listener.EndGetContext(r); } catch (Exception) { return; }
                    lock (requests) requests.Add(context.Request.QueryString[number] + " " + context.Request.QueryString[text]);
                    byte[] body = System.Text.Encoding.ASCII.GetBytes(reply);
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                    listener.BeginGetContext(answer, null);
                };
                listener.BeginGetContext(answer, null);
                run();
            }
            return requests;
        }

        // The Class Attendance Status of the day with its row for I-A, entered in its detail view and saved.
        static DetailView ClassAttendanceStatus(XafApplication app, Window main)
        {
            ProgramTests.ShowNavigationItem(main, "IStudentAttendance_ListView");
            var newAction = main.GetController<NewObjectViewController>().NewObjectAction;
            newAction.DoExecute(newAction.Items.Single());
            Window window = app.Windows.Last();
            var status = (DetailView)window.View;
            ((DateEdit)status.FindItem("Date").Control).Text = Day.ToString("dd/MM/yyyy");
            var row = ProgramTests.NewRow(app, status, "Details");
            FeesTests.Choose(row, "ClassName", (ClassMaster c) => c.ClassName == "I");
            FeesTests.Choose(row, "SectionName", (SectionMaster c) => c.SectionName == "A");
            ((Window)row.Frame).Close();
            window.GetController<ModificationsController>().SaveAction.DoExecute();
            return status;
        }

        // Attendance and Register show on their lists (their work is for whole classes): Attendance makes the day's
        // header of I-A, Register the month's register with a row for each of its three students, the day marked.
        [Fact]
        public void AttendanceAndRegisterOnTheirListsMakeTheDaysHeaderAndTheMonthsRegister()
        {
            ProgramTests.RunInOwnDomain(MakeHeaderAndRegister, "admin");
        }
        static void MakeHeaderAndRegister()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    MakeClass(app.CreateObjectSpace());
                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "AttendanceMaster_ListView");
                    Execute<StuAttendanceGenerate_frm>(main.GetController<StudentAttendance>().Actions["Attendance"], f =>
                    {
                        f.radioGroup1.SelectedIndex = 2;
                        f.cboClass.Text = "I";
                        f.cboSection.Text = "A";
                        f.Dt1.Value = Day;
                        Click(f, "btnOk");
                    });
                    MakeRegister(app, main, eAttend.P);

                    IObjectSpace os = app.CreateObjectSpace();
                    AttendanceMaster header = os.GetObjects<AttendanceMaster>().Single();
                    Assert.Equal("I A " + Day, header.Class.ClassName + " " + header.Section.SectionName + " " + header.AttendanceDate);
                    AttendanceRegisterMast register = os.GetObjects<AttendanceRegisterMast>().Single();
                    Assert.Equal(22, register.TotalWorkingDays);
                    Assert.Equal(new[] { "AD1 P", "AD2 P", "AD3 P" }, os.GetObjects<AttendanceRegisterDet>().Select(d => d.StudentName.StudentName.AdmissionNo + " " + d.D8).OrderBy(x => x));
                }
            });
        }

        // Attendance on its list, class-wise for class I, which has a second section B without students: the header of
        // I-B breaks its rule (no student rows), and the user is shown the error.
        [Fact]
        public void AttendanceForAClassWithAnEmptySectionShowsTheError()
        {
            ProgramTests.RunInOwnDomain(EmptySectionHeader, "admin");
        }
        static void EmptySectionHeader()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace os = app.CreateObjectSpace();
                    MakeClass(os);
                    var b = os.CreateObject<SectionMaster>();
                    b.ClassID = os.FindObject<ClassMaster>(CriteriaOperator.Parse("ClassName = 'I'")); b.SectionName = "B"; b.MaxStudent = 40;
                    b.Medium = os.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 139"));
                    os.CommitChanges();
                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "AttendanceMaster_ListView");
                    var shown = Execute<StuAttendanceGenerate_frm>(main.GetController<StudentAttendance>().Actions["Attendance"], f =>
                    {
                        f.radioGroup1.SelectedIndex = 1;
                        f.cboClass.Text = "I";
                        f.Dt1.Value = Day;
                        Click(f, "btnOk");
                    });
                    Assert.Equal(new[] { "Error" }, shown);
                }
            });
        }

        // Register on its list, class-wise for class I: OK with the month's 0 working days warns and keeps the dialog
        // open; 22 typed and OK makes I-A's register; the dialog opens again with class I and no section, and Cancel ends.
        [Fact]
        public void RegisterRefusesZeroWorkingDaysAndReopensAfterAClassWiseRound()
        {
            ProgramTests.RunInOwnDomain(ClassWiseRegister, "admin");
        }
        static void ClassWiseRegister()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    MakeClass(app.CreateObjectSpace());
                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "AttendanceRegisterMast_ListView");
                    DialogResult afterZero = DialogResult.None;
                    var shown = Execute<StudRegister_frm>(main.GetController<StudentRegister>().Actions["Register"], f =>
                    {
                        f.radioGroup1.SelectedIndex = 1;
                        f.cboClass.SelectedItem = "I";
                        f.Dt1.Value = Day;
                        f.cboatt.SelectedItem = eAttend.P;
                        Click(f, "btnOk");
                        afterZero = f.DialogResult;
                        f.txtWork.Text = "22";
                        Click(f, "btnOk");
                    }, f => Click(f, "btnCancel"));
                    Assert.Equal(new[] { "Exists" }, shown);
                    Assert.NotEqual(DialogResult.OK, afterZero);
                    IObjectSpace os = app.CreateObjectSpace();
                    AttendanceRegisterMast register = os.GetObjects<AttendanceRegisterMast>().Single();
                    Assert.Equal("I A 22", register.ClassName.ClassName + " " + register.SectionName.SectionName + " " + register.TotalWorkingDays);
                    Assert.Equal(3, os.GetObjects<AttendanceRegisterDet>().Count);
                }
            });
        }

        // AD1 on leave from the Monday (full day) to the day, forenoon only, applied after the month's register is made;
        // AD1 typed in the Register dialog with Enter marks the day LP (leave in the forenoon, present after).
        [Fact]
        public void RegisterMarksTheLastDayOfALeaveByItsEndSession()
        {
            ProgramTests.RunInOwnDomain(LastDayOfLeave, "admin");
        }
        static void LastDayOfLeave()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    MakeClass(app.CreateObjectSpace());
                    Window main = app.ShowMainWindow();
                    MakeRegister(app, main, eAttend.P);
                    IObjectSpace os = app.CreateObjectSpace();
                    var leave = os.CreateObject<StudentLeaveApplication>();
                    leave.StudentName = os.FindObject<StudentSection>(CriteriaOperator.Parse("StudentName.AdmissionNo = 'AD1'"));
                    leave.FromDate = Day.AddDays(-2); leave.FromSession = StudentLeaveApplication.eLeaveSession.FullDay;
                    leave.ToDate = Day; leave.ToSession = StudentLeaveApplication.eLeaveSession.Morning;
                    leave.SchoolId = os.FindObject<School>(null);
                    leave.AcademicYearId = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                    leave.DataInput = os.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                    os.CommitChanges();
                    Execute<StudRegister_frm>(main.GetController<StudentRegister>().Actions["Register"], f =>
                    {
                        var admission = (Control)f.Controls.Find("textEdit1", true).Single();
                        admission.Text = "AD1";
                        typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(admission, new object[] { new KeyEventArgs(Keys.Return) });
                        admission.Text = "";
                        Click(f, "btnCancel");
                    });
                    Assert.Equal(new[] { "AD1 LP", "AD2 P", "AD3 P" }, app.CreateObjectSpace().GetObjects<AttendanceRegisterDet>().Select(d => d.StudentName.StudentName.AdmissionNo + " " + d.D8).OrderBy(x => x));
                }
            });
        }

        // Student Attendance → New: class I and section A chosen list I-A's three students; the day typed after them
        // builds the list again, and Save stores each student once.
        [Fact]
        public void NewAttendanceWhoseDayIsChangedStoresEachStudentOnce()
        {
            ProgramTests.RunInOwnDomain(ChangeTheDay, "admin");
        }
        static void ChangeTheDay()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    MakeClass(app.CreateObjectSpace());
                    DetailView entry = FeesTests.NewRecord(app, "AttendanceMaster_ListView");
                    FeesTests.Choose(entry, "Class", (ClassMaster c) => c.ClassName == "I");
                    FeesTests.Choose(entry, "Section", (SectionMaster s) => s.SectionName == "A");
                    ((DateEdit)entry.FindItem("AttendanceDate").Control).Text = Day.ToString("dd/MM/yyyy");
                    app.Windows.Last().GetController<ModificationsController>().SaveAction.DoExecute();
                    Assert.Equal(new[] { "AD1", "AD2", "AD3" }, app.CreateObjectSpace().GetObjects<AttendanceDetail>().Select(d => d.StudentName.StudentName.AdmissionNo).OrderBy(x => x));
                }
            });
        }

        // Manual Attendance on the register's list: the day of I-A loaded, AD2 and AD3 ticked absent, OK writes P, A, A;
        // the Class Attendance Status of that day, its row for I-A added in its nested list, counts present 1, absent 2.
        [Fact]
        public void ManualAttendanceMarksAreCountedByTheClassAttendanceStatus()
        {
            ProgramTests.RunInOwnDomain(MarkAndCount, "admin");
        }
        static void MarkAndCount()
        {
            ProgramTests.Reported(() => BesideTheProgram(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    MakeClass(app.CreateObjectSpace());
                    Window main = app.ShowMainWindow();
                    MakeRegister(app, main, eAttend.P);
                    var shown = Execute<ManualAttendance>(main.GetController<ManualAttendanceUpdate>().Actions["ManualAttendance"], f =>
                    {
                        f.dctDate.DateTime = Day;
                        f.comboBoxEdit1.SelectedItem = "I";
                        f.cboSection.SelectedItem = "A";
                        for (int row = 0; row < f.gvStud.RowCount - 1; row++)
                            if ((string)f.gvStud.GetRowCellValue(row, "Admin No") != "AD1")
                            {
                                f.gvStud.SetRowCellValue(row, "Present", false);
                                f.gvStud.SetRowCellValue(row, "Absent", true);
                            }
                        Click(f, "btnOk");
                    });
                    Assert.Equal(new[] { "Sucess" }, shown);

                    ClassAttendanceStatus(app, main);
                    IStudentAttendanceDetail counted = app.CreateObjectSpace().GetObjects<IStudentAttendance>().Single().Details.Single();
                    Assert.Equal("roll 3, present 1, absent 2, leave 0", $"roll {counted.NoonRoll}, present {counted.Present}, absent {counted.Absent}, leave {counted.Leave}");
                }
            }));
        }

        // Manual Attendance on the register's list: its student grid clicked before a class is chosen, then the day of I-A
        // loaded and Space on AD1's Absent cell; the totals row shows the strength 3 and the total 3.
        [Fact]
        public void ManualAttendanceTakesAClickBeforeItsClassAndTotalsTheSection()
        {
            ProgramTests.RunInOwnDomain(ClickAndTotal, "admin");
        }
        static void ClickAndTotal()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    MakeClass(app.CreateObjectSpace());
                    Window main = app.ShowMainWindow();
                    MakeRegister(app, main, eAttend.P);
                    object strength = null, total = null;
                    Execute<ManualAttendance>(main.GetController<ManualAttendanceUpdate>().Actions["ManualAttendance"], f =>
                    {
                        var table = f.gcStud.Controls.OfType<DataGridView>().Single();
                        void Raise(string name, EventArgs e) => typeof(Control).GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(table, new object[] { e });
                        Raise("OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                        f.dctDate.DateTime = Day;
                        f.comboBoxEdit1.SelectedItem = "I";
                        f.cboSection.SelectedItem = "A";
                        f.gvStud.FocusedRowHandle = Enumerable.Range(0, f.gvStud.RowCount).Single(r => "AD1".Equals(f.gvStud.GetRowCellValue(r, "Admin No")));
                        f.gvStud.FocusedColumn = f.gvStud.Columns["Absent"];
                        Raise("OnKeyDown", new KeyEventArgs(Keys.Space));
                        var sum = (DevExpress.XtraGrid.Views.Grid.GridView)f.GcSum.MainView;
                        strength = sum.GetRowCellValue(0, "Total Strenth");
                        total = sum.GetRowCellValue(0, "Total Section");
                        Click(f, "btnCancel");
                    });
                    Assert.Equal("3 3", strength + " " + total);
                }
            });
        }

        // SMS Attendance, switched on in the school's settings with its message, on the Class Attendance Status of a day
        // all of I-A were marked absent: the gateway the settings name gets each absentee's father's number and message,
        // and each student's SMS of the day is recorded as sent.
        [Fact]
        public void SmsAttendanceSendsEachAbsenteesMessageThroughTheGateway()
        {
            ProgramTests.RunInOwnDomain(SendAbsenceMessages, "admin");
        }
        static void SendAbsenceMessages()
        {
            ProgramTests.Reported(() => BesideTheProgram(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    List<string> shown = null;
                    var sent = Gateway(app, s => { s.StudentLeaveSMS = true; s.StudentLeaveSMSMsg = "{0} was absent on {1}"; }, () =>
                    {
                        app.Logon();
                        MakeClass(app.CreateObjectSpace());
                        Window main = app.ShowMainWindow();
                        MakeRegister(app, main, eAttend.A);
                        Frame details = ((ListPropertyEditor)ClassAttendanceStatus(app, main).FindItem("Details")).Frame;
                        ((ListView)details.View).CurrentObject = ((ListView)details.View).CollectionSource.List[0];
                        shown = Execute<Form>(details.GetController<SendAttendanceSMS>().Actions["SMSAttendance"]);
                    });
                    Assert.Equal(new[] { "Success" }, shown);
                    string day = Day.ToShortDateString();
                    Assert.Equal(new[] { "9000000001 Child1 was absent on " + day, "9000000002 Child2 was absent on " + day, "9000000003 Child3 was absent on " + day }, sent.OrderBy(x => x));
                    Assert.Equal(3, app.CreateObjectSpace().GetObjects<AttendanceSMS>().Count(m => m.D8));
                }
            }));
        }

        // A message of the day for I-A in SMSMessage: Bulk SMS on it and OK send the text through the school's gateway to
        // each of the section's fathers, and the message is marked sent.
        [Fact]
        public void BulkSmsSendsTheMessageToTheSectionAndMarksItSent()
        {
            ProgramTests.RunInOwnDomain(SendBulkMessage, "admin");
        }
        static void SendBulkMessage()
        {
            ProgramTests.Reported(() => BesideTheProgram(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    var sent = Gateway(app, s => { }, () =>
                    {
                        app.Logon();
                        IObjectSpace os = app.CreateObjectSpace();
                        MakeClass(os);
                        var message = os.CreateObject<StudentSMS>();
                        message.SMSDate = Day; message.ClassName = os.FindObject<ClassMaster>(null); message.SectionName = message.ClassName.Sections.Single();
                        message.Message = "School closed tomorrow";
                        message.SchoolId = message.ClassName.SchoolId;
                        message.AcademicYearId = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                        message.DataInput = os.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                        os.CommitChanges();
                        Window main = app.ShowMainWindow();
                        ProgramTests.ShowNavigationItem(main, "StudentSMS_ListView");
                        var list = (ListView)main.View;
                        list.CurrentObject = list.CollectionSource.List[0];
                        Execute<Form>(main.GetController<ZalroTor.Module.Win.Controllers.Email_SMS.SMSCall>().Actions["SendSMS"], f => Click(f, "btnOk"));
                    });
                    Assert.Equal(new[] { "9000000001 School closed tomorrow", "9000000002 School closed tomorrow", "9000000003 School closed tomorrow" }, sent.OrderBy(x => x));
                    Assert.True(app.CreateObjectSpace().GetObjects<StudentSMS>().Single().Send);
                }
            }));
        }

        // The school's Settings with the F9 provider, its SMS URL on the gateway, which answers the balance: twenty edits of
        // the Settings detail view (the test message typed and left), each reading the balance again, show it each time.
        [Fact]
        public void SettingsWithTheF9ProviderReadTheBalanceAtEachOfTwentyEdits()
        {
            ProgramTests.RunInOwnDomain(EditSettings, "admin");
        }
        static void EditSettings()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    Gateway(app, s => { string url = s.SMSUrl; s.Provider = eSMSProvider.F9; s.SMSUrl = url; s.SMSUserName = "school"; }, () =>
                    {
                        app.Logon();
                        Window main = app.ShowMainWindow();
                        ProgramTests.ShowNavigationItem(main, "Settings_ListView");
                        main.GetController<ListViewProcessCurrentObjectController>().ProcessCurrentObjectAction.DoExecute();
                        var settings = (DetailView)app.Windows.Last().View;
                        for (int edit = 1; edit <= 20; edit++)
                        {
                            var message = (BaseEdit)settings.FindItem("TestSMSMessage").Control;
                            message.Text = "Test " + edit;
                            message.DoValidate();
                            Assert.Equal("#Credit Balance SMS : 500   ", ((Control)settings.FindItem("SMSBalDetails").Control).Text);
                        }
                    }, "<sms><credit>500</credit></sms>");
                }
            });
        }

        // The library's lending rule for the students of class I (two books for seven days, 2 a day late) under its
        // librarian association, four books on the shelf (constant group 138: A on the shelf, I lent, L lost), and AD2's
        // loan of the fourth lent ten days ago; made through the module's classes.
        static void MakeLibrary(IObjectSpace os)
        {
            var school = os.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            var input = os.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
            var shelf = FeesTests.Constant(os, 138, "A", "Available");
            var lent = FeesTests.Constant(os, 138, "I", "Issued");
            FeesTests.Constant(os, 138, "L", "Lost");
            var library = os.CreateObject<ERPMaster>();
            library.MasterName = ERPMaster.ERPMasterName.Department; library.ShortName = "LIB"; library.Description = "Library";
            var association = os.CreateObject<LibrarianAssociation>();
            association.LibraryName = library; association.EffectiveDate = Day.AddMonths(-1); association.SchoolId = school;
            var rule = os.CreateObject<Eligibility>();
            rule.LibraryName = association; rule.EligibilityType = LendingBooks.eLendToWhom.Student;
            rule.BooksEligible = 2; rule.DaysEligible = 7; rule.FineAmount = 2;
            var classes = os.CreateObject<EligibilityClass>();
            classes.Eligiblity = rule; classes.ClassName = os.FindObject<ClassMaster>(null);
            var purchased = FeesTests.Constant(os, 63, "SR", "Purchased");
            for (int i = 1; i <= 4; i++)
            {
                var title = os.CreateObject<ItemMaster>();
                title.ItemName = "Book " + i; title.ItemType = eItemType.LibraryBooks;
                var book = os.CreateObject<LibraryItems>();
                book.TitleOfBook = book.BookName = title; book.Barcode = "B" + i; book.AccessionNo = i; book.YearOfEdition = 2020;
                book.ReceivedType = purchased; book.LibraryName = library; book.DataInput = input; book.Status = i < 4 ? shelf : lent;
            }
            ((XPObjectSpace)os).Session.CommitChanges();
            var loan = os.CreateObject<LendingBooks>();
            loan.Barcode = os.FindObject<LibraryItems>(CriteriaOperator.Parse("Barcode = 'B4'"));
            loan.Eligible = rule; loan.LendingToWhom = LendingBooks.eLendToWhom.Student;
            loan.Student = os.FindObject<StudentSection>(CriteriaOperator.Parse("StudentName.AdmissionNo = 'AD2'"));
            loan.StudentName = loan.Student.StudentName;
            loan.LendingDate = DateTime.Today.AddDays(-10); loan.DueDate = DateTime.Today.AddDays(-3);
            loan.SchoolId = school; loan.AcademicYearId = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            ((XPObjectSpace)os).Session.CommitChanges();
        }

        // A code typed into the Book Reader's box and Enter, as a scanner gives it.
        static void Scan(Form reader, string box, string code)
        {
            var text = (TextBox)reader.Controls.Find(box, true).Single();
            text.Text = code;
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(text, new object[] { new KeyEventArgs(Keys.Return) });
        }

        // The Book Reader on the lending list, after the rule the library keeps for class I: AD1 scanned, two books
        // scanned are taken and the third refused, Enter and Yes lend the two for the rule's seven days; Clear, AD2 scanned
        // shows the loan three days late with its fine, the book scanned comes back, and Yes stores the return with it.
        [Fact]
        public void BookReaderLendsWithinTheEligibilityAndFinesALateReturn()
        {
            ProgramTests.RunInOwnDomain(LendAndReturn, "admin");
        }
        static void LendAndReturn()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    MakeClass(app.CreateObjectSpace());
                    MakeLibrary(app.CreateObjectSpace());
                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "LendingBooks_ListView");
                    string refused = null;
                    object fine = null;
                    Action<Form> yes = box => box.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == "Yes").PerformClick();
                    var shown = Execute<Form>(main.GetController<ZalroTor.Module.Win.Controllers.Library.LibBarcode>().Actions["Barcode"], reader =>
                    {
                        Scan(reader, "textBox2", "AD1");
                        foreach (var code in new[] { "B1", "B2", "B3" }) Scan(reader, "textBox1", code);
                        refused = reader.Controls.Find("Msg", true).Single().Text;
                        Scan(reader, "textBox1", "");
                        Click(reader, "button3");
                        Scan(reader, "textBox2", "AD2");
                        fine = ((ZalroTor.Module.Win.Library.BarcodeReader)reader).GvExistData.GetRowCellValue(0, "FineAmount");
                        Scan(reader, "textBox1", "B4");
                        Scan(reader, "textBox1", "");
                        reader.Close();
                    }, yes, yes);
                    Assert.Empty(shown);
                    Assert.Equal("More than Books No Eligibility", refused);
                    Assert.Equal(6.0, fine);

                    IObjectSpace os = app.CreateObjectSpace();
                    var loans = os.GetObjects<LendingBooks>().OrderBy(l => l.Barcode.Barcode).ToList();
                    Assert.Equal(new[] { "B1 AD1 7 I", "B2 AD1 7 I", "B4 AD2 -3 A" }, loans.Select(l => l.Barcode.Barcode + " " + l.StudentName.AdmissionNo + " " + (l.DueDate - DateTime.Today).Days + " " + l.Barcode.Status.ShortDesc));
                    Assert.True(loans[2].Returned);
                    Assert.Equal(6, loans[2].FineAmount);
                }
            });
        }

        // Staff ST1 holding B1 and AD2 holding B3 as well (lent ten days ago), on the library of the test above. The Book
        // Reader: ST1 scanned, Clear, AD1 scanned, B1 scanned is refused as taken, and Enter and Yes lend nothing; Clear, AD2
        // scanned, its loans' grid sorted by barcode (the second loan on top), Loss ticked on the top row, Enter and Yes
        // store that loan lost and the other still out.
        [Fact]
        public void BookReaderRefusesAStaffLoanToTheNextStudentAndLosesTheTickedLoan()
        {
            ProgramTests.RunInOwnDomain(RefuseAndLose, "admin");
        }
        static void RefuseAndLose()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    MakeClass(app.CreateObjectSpace());
                    MakeLibrary(app.CreateObjectSpace());
                    IObjectSpace os = app.CreateObjectSpace();
                    var staff = os.CreateObject<ZalroTor.Module.BusinessObjects.StaffInfo.StaffMaster>(); staff.StaffCode = "ST1"; staff.SchoolId = os.FindObject<School>(null);
                    foreach (var code in new[] { "B1", "B3" })
                    {
                        var loan = os.CreateObject<LendingBooks>();
                        loan.Barcode = os.FindObject<LibraryItems>(CriteriaOperator.Parse("Barcode = ?", code)); loan.Eligible = os.FindObject<Eligibility>(null);
                        if (code == "B1") { loan.LendingToWhom = LendingBooks.eLendToWhom.Staff; loan.StaffName = staff; }
                        else { loan.Student = os.FindObject<StudentSection>(CriteriaOperator.Parse("StudentName.AdmissionNo = 'AD2'")); loan.StudentName = loan.Student.StudentName; }
                        loan.LendingDate = DateTime.Today.AddDays(-10); loan.DueDate = DateTime.Today.AddDays(-3);
                        loan.SchoolId = staff.SchoolId; loan.AcademicYearId = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                    }
                    ((XPObjectSpace)os).Session.CommitChanges();
                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "LendingBooks_ListView");
                    string refused = null, ticked = null;
                    Action<Form> yes = box => box.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == "Yes").PerformClick();
                    var shown = Execute<Form>(main.GetController<ZalroTor.Module.Win.Controllers.Library.LibBarcode>().Actions["Barcode"], form =>
                    {
                        var reader = (ZalroTor.Module.Win.Library.BarcodeReader)form;
                        Scan(reader, "textBox2", "ST1");
                        Click(reader, "button3");
                        Scan(reader, "textBox2", "AD1");
                        Scan(reader, "textBox1", "B1");
                        refused = reader.Controls.Find("Msg", true).Single().Text;
                        Scan(reader, "textBox1", "");
                        Click(reader, "button3");
                        Scan(reader, "textBox2", "AD2");
                        var grid = reader.GvExistData;
                        var order = (string)grid.GetListSourceRowCellValue(0, "BarCode") == "B3" ? DevExpress.Data.ColumnSortOrder.Descending : DevExpress.Data.ColumnSortOrder.Ascending;
                        grid.SortInfo.ClearAndAddRange(new[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(grid.Columns["BarCode"], order) });
                        ticked = (string)grid.GetRowCellValue(0, "BarCode");
                        var table = reader.GcExist.Controls.OfType<DataGridView>().Single();
                        table.Rows[0].Cells.Cast<DataGridViewCell>().Single(c => c.OwningColumn.Tag == grid.Columns["Loss"]).Value = true;
                        Scan(reader, "textBox1", "");
                        reader.Close();
                    }, yes, yes);
                    Assert.Empty(shown);
                    Assert.StartsWith("This Book Other Person Taken By", refused);
                    var loans = app.CreateObjectSpace().GetObjects<LendingBooks>().ToList();
                    Assert.Single(loans, l => l.Barcode.Barcode == "B1");
                    Assert.Equal(new[] { ticked }, loans.Where(l => l.Lost).Select(l => l.Barcode.Barcode));
                }
            });
        }

        // AD2's loan (fine 6) opened from the lending list: a fine payment of 2 added in its nested list and Save, then one of
        // 4 and Save again, in the same detail view; the loan shows and stores 6 paid, and Paid.
        [Fact]
        public void FinePaymentsSavedTwiceInTheLoansDetailViewMakeItPaid()
        {
            ProgramTests.RunInOwnDomain(PayFineTwice, "admin");
        }
        static void PayFineTwice()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    MakeClass(app.CreateObjectSpace());
                    MakeLibrary(app.CreateObjectSpace());
                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "LendingBooks_ListView");
                    main.View.CurrentObject = ((ListView)main.View).CollectionSource.List.Cast<LendingBooks>().Single();
                    main.GetController<ListViewProcessCurrentObjectController>().ProcessCurrentObjectAction.DoExecute();
                    Window window = app.Windows.Last();
                    var loan = (DetailView)window.View;
                    foreach (double paid in new[] { 2.0, 4.0 })
                    {
                        var payment = ProgramTests.NewRow(app, loan, "LibraryFineAmounts");
                        ((BaseEdit)payment.FindItem("PaidAmount").Control).EditValue = paid;
                        ((Window)payment.Frame).Close();
                        window.GetController<ModificationsController>().SaveAction.DoExecute();
                    }
                    Assert.Equal("6 True", ((LendingBooks)loan.CurrentObject).PaidAmount + " " + ((LendingBooks)loan.CurrentObject).Paid);
                    var stored = app.CreateObjectSpace().GetObjects<LendingBooks>().Single();
                    Assert.Equal("6 True", stored.PaidAmount + " " + stored.Paid);
                }
            });
        }

        // A general purchase inward of two book titles into the Store (two copies of one, one of the other), entered in
        // its detail view, its lines added through its nested New; Save makes the library's copies, numbered 1, 2, 3 in
        // one run over both lines. The Library's requisition of the same from the Store (made through the module's classes);
        // General Store Issues → New, of type Requisition, the requisition chosen fills its lines, each line opened and its
        // quantity typed; Save makes the Library's copies 4, 5, 6, in one run over both lines.
        [Fact]
        public void PurchaseInwardAndIssueOfTwoBookLinesNumberTheirCopiesInOneRun()
        {
            ProgramTests.RunInOwnDomain(ReceiveBooks, "admin");
        }
        static void ReceiveBooks()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    IObjectSpace setup = app.CreateObjectSpace();
                    var settings = setup.FindObject<ZalroTor.Module.BusinessObjects.Settings.Settings>(null);
                    settings.VerifyQuantity = settings.MaterialRequisition = true;
                    setup.SetModified(settings);
                    setup.CommitChanges();
                    app.Logon();
                    setup = app.CreateObjectSpace();
                    var school = setup.FindObject<School>(null);
                    foreach (var (name, group) in new[] { ("Book House", "Sundry Creditors"), ("Purchase", "Purchase Accounts") })
                    {
                        var ledger = setup.CreateObject<ZalroTor.Module.BusinessObjects.Accounts.AccountLedger>();
                        ledger.LedgerName = name; ledger.SchoolId = school;
                        ledger.GroupName = setup.CreateObject<ZalroTor.Module.BusinessObjects.Accounts.AccountGroup>();
                        ledger.GroupName.GroupName = group;
                    }
                    var library = setup.CreateObject<ERPMaster>();
                    library.MasterName = ERPMaster.ERPMasterName.Department; library.Description = "Library"; library.DepartmentType = DepartmentType.Library;
                    var store = setup.CreateObject<ERPMaster>();
                    store.MasterName = ERPMaster.ERPMasterName.Department; store.Description = "Store"; store.DepartmentType = DepartmentType.Store;
                    var nos = setup.CreateObject<ERPMaster>();
                    nos.MasterName = ERPMaster.ERPMasterName.UnitOfMeasurement; nos.Description = "Nos";
                    ((XPObjectSpace)setup).Session.CommitChanges();
                    FeesTests.Constant(setup, 138, "R", "Received");
                    FeesTests.Constant(setup, 63, "SR", "Purchased");
                    var books = new List<ItemMaster>();
                    foreach (var title in new[] { "Atlas", "Botany" })
                    {
                        var book = setup.CreateObject<ItemMaster>();
                        books.Add(book);
                        book.ItemType = eItemType.LibraryBooks; book.ItemCode = title.Substring(0, 1); book.ItemName = title; book.ShortName = title.Substring(0, 2); book.UnitOfMeasurement = nos;
                    }
                    var association = setup.CreateObject<LibrarianAssociation>();
                    association.LibraryName = library; association.EffectiveDate = DateTime.Today.AddMonths(-1); association.SchoolId = school;
                    ((XPObjectSpace)setup).Session.CommitChanges();
                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "PurchaseInWardMaster_ListView");
                    var newAction = main.GetController<NewObjectViewController>().NewObjectAction;
                    newAction.DoExecute(newAction.Items.Single());
                    Window window = app.Windows.Last();
                    var inward = (DetailView)window.View;
                    ((Control)inward.FindItem("InvoiceNo").Control).Text = "INV-7";
                    FeesTests.Choose(inward, "SupplierName", (ZalroTor.Module.BusinessObjects.Accounts.AccountLedger l) => l.LedgerName == "Book House");
                    ((ComboBoxEdit)inward.FindItem("InwardType").Control).EditValue = PurchaseInWardMaster.InwardTypes.General;
                    FeesTests.Choose(inward, "Department", (ERPMaster d) => d.Description == "Store");
                    FeesTests.Choose(inward, "PurchaseUnit", (ZalroTor.Module.BusinessObjects.Accounts.AccountLedger l) => l.LedgerName == "Purchase");
                    foreach (var (title, copies) in new[] { ("Atlas", 2.0), ("Botany", 1.0) })
                    {
                        var line = ProgramTests.NewRow(app, inward, "InWardDetails");
                        ((ComboBoxEdit)line.FindItem("ItemType").Control).EditValue = eItemType.LibraryBooks;
                        FeesTests.Choose(line, "ItemName", (ItemMaster i) => i.ItemName == title);
                        ((Control)line.FindItem("Edition").Control).Text = "First";
                        ((BaseEdit)line.FindItem("YearOfEdition").Control).EditValue = 2024;
                        ((BaseEdit)line.FindItem("BilledQuantity").Control).EditValue = copies;
                        ((BaseEdit)line.FindItem("Rate").Control).EditValue = 300.0;
                        ((Window)line.Frame).Close();
                    }
                    window.GetController<ModificationsController>().SaveAction.DoExecute();

                    var made = app.CreateObjectSpace().GetObjects<LibraryItems>().OrderBy(b => b.AccessionNo).Select(b => b.AccessionNo + " " + b.TitleOfBook.ItemName);
                    Assert.Equal(new[] { "1 Atlas", "2 Atlas", "3 Botany" }, made);

                    var requisition = setup.CreateObject<ItemRequisitionMaster>();
                    requisition.RequisitionDept = setup.GetObject(library); requisition.ReceivedDept = setup.GetObject(store); requisition.SchoolId = school;
                    requisition.AcademicYearId = setup.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                    requisition.DataInput = setup.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                    foreach (var book in books)
                    {
                        var wanted = setup.CreateObject<ItemRequisitionDetail>();
                        wanted.ItemRequisitionNo = requisition; wanted.ItemType = eItemType.LibraryBooks; wanted.ItemName = book;
                        wanted.Edition = "First"; wanted.YearOfEdition = 2024; wanted.RequestQty = book.ItemName == "Atlas" ? 2 : 1;
                    }
                    ((XPObjectSpace)setup).Session.CommitChanges();
                    ProgramTests.ShowNavigationItem(main, "ItemGeneralMaster_ListView");
                    newAction = main.GetController<NewObjectViewController>().NewObjectAction;
                    newAction.DoExecute(newAction.Items.Single());
                    window = app.Windows.Last();
                    var issue = (DetailView)window.View;
                    ((ComboBoxEdit)issue.FindItem("IssueType").Control).EditValue = eIssueType.Requisistion;
                    FeesTests.Choose(issue, "RequisitionNo", (ItemRequisitionMaster r) => true);
                    var rows = (ListPropertyEditor)issue.FindItem("ItemGeneralDetails");
                    foreach (ItemGeneralDetail row in ((ListView)rows.Frame.View).CollectionSource.List.Cast<ItemGeneralDetail>().ToList())
                    {
                        rows.Frame.View.CurrentObject = row;
                        rows.Frame.GetController<ListViewProcessCurrentObjectController>().ProcessCurrentObjectAction.DoExecute();
                        var line = (DetailView)app.Windows.Last().View;
                        ((BaseEdit)line.FindItem("Quantity").Control).EditValue = row.ItemName.ItemName == "Atlas" ? 2.0 : 1.0;
                        ((Window)line.Frame).Close();
                    }
                    window.GetController<ModificationsController>().SaveAction.DoExecute();
                    made = app.CreateObjectSpace().GetObjects<LibraryItems>().OrderBy(b => b.AccessionNo).Select(b => b.AccessionNo + " " + b.TitleOfBook.ItemName);
                    Assert.Equal(new[] { "1 Atlas", "2 Atlas", "3 Botany", "4 Atlas", "5 Atlas", "6 Botany" }, made);
                }
            });
        }

        // With the book statuses Received and Issued only (constant group 138 without A), a book title opened from the
        // Item list shows its copies' list, whose Book Status choice offers both, none chosen.
        [Fact]
        public void ABookTitleOpensWithItsCopiesWhenNoStatusIsA()
        {
            ProgramTests.RunInOwnDomain(OpenBookTitle, "admin");
        }
        static void OpenBookTitle()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace os = app.CreateObjectSpace();
                    FeesTests.Constant(os, 138, "R", "Received");
                    FeesTests.Constant(os, 138, "I", "Issued");
                    var title = os.CreateObject<ItemMaster>();
                    title.ItemName = "Atlas"; title.ItemType = eItemType.LibraryBooks;
                    ((XPObjectSpace)os).Session.CommitChanges();
                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "ItemMaster_ListView");
                    main.View.CurrentObject = ((ListView)main.View).CollectionSource.List.Cast<ItemMaster>().Single(i => i.ItemName == "Atlas");
                    main.GetController<ListViewProcessCurrentObjectController>().ProcessCurrentObjectAction.DoExecute();
                    var copies = (ListPropertyEditor)((DetailView)app.Windows.Last().View).FindItem("LibraryItems");
                    var status = (SingleChoiceAction)copies.Frame.GetController<ZalroTor.Module.Controllers.DisplayBookStatus>().Actions["BookStatus"];
                    Assert.Equal(new[] { "Received", "Issued" }, status.Items.Select(i => i.Caption));
                    Assert.Null(status.SelectedItem);
                }
            });
        }
    }
}
