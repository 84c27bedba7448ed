using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.XtraEditors;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Payroll;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.StaffInterview;
using ZalroTor.Module.Utils;
using ZalroTor.Module.Win.Controllers.Payroll;
using Xunit;
using ListView = DevExpress.ExpressApp.ListView;

namespace ZalroTor.Tests
{
    public class PayrollTests
    {
        static PayrollTests()
        {
            // As XafApplication.Setup does: the generated classes come from their own assembly.
            DevExpress.ExpressApp.DC.DomainComponentResolver.LoadGeneratedClasses();
            // The module registers the criteria functions its logic uses (CurrentUserSchoolId() ...).
            new ZalroTor.Module.ZalroTorModule();
        }

        static XPObjectSpace NewObjectSpace()
        {
            return new XPObjectSpace(new UnitOfWork(new InMemoryDataLayer()));
        }

        class SignedInUser : AuthenticationBase
        {
            readonly object user;
            public SignedInUser(object user) { this.user = user; }
            public override object Authenticate(IObjectSpace objectSpace) { return objectSpace.GetObject(user); }
        }

        // Saving numbered records needs what the logon provides: the data layer of the sequence
        // generator, a signed-in user with a school and the current academic year.
        static XPObjectSpace LoggedOnObjectSpace()
        {
            XpoDefault.DataLayer = new InMemoryDataLayer();
            SequenceGeneratorInitializer.Initialize();
            var os = new XPObjectSpace(new UnitOfWork(XpoDefault.DataLayer));
            var user = os.CreateObject<UserAccess>();
            user.UserName = "payroll";
            user.School = os.CreateObject<School>();
            var year = os.CreateObject<AcademicYearMaster>();
            year.StartYear = 2026;
            year.EndYear = 2027;
            Captions.GlobalAcademicYear = year.AcademicYear;
            os.Session.CommitChanges();
            var security = new SecurityStrategy(typeof(UserAccess), null, new SignedInUser(user));
            SecuritySystem.SetInstance(security);
            security.Logon(os);
            return os;
        }

        // A loan with three monthly instalments of 1,000, stored through the session (no save validation).
        static ILoanApplication LoanWithSchedule(XPObjectSpace os)
        {
            var loan = os.CreateObject<ILoanApplication>();
            for (int i = 0; i < 3; i++)
            {
                var schedule = os.CreateObject<ILoanSchedule>();
                schedule.LoanApplication = loan;
                schedule.SNo = i + 1;
                schedule.MonthlyPayment = 1000m;
            }
            os.Session.CommitChanges();
            return loan;
        }

        [Fact]
        public void LoanApplicationCreatedThroughItsInterfaceComputesTheFlatEmi()
        {
            var loan = NewObjectSpace().CreateObject<ILoanApplication>();
            Assert.Equal("LoanApplication", loan.GetType().Name);
            Assert.Equal(DateTime.Now.Date, loan.LoanDate);
            loan.InterestType = eInterestType.FlatInterest;
            loan.Amount = 12000m;
            loan.Rate = 10;
            loan.NoOfMonths = 12;
            Assert.Equal(1100m, loan.EMIAmount);
        }

        [Fact]
        public void ReducingInterestEmiIsTheAnnuityPayment()
        {
            var loan = NewObjectSpace().CreateObject<ILoanApplication>();
            loan.InterestType = eInterestType.ReducingInterest;
            loan.Amount = 100000m;
            loan.Rate = 12;
            loan.NoOfMonths = 12;
            Assert.Equal(8884.88m, Math.Round(loan.EMIAmount, 2));
        }

        [Fact]
        public void AcceptedRepaymentFillsTheOldestInstalmentsFirst()
        {
            var os = LoggedOnObjectSpace();
            var loan = LoanWithSchedule(os);
            var repayment = os.CreateObject<ILoanRepayment>();
            repayment.LoanApplication = loan;
            repayment.Status = eLoanRepayStatus.Accept;
            repayment.AmountPaying = 1500m;
            os.Session.CommitChanges();

            Assert.Equal(new[] { 1000m, 500m, 0m }, new[] { loan.LoanSchedule[0].EMIRepaid, loan.LoanSchedule[1].EMIRepaid, loan.LoanSchedule[2].EMIRepaid });
            Assert.True(loan.LoanSchedule[0].IsRecovered);
            Assert.False(loan.LoanSchedule[1].IsRecovered);
            Assert.Equal(1500m, repayment.Outstanding);
        }

        [Fact]
        public void CancellingARepaymentTakesItBackNewestFirst()
        {
            var os = LoggedOnObjectSpace();
            var loan = LoanWithSchedule(os);
            var first = os.CreateObject<ILoanRepayment>();
            first.LoanApplication = loan;
            first.Status = eLoanRepayStatus.Accept;
            first.AmountPaying = 1500m;
            os.Session.CommitChanges();
            var second = os.CreateObject<ILoanRepayment>();
            second.LoanApplication = loan;
            second.Status = eLoanRepayStatus.Accept;
            second.AmountPaying = 1000m;
            os.Session.CommitChanges();

            second.Cancel(new CancelLoanRepayment { Comments = "entered twice" });
            os.Session.CommitChanges();

            Assert.Equal(eLoanRepayStatus.Cancel, second.Status);
            Assert.Equal(new[] { 1000m, 500m, 0m }, new[] { loan.LoanSchedule[0].EMIRepaid, loan.LoanSchedule[1].EMIRepaid, loan.LoanSchedule[2].EMIRepaid });
            Assert.False(loan.LoanSchedule[2].IsRecovered);
        }

        // Repayments of 2,000 and 1,000 fill all three instalments; cancelling the 1,000 empties the last one exactly
        // and leaves the earlier two as they were.
        [Fact]
        public void CancellingARepaymentThatEmptiesAnInstalmentLeavesTheEarlierOnes()
        {
            var os = LoggedOnObjectSpace();
            var loan = LoanWithSchedule(os);
            ILoanRepayment last = null;
            foreach (var amount in new[] { 2000m, 1000m })
            {
                last = os.CreateObject<ILoanRepayment>();
                last.LoanApplication = loan;
                last.Status = eLoanRepayStatus.Accept;
                last.AmountPaying = amount;
                os.Session.CommitChanges();
            }

            last.Cancel(new CancelLoanRepayment { Comments = "entered twice" });
            os.Session.CommitChanges();

            Assert.Equal(new[] { 1000m, 1000m, 0m }, new[] { loan.LoanSchedule[0].EMIRepaid, loan.LoanSchedule[1].EMIRepaid, loan.LoanSchedule[2].EMIRepaid });
        }

        // Runs an action as a user would: the dialog it opens is answered (from a WinForms timer, while it is
        // shown modally); any other modal form (a warning box) is noted by its caption and closed, so that a test
        // sees it instead of waiting on it. Returns the warnings.
        static List<string> Execute<T>(ActionBase action, Action<T> answer) where T : Form
        {
            var warnings = new List<string>();
            var answered = new HashSet<Form>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !answered.Contains(f)).ToList())
                    {
                        if (form is T dialog && answer != null) { answered.Add(form); answer(dialog); answer = null; }
                        else { warnings.Add(form.Text); form.Close(); }
                    }
                };
                timer.Start();
                if (action is PopupWindowShowAction popup) popup.ShowPopupWindow();
                else ((SimpleAction)action).DoExecute();
            }
            return warnings;
        }
        static void Click(Form form, string text)
        {
            form.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();
        }

        // The payroll structure a school sets up before its first salary run, made and saved through the module's
        // classes: a grade paying half the gross as basic; earnings BASIC (fixed, paid by present days), HRA (40 %
        // of basic) and DA (by formula; its grade row is added with the formula editor); deductions PF (12 % of
        // BASIC + DA up to 15000) and PT (200 on pay from 15000).
        static void SetUpPayroll(XafApplication app)
        {
            IObjectSpace os = app.CreateObjectSpace();
            var school = os.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            var grade = os.CreateObject<IEMPGrade>();
            grade.SchoolId = school; grade.Name = "Teaching"; grade.Level = "1";
            grade.IsBasicOnGross = true; grade.PerBasic = 50;
            Func<int, string, eAllowDeductType, eCalculateOn, IAllowanceDeduction> head = (index, name, type, calculateOn) =>
            {
                var a = os.CreateObject<IAllowanceDeduction>();
                a.SchoolId = school; a.Index = index; a.Name = name; a.ShortName = name; a.Type = type; a.CalculateOn = calculateOn;
                return a;
            };
            var basic = head(1, "BASIC", eAllowDeductType.Earning, eCalculateOn.Fixed);
            basic.IsBasicSalary = basic.DayCalcEligible = basic.EffectInPF = basic.EffectInPT = true;
            var hra = head(2, "HRA", eAllowDeductType.Earning, eCalculateOn.BasicSalary);
            hra.EffectInPT = true;
            var da = head(3, "DA", eAllowDeductType.Earning, eCalculateOn.Formula);
            da.EffectInPF = da.EffectInPT = true;
            head(4, "PF", eAllowDeductType.Deduction, eCalculateOn.Fixed).IsPF = true;
            head(5, "PT", eAllowDeductType.Deduction, eCalculateOn.Fixed).IsPT = true;
            foreach (var a in new[] { basic, hra })
            {
                var row = os.CreateObject<IAllowanceDeductionGradeDetails>();
                row.Grade = grade;
                row.Percentage = a == hra ? 40 : 0;
                a.AllowanceDeductionGradeDetails.Add(row);
            }
            var pf = os.CreateObject<IPFSetting>();
            pf.SchoolId = school; pf.EffectiveDate = new DateTime(DateTime.Today.Year, 1, 1); pf.UpperLimit = 15000; pf.EmployeesPF = 12;
            pf.EmployersEPF = 3.67; pf.EmployersEPS = 8.33; pf.PFAC2 = 0.5; pf.PFAC21 = 0.5; pf.PFAC22 = 0.01; pf.PFAgeLimit = 58;
            var pt = os.CreateObject<IPTSetting>();
            pt.SchoolId = school; pt.EffectiveDate = pf.EffectiveDate; pt.Gender = eGender.Male;
            var slab = os.CreateObject<IPTSettingDetails>();
            slab.PayScaleFrom = 15000; slab.PaySclaeTo = 999999; slab.PTAmount = 200;
            pt.PTSettingDetails.Add(slab);
            os.CommitChanges();
        }

        // In DA's grade list (empty so far) the user adds a row for the grade, opens the formula editor on it,
        // types the formula from the heads it offers, clicks OK and saves. Tells whether the editor was offered
        // before and after the row was added, the heads offered and any warning shown.
        static Tuple<bool, bool, string[], List<string>> EnterFormula(XafApplication app, string formula)
        {
            IObjectSpace os = app.CreateObjectSpace();
            ListView rows = GradeRowsOf(app, os, "DA", out Window window);
            var editor = window.GetController<WinShowFormulaEditor>().Actions["ExpressionEditor"];
            bool offeredOnEmptyList = editor.Active;
            var row = os.CreateObject<IAllowanceDeductionGradeDetails>();
            row.Grade = os.FindObject<IEMPGrade>(null);
            rows.CollectionSource.Add(row);
            rows.CurrentObject = row;
            bool offeredOnRow = editor.Active;
            string[] offered = null;
            var warnings = Execute<frmFormulaEditor>(editor, f => { offered = f.lstSalaryNames.Items.Cast<string>().ToArray(); f.txtEditor.Text = formula; Click(f, "OK"); });
            os.CommitChanges();
            return Tuple.Create(offeredOnEmptyList, offeredOnRow, offered, warnings);
        }

        // Employees Anand (30000 gross) and Bala (20000 gross) of the grade, each with a salary master that builds
        // its rows from the grade, in force from joining. Stored through the session: an employee's staff record
        // (StaffCode) is not payroll's to make.
        static void AddEmployees(XafApplication app)
        {
            IObjectSpace os = app.CreateObjectSpace();
            var school = os.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            foreach (var gross in new[] { 30000m, 20000m })
            {
                var employee = os.CreateObject<IEmployeeMaster>();
                employee.SchoolId = school; employee.Grade = os.FindObject<IEMPGrade>(null); employee.Gender = eGender.Male;
                employee.DOJ = new DateTime(DateTime.Today.Year, 1, 1); employee.PFApplicable = employee.PTApplicable = true;
                employee.EmployeeCodeInDevice = gross == 30000m ? "Anand" : "Bala";
                var master = os.CreateObject<ISalaryMaster>();
                master.SchoolId = school;
                master.CalculateOn = eCalculateOn.GrossSalary;
                master.EmployeeName = employee;
                master.Amount = gross;
                master.EffectiveOn = employee.DOJ;
            }
            ((XPObjectSpace)os).Session.CommitChanges();
        }

        static IEmployeeMaster Employee(IObjectSpace os, string code)
        {
            return os.FindObject<IEmployeeMaster>(CriteriaOperator.Parse("EmployeeCodeInDevice = ?", code));
        }

        // An allowance's grade rows as its detail view lists them, shown in a window of the application.
        static ListView GradeRowsOf(XafApplication app, IObjectSpace os, string head, out Window window)
        {
            var allowance = os.FindObject<IAllowanceDeduction>(CriteriaOperator.Parse("ShortName = ?", head));
            var member = os.TypesInfo.FindTypeInfo(typeof(IAllowanceDeduction)).FindMember("AllowanceDeductionGradeDetails");
            ListView list = app.CreateListView(new PropertyCollectionSource(os, typeof(IAllowanceDeduction), allowance, member), false);
            window = app.ShowMainWindow();
            ProgramTests.Show(app, window, list);
            return list;
        }

        // The formula editor is not offered on a grade row of a head paid as a percentage of basic, nor on DA's
        // empty grade list; it is once the user adds a row there (DA is paid by formula). It lists the school's
        // earnings, and its OK stores the formula typed; the salary run reads it (below).
        [Fact]
        public void FormulaEditorFollowsTheCurrentRowAndStoresTheFormula()
        {
            ProgramTests.RunInOwnDomain(EditFormula, "admin");
        }
        static void EditFormula()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    SetUpPayroll(app);
                    ListView hraRows = GradeRowsOf(app, app.CreateObjectSpace(), "HRA", out Window window);
                    hraRows.CurrentObject = hraRows.CollectionSource.List[0];
                    Assert.False(window.GetController<WinShowFormulaEditor>().Actions["ExpressionEditor"].Active);

                    var entered = EnterFormula(app, "[BASIC] * 0.1 + 500");
                    Assert.Equal(new[] { false, true }, new[] { entered.Item1, entered.Item2 });
                    Assert.Equal(new[] { "BASIC", "HRA", "DA" }, entered.Item3);
                    Assert.Empty(entered.Item4);
                    var stored = app.CreateObjectSpace().FindObject<IAllowanceDeductionGradeDetails>(CriteriaOperator.Parse("AllowDeduct.ShortName = 'DA'"));
                    Assert.Equal("[BASIC] * 0.1 + 500", stored.Formula);
                }
            });
        }

        // A month's salary run from the salary list: Anand has an attendance sheet with 26 of 30 days present,
        // Bala, processed after him, has none. Both are processed with their own figures (Bala's days are
        // none, not Anand's); DA follows the formula entered with the editor.
        [Fact]
        public void SalaryRunProcessesEveryEmployeeWithTheirOwnFigures()
        {
            ProgramTests.RunInOwnDomain(RunSalary, "admin");
        }
        static void RunSalary()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    SetUpPayroll(app);
                    EnterFormula(app, "[BASIC] * 0.1 + 500");
                    AddEmployees(app);
                    int year = DateTime.Today.Year;
                    IObjectSpace os = app.CreateObjectSpace();
                    var sheet = os.CreateObject<IManualAttendance>();
                    sheet.EmployeeName = Employee(os, "Anand");
                    sheet.SchoolId = sheet.EmployeeName.SchoolId;
                    sheet.Month = eMonthName.Apr; sheet.Year = year; sheet.TotalDays = 30; sheet.TotalPresent = 26; sheet.WeekOff = 4;
                    os.CommitChanges();

                    Window window = app.ShowMainWindow();
                    ProgramTests.Show(app, window, app.CreateListView(os, typeof(ISalaryProcess), true));
                    var run = window.GetController<WinSalaryProcessController>().Actions["actionSalaryProcess"];
                    var warnings = Execute<frmGenerateAttendance>(run, f => { f.cboMonth.Text = "4"; f.cboYear.Text = year.ToString(); Click(f, "OK"); });
                    Assert.Empty(warnings);

                    IObjectSpace fresh = app.CreateObjectSpace();
                    Assert.Equal(2, fresh.GetObjects<ISalaryProcess>().Count);
                    Func<string, ISalaryProcess> salary = code => fresh.FindObject<ISalaryProcess>(CriteriaOperator.Parse("EmployeeName = ? And Month = ? And Year = ?", Employee(fresh, code), eMonthName.Apr, year));
                    Func<ISalaryProcess, decimal[]> heads = p => new[] { "BASIC", "HRA", "DA", "PF", "PT" }.Select(h => p.SalaryProcessDetails.Single(d => d.AllowanceName.ShortName == h).Amount).ToArray();
                    ISalaryProcess anand = salary("Anand"), bala = salary("Bala");
                    Assert.Equal(new[] { 30.0, 26.0, 4.0 }, new[] { anand.TotalDays, anand.PresentDays, anand.WeekOff });
                    // BASIC 15000 / 30 * 26; HRA 40 % of it; DA by its formula; PF 12 % of BASIC + DA; PT from its slab.
                    Assert.Equal(new[] { 13000m, 5200m, 1800m, 1776m, 200m }, heads(anand));
                    Assert.Equal(new[] { 0.0, 0.0 }, new[] { bala.PresentDays, bala.WeekOff });
                    Assert.Equal(new[] { 0m, 0m, 500m, 60m, 0m }, heads(bala));
                }
            });
        }

        // April is processed after salary masters effective 1 May were entered: Bala's raise to 40000 and Anand's
        // only master (moved to May). Bala's April is paid from the 20000 in force then (BASIC 10000 / 30 * 26);
        // Anand, with no master for April, gets a warning and no record.
        [Fact]
        public void SalaryRunPaysAPastMonthFromTheMasterInForceThen()
        {
            ProgramTests.RunInOwnDomain(RunPastMonth, "admin");
        }
        static void RunPastMonth()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    SetUpPayroll(app);
                    EnterFormula(app, "[BASIC] * 0.1 + 500");
                    AddEmployees(app);
                    int year = DateTime.Today.Year;
                    var may = new DateTime(year, 5, 1);
                    IObjectSpace os = app.CreateObjectSpace();
                    os.FindObject<ISalaryMaster>(CriteriaOperator.Parse("EmployeeName = ?", Employee(os, "Anand"))).EffectiveOn = may;
                    var raise = os.CreateObject<ISalaryMaster>();
                    raise.SchoolId = Employee(os, "Bala").SchoolId; raise.CalculateOn = eCalculateOn.GrossSalary;
                    raise.EmployeeName = Employee(os, "Bala"); raise.Amount = 40000m; raise.EffectiveOn = may;
                    var sheet = os.CreateObject<IManualAttendance>();
                    sheet.EmployeeName = Employee(os, "Bala"); sheet.SchoolId = sheet.EmployeeName.SchoolId;
                    sheet.Month = eMonthName.Apr; sheet.Year = year; sheet.TotalDays = 30; sheet.TotalPresent = 26;
                    ((XPObjectSpace)os).Session.CommitChanges();

                    Window window = app.ShowMainWindow();
                    ProgramTests.Show(app, window, app.CreateListView(os, typeof(ISalaryProcess), true));
                    var run = window.GetController<WinSalaryProcessController>().Actions["actionSalaryProcess"];
                    var warnings = Execute<frmGenerateAttendance>(run, f => { f.cboMonth.Text = "4"; f.cboYear.Text = year.ToString(); Click(f, "OK"); });
                    Assert.Single(warnings);

                    IObjectSpace fresh = app.CreateObjectSpace();
                    var bala = fresh.GetObjects<ISalaryProcess>().Single();
                    Assert.Equal("Bala", bala.EmployeeName.EmployeeCodeInDevice);
                    Assert.Equal(8667m, bala.SalaryProcessDetails.Single(d => d.AllowanceName.ShortName == "BASIC").Amount);
                }
            });
        }

        // "Process Attendance" on the manual attendance list for April 2027; the employees' category has Tuesday off
        // and marks an off day absent when leave follows it; the 1st is a holiday. Anand's paid leave runs from the
        // 8th's second half to the 12th's first half: only those two days are half-days, and the application charges
        // the 4 days of leave the sheet counts. Bala's leave on the 21st and 22nd makes the Tuesday before it absent,
        // and his leave on the 2nd the holiday on the 1st.
        [Fact]
        public void ProcessAttendanceMarksWeekOffsLeaveAndItsHalfDays()
        {
            ProgramTests.RunInOwnDomain(ProcessAttendance, "admin");
        }
        static void ProcessAttendance()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    SetUpPayroll(app);
                    AddEmployees(app);
                    var os = (XPObjectSpace)app.CreateObjectSpace();
                    var category = os.CreateObject<IEmployeeCategory>();
                    category.CategoryName = category.ShortName = "Staff"; category.WeekOff = eDay.TuesDay; category.MarkAbsentSufix = true;
                    var casual = os.CreateObject<ILeaveMaster>();
                    casual.LeaveName = casual.ShortName = "Casual";
                    Action<string, DateTime, int, eLeaveSession, eLeaveSession> apply = (code, start, days, from, to) =>
                    {
                        Employee(os, code).Category = category;
                        var leave = os.CreateObject<ILeaveApplication>();
                        leave.EmployeeName = Employee(os, code); leave.LeaveName = casual; leave.Status = eLeaveStatus.Grant;
                        leave.StartDate = start; leave.NoOfDays = days; leave.FromSession = from; leave.ToSession = to;
                    };
                    apply("Anand", new DateTime(2027, 4, 8), 5, eLeaveSession.SecondHalf, eLeaveSession.FirstHalf);
                    apply("Bala", new DateTime(2027, 4, 21), 2, eLeaveSession.FirstHalf, eLeaveSession.SecondHalf);
                    apply("Bala", new DateTime(2027, 4, 2), 1, eLeaveSession.FirstHalf, eLeaveSession.SecondHalf);
                    var holiday = os.CreateObject<IHolidayMaster>();
                    holiday.Name = "Founders' Day"; holiday.HolidayOn = holiday.HolidayTo = new DateTime(2027, 4, 1);
                    os.Session.CommitChanges();

                    Window window = app.ShowMainWindow();
                    ProgramTests.Show(app, window, app.CreateListView(os, typeof(IManualAttendance), true));
                    var run = window.GetController<WinManualAttendanceController>().Actions["GenerateManualAttendance"];
                    Assert.Empty(Execute<frmGenerateAttendance>(run, f => { f.cboMonth.Text = "4"; f.cboYear.Text = "2027"; Click(f, "OK"); }));

                    IObjectSpace fresh = app.CreateObjectSpace();
                    Func<string, IManualAttendance> sheet = code => fresh.FindObject<IManualAttendance>(CriteriaOperator.Parse("EmployeeName = ?", Employee(fresh, code)));
                    IManualAttendance anand = sheet("Anand"), bala = sheet("Bala");
                    Assert.Equal(new[] { "W", "P/HL", "L", "L", "L", "P/HL", "W" }, new[] { anand.Six, anand.Eight, anand.Nine, anand.Ten, anand.Eleven, anand.Twelve, anand.Thirteen });
                    Assert.Equal(new[] { 4.0, 4.0 }, new[] { anand.WeekOff, anand.Leave });
                    Assert.Equal(anand.Leave, fresh.FindObject<ILeaveApplication>(CriteriaOperator.Parse("EmployeeName = ?", Employee(fresh, "Anand"))).LeaveDays);
                    Assert.Equal(new[] { "A", "L", "L" }, new[] { bala.Twenty, bala.TwentyOne, bala.TwentyTwo });
                    Assert.Equal(new[] { "H", "A", "L" }, new[] { anand.One, bala.One, bala.Two });
                }
            });
        }

        // DA is added to the grade after the salary masters were made; "Allowance Reset" on the allowance list
        // rebuilds each active master's rows from the grade, keeping its gross: Anand's 30000 now pays BASIC 15000,
        // HRA 6000 and DA 2000. Bala's raise to 40000 from 1 May, entered beside his 20000 master, is his latest
        // master and keeps its 40000. The raw delete of the old rows needs SQL Server: here each master shows its
        // "Salary Details Not Changing" box instead.
        [Fact]
        public void AllowanceResetRebuildsEachMastersRows()
        {
            ProgramTests.RunInOwnDomain(ResetAllowances, "admin");
        }
        static void ResetAllowances()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    SetUpPayroll(app);
                    AddEmployees(app);
                    EnterFormula(app, "[BASIC] * 0.1 + 500");
                    IObjectSpace os = app.CreateObjectSpace();
                    var raise = os.CreateObject<ISalaryMaster>();
                    raise.SchoolId = Employee(os, "Bala").SchoolId; raise.CalculateOn = eCalculateOn.GrossSalary;
                    raise.EmployeeName = Employee(os, "Bala"); raise.Amount = 40000m; raise.EffectiveOn = new DateTime(DateTime.Today.Year, 5, 1);
                    ((XPObjectSpace)os).Session.CommitChanges();
                    Window window = app.ShowMainWindow();
                    ProgramTests.Show(app, window, app.CreateListView(app.CreateObjectSpace(), typeof(IAllowanceDeduction), true));
                    var warnings = Execute<Form>(window.GetController<WinResetAllowance>().Actions["Allowance Reset"], null);
                    Assert.Equal(3, warnings.Count);

                    IObjectSpace fresh = app.CreateObjectSpace();
                    var anand = fresh.FindObject<ISalaryMaster>(CriteriaOperator.Parse("EmployeeName = ?", Employee(fresh, "Anand")));
                    Assert.StartsWith("Reset AllowanceDeduction on ", anand.Note);
                    Assert.Equal(30000m, anand.Amount);
                    Assert.Equal(new[] { "BASIC=15000", "HRA=6000", "DA=2000" }, anand.SalaryDetails.OrderBy(d => d.Index).Select(d => d.AllowanceName.ShortName + "=" + d.Amount.ToString("0")));
                    Assert.Equal(new[] { 20000m, 40000m }, fresh.GetObjects<ISalaryMaster>(CriteriaOperator.Parse("EmployeeName = ?", Employee(fresh, "Bala"))).OrderBy(m => m.EffectiveOn).Select(m => m.Amount));
                }
            });
        }

        // DA's formula entered with a typo, [BASC]: "Allowance Reset" cannot rebuild Anand's rows from it and stops there,
        // showing the error rather than passing for done.
        [Fact]
        public void AllowanceResetShowsTheErrorThatStopsIt()
        {
            ProgramTests.RunInOwnDomain(ResetWithBadFormula, "admin");
        }
        static void ResetWithBadFormula()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    SetUpPayroll(app);
                    AddEmployees(app);
                    EnterFormula(app, "[BASC] * 0.1 + 500");
                    Window window = app.ShowMainWindow();
                    ProgramTests.Show(app, window, app.CreateListView(app.CreateObjectSpace(), typeof(IAllowanceDeduction), true));
                    var warnings = Execute<Form>(window.GetController<WinResetAllowance>().Actions["Allowance Reset"], null);
                    Assert.Contains("Warning!!!", warnings);
                }
            });
        }

        // A loan of 12000 at 12 % over 12 months, scheduled from its detail view (shown in the main window) by
        // "Loan Scheduler" and saved:
        // flat interest charges 120 on the amount every month, reducing interest charges on what is left; both
        // schedules pay the loan off, ending at balance 0.
        [Fact]
        public void FlatAndReducingLoanSchedulesEndAtBalanceZero()
        {
            ProgramTests.RunInOwnDomain(ScheduleLoans, "admin");
        }
        static void ScheduleLoans()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    SetUpPayroll(app);
                    AddEmployees(app);
                    IObjectSpace os = app.CreateObjectSpace();
                    var name = os.CreateObject<ILoanMaster>();
                    name.LoanName = "Festival"; name.MaxLimit = 50000;
                    os.CommitChanges();
                    Window window = app.ShowMainWindow();
                    foreach (var type in new[] { eInterestType.FlatInterest, eInterestType.ReducingInterest })
                    {
                        var loan = os.CreateObject<ILoanApplication>();
                        loan.EmployeeName = Employee(os, "Anand"); loan.LoanName = name; loan.InterestType = type;
                        loan.Amount = 12000; loan.Rate = 12; loan.NoOfMonths = 12;
                        ProgramTests.Show(app, window, app.CreateDetailView(os, loan));
                        ((SimpleAction)window.GetController<WinGenerateLoanScheduler>().Actions["GenerateScheduler"]).DoExecute();
                        os.CommitChanges();
                    }
                    IObjectSpace fresh = app.CreateObjectSpace();
                    foreach (var type in new[] { eInterestType.FlatInterest, eInterestType.ReducingInterest })
                    {
                        var rows = fresh.FindObject<ILoanApplication>(CriteriaOperator.Parse("InterestType = ?", type)).LoanSchedule.OrderBy(r => r.SNo).ToList();
                        Assert.Equal(12, rows.Count);
                        Assert.Equal(120m, Math.Round(rows[0].InterestComponent, 2));
                        Assert.Equal(0m, Math.Round(rows[11].LoanBalance, 2));
                    }
                }
            });
        }

        // A repayment of 1000 accepted on a loan; on the repayment list the user selects it and runs Cancel, its
        // [Action] method, which asks for the comments in a popup; OK cancels it with them and saves.
        [Fact]
        public void CancelOnALoanRepaymentAsksForTheCommentsAndCancelsIt()
        {
            ProgramTests.RunInOwnDomain(CancelRepayment, "admin");
        }
        static void CancelRepayment()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    var os = (XPObjectSpace)app.CreateObjectSpace();
                    var repayment = os.CreateObject<ILoanRepayment>();
                    repayment.LoanApplication = LoanWithSchedule(os);
                    repayment.Status = eLoanRepayStatus.Accept;
                    repayment.AmountPaying = 1000m;
                    os.Session.CommitChanges();

                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "ILoanRepayment_ListView");
                    var list = (ListView)main.View;
                    list.CurrentObject = list.CollectionSource.List[0];
                    var cancel = main.GetController<ObjectMethodActionsViewController>().Actions.Single(a => a.IsActive && a.Caption == "Cancel");
                    Assert.True(cancel.IsEnabled);
                    var warnings = Execute<HostWindowForm>(cancel, f =>
                    {
                        ((Control)((PropertyEditor)((DetailView)f.Window.View).FindItem("Comments")).Control).Text = "entered twice";
                        f.Toolbar.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                    });
                    Assert.Empty(warnings);

                    var saved = app.CreateObjectSpace().GetObjects<ILoanRepayment>().Single();
                    Assert.Equal(eLoanRepayStatus.Cancel, saved.Status);
                    Assert.Equal("entered twice", saved.Comments);
                }
            });
        }

        // School Master → Department → New: Teaching, its Positions linked through Link (Teacher and Clerk picked in the dialog, OK)
        // and saved; read back, it holds both. A new employee of Teaching is offered only those two in the Designation lookup
        // (its DataSourceProperty, Department.Positions, stands on IEmployeeMaster's member), not Accountant.
        [Fact]
        public void DepartmentSavesItsLinkedPositionsAndTheEmployeeIsOfferedOnlyThose()
        {
            ProgramTests.RunInOwnDomain(LinkPositions, "admin");
        }
        static void LinkPositions()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace setup = app.CreateObjectSpace();
                    foreach (var name in new[] { "Teacher", "Clerk", "Accountant" }) setup.CreateObject<IDesignation>().Name = name;
                    setup.CommitChanges();

                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "IDepartment_ListView");
                    var newAction = main.GetController<NewObjectViewController>().NewObjectAction;
                    newAction.DoExecute(newAction.Items.Single());
                    var department = (DetailView)app.Windows.Last().View;
                    ((Control)department.FindItem("Name").Control).Text = "Teaching";
                    ((Control)department.FindItem("code").Control).Text = "T";
                    var positions = (ListPropertyEditor)department.FindItem("Positions");
                    Assert.DoesNotContain(department.Items, i => i.Id.EndsWith("__Links")); // the many-to-many's link rows are no member of IDepartment
                    var warnings = Execute<HostWindowForm>(positions.Frame.GetController<LinkUnlinkController>().LinkAction, f =>
                    {
                        var grid = ((GridListEditor)((ListView)f.Window.View).Editor).GridView;
                        foreach (var h in Enumerable.Range(0, grid.RowCount).Where(h => ((IDesignation)grid.GetRow(h)).Name != "Accountant")) grid.SelectRow(h);
                        f.Toolbar.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                    });
                    Assert.Empty(warnings);
                    app.Windows.Last().GetController<ModificationsController>().SaveAction.DoExecute();
                    Assert.Equal(new[] { "Clerk", "Teacher" }, app.CreateObjectSpace().FindObject<IDepartment>(null).Positions.Select(p => p.Name).OrderBy(n => n));

                    ProgramTests.ShowNavigationItem(main, "IEmployeeMaster_ListView");
                    newAction = main.GetController<NewObjectViewController>().NewObjectAction;
                    newAction.DoExecute(newAction.Items.Single());
                    var employee = (DetailView)app.Windows.Last().View;
                    FeesTests.Choose(employee, "Department", (IDepartment d) => d.Name == "Teaching");
                    var designations = (System.Collections.IEnumerable)((LookupEdit)employee.FindItem("Designation").Control).Properties.DataSource;
                    Assert.Equal(new[] { "Clerk", "Teacher" }, designations.Cast<IDesignation>().Select(d => d.Name).OrderBy(n => n));
                }
            });
        }

        static void Save(XafApplication app)
        {
            app.Windows.Last().GetController<ModificationsController>().SaveAction.DoExecute();
        }

        // Staff member ST2, joined on 1 Jan, with every member an employee's save requires (grade Senior, the Day shift of
        // 9:00 to 17:00, ...). Stored through the session, as AddEmployees does.
        static void AddStaff(XafApplication app)
        {
            var os = (XPObjectSpace)app.CreateObjectSpace();
            var staff = os.CreateObject<StaffMaster>(); staff.StaffCode = "ST2"; staff.JoiningDate = new DateTime(DateTime.Today.Year, 1, 1);
            var e = os.CreateObject<IEmployeeMaster>();
            e.SchoolId = os.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()")); e.StaffCode = staff; e.EmployeeCodeInDevice = "ST2";
            e.Department = os.CreateObject<IDepartment>(); e.Designation = os.CreateObject<IDesignation>(); e.Category = os.CreateObject<IEmployeeCategory>();
            e.Grade = os.CreateObject<IEMPGrade>(); e.Grade.Name = "Senior";
            e.Shift = os.CreateObject<IShiftMaster>(); e.Shift.Name = "Day";
            e.Shift.StartTime = DateTime.Today.AddHours(9); e.Shift.HalfDayEndTime = DateTime.Today.AddHours(13); e.Shift.EndTime = DateTime.Today.AddHours(17);
            os.Session.CommitChanges();
        }

        // Allowance / Deduction: HRA opened, Is Adjustment ticked, saved. Monthly Adjustment → New offers only HRA as the
        // breakup (its lookup takes IsAdjustment = 1); Anand's adjustment of 500 saves as MA/0001, an earning.
        [Fact]
        public void MonthlyAdjustmentOffersTheBreakupTickedAsAdjustment()
        {
            ProgramTests.RunInOwnDomain(AdjustMonthly, "admin");
        }
        static void AdjustMonthly()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    SetUpPayroll(app);
                    AddEmployees(app);
                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "IAllowanceDeduction_ListView");
                    var list = (ListView)main.View;
                    list.CurrentObject = list.CollectionSource.List.Cast<IAllowanceDeduction>().Single(a => a.ShortName == "HRA");
                    main.GetController<ListViewProcessCurrentObjectController>().ProcessCurrentObjectAction.DoExecute();
                    ((CheckEdit)((DetailView)app.Windows.Last().View).FindItem("IsAdjustment").Control).Checked = true;
                    Save(app);

                    DetailView adjustment = FeesTests.NewRecord(app, "IMonthlyAdjustment_ListView");
                    var breakups = (System.Collections.IEnumerable)((LookupEdit)adjustment.FindItem("BreakupName").Control).Properties.DataSource;
                    Assert.Equal(new[] { "HRA" }, breakups.Cast<IAllowanceDeduction>().Select(a => a.ShortName));
                    FeesTests.Choose(adjustment, "EmployeeName", (IEmployeeMaster e) => e.EmployeeCodeInDevice == "Anand");
                    FeesTests.Choose(adjustment, "BreakupName", (IAllowanceDeduction a) => true);
                    ((BaseEdit)adjustment.FindItem("Amount").Control).EditValue = 500m;
                    Save(app);
                    var saved = app.CreateObjectSpace().FindObject<IMonthlyAdjustment>(null);
                    Assert.Equal("MA/0001 Earning 500", saved.Code + " " + saved.Type + " " + saved.Amount.ToString("0"));
                }
            });
        }

        // Staff group G1; ST2 opened in Staff Payroll, given G1 and saved. Staff Class Taken → Staff List: the dialog lists G1;
        // picked, with 26 working days, it makes ST2's row.
        [Fact]
        public void StaffListMakesTheRowsOfTheChosenStaffGroup()
        {
            ProgramTests.RunInOwnDomain(ListStaffOfGroup, "admin");
        }
        static void ListStaffOfGroup()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    AddStaff(app);
                    IObjectSpace os = app.CreateObjectSpace();
                    var group = os.CreateObject<IStaffGroup>(); group.GroupName = "G1"; group.FromDate = group.ToDate = DateTime.Today;
                    os.CommitChanges();
                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "IEmployeeMaster_ListView");
                    main.GetController<ListViewProcessCurrentObjectController>().ProcessCurrentObjectAction.DoExecute();
                    FeesTests.Choose((DetailView)app.Windows.Last().View, "StaffGroup", (IStaffGroup g) => true);
                    Save(app);

                    ProgramTests.ShowNavigationItem(main, "IStaffClassTaken_ListView");
                    var warnings = Execute<frmImport>(main.GetController<WinImportStaff>().Actions["actionImportStaff"], f =>
                    {
                        f.cboStaffGroup.SelectedIndex = f.cboStaffGroup.Properties.Items.IndexOf("G1");
                        f.txtWorkingDays.Text = "26";
                        Click(f, "OK");
                    });
                    Assert.Empty(warnings);
                    var row = app.CreateObjectSpace().FindObject<IStaffClassTaken>(null);
                    Assert.Equal("ST2 26", row.StaffName.StaffCode.StaffCode + " " + row.WorkingDays);
                }
            });
        }

        // Staff Info → Staff Master → New: ST3 of Anand's application, joining today (the date picked, without a time), saves;
        // the appointment date it starts with, which joining may not precede, is today's date.
        [Fact]
        public void StaffMasterJoiningTodaySaves()
        {
            ProgramTests.RunInOwnDomain(JoinToday, "admin");
        }
        static void JoinToday()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace setup = app.CreateObjectSpace();
                    FeesTests.Constant(setup, 35, "A", "Active");
                    var application = setup.CreateObject<StaffApplication>(); application.FirstName = "Anand";
                    application.ApplicationStatus = FeesTests.Constant(setup, 6, "A", "Applied");
                    ((XPObjectSpace)setup).Session.CommitChanges();

                    DetailView staff = FeesTests.NewRecord(app, "StaffMaster_ListView");
                    ((Control)staff.FindItem("StaffCode").Control).Text = "ST3";
                    FeesTests.Choose(staff, "ApplicationNo", (StaffApplication a) => true);
                    ((BaseEdit)staff.FindItem("JoiningDate").Control).EditValue = DateTime.Today;
                    Save(app);
                    Assert.Equal("ST3", app.CreateObjectSpace().FindObject<StaffMaster>(null).StaffCode);
                }
            });
        }

        // Staff Interview Marks: round R1 of Anand and Bala, its Written test's marks entered. A new entry of R1's Oral test
        // lists both applicants again.
        [Fact]
        public void MarksOfTheRoundsSecondTestListItsApplicants()
        {
            ProgramTests.RunInOwnDomain(EnterSecondTest, "admin");
        }
        static void EnterSecondTest()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    var setup = (XPObjectSpace)app.CreateObjectSpace();
                    var round = setup.CreateObject<StaffInterviewSchedule>(); round.InterviewName = "R1";
                    foreach (var name in new[] { "Anand", "Bala" })
                    {
                        var applicant = setup.CreateObject<StaffInterviewScheduleDetail>();
                        applicant.StaffName = setup.CreateObject<StaffApplication>(); applicant.StaffName.FirstName = name;
                        round.StaffInterviewDetail.Add(applicant);
                    }
                    Func<string, ERPMaster> test = name => { var t = setup.CreateObject<ERPMaster>(); t.MasterName = ERPMaster.ERPMasterName.InterviewTest; t.Description = name; return t; };
                    var written = test("Written"); test("Oral");
                    setup.Session.CommitChanges();
                    var marks = setup.CreateObject<StaffInterviewMarks>(); marks.InterviewName = round; marks.TestName = written;
                    setup.Session.CommitChanges();

                    DetailView entry = FeesTests.NewRecord(app, "StaffInterviewMarks_ListView");
                    FeesTests.Choose(entry, "InterviewName", (StaffInterviewSchedule s) => true);
                    FeesTests.Choose(entry, "TestName", (ERPMaster t) => t.Description == "Oral");
                    Assert.Equal(new[] { "Anand", "Bala" }, ((StaffInterviewMarks)entry.CurrentObject).StaffInterviewMarkDetail.Select(d => d.StaffName.FirstName).OrderBy(n => n));
                }
            });
        }

        // Payroll switched on in Settings (from the next start), leave master Casual Leave gives the grade 12 days a year (Anand's opening in the payroll year). Two
        // applications of Anand's, 3 and 2 days from first half to first half (2.5 + 1.5), granted and saved: the opening's
        // balance reads 8, a new application shows Leave Eligible 8, and a Leave Encashment on basic offers 8 days, 15000 / 26 * 8.
        [Fact]
        public void GrantedLeaveCountsAgainstTheOpeningAndTheEncashment()
        {
            ProgramTests.RunInOwnDomain(GrantLeave, "admin");
        }
        static void GrantLeave()
        {
            ProgramTests.Reported(() =>
            {
                using (var first = ProgramTests.SetUp())
                {
                    first.Logon();
                    Window window = first.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(window, "Settings_ListView");
                    window.GetController<ListViewProcessCurrentObjectController>().ProcessCurrentObjectAction.DoExecute();
                    ((CheckEdit)((DetailView)first.Windows.Last().View).FindItem("Payroll").Control).Checked = true;
                    Save(first);
                }
                using (var app = FeesTests.Restart("2026-2027"))
                {
                    SetUpPayroll(app);
                    AddEmployees(app);
                    IObjectSpace os = app.CreateObjectSpace();
                    var leave = os.CreateObject<ILeaveMaster>(); leave.LeaveName = "Casual Leave"; leave.ShortName = "CL"; leave.LeaveType = eLeavetype.YearlyOnce;
                    var days = os.CreateObject<IGradeLeaveDays>(); days.Grade = os.FindObject<IEMPGrade>(null); days.Days = 12;
                    leave.GradeLeaveDays.Add(days);
                    os.CommitChanges();

                    DetailView application = null;
                    foreach (int n in new[] { 3, 2, 0 })
                    {
                        application = FeesTests.NewRecord(app, "ILeaveApplication_ListView");
                        FeesTests.Choose(application, "EmployeeName", (IEmployeeMaster e) => e.EmployeeCodeInDevice == "Anand");
                        FeesTests.Choose(application, "LeaveName", (ILeaveMaster l) => true);
                        if (n == 0) break;
                        ((BaseEdit)application.FindItem("NoOfDays").Control).EditValue = n;
                        ((ComboBoxEdit)application.FindItem("ToSession").Control).EditValue = eLeaveSession.FirstHalf;
                        ((ComboBoxEdit)application.FindItem("Status").Control).EditValue = eLeaveStatus.Grant;
                        Save(app);
                    }
                    Assert.Equal(8.0, ((ILeaveApplication)application.CurrentObject).LeaveEligible);
                    Assert.Equal(8.0, app.CreateObjectSpace().FindObject<ILeaveOpening>(CriteriaOperator.Parse("EmployeeMaster.EmployeeCodeInDevice = 'Anand'")).BalanceDays);

                    DetailView encashment = FeesTests.NewRecord(app, "ILeaveEncashment_ListView");
                    FeesTests.Choose(encashment, "LeaveName", (ILeaveMaster l) => true);
                    ((ComboBoxEdit)encashment.FindItem("CalculateOn").Control).EditValue = eCalculateOn.BasicSalary;
                    DetailView row = ProgramTests.NewRow(app, encashment, "Employees");
                    FeesTests.Choose(row, "EmployeeName", (IEmployeeMaster e) => e.EmployeeCodeInDevice == "Anand");
                    var offered = (ILeaveEncashmentEmployee)row.CurrentObject;
                    Assert.Equal("8 4615.38", offered.LeaveDays + " " + Math.Round(offered.Amount, 2));
                }
            });
        }

        // Daily Shift Change → New for ST2, changed to the Day shift from today to today and saved: it stores the month of its
        // date (today's), not the month before.
        [Fact]
        public void DailyShiftChangeStoresTheMonthOfItsDate()
        {
            ProgramTests.RunInOwnDomain(ChangeShift, "admin");
        }
        static void ChangeShift()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    AddStaff(app);
                    DetailView change = FeesTests.NewRecord(app, "IDailyShiftChange_ListView");
                    FeesTests.Choose(change, "EmployeeName", (IEmployeeMaster e) => true);
                    FeesTests.Choose(change, "ChangeShift", (IShiftMaster s) => true);
                    ((BaseEdit)change.FindItem("StartDate").Control).EditValue = ((BaseEdit)change.FindItem("EndDate").Control).EditValue = DateTime.Today;
                    Save(app);
                    var saved = app.CreateObjectSpace().FindObject<IDailyShiftChange>(null);
                    Assert.Equal(saved.Date.ToString("MMM", CultureInfo.InvariantCulture), saved.Month.ToString());
                }
            });
        }
}
}
