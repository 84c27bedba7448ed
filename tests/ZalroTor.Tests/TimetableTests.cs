using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;
using ZalroTor.Module.TT;

namespace ZalroTor.Tests
{
    // The timetable program (003): its start-up customer-code check and its connection settings.
    public class TimetableTests
    {
        static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "tt003-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void NoCustomerCodeStartsTheMainProgramFromItsOwnFolder()
        {
            // The program is started from another working folder; the main program beside it must start and open its logon window.
            string dir = TempDir();
            string bin = Path.GetDirectoryName(typeof(Customer).Assembly.Location);
            string main = Path.Combine(bin, "ZalroTor.Win.exe");
            var before = new HashSet<int>(ProcessesRunning(main));
            var logonWindowsBefore = new HashSet<string>(LogonWindows());
            var errors = new StringBuilder();
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + typeof(Customer).Assembly.Location + "\"") { UseShellExecute = false, WorkingDirectory = dir, RedirectStandardOutput = true, RedirectStandardError = true };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process tt = Process.Start(start))
            {
                tt.ErrorDataReceived += (o, e) => { lock (errors) errors.AppendLine(e.Data); };
                tt.OutputDataReceived += (o, e) => { };
                tt.BeginErrorReadLine();
                tt.BeginOutputReadLine();
                Assert.True(tt.WaitForExit(60000), "the program did not end by itself");
            }
            List<int> started = new List<int>();
            bool logon = false;
            for (int i = 0; i < 900 && !logon; i++)
            {
                System.Threading.Thread.Sleep(100);
                started = ProcessesRunning(main).Where(id => !before.Contains(id)).ToList();
                logon = started.Count > 0 && LogonWindows().Any(w => !logonWindowsBefore.Contains(w));
            }
            foreach (int id in started)
                using (Process p = Process.GetProcessById(id)) { p.Kill(); p.WaitForExit(10000); }
            lock (errors)
                Assert.DoesNotContain("FileNotFoundException", errors.ToString());
            Assert.True(started.Count == 1, "ZalroTor.Win.exe was not started from " + bin);
            Assert.True(logon, "ZalroTor.Win.exe opened no logon window");
            Directory.Delete(dir, true);
        }

        // Processes whose command line runs the given program.
        static IEnumerable<int> ProcessesRunning(string program)
        {
            foreach (string proc in Directory.GetDirectories("/proc"))
            {
                int id;
                if (!int.TryParse(Path.GetFileName(proc), out id)) continue;
                string cmdline;
                try { cmdline = File.ReadAllText(Path.Combine(proc, "cmdline")); } catch (IOException) { continue; } catch (UnauthorizedAccessException) { continue; }
                if (cmdline.Split('\0').Contains(program)) yield return id;
            }
        }

        // The windows of the display whose title starts with the logon dialog's "Log On".
        static IEnumerable<string> LogonWindows()
        {
            ProcessStartInfo search = new ProcessStartInfo("xdotool", "search --name \"^Log On\"") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process xdotool = Process.Start(search))
            {
                string output = xdotool.StandardOutput.ReadToEnd();
                xdotool.WaitForExit();
                return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        [Fact]
        public void DemoAndUnknownCodesAreRefusedAndAnAcceptedCodeNamesTheSchool()
        {
            // Program.Main refuses a code whose GetEnumValue is "Demo": code 100 and any number without a member.
            Assert.Equal("Demo", Customer.GetEnumValue((Customer.CustomerName)100));
            Captions.CompanyCode = 555;
            Assert.Equal("Demo", Customer.GetEnumValue((Customer.CustomerName)555));
            Assert.Equal(0, Captions.CompanyCode);

            Assert.Equal("AISS", Customer.GetEnumValue((Customer.CustomerName)101));
            Assert.Equal("Harborview Global Academy", Customer.GetEnumDescription((Customer.CustomerName)101));
            // Members named Demo_* are not the Demo member, so they pass.
            Assert.Equal("Demo_AMHSSS", Customer.GetEnumValue((Customer.CustomerName)103));
        }

        [Fact]
        public void ConnectionSettingsComeFromTheIniFile()
        {
            string ini = Path.Combine(TempDir(), "ZalroTor.ini");
            File.WriteAllText(ini, "; settings\r\nServer = localhost\r\nSqlDbName=School\r\nSqlAuthenticationType=sql\r\nLogin=tt\r\nPassword=p=1\r\n[Other]\r\nServer=elsewhere\r\n");
            IniFile iniFile = new IniFile();
            iniFile.Load(ini);
            DBConnection connection = new DBConnection();
            connection.LoadIniFile(iniFile);

            Assert.Equal("localhost", connection.Server);
            Assert.Equal("School", connection.SqlDBName);
            Assert.Equal(SqlAuthenticationType.Sql, connection.SqlAuthenticationType);
            Assert.Equal("tt", connection.Login);
            Assert.Equal("p=1", connection.Password);
            Assert.Equal("data source=localhost;Pooling=false;user id=tt;password=p=1;initial catalog=School;Persist Security Info=true", connection.GetSqlConnectionString());
            Assert.Equal("elsewhere", iniFile.Get<string>("[Other]Server"));
        }

        [Fact]
        public void AnUnloadedIniLeavesWindowsAuthenticationWithoutCatalog()
        {
            // A missing config file: the program goes on with an IniFile that was never loaded.
            DBConnection connection = new DBConnection();
            connection.LoadIniFile(new IniFile());

            Assert.Null(connection.Server);
            Assert.Equal(SqlAuthenticationType.Win, connection.SqlAuthenticationType);
            Assert.Equal("data source=;Pooling=false;integrated security=SSPI;User Instance=False", connection.GetSqlConnectionString());
        }

        [Fact]
        public void TheShippedIniPointsAtThisMachine()
        {
            string bin = Path.GetDirectoryName(typeof(Customer).Assembly.Location);
            IniFile iniFile = new IniFile();
            iniFile.Load(Path.Combine(bin, "ZalroTor.ini"));
            DBConnection connection = new DBConnection();
            connection.LoadIniFile(iniFile);

            Assert.Equal("localhost", connection.Server);
            Assert.Equal(SqlAuthenticationType.Sql, connection.SqlAuthenticationType);
        }

        // Staff Class Subject Handling → "Export" (TTAllotment) builds one allotment per assignment of the year; the
        // button is no longer offered after the run, so a second click cannot build a second, duplicate set.
        [Fact]
        public void TimetableExportBuildsTheAllotmentsOnce()
        {
            ProgramTests.RunInOwnDomain(ExportAllotmentsTwice, "admin");
        }
        static void ExportAllotmentsTwice()
        {
            using (var app = ProgramTests.SetUp())
            {
                app.Logon();
                DevExpress.ExpressApp.Window main = app.ShowMainWindow();
                DevExpress.ExpressApp.IObjectSpace os = app.CreateObjectSpace();
                var school = os.FindObject<ZalroTor.Module.BusinessObjects.Master.School>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                var year = os.FindObject<ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                var classX = os.CreateObject<ZalroTor.Module.BusinessObjects.Master.ClassMaster>(); classX.ClassName = "X"; classX.SchoolId = school;
                var sectionA = os.CreateObject<ZalroTor.Module.BusinessObjects.Master.SectionMaster>(); sectionA.ClassID = classX; sectionA.SectionName = "A";
                var staff = os.CreateObject<ZalroTor.Module.BusinessObjects.StaffInfo.StaffMaster>(); staff.StaffCode = "T1";
                foreach (string name in new[] { "Maths", "Science" })
                {
                    var subject = os.CreateObject<ZalroTor.Module.BusinessObjects.Master.SubjectMaster>(); subject.SubjectName = name;
                    var sectionSubject = os.CreateObject<ZalroTor.Module.BusinessObjects.Master.SectionSubject>(); sectionSubject.SectionName = sectionA; sectionSubject.SubjectName = subject; sectionSubject.AcademicYearId = year;
                    var handling = os.CreateObject<ZalroTor.Module.BusinessObjects.StaffInfo.StaffClassSubjectHandling>();
                    handling.StaffName = staff; handling.ClassName = classX; handling.SectionName = sectionA; handling.SubjectName = sectionSubject; handling.WeeklyNoOfPeriod = 5;
                    handling.AcademicYearId = year; handling.SchoolId = school;
                }
                ((DevExpress.ExpressApp.Xpo.XPObjectSpace)os).Session.CommitChanges();

                DevExpress.ExpressApp.ListView list = app.CreateListView(app.CreateObjectSpace(), typeof(ZalroTor.Module.BusinessObjects.StaffInfo.StaffClassSubjectHandling), true);
                ProgramTests.Show(app, main, list);
                var export = (DevExpress.ExpressApp.Actions.SimpleAction)main.GetController<ZalroTor.Module.Win.TT.TTAllotment>().Actions["TTAllotment"];
                Assert.True(export.Active && export.Enabled);
                export.DoExecute();
                // The user clicks Export again while the button is offered.
                if (export.Active && export.Enabled)
                    export.DoExecute();

                var allotments = app.CreateObjectSpace().GetObjects<ZalroTor.Module.BusinessObjects.TimeTable.Allotment>();
                Assert.Equal(new[] { "Maths", "Science" }, allotments.Select(a => a.SubjectName.SubjectName).OrderBy(n => n));
                Assert.All(allotments, a => Assert.Equal(5, a.NoOfPeriods));
            }
        }
    }
}
