/*
 * Fills monthly manual attendance records from a list view: the "Process Attendance" action asks
 * for a month and year, then walks the active employees of the current user's school. For each
 * employee it finds or creates that month's record. fnAddAttendance then builds one code per day
 * through fnCalculateAttendance, rewrites off days next to leave as absent according to the
 * category's flags, copies the codes to the day properties and tallies them. The tallies live in
 * controller fields that Execute zeroes before each employee, and each record is committed before
 * the next employee starts.
 */
using DevExpress.ExpressApp.Actions;
using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using ZalroTor.Module.Win.Editors;
using System.Diagnostics;
using DevExpress.XtraEditors;
using ZalroTor.Module.BusinessObjects.Settings;
using DevExpress.ExpressApp.DC;
using DevExpress.Data;
using DevExpress.Xpo;
using ZalroTor.Module.BusinessObjects.Payroll;
using ZalroTor.Module;
using ZalroTor.Module.Win;

namespace ZalroTor.Module.Win.Controllers.Payroll
{
    public class WinManualAttendanceController : ViewController
    {
        SimpleAction actionManualAttendance;

        /// <summary>
        /// Per-employee day tallies shared by Execute and fnAddAttendance. fnAddAttendance only
        /// adds to them, so they must be zeroed before each call or one employee's counts would
        /// carry into the next.
        /// </summary>
        double Present = 0;
        double WeekOff = 0;
        double Holiday = 0;
        double Leave = 0;
        double LOP = 0;
        private System.ComponentModel.IContainer components = null;
        public WinManualAttendanceController()
        {
            InitializeComponent();

            TargetViewType = ViewType.ListView;
            TargetObjectType = typeof(IManualAttendance);

            actionManualAttendance = new SimpleAction(this, "GenerateManualAttendance", DevExpress.Persistent.Base.PredefinedCategory.View);
            actionManualAttendance.Caption = "Process Attendance";
            actionManualAttendance.Execute += new SimpleActionExecuteEventHandler(ActionManualAttendance_Execute);
        }
        protected override void OnActivated()
        {
            base.OnActivated();
        }
            /// <summary>
            /// Nothing happens unless the dialog returns OK, and the combo boxes' text must parse
            /// as integers. Employees are processed and saved one at a time, so if one fails
            /// partway, the records of earlier employees are already committed.
            /// </summary>
            private void ActionManualAttendance_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            int Month = 0;
            int Year = 0;
            frmGenerateAttendance objGenAttendance = new frmGenerateAttendance();
            if (objGenAttendance.ShowDialog() == DialogResult.OK)
            {
                Month = Convert.ToInt32(objGenAttendance.cboMonth.Text);
                Year = Convert.ToInt32(objGenAttendance.cboYear.Text);

                // The school whose Oid matches CurrentUserSchoolId() scopes the employee query,
                // and only employees with Active status are processed.
                School objSchool = View.ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));

                Session objSession = ((XPObjectSpace)View.ObjectSpace).Session;

                XPCollection<IEmployeeMaster> objIEmployee = new XPCollection<IEmployeeMaster>(objSession, CriteriaOperator.Parse("SchoolId = ? And Status = ?", objSchool, eEmployeeStatus.Active));

                foreach (IEmployeeMaster employee in objIEmployee)
                {
                    // DoEvents lets the window handle pending messages between employees during a
                    // long run.
                    System.Windows.Forms.Application.DoEvents();

                    Present = 0;
                    WeekOff = 0;
                    Holiday = 0;
                    Leave = 0;
                    LOP = 0;
                    // Month, Year and EmployeeName together identify the record. Re-running for
                    // the same month therefore overwrites the found record's days and totals
                    // instead of creating another.
                    IManualAttendance objManualAttendance = View.ObjectSpace.FindObject<IManualAttendance>(CriteriaOperator.Parse("Month = ? And Year = ? And EmployeeName = ?", Month, Year, employee));
                    if (objManualAttendance != null)
                        fnAddAttendance(objManualAttendance, employee, Month, Year);
                    else
                    {
                        IManualAttendance objInsertManualAttendance = View.ObjectSpace.CreateObject<IManualAttendance>();
                        fnAddAttendance(objInsertManualAttendance, employee, Month, Year);
                    }

                    System.Windows.Forms.Application.DoEvents();
                    // Committing inside the loop saves each employee's record as soon as it is
                    // filled, and View.Refresh shows it in the list right away.
                    View.ObjectSpace.CommitChanges();
                    View.Refresh();
                    System.Windows.Forms.Application.DoEvents();
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                }
            }
        }

        /// <summary>
        /// Groups day codes for the absent rules: "L" and "CML" are leave ("On"), "H", "A" and "W"
        /// are off days ("Off"). Anything else, such as "P" or the half-day codes, is "No" and
        /// never triggers a rule.
        /// </summary>
        string fnDayIsLeave(string Value)
        {
            string DayIsLeave = "No";
            switch (Value)
            {
                case "CML":
                    DayIsLeave = "On";
                    break;
                case "H":
                    DayIsLeave = "Off";
                    break;
                case "A":
                    DayIsLeave = "Off";
                    break;
                case "L":
                    DayIsLeave = "On";
                    break;
                case "W":
                    DayIsLeave = "Off";
                    break;
            }
            return DayIsLeave;
        }

        /// <summary>
        /// Sets month, year and employee, then works on a one-row DataTable with a column per day
        /// named "1" up to the month's length. This lets codes be read and rewritten by day number
        /// before they are copied out. Tallies go into the shared fields, which the caller must
        /// have zeroed.
        /// </summary>
        void fnAddAttendance(IManualAttendance objManualAttendance, IEmployeeMaster employee, int Month, int Year)
        {
            int DaysInMonth1 = System.DateTime.DaysInMonth(Year, Month);

            objManualAttendance.Month = (BusinessObjects.eMonthName)Month;
            objManualAttendance.Year = Year;
            objManualAttendance.EmployeeName = employee;

            DataTable DataTable = new DataTable();

            for (int i = 1; i <= DaysInMonth1; i++)
                DataTable.Columns.Add(i.ToString(), typeof(string));

            DataRow row = DataTable.NewRow();

            for (int i = 1; i <= DaysInMonth1; i++)
                row[i.ToString()] = fnCalculateAttendance(employee, Month, Year, i);
            // to check to add value if mark absent prefix and suffix is true
            if (DaysInMonth1 >= 2)
            {
                for (int i = 2; i <= DaysInMonth1; i++)
                {
                    // Prefix rule: an off day right after leave becomes "A". For example, L on the
                    // 4th and W on the 5th marks the 5th. Since "A" itself counts as off, an H on
                    // the 6th is then left alone, so only the first off day after leave changes.
                    // The three rules run in turn on the same row, so a change made by one is seen
                    // by the next.
                    if (employee.Category.MarkAbsentPrefix == true)
                    {
                        string Class1 = fnDayIsLeave(row[(i - 1).ToString()].ToString());
                        string Class2 = fnDayIsLeave(row[(i).ToString()].ToString());

                        if (Class1 == "On" && Class2 == "Off")
                            row[(i).ToString()] = "A";
                    }
                    // An off day followed by leave turns the off day into "A", e.g. W on the 4th
                    // and L on the 5th marks the 4th absent. The last day has no next day here, so
                    // it is never changed.
                    if (employee.Category.MarkAbsentSufix == true)
                    {
                        string Class1 = fnDayIsLeave(row[(i - 1).ToString()].ToString());
                        string Class2 = fnDayIsLeave(row[(i).ToString()].ToString());

                        if (Class1 == "Off" && Class2 == "On")
                            row[(i - 1).ToString()] = "A";
                    }
                    // Sandwich rule: an off day with leave on both sides becomes "A". For example,
                    // L, H, L on the 9th to 11th marks the 10th. The guard stops before the
                    // month's last day, which this rule never checks.
                    if (employee.Category.MarkAbsentBoth == true)
                    {
                        if (!((i + 1) > DaysInMonth1))
                        {
                            string Class1 = fnDayIsLeave(row[(i - 1).ToString()].ToString());
                            string Class2 = fnDayIsLeave(row[(i).ToString()].ToString());
                            string Class3 = (i == DaysInMonth1) ? "No" : fnDayIsLeave(row[(i + 1).ToString()].ToString());
                            if (Class1 == "On" && Class2 == "Off" && Class3 == "On")
                                row[(i).ToString()] = "A";
                        }
                    }

                }
            }
            // Days 1 to 28 exist in every month, so only days 29 to 31 need a length check; days
            // past the month's end are stored as "N/A".
            objManualAttendance.One = row["1"].ToString();
            objManualAttendance.Two = row["2"].ToString();
            objManualAttendance.Three = row["3"].ToString();
            objManualAttendance.Four = row["4"].ToString();
            objManualAttendance.Five = row["5"].ToString();
            objManualAttendance.Six = row["6"].ToString();
            objManualAttendance.Seven = row["7"].ToString();
            objManualAttendance.Eight = row["8"].ToString();
            objManualAttendance.Nine = row["9"].ToString();
            objManualAttendance.Ten = row["10"].ToString();
            objManualAttendance.Eleven = row["11"].ToString();
            objManualAttendance.Twelve = row["12"].ToString();
            objManualAttendance.Thirteen = row["13"].ToString();
            objManualAttendance.Fouteen = row["14"].ToString();
            objManualAttendance.Fifteen = row["15"].ToString();
            objManualAttendance.Sixteen = row["16"].ToString();
            objManualAttendance.Seventeen = row["17"].ToString();
            objManualAttendance.Eighteen = row["18"].ToString();
            objManualAttendance.Nineteen = row["19"].ToString();
            objManualAttendance.Twenty = row["20"].ToString();
            objManualAttendance.TwentyOne = row["21"].ToString();
            objManualAttendance.TwentyTwo = row["22"].ToString();
            objManualAttendance.TwentyThree = row["23"].ToString();
            objManualAttendance.TwentyFour = row["24"].ToString();
            objManualAttendance.TwentyFive = row["25"].ToString();
            objManualAttendance.TwentySix = row["26"].ToString();
            objManualAttendance.TwentySeven = row["27"].ToString();
            objManualAttendance.TwentyEight = row["28"].ToString();
            objManualAttendance.TwentyNine = DaysInMonth1 < 29 ? "N/A" : row["29"].ToString();
            objManualAttendance.Thirty = DaysInMonth1 < 30 ? "N/A" : row["30"].ToString();
            objManualAttendance.ThirtyOne = DaysInMonth1 < 31 ? "N/A" : row["31"].ToString();

            objManualAttendance.TotalDays = DaysInMonth1;

            // Half-day codes split one day: "P/LOP" adds 0.5 to present and to LOP, and "P/HL"
            // adds 0.5 to present and to leave. Codes with no case, such as "CML", add to no
            // tally. Example: 20 P, 4 W, 1 H, 1 P/HL, 1 A and 3 L in a 30-day month give Present
            // 20.5, WeekOff 4, Holiday 1, Leave 3.5 and LOP 1.
            for (int a = 1; a <= DaysInMonth1; a++)
            {
                switch (row[a.ToString()].ToString())
                {
                    case "P":
                        Present++;
                        break;
                    case "H":
                        Holiday++;
                        break;
                    case "W":
                        WeekOff++;
                        break;
                    case "A":
                        LOP++;
                        break;
                    case "P/LOP":
                        LOP = LOP + 0.5;
                        Present = Present + 0.5;
                        break;
                    case "P/HL":
                        Leave = Leave + 0.5;
                        Present = Present + 0.5;
                        break;
                    case "L":
                        Leave++;
                        break;
                }
            }
            // Sums every tally except LOP. With the example above this gives 20.5 + 4 + 1 + 3.5 =
            // 29, which plus LOP 1 makes the 30 total days.
            objManualAttendance.TotalPresent = (Present + WeekOff + Holiday + Leave);
            objManualAttendance.PresentDays = Present;
            objManualAttendance.Holiday = Holiday;
            objManualAttendance.Leave = Leave;
            objManualAttendance.WeekOff = WeekOff;
            objManualAttendance.LOP = LOP;
        }

        /// <summary>
        /// Returns one day's code in a fixed precedence. The category's single week-off day wins,
        /// then any holiday whose range covers the date, then a granted leave of this employee
        /// covering it, and otherwise "P". Day must exist in the month, or the DateTime constructor
        /// throws.
        /// </summary>
        string fnCalculateAttendance(IEmployeeMaster employee, int Month, int Year, int Day)
        {
            DateTime Atendancedate = new DateTime(Convert.ToInt32(Year), Convert.ToInt32(Month), Convert.ToInt32(Day));
            // The category's WeekOff days run Sunday to Saturday in DayOfWeek's order, so their
            // numbers are compared.
            bool WeekOff = ((int)Atendancedate.DayOfWeek == (int)employee.Category.WeekOff);

            if (WeekOff)
            {
                return ("W");
            }
            else
            {
                // Both bounds are inclusive, so a holiday from the 10th to the 12th covers all
                // three dates; the first match found is used.
                CriteriaOperator crit = CriteriaOperator.And(new BinaryOperator("HolidayOn", Atendancedate, BinaryOperatorType.LessOrEqual),
                                                             new BinaryOperator("HolidayTo", Atendancedate, BinaryOperatorType.GreaterOrEqual));
                IHolidayMaster Holidays = View.ObjectSpace.FindObject<IHolidayMaster>(crit);
                if (Holidays != null)
                {
                    // A company leave considered unpaid counts as absence ("A"); any other holiday
                    // is "H".
                    return (Holidays.IsCompanyLeave && Holidays.ConsiderAs == eConsiderAs.Unpaid) ? "A" : "H";
                }
                else
                {
                    // Only applications with Grant status count; with any other status the day
                    // stays "P".
                    ILeaveApplication objLeaveApplication = View.ObjectSpace.FindObject<ILeaveApplication>(
                                                            CriteriaOperator.And(new BinaryOperator("EmployeeName", employee, BinaryOperatorType.Equal),
                                                                                       new BinaryOperator("StartDate", Atendancedate, BinaryOperatorType.LessOrEqual),
                                                                                       new BinaryOperator("EndDate", Atendancedate, BinaryOperatorType.GreaterOrEqual),
                                                                                       new BinaryOperator("Status", eLeaveStatus.Grant, BinaryOperatorType.Equal)
                                                                               )
                                                        );
                    if (objLeaveApplication != null)
                    {
                        // A leave starting in the second half makes only its first day a half-day,
                        // and one ending in the first half only its last day; an LOP leave type
                        // gives "P/LOP" and any other type gives "P/HL".
                        if (objLeaveApplication.FromSession == eLeaveSession.FirstHalf && objLeaveApplication.ToSession == eLeaveSession.FirstHalf && objLeaveApplication.EndDate.Date == Atendancedate)
                        {
                            return (objLeaveApplication.LeaveName.ConsiderAs == eConsiderAs.Unpaid) ? "P/LOP" : "P/HL";
                        }
                        else if (objLeaveApplication.FromSession == eLeaveSession.SecondHalf && objLeaveApplication.ToSession == eLeaveSession.SecondHalf && objLeaveApplication.StartDate.Date == Atendancedate)
                        {
                            return (objLeaveApplication.LeaveName.ConsiderAs == eConsiderAs.Unpaid) ? "P/LOP" : "P/HL";
                        }
                        else if (objLeaveApplication.FromSession == eLeaveSession.SecondHalf && objLeaveApplication.StartDate.Date == Atendancedate)
                        {
                            return (objLeaveApplication.LeaveName.ConsiderAs == eConsiderAs.Unpaid) ? "P/LOP" : "P/HL";
                        }
                        else if (objLeaveApplication.ToSession == eLeaveSession.FirstHalf && objLeaveApplication.EndDate.Date == Atendancedate)
                        {
                            return (objLeaveApplication.LeaveName.ConsiderAs == eConsiderAs.Unpaid) ? "P/LOP" : "P/HL";
                        }
                        else
                        {
                            // A day fully covered by the leave is "A" for an unpaid leave type and
                            // "L" otherwise.
                            return (objLeaveApplication.LeaveName.ConsiderAs == eConsiderAs.Unpaid) ? "A" : "L";
                        }
                    }
                    else
                        return ("P");
                }
            }
        }

        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
