/*
 * Adds two list-view actions to payroll screens in a DevExpress XAF Windows Forms app. "Allowance
 * Reset" takes each active salary master of the current company's school and finds that employee's
 * latest effective record. It deletes the record's salary detail rows with a direct SQL statement,
 * then clears and reassigns the employee and note and commits. "Staff List" asks a dialog for
 * month, year, staff group, an optional staff code and working days. It then creates or updates
 * one class-taken record per qualifying employee for that month. Both show a splash wait form
 * whose caption changes per item, and show any exception in a message box.
 */
namespace ZalroTor.Module.Win.Controllers.Payroll
{
    #region using

    using ZalroTor.Module.BusinessObjects;
    using ZalroTor.Module.BusinessObjects.Payroll;
    using DevExpress.Data.Filtering;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.Actions;
    using DevExpress.ExpressApp.Xpo;
    using DevExpress.Xpo;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using BusinessObjects.StudentInfo;
    using DevExpress.Persistent.Base;
    using ZalroTor.Module.Win.Editors;
    using ZalroTor.Module.BusinessObjects.Master;
    using DevExpress.XtraSplashScreen;
    using DevExpress.ExpressApp.Win;

    #endregion
    /// <summary>
    /// Shows the reset action only on IAllowanceDeduction list views; it works on all matching
    /// salary masters, not on the selected rows.
    /// </summary>
    public class WinResetAllowance : ViewController
    {
        SimpleAction actionSalaryProcess;
        public WinResetAllowance()
        {
            TargetViewType = ViewType.ListView;
            TargetObjectType = typeof(IAllowanceDeduction);
            actionSalaryProcess = new SimpleAction(this, "Allowance Reset", DevExpress.Persistent.Base.PredefinedCategory.Edit);
            actionSalaryProcess.Execute += actionSalaryProcess_Execute;

        }
        protected override void OnActivated()
        {
            base.OnActivated();
        }
        void actionSalaryProcess_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            try {
                // The wait form is opened before any query so the caption calls in the loop have a
                // form to update; the finally block closes it.
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(MyWinInitializeSplash));
                // If no School matches CurrentCompanyId(), school is null and the criteria below
                // compare SchoolId with null.
                School school = View.ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentCompanyId()"));
                Session session = ((XPObjectSpace)View.ObjectSpace).Session;
                // InActive = 0 selects records whose flag is false. An employee with several
                // active records is visited once per record, and each visit resolves to the same
                // latest record.
                XPCollection<ISalaryMaster> coll = new XPCollection<ISalaryMaster>(session, CriteriaOperator.Parse("InActive = 0 and SchoolId = ?", school));
                int i = 0;
                
                    foreach (ISalaryMaster ob in coll)
                    {
                        i++;
                        Session session1 = ((XPObjectSpace)View.ObjectSpace).Session;
                        // i counts salary records, not employees, so an employee with two active
                        // records advances the counter twice.
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Salary Process For " + i.ToString() + " / " + ob.EmployeeName.FullName);
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Loading .... " + ob.EmployeeName.FullName);
                        IEmployeeMaster employeename = ob.EmployeeName;
                        IObjectSpace db = View.ObjectSpace;
                        // The maximum EffectiveOn is taken over all of the employee's salary
                        // masters, whatever their InActive flag or school. If the latest one is
                        // inactive or belongs to another school, the lookup below returns null and
                        // the employee is skipped.
                        DateTime eff = Convert.ToDateTime(session1.Evaluate<ISalaryMaster>(CriteriaOperator.Parse("Max(EffectiveOn)"), CriteriaOperator.Parse("EmployeeName = ?", ob.EmployeeName)));
                        ISalaryMaster Mrec = db.FindObject<ISalaryMaster>(CriteriaOperator.Parse("InActive = 0 and EffectiveOn = ? and SchoolId = ? And EmployeeName = ?", eff, school, ob.EmployeeName));
                        if (Mrec != null)
                        {
                        // Takes the text between the parentheses in the record's string form and
                        // parses it as a Guid. This throws if the form has no "(" or the text is
                        // not a Guid. The catch below then shows the error and closes the splash.
                        Guid MM = new Guid(Mrec.ToString().Replace(')', ' ').Split('(').GetValue(1).ToString().Trim());
                        // A false result only shows a message; the record is still reset and
                        // committed below.
                        bool b = ZalroTor.Module.BusinessObjects.StudentInfo.Func.ExecuteQuery("Delete From SalaryDetails where SalaryMaster ='" + MM +"'");
                        if (b == false)
                        {
                            MessageBox.Show("Salary Details Not Changing");
                        }

                        // Amount, CalculateOn and employee are captured from this record before
                        // the employee is cleared and set again, and written back after it, so the
                        // record keeps its original values.
                        decimal amt = Mrec.Amount;
                        eCalculateOn Calculate = Mrec.CalculateOn;
                        Mrec.EmployeeName = null;
                        // DateTime.Today.ToString() formats in the current culture and includes a
                        // midnight time part.
                        Mrec.Note = "Reset AllowanceDeduction on " + DateTime.Today.ToString();
                        Mrec.EmployeeName = employeename;
                        Mrec.CalculateOn = Calculate;
                        Mrec.Amount = amt;
                        // db is the view's object space, so this commit and the one after DoEvents
                        // save the same unit of work; each employee is saved before the next one
                        // starts.
                        db.CommitChanges();
                    }
                        
                    // Lets the UI thread process pending messages during the long loop so the wait
                    // form repaints.
                    System.Windows.Forms.Application.DoEvents();
                        View.ObjectSpace.CommitChanges();
                }
                    // The finally block closes the form right after this, so the final caption
                    // shows only briefly.
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Reset Processing Completed");
                }
                catch (Exception ex)
                {
                    // An exception stops the loop, but resets already committed for earlier
                    // employees remain saved.
                    MessageBox.Show(ex.Message.ToString(), "Warning!!!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false);  
                }
            finally
            {
                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false);
            }
        }
    }

    /// <summary>
    /// Shows the "Staff List" action on IStaffClassTaken list views; the records it creates come
    /// from the dialog's choices, not from the selected rows.
    /// </summary>
    public class WinImportStaff : ViewController
    {
        SimpleAction actionSalaryProcess;
        public WinImportStaff()
        {
            TargetViewType = ViewType.ListView;
            TargetObjectType = typeof(IStaffClassTaken);
            actionSalaryProcess = new SimpleAction(this, "actionImportStaff", DevExpress.Persistent.Base.PredefinedCategory.Edit);
            actionSalaryProcess.Caption = "Staff List";
            actionSalaryProcess.ImageName = "";
            actionSalaryProcess.Execute += actionSalaryProcess_Execute;

        }
        protected override void OnActivated()
        {
            base.OnActivated();
        }
        void actionSalaryProcess_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // Defaults used until the dialog is confirmed; every one of them is overwritten from
            // the form afterwards.
            eMonthName month = eMonthName.Jan;
            int year = 0;
            string StaffCode = "";
            double WorkingDays = 100;
            try
            {
                School school = View.ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                AcademicYearMaster academyear = View.ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                Session session = ((XPObjectSpace)View.ObjectSpace).Session;
                frmImport frm = new frmImport();
                frm.showstaffgroup = true;
                // Cancelling returns before the wait form opens or any data changes.
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(MyWinInitializeSplash));
                // Turns the zero-based combo index into a one-based month number; index 2 gives 3,
                // which is also used as the month for DaysInMonth and the date below.
                month = (eMonthName)(frm.cboMonth.SelectedIndex + 1);
                // Non-numeric year or working-days text makes Convert throw; the catch shows the
                // message.
                year = Convert.ToInt32(frm.cboYear.Text);
                StaffCode = frm.txtStaffCode.Text.Trim();
                WorkingDays = Convert.ToDouble(frm.txtWorkingDays.Text);
                // If no group has the selected name, sGroup is null and the criteria match only
                // staff with no group.
                IStaffGroup sGroup = View.ObjectSpace.FindObject<IStaffGroup>(CriteriaOperator.Parse("GroupName = ? ", frm.cboStaffGroup.SelectedItem));
                // AsOnDate is the last day of the chosen month; a leap-year February gives day 29.
                int dim = DateTime.DaysInMonth(year, (int)month);
                DateTime AsOnDate = new DateTime(year, (int)month, dim);
                // Selects staff of the school and group who joined by AsOnDate and are either
                // active, or inactive with a relieving date in the chosen month and year. Staff
                // relieved during that month still get a record.
                XPCollection<IEmployeeMaster> collStaff = new XPCollection<IEmployeeMaster>(session, CriteriaOperator.Parse("SchoolId = ? And StaffGroup=? And StaffCode.JoiningDate <= ? And  " +
                        " ( Status = ?   or  ( Status = ? And  GetMonth(StaffCode.RelievingDate) = ? And GetYear(StaffCode.RelievingDate) = ? )  )", school,sGroup,AsOnDate, eEmployeeStatus.Active, eEmployeeStatus.InActive, month, year));
                // total counts every matching employee while i counts only processed ones, so with
                // a staff code filter the caption reads like "1 / 40".
                int total = collStaff.Count;
                int i = 0;

                foreach (IEmployeeMaster rec in collStaff)
                {
                    // An empty code processes everyone; otherwise only an exact, case-sensitive
                    // match with the trimmed input is processed.
                    if (StaffCode != "")
                        if (StaffCode != rec.StaffCode.StaffCode)
                            continue;
                    i++;
                    System.Windows.Forms.Application.DoEvents();
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Processing " + i.ToString() + " / " + total.ToString());
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Staff Name : " + rec.StaffCode.StaffName.ToString() + "   " + rec.StaffCode.StaffCode.ToString());
                    // The lookup by month, year and employee makes a repeat run update the
                    // existing record instead of adding a second one.
                    IStaffClassTaken tce = View.ObjectSpace.FindObject<IStaffClassTaken>(CriteriaOperator.Parse("Month=? and Year=? and StaffName = ?", month, year, rec));
                    if (tce == null)
                    {
                        tce = View.ObjectSpace.CreateObject<IStaffClassTaken>();
                        tce.Month = month;
                        tce.Year = year;
                        tce.StaffName = rec;
                        tce.WorkingDays = WorkingDays;
                        // New records start with ClassTaken 10; existing records keep their
                        // ClassTaken and get only the new working days.
                        tce.ClassTaken = 10;

                    }
                    else tce.WorkingDays = WorkingDays;
                    // Committing per employee means an exception later in the loop leaves earlier
                    // records saved.
                    View.ObjectSpace.CommitChanges();
                }
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Complted ");
                // Reloads the list view so the records created or updated above appear.
                View.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Warning!!!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false);
            }
            finally
            {
                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false);
            }
        }
    }
}
