using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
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
            // The program and its libraries go to a folder of their own, beside a ZalroTor.Win.exe that only records that it ran.
            string dir = TempDir();
            string bin = Path.GetDirectoryName(typeof(Customer).Assembly.Location);
            foreach (string file in Directory.GetFiles(bin, "*.dll"))
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            File.Copy(typeof(Customer).Assembly.Location, Path.Combine(dir, "ZalroTor.Module.TT.exe"));
            string marker = Path.Combine(dir, "started.txt");
            CompilerResults built = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(
                new CompilerParameters { GenerateExecutable = true, OutputAssembly = Path.Combine(dir, "ZalroTor.Win.exe") },
                "class P { static void Main(string[] a) { System.IO.File.WriteAllText(@\"" + marker + "\", string.Join(\" \", a)); } }");
            Assert.False(built.Errors.HasErrors);

            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "ZalroTor.Module.TT.exe") + "\"") { UseShellExecute = false, WorkingDirectory = Path.GetTempPath() };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process tt = Process.Start(start))
                Assert.True(tt.WaitForExit(60000), "the program did not end by itself");
            for (int i = 0; i < 300 && !File.Exists(marker); i++)
                System.Threading.Thread.Sleep(100);
            Assert.True(File.Exists(marker), "ZalroTor.Win.exe was not started");
            Directory.Delete(dir, true);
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
    }
}
