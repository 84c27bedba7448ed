/*
 * Computes two read-only values of a loan schedule: the accepted repayments made in the month of
 * its LoanDate, and whether anything is left to recover.
 */
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DevExpress.ExpressApp.DC.DomainLogic(typeof(ILoanSchedule))]
    public class ILoanScheduleLogic
    {
        public static decimal Get_EMIRepaid(ILoanSchedule loanSchedule, IObjectSpace os) {
            decimal decEMIRepaid;
            decEMIRepaid = 0;
            // Only repayments of the same loan application with status Accept count, and only
            // those whose RepayDate is in the same month and year as LoanDate. For example, 1000
            // and 500 paid in that month give 1500, and no matches give 0.
            IList<ILoanRepayment> mRepaysSchedule = os.GetObjects<ILoanRepayment>(CriteriaOperator.Parse
                ("LoanApplication = ? and GetMonth(RepayDate) = ? And GetYear(RepayDate) =? and Status=? ",
                loanSchedule.LoanApplication, loanSchedule.LoanDate.Month, loanSchedule.LoanDate.Year, eLoanRepayStatus.Accept));

            foreach (ILoanRepayment repayment in mRepaysSchedule)
            {
                decEMIRepaid += repayment.AmountPaying;
            }


            return decEMIRepaid; 
        }


        /// <summary>
        /// Only a Remaining of exactly zero counts as recovered; any other value, including a
        /// negative one, returns false.
        /// </summary>
        public static bool Get_IsRecovered(ILoanSchedule loanSchedule, IObjectSpace os)
        {
            if (loanSchedule.Remaining == 0)
                return true;
            else
                return false;
        }
    }



}
