/*
 * Builds a monthly repayment schedule for a loan application from its detail view. The Loan
 * Scheduler action first checks that amount, rate and number of months are non-zero, and shows a
 * warning otherwise. It then removes entries from the front of LoanSchedule and creates one
 * ILoanSchedule per month in the view's object space. Each row carries the running balance forward
 * to the next, so rows are produced strictly in order.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using System.Windows.Forms;
using ZalroTor.Module.BusinessObjects.Payroll;

namespace ZalroTor.Module.Win.Controllers.Payroll
{
        public class WinGenerateLoanScheduler : ViewController
        {
            SimpleAction actionLoanScheduler;
            public WinGenerateLoanScheduler()
            {
                TargetViewType = ViewType.DetailView;
                TargetObjectType = typeof(ILoanApplication);
                actionLoanScheduler = new SimpleAction(this, "GenerateScheduler", DevExpress.Persistent.Base.PredefinedCategory.Edit);
                actionLoanScheduler.ImageName = "BO_List";
                actionLoanScheduler.Caption = "Loan Scheduler";
                actionLoanScheduler.Execute += actionLoanScheduler_Execute;
            }

            protected override void OnActivated()
            {
                base.OnActivated();
            }

            void actionLoanScheduler_Execute(object sender, SimpleActionExecuteEventArgs e)
            {
                bool validate = false;
                ILoanApplication obj = (ILoanApplication)View.CurrentObject;
                if (obj != null)
                {
                    // Negative values pass this check; only zeros or a missing current object fail
                    // it.
                    if (obj.Amount != 0m && obj.Rate != 0 && obj.NoOfMonths != 0)
                        validate = true;
                }
                if (!validate)
                {
                    MessageBox.Show("Provide Amount, Rate and NoofMonths and click 'LoanSchedule'", "Warning!!!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    decimal principalCallCnt = obj.Amount;
                    double dInterestRate = obj.Rate;
                    int Monthscount = obj.NoOfMonths;
                    // The payment is taken from EMIAmount as stored rather than computed here, and
                    // every row uses the same value.
                    decimal MonthlyPmt = obj.EMIAmount;
                    decimal Balance = principalCallCnt;
                    eInterestType lInterestType = obj.InterestType;
                    decimal GivingLoanAmt = principalCallCnt;
                    if (((ILoanApplication)e.CurrentObject).LoanSchedule.Count > 0)
                    {
                        for (int loop = 0; loop <= ((ILoanApplication)e.CurrentObject).LoanSchedule.Count; loop++)
                        {
                            ((ILoanApplication)e.CurrentObject).LoanSchedule.RemoveAt(0);
                            if (((ILoanApplication)e.CurrentObject).LoanSchedule.Count == 1 || loop >= ((ILoanApplication)e.CurrentObject).LoanSchedule.Count)
                                loop = 0;
                        }
                    }
                    // Example with Amount 12000, Rate 12 and EMIAmount 1100: month one has an
                    // opening balance of 12000, interest 120 and principal 980, leaving 11020. In
                    // month two, reducing interest charges 110.20 and repays 989.80, while flat
                    // interest charges 120 again and repays 980.
                    for (int i = 0; i < Monthscount; i++)
                    {
                        ILoanSchedule objSch = View.ObjectSpace.CreateObject<ILoanSchedule>();
                        objSch.LoanApplication = obj;
                        objSch.SNo = i + 1;
                        // The offset starts at zero, so the first row falls on LoanStartDate
                        // itself while SNo runs from 1 to NoOfMonths.
                        objSch.LoanDate = obj.LoanStartDate.AddMonths(i);
                        objSch.OpeningBalance = Balance;
                        objSch.MonthlyPayment = MonthlyPmt;
                        // Reducing charges interest on the running balance, while FlatRate
                        // charges it on the original amount every month. Example: 12000 at 12%
                        // gives 120 interest in month one either way. Any other interest type
                        // leaves InterestComponent unchanged.
                        if (lInterestType == eInterestType.ReducingInterest)
                            objSch.InterestComponent = Balance * Convert.ToDecimal((dInterestRate / 100) / 12);
                        else if (lInterestType == eInterestType.FlatInterest)
                            objSch.InterestComponent = GivingLoanAmt * Convert.ToDecimal((dInterestRate / 100) / 12);
                        // No rounding is applied, so both components keep full decimal precision.
                        objSch.PrincipalComponent = MonthlyPmt - objSch.InterestComponent;
                        Balance = Balance - objSch.PrincipalComponent;
                    }

                }
            }
        }
}
