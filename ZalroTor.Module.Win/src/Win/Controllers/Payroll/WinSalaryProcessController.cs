/*
 * Generates monthly payroll records from a list view of salary process entries. The action handler
 * asks for a month and year. For each active employee of the current user's school who joined by
 * the month's last day, it finds the latest salary master and that month's manual attendance sheet
 * and passes them to fnGenerateValues. That method creates or reuses one salary process record per
 * employee and month and fills one detail row per allowance. It then builds a one-row DataTable
 * whose expression columns derive formula-based earnings and the PF, PT and ESI wage bases, reads
 * the amounts back, and commits each employee separately while a splash form shows progress.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Actions;
using ZalroTor.Module.BusinessObjects.Payroll;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Xpo;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Linq;
using DevExpress.XtraSplashScreen;
using ZalroTor.Module.Win.Editors;
using DevExpress.Data.Filtering;
using System.Windows.Forms;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Win.Controllers.Payroll
{
    /// <summary>
    /// View controller that adds one action to list views of ISalaryProcess; all payroll work runs
    /// synchronously on the UI thread when that action executes.
    /// </summary>
    public class WinSalaryProcessController : ViewController
    {
        /// <summary>
        /// The controller's only action; its Execute handler is attached in the constructor.
        /// </summary>
        private SimpleAction actionSalaryProcess;
        public WinSalaryProcessController()
        {
            // Restricting to ISalaryProcess list views means View.ObjectSpace below belongs to
            // such a list, and View.Refresh after commit shows the generated rows.
            base.TargetViewType = ViewType.ListView;
            base.TargetObjectType = typeof(ISalaryProcess);

            actionSalaryProcess = new DevExpress.ExpressApp.Actions.SimpleAction(this, "actionSalaryProcess",PredefinedCategory.Options);
            actionSalaryProcess.Caption = "Genarate";
            actionSalaryProcess.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(ActionSalaryProcess_Execute);
        }
        protected override void OnActivated()
        {
            base.OnActivated();
        }
        /// <summary>
        /// Runs the whole generation for one month. A cancelled dialog returns before the splash
        /// form is shown; otherwise the loop processes employees one after another until it
        /// finishes or throws.
        /// </summary>
        private void ActionSalaryProcess_Execute(object sender, SimpleActionExecuteEventArgs e)
        {

            try
            {
                int Month = 0;
                int Year = 0;
                frmGenerateAttendance frmGenerateAttendance = new frmGenerateAttendance();
                if (frmGenerateAttendance.ShowDialog() != DialogResult.OK)
                    return;
                SplashScreenManager.ShowForm(typeof(MyWinInitializeSplash));
                // Month and year come from the dialog's combo text; non-numeric text or a month
                // outside 1 to 12 throws here or in DaysInMonth and ends the run through the catch
                // below.
                Month = Convert.ToInt32(frmGenerateAttendance.cboMonth.Text);
                Year = Convert.ToInt32(frmGenerateAttendance.cboYear.Text);
                // Example: month 2 and year 2024 give 29 days and a cut-off of 29 February 2024,
                // used both to pick eligible employees and to select each salary master.
                int TotalDays = DateTime.DaysInMonth(Year, Month);
                double PresentDays = 0;
                DateTime MonthLastDate = new DateTime(Year, Month, TotalDays);
                // Resolves the signed-in user's school through the CurrentUserSchoolId criteria
                // function; employees are filtered by it.
                School school = base.View.ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                    // The raw XPO session serves the XPCollection and the Evaluate aggregates
                    // below, so the cast assumes an XPO object space.
                    Session session = ((XPObjectSpace)base.View.ObjectSpace).Session;
                XPCollection<IEmployeeMaster> EmployeeMasters = new XPCollection<IEmployeeMaster>(session);
                // Employees who joined at any time up to and including the month's last day are
                // included, so a mid-month joiner is processed for that month.
                EmployeeMasters.Criteria = CriteriaOperator.Parse("SchoolId = ? And Status = ? And DOJ <= ?", school,eEmployeeStatus.Active,MonthLastDate);
                foreach (IEmployeeMaster master in EmployeeMasters)
                {
                    SplashScreenManager.Default.SetWaitFormCaption("Salary Process For " + master.FullName);
                    // Picks the salary master with the latest EffectiveOn on or before the last day
                    // of the month for this employee. Any other masters are ignored.
                    DateTime EffectiveOn = Convert.ToDateTime(session.Evaluate<ISalaryMaster>(CriteriaOperator.Parse("Max(EffectiveOn)"), CriteriaOperator.Parse("EmployeeName = ? And EffectiveOn <= ?", master, MonthLastDate)));
                    // If the employee has no master, Max yields null and Convert.ToDateTime gives
                    // DateTime.MinValue, so this lookup returns null and fnGenerateValues reports
                    // the failure in its own message box while the loop continues.
                    ISalaryMaster salaryMaster = base.View.ObjectSpace.FindObject<ISalaryMaster>(CriteriaOperator.Parse("EffectiveOn = ? And EmployeeName = ?", EffectiveOn, master));
                    // The attendance sheet is matched by numeric month, year and employee; at most
                    // one record is read.
                    IManualAttendance manualAttendance = base.View.ObjectSpace.FindObject<IManualAttendance>(CriteriaOperator.Parse("Month = ? And Year = ? And EmployeeName = ?", Month, Year, master));
                    // An employee without an attendance sheet has no present days; nothing is carried
                    // over from the employee before.
                    PresentDays = manualAttendance != null ? Convert.ToDouble(manualAttendance.TotalPresent) : 0;
                    // DoEvents lets the splash form repaint between employees, since this loop
                    // holds the UI thread.
                    System.Windows.Forms.Application.DoEvents();
                    SplashScreenManager.Default.SetWaitFormCaption("Generation Starts");
                    // Each call commits or rolls back on its own, so a failure for one employee
                    // does not undo employees already processed.
                    fnGenerateValues(salaryMaster, master, PresentDays, TotalDays, Month, Year, manualAttendance);
                }
            }
            catch (Exception ex)
            {
                SplashScreenManager.CloseForm(false);
            }
            finally 
            {
                SplashScreenManager.CloseForm(false);
            }

        }
        /// <summary>
        /// Builds or updates one employee's salary process for one month and commits it. Earnings
        /// come from the salary master and deductions start at zero. A single DataTable row then
        /// derives formula earnings and the PF, PT and ESI bases before the final amounts are read
        /// back onto the detail rows.
        /// </summary>
        private void fnGenerateValues(ISalaryMaster salaryMaster, IEmployeeMaster employee, double PresentDays, int TotalDays, int Month, int Year, IManualAttendance attendancedetails)
        {

            // PF and ESI rates and ceilings are captured here for the final loop; they stay zero
            // when the employee or setting does not apply, and in that case no PF or ESI column
            // exists for a detail to match.
            double dblEmployeesPF = 0;
            decimal dblUpperLimit = 0;
            double dblEmployees = 0;
            decimal dblESILimit = 0;
            // Kept outside the PT block because the final loop needs it to find the tax slab.
            IPTSetting ptSetting = null;
            System.Windows.Forms.Application.DoEvents();
            SplashScreenManager.Default.SetWaitFormCaption("Salary Process Begins ...");
            try
            {
                // Rerunning for the same month and employee reuses the existing record instead of
                // creating a second one; each detail row below follows the same find-or-create
                // pattern.
                ISalaryProcess salaryProcess = this.View.ObjectSpace.FindObject<ISalaryProcess>(CriteriaOperator.Parse("Month = ? And Year = ? And EmployeeName = ?", Month, Year, employee));
                salaryProcess = salaryProcess ?? View.ObjectSpace.CreateObject<ISalaryProcess>();
                Session session = ((XPObjectSpace)base.View.ObjectSpace).Session;
                salaryProcess.Month = (BusinessObjects.eMonthName)Month;
                salaryProcess.Year = Year;
                salaryProcess.EmployeeName = employee;
                salaryProcess.TotalDays = TotalDays;
                salaryProcess.PresentDays = PresentDays;
                salaryProcess.HolidayDays = Convert.ToDouble(attendancedetails?.Holiday);
                salaryProcess.LOP = Convert.ToDouble(attendancedetails?.LOP);
                salaryProcess.LeaveDays =Convert.ToDouble( attendancedetails?.Leave);
                salaryProcess.WeekOff =Convert.ToDouble(attendancedetails?.WeekOff);
                SplashScreenManager.Default.SetWaitFormCaption("Salary Master Fetching ...");
                // Allowances are visited in Index order, and each takes exactly one branch, tested
                // in this order: incentive, attendance allowance, overtime, extra wages, otherwise
                // the master amount.
                foreach (ISalaryDetails salarydetail in salaryMaster.SalaryDetails.AsEnumerable().OrderBy(x => x.AllowanceName.Index))
                {
                    System.Windows.Forms.Application.DoEvents();
                    ISalaryProcessDetails salaryProcessDetails = View.ObjectSpace.FindObject<ISalaryProcessDetails>(CriteriaOperator.Parse("SalaryProcess = ? And AllowanceName = ?", salaryProcess, salarydetail.AllowanceName));
                    salaryProcessDetails = salaryProcessDetails ?? View.ObjectSpace.CreateObject<ISalaryProcessDetails>();
                    salaryProcessDetails.SalaryProcess = salaryProcess;
                    salaryProcessDetails.AllowanceName = salarydetail.AllowanceName;
                    salaryProcessDetails.AllowDeductType = salarydetail.AllowanceName.Type;
                    if (salarydetail.AllowanceName.IsIncentive)
                    {
                        SplashScreenManager.Default.SetWaitFormCaption("Checking Incentives ...");
                        // Only one incentive record for the month is read; with none the amount is
                        // zero.
                        IIncentives incentives = View.ObjectSpace.FindObject<IIncentives>(CriteriaOperator.Parse("GetMonth(IncentiveDate) = ? And GetYear(IncentiveDate) = ? And EmployeeName = ? And IncentiveName = ?", Month, Year, employee, salarydetail.AllowanceName));
                        salaryProcessDetails.Amount = incentives != null ? incentives.Amount : 0;
                    }
                    else if (salarydetail.AllowanceName.IsAttendanceAllowance)
                    {
                        SplashScreenManager.Default.SetWaitFormCaption("Checking AttendanceAllowance ...");
                        // The school's most recent attendance allowance setting is used regardless
                        // of the payroll month.
                        DateTime EffectiveDate = Convert.ToDateTime(session.Evaluate<IAttendanceAllowanceSetting>(CriteriaOperator.Parse("Max(EffectiveDate)"), CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId()")));
                        IAttendanceAllowanceSetting attendanceSetting = View.ObjectSpace.FindObject<IAttendanceAllowanceSetting>(CriteriaOperator.Parse("EffectiveDate = ? And SchoolId = CurrentUserSchoolId()", EffectiveDate));
                        // Example: 27 present days of 30 gives 90.00 percent, which selects the
                        // slab where FromPercentage ≤ 90 ≤ ToPercentage; that slab's
                        // AllowancePercentage of the master amount is paid, or zero if no slab
                        // covers it.
                        double calculatepercentage = Math.Round(Convert.ToDouble((PresentDays / TotalDays) * 100), 2);
                        IAttendanceAllowanceDetails attendanceDetail = View.ObjectSpace.FindObject<IAttendanceAllowanceDetails>(CriteriaOperator.Parse("AllowanceSetting = ? And FromPercentage <= ? And ToPercentage >= ?", attendanceSetting, calculatepercentage, calculatepercentage));


                        salaryProcessDetails.Amount = attendanceDetail != null ? salarydetail.Amount * (decimal)(attendanceDetail.AllowancePercentage / 100) : 0;
                    }
                    else if (salarydetail.AllowanceName.IsOT)
                    {
                        SplashScreenManager.Default.SetWaitFormCaption("Checking Overtime Allowance ...");
                        // Full-day overtime amounts for the month are summed; Sum yields null when
                        // there are no entries, hence the null check.
                        var objOTAmount = session.Evaluate<IOverTimeEntry>(CriteriaOperator.Parse("Sum(OTAmount)"), CriteriaOperator.Parse("GetMonth(OTDate) = ? And GetYear(OTDate) = ? And EmployeeName = ? And OTType = ?", Month, Year, employee, eOtType.FullDay));
                        salaryProcessDetails.Amount = objOTAmount != null ? Convert.ToDecimal(objOTAmount) : 0;
                    }
                    else if (salarydetail.AllowanceName.IsExtraWages)
                    {
                        SplashScreenManager.Default.SetWaitFormCaption("Checking Overtime Allowance ...");
                        // Same as the overtime branch but totals the StartDay overtime entries.
                        var objOTAmount = session.Evaluate<IOverTimeEntry>(CriteriaOperator.Parse("Sum(OTAmount)"), CriteriaOperator.Parse("GetMonth(OTDate) = ? And GetYear(OTDate) = ? And EmployeeName = ? And OTType = ?", Month, Year, employee, eOtType.StartDay));
                        salaryProcessDetails.Amount = objOTAmount != null ? Convert.ToDecimal(objOTAmount) : 0;
                    }
                    else
                    {
                        SplashScreenManager.Default.SetWaitFormCaption("Calculating " + salarydetail.AllowanceName.Name + " Value ...");
                        // Day-based allowances are prorated and rounded: 15000 over 27 of 30 days
                        // gives 500 × 27 = 13500. All others pay the full master amount.
                        salaryProcessDetails.Amount = salarydetail.AllowanceName.DayCalcEligible ? Math.Round((salarydetail.Amount / TotalDays) * Convert.ToDecimal(PresentDays)) : salarydetail.Amount;
                    }
                    salaryProcess.SalaryProcessDetails.Add(salaryProcessDetails);
                }
                // A single-row DataTable acts as a calculator: plain earnings are stored as
                // values, and derived amounts are column expressions that refer to other columns
                // by ShortName.
                DataTable dt = new DataTable();
                dt.Columns.Add("SNo", typeof(int));
                // The row is filled while earnings columns are added and is attached to the table
                // only after the PF, PT and ESI columns are defined.
                DataRow dr = dt.NewRow();
                dr["SNo"] = 1;
                SplashScreenManager.Default.SetWaitFormCaption("Calculating Earnings ...");
                //create allowance colums
                foreach (ISalaryProcessDetails s in salaryProcess.SalaryProcessDetails.AsEnumerable().Where(w => w.AllowDeductType == eAllowDeductType.Earning).OrderBy(x => x.AllowanceName.Index))
                {
                    System.Windows.Forms.Application.DoEvents();
                    // Columns are typed int, so earnings are held as integers; a repeated
                    // ShortName makes Add throw, and the catch below rolls back this employee.
                    dt.Columns.Add(s.AllowanceName.ShortName, typeof(int));

                    // A Formula earning uses the detail's Formula text as a DataColumn expression,
                    // or the constant 0 when it is empty.
                    if (s.AllowanceName.CalculateOn == eCalculateOn.Formula)
                        dt.Columns[s.AllowanceName.ShortName].Expression = string.IsNullOrEmpty(s.Formula) ? "0" : s.Formula;
                    else if (s.AllowanceName.CalculateOn == eCalculateOn.BasicSalary)
                    {
                        var objBasicSalary = View.ObjectSpace.FindObject<IAllowanceDeduction>(CriteriaOperator.Parse("IsBasicSalary = 1"));
                        // The expression multiplies the basic salary column by Percentage / 100;
                        // that column must already be in the table, that is, come earlier in Index
                        // order, or setting the expression throws.
                        dt.Columns[s.AllowanceName.ShortName].Expression = string.Format("[{0}] * {1}", objBasicSalary.ShortName, (s.Percentage / 100));
                    }
                    else if (s.AllowanceName.CalculateOn == eCalculateOn.GrossSalary)
                    {
                        var objGrossSalary = View.ObjectSpace.FindObject<IAllowanceDeduction>(CriteriaOperator.Parse("IsGrossSalary = 1"));
                        dt.Columns[s.AllowanceName.ShortName].Expression = string.Format("[{0}] * {1}", objGrossSalary.ShortName, (s.Percentage / 100));
                    }
                    else if (s.AllowanceName.CalculateOn == eCalculateOn.CTC)
                    {
                        var objCTC = View.ObjectSpace.FindObject<IAllowanceDeduction>(CriteriaOperator.Parse("IsCTC = 1"));
                        dt.Columns[s.AllowanceName.ShortName].Expression = string.Format("[{0}] * {1}", objCTC.ShortName, (s.Percentage / 100));
                    }
                    else
                        dr[s.AllowanceName.ShortName] = s.Amount;

                   
                }
                SplashScreenManager.Default.SetWaitFormCaption("Computing Deductions ...");
                // Every deduction gets a zero-amount detail; one only gets a value if a column
                // with its ShortName is added below, as happens for PF, PT and ESI.
                IList<IAllowanceDeduction> arrDeductions = View.ObjectSpace.GetObjects<IAllowanceDeduction>(CriteriaOperator.Parse("Type = 'Deduction'"));
                foreach (var deduction in arrDeductions)
                {
                    System.Windows.Forms.Application.DoEvents();
                    ISalaryProcessDetails salaryProcessDetails = View.ObjectSpace.FindObject<ISalaryProcessDetails>(CriteriaOperator.Parse("SalaryProcess = ? And AllowanceName = ?", salaryProcess, deduction));
                    salaryProcessDetails = salaryProcessDetails ?? View.ObjectSpace.CreateObject<ISalaryProcessDetails>();
                    salaryProcessDetails.SalaryProcess = salaryProcess;
                    salaryProcessDetails.AllowanceName = deduction;
                    salaryProcessDetails.AllowDeductType = deduction.Type;
                    salaryProcessDetails.Amount = 0;
                    salaryProcess.SalaryProcessDetails.Add(salaryProcessDetails);
                }
                SplashScreenManager.Default.SetWaitFormCaption("Computing Provident Fund ...");
                // The PF column sums the columns flagged EffectInPF. It is added only when the
                // employee is eligible, a current school setting exists and an IsPF deduction is
                // defined.
                if (employee.PFApplicable)
                {
                    DateTime EffectiveDatePF = Convert.ToDateTime(session.Evaluate<IPFSetting>(CriteriaOperator.Parse("Max(EffectiveDate)"), CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId()")));
                    IPFSetting pfSetting = View.ObjectSpace.FindObject<IPFSetting>(CriteriaOperator.Parse("EffectiveDate = ? And SchoolId = CurrentUserSchoolId()", EffectiveDatePF));
                    if (pfSetting != null)
                    {
                        IAllowanceDeduction objPF = View.ObjectSpace.FindObject<IAllowanceDeduction>(CriteriaOperator.Parse("IsPF = 1"));
                        if (objPF != null)
                        {
                            if (!dt.Columns.Contains(objPF.ShortName))
                                dt.Columns.Add(objPF.ShortName, typeof(int));
                            IList<IAllowanceDeduction> arrPFColumns = View.ObjectSpace.GetObjects<IAllowanceDeduction>(CriteriaOperator.Parse("EffectInPF = 1"));
                            StringBuilder stringBuilder = new StringBuilder();

                            foreach (var colum in arrPFColumns)
                                stringBuilder.Append("[" + colum.ShortName + "] + ");
                            dblEmployeesPF = pfSetting.EmployeesPF;
                            dblUpperLimit = pfSetting.UpperLimit;
                            // Trim plus Substring removes the trailing separator: "[BASIC] + [DA]
                            // + " becomes "[BASIC] + [DA] ". With no flagged columns the length
                            // becomes -1, Substring throws, and the catch rolls back.
                            dt.Columns[objPF.ShortName].Expression = stringBuilder.ToString().Substring(0, stringBuilder.ToString().Trim().Length - 1);
                        }
                    }
                }
                SplashScreenManager.Default.SetWaitFormCaption("Computing Professional Tax ...");
                if (employee.PTApplicable)
                {
                    DateTime EffectiveDatePT = Convert.ToDateTime(session.Evaluate<IPTSetting>(CriteriaOperator.Parse("Max(EffectiveDate)"), CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId()")));
                    // PT settings are gender-specific, so the latest school setting is looked up
                    // together with the employee's Gender.
                    ptSetting = View.ObjectSpace.FindObject<IPTSetting>(CriteriaOperator.Parse("EffectiveDate = ? And Gender = ? And SchoolId = CurrentUserSchoolId()", EffectiveDatePT, employee.Gender));
                    if (ptSetting != null)
                    {
                        IAllowanceDeduction objPT = View.ObjectSpace.FindObject<IAllowanceDeduction>(CriteriaOperator.Parse("IsPT = 1"));
                        if (objPT != null)
                        {
                            if (!dt.Columns.Contains(objPT.ShortName))
                                dt.Columns.Add(objPT.ShortName, typeof(int));
                            IList<IAllowanceDeduction> arrPTColumns = View.ObjectSpace.GetObjects<IAllowanceDeduction>(CriteriaOperator.Parse("EffectInPT = 1"));
                            StringBuilder stringBuilder = new StringBuilder();
                            foreach (var colum in arrPTColumns)
                                stringBuilder.Append("[" + colum.ShortName + "] + ");
                            // Same trailing-separator trim as for PF, applied to the columns
                            // flagged EffectInPT.
                            dt.Columns[objPT.ShortName].Expression = stringBuilder.ToString().Substring(0, stringBuilder.ToString().Trim().Length - 1);
                        }
                    }
                }
                SplashScreenManager.Default.SetWaitFormCaption("Computing Employee's State Insurance ...");
                if (employee.ESIApplicable)
                {
                    DateTime EffectiveDateESI = Convert.ToDateTime(session.Evaluate<IESISetting>(CriteriaOperator.Parse("Max(EffectiveDate)"), CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId()")));
                    IESISetting esiSetting = View.ObjectSpace.FindObject<IESISetting>(CriteriaOperator.Parse("EffectiveDate = ? And SchoolId = CurrentUserSchoolId()", EffectiveDateESI));
                    if (esiSetting != null)
                    {
                        IAllowanceDeduction objESI = View.ObjectSpace.FindObject<IAllowanceDeduction>(CriteriaOperator.Parse("IsESI = 1"));
                        if (objESI != null)
                        {
                            if (!dt.Columns.Contains(objESI.ShortName))
                                dt.Columns.Add(objESI.ShortName, typeof(int));
                            IList<IAllowanceDeduction> arrESIColumns = View.ObjectSpace.GetObjects<IAllowanceDeduction>(CriteriaOperator.Parse("EffectInESI = 1"));
                            StringBuilder stringBuilder = new StringBuilder();
                            foreach (var colum in arrESIColumns)
                                stringBuilder.Append("[" + colum.ShortName + "] + ");

                            // The ESI rate and wage ceiling are kept for the final loop; the
                            // column sums the columns flagged EffectInESI.
                            dblEmployees = esiSetting.Employees;
                            dblESILimit = esiSetting.ESILimit;
                            dt.Columns[objESI.ShortName].Expression = stringBuilder.ToString().Substring(0, stringBuilder.ToString().Trim().Length - 1);
                        }

                    }
                }
                // Attaching the row lets the expression columns compute; dt.Rows[0] below is this
                // row.
                dt.Rows.Add(dr);
                SplashScreenManager.Default.SetWaitFormCaption("Finalizing ...");

                // Each detail is matched to the column that shares its allowance ShortName, and
                // its Amount is replaced by the computed value. Details without a matching column
                // keep the amount set earlier.
                foreach (ISalaryProcessDetails s in salaryProcess.SalaryProcessDetails)
                {
                    foreach (DataColumn c in dt.Columns)
                    {
                        if (s.AllowanceName.ShortName == c.ColumnName)
                        {
                            if (s.AllowanceName.IsPF)
                            {
                                decimal dblTruncatedSalary = 0;
                                // Example: a wage base of 18000 with UpperLimit 15000 at 12
                                // percent gives 15000 × 0.12 = 1800; a base below the limit is
                                // used unchanged.
                                dblTruncatedSalary = (Math.Round((Convert.ToDecimal(dt.Rows[0][c]))) > dblUpperLimit ? dblUpperLimit : Math.Round((Convert.ToDecimal(dt.Rows[0][c]))));
                                s.Amount = (dblTruncatedSalary * (Convert.ToDecimal(dblEmployeesPF) / 100));
                            }
                            else if (s.AllowanceName.IsPT)
                            {
                                decimal dblRecentPayValue = 0;
                                dblRecentPayValue = Math.Round((Convert.ToDecimal(dt.Rows[0][c])));
                                // The PT amount is the flat PTAmount of the slab whose
                                // PayScaleFrom..PaySclaeTo range contains the rounded wage base,
                                // or zero if none does.
                                IPTSettingDetails ptSettingDetails = View.ObjectSpace.FindObject<IPTSettingDetails>(CriteriaOperator.Parse("PTSetting = ? And (PayScaleFrom <= ? And PaySclaeTo >= ?)", ptSetting, dblRecentPayValue, dblRecentPayValue));
                                s.Amount = ptSettingDetails != null ? ptSettingDetails.PTAmount : 0;
                            }
                            else if (s.AllowanceName.IsESI)
                            {
                                decimal dblRecentPayValue = 0;
                                // A base above ESILimit yields no contribution. Otherwise the rate
                                // applies: 20000 under a 21000 limit at 0.75 percent gives 150.
                                dblRecentPayValue = (Math.Round((Convert.ToDecimal(dt.Rows[0][c]))) > dblESILimit ? 0 : Math.Round((Convert.ToDecimal(dt.Rows[0][c]))));
                                s.Amount = (dblRecentPayValue * (Convert.ToDecimal(dblEmployees) / 100));
                            }
                            else
                                s.Amount = (Math.Round((Convert.ToDecimal(dt.Rows[0][c]))));
                            salaryProcess.SalaryProcessDetails.Add(s);
                            break;
                        }
                    }
                }
                SplashScreenManager.Default.SetWaitFormCaption("Completed ...");
                // Changes are committed per employee. On any exception the object space is rolled
                // back, discarding this employee's uncommitted changes, and the message is shown
                // before the caller moves on to the next employee.
                View.ObjectSpace.CommitChanges();
                View.Refresh();
            }
            catch (Exception ex)
            {
                View.ObjectSpace.Rollback();
                MessageBox.Show(ex.Message.ToString(), "Warning!!!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
