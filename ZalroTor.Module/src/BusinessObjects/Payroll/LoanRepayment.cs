/*
 * Applies loan repayments to a loan's instalment schedule and unwinds them on cancellation. When
 * an accepted repayment is saved, its amount settles unrecovered instalments in ascending serial
 * order. When a cancelled one is saved, its amount is removed from repaid instalments in
 * descending order. Cancel, given a non-persistent comment object, switches the status and appends
 * the comment, and the following save performs the reversal.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Validation;
using DevExpress.Xpo.DB;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects.Master;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    /// <summary>
    /// Rule identifiers for loan repayments; each value equals its constant's name.
    /// </summary>
    public class LoanRepaymentValidationRules
    {
        public const string LoanRepaymentLoanApplicationIsRequired = "LoanRepaymentLoanApplicationIsRequired";
        public const string LoanRepaymentAmountPayingLessThanOutstanding = "LoanRepaymentAmountPayingLessThanOutstanding";
    }

    /// <summary>
    /// Non-persistent parameter object that carries the comment text passed to Cancel.
    /// </summary>
    [NonPersistent]
    public class CancelLoanRepayment
    {
        public string Comments { get; set; }
    }

    [DomainLogic(typeof(ILoanRepayment))]
    public class LoanRepaymentCancelLogic
    {
        public static void Cancel(ILoanRepayment loanRepayment, CancelLoanRepayment convertParams)
        {
            loanRepayment.Status = eLoanRepayStatus.Cancel;
            // The new comment is appended straight after any existing text, with no separator.
            loanRepayment.Comments = loanRepayment.Comments + convertParams.Comments;
        }
    }

    [DomainLogic(typeof(ILoanRepayment))]
    public class LoanRepaymentLogic
    {
        public static void AfterConstruction(ILoanRepayment loanRepayment)
        {
            loanRepayment.RepayDate = DateTime.Now.Date;
        }
        public static string Get_Code(ILoanRepayment loanRepayment)
        {
            string code = "LR" + '/' + loanRepayment.SequentialNumber.ToString().PadLeft(4, '0');
            return code;
        }
        public static bool Get_CurrentUser(ILoanRepayment loanRepayment)
        {
            // Returns the global admin flag of the current session, whatever the repayment.
            return Captions.GlobalUserIsAdmin;
        }
        public static void OnSaving(ILoanRepayment loanRepayment, IObjectSpace os)
        {
            // The cast requires an XPO object space.
            Session session = ((XPObjectSpace)os).Session;

            if (loanRepayment.Status == eLoanRepayStatus.Accept)
            {
                // Takes only unrecovered instalments, in ascending SNo order.
                XPCollection<ILoanSchedule> schedules = new XPCollection<ILoanSchedule>(session, CriteriaOperator.Parse("LoanApplication = ? And IsRecovered = ?", loanRepayment.LoanApplication, false), new SortProperty("SNo", DevExpress.Xpo.DB.SortingDirection.Ascending));
                decimal payingAmount = loanRepayment.AmountPaying;
                foreach (ILoanSchedule schedule in schedules)
                {
                    decimal emiRemaining = schedule.Remaining;
                    // Example: paying 2500 against remaining amounts 1000, 1000 and 1000 marks the
                    // first two recovered and adds 500 to the third, which stays open.
                    if (payingAmount >= emiRemaining)
                    {
                        schedule.EMIRepaid = schedule.EMIRepaid + emiRemaining;
                        schedule.IsRecovered = true;
                    }
                    else
                    {
                        schedule.EMIRepaid = schedule.EMIRepaid + payingAmount;
                        schedule.IsRecovered = false;
                        // A partial payment uses up the amount, so later instalments are
                        // untouched. When the payment runs out exactly, the next instalment takes
                        // 0 and the loop stops there.
                        break;
                    }
                    payingAmount = payingAmount - emiRemaining;
                }
            }
            else if (loanRepayment.Status == eLoanRepayStatus.Cancel)
            {
                // Repaid instalments come newest first, so a cancellation removes the most recent
                // recoveries.
                XPCollection<ILoanSchedule> schedules = new XPCollection<ILoanSchedule>(session, CriteriaOperator.Parse("LoanApplication = ? And EMIRepaid > 0", loanRepayment.LoanApplication), new SortProperty("SNo", DevExpress.Xpo.DB.SortingDirection.Descending));
                decimal repayAmount = loanRepayment.AmountPaying;
                foreach (ILoanSchedule schedule in schedules)
                {
                    decimal emiRepaid = schedule.EMIRepaid;
                    // Example: cancelling 2500 against repaid amounts of 1000, 1000 and 500 for
                    // SNo 1 to 3 zeroes SNo 3 (2000 left), then SNo 2 (1000 left), then SNo 1, and
                    // stops at 0.
                    if (repayAmount >= emiRepaid)
                    {
                        schedule.EMIRepaid = 0;
                        schedule.IsRecovered = false;
                    }
                    else if (repayAmount < emiRepaid && repayAmount != 0)
                    {
                        schedule.EMIRepaid = schedule.EMIRepaid - repayAmount;
                        schedule.IsRecovered = false;
                        break;
                    }
                    repayAmount = repayAmount - emiRepaid;
                    // Stops once the cancelled amount has been fully taken back.
                    if (repayAmount <= 0)
                        break;
                }
            }
        }
    }
}
