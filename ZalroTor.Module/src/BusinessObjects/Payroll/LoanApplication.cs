/*
 * Supplies defaults, a display code, period fields and the monthly instalment for loan
 * applications. The instalment applies flat interest on the whole amount over the full term when
 * InterestType is flat, and an amortised end-of-period payment otherwise.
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
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.VisualBasic;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    /// <summary>
    /// Rule identifiers for loan applications; each value equals its constant's name.
    /// </summary>
    public class LoanApplicationValidationRules
    {
        public const string LoanEmployeeNameIsRequired = "LoanEmployeeNameIsRequired";
        public const string LoanAmountMustBeGreaterThanZero = "LoanAmountMustBeGreaterThanZero";
        public const string LoanRateMustBeGreaterThanZero = "LoanRateMustBeGreaterThanZero";
        public const string LoanRateRangeZeroTo100 = "LoanRateRangeZeroTo100";
        public const string LoanPeriodMustBeGreaterThanZero = "LoanPeriodMustBeGreaterThanZero";
        public const string LoanApplicationLoanNameIsRequired = "LoanApplicationLoanNameIsRequired";
        public const string LoanApplicationScheduleNotFound = "LoanApplicationScheduleNotFound";
    }

    [DomainLogic(typeof(ILoanApplication))]
    public class LoanApplicationLogic
    {
        public static void AfterConstruction(ILoanApplication loanApplication)
        {
            // Both dates default to today without time; LoanDate drives Get_Month and Get_Year.
            loanApplication.LoanDate = DateTime.Now.Date;
            loanApplication.LoanStartDate = DateTime.Now.Date;
        }
        public static string Get_Code(ILoanApplication loanApplication)
        {
            // Gives "LA/" plus the number padded to four digits: 7 gives "LA/0007".
            string code = "LA"+ '/' + loanApplication.SequentialNumber.ToString().PadLeft(4, '0');
            return code;
        }
        public static int Get_Month(ILoanApplication loanApplication)
        {
            return loanApplication.LoanDate.Month;
        }
        public static int Get_Year(ILoanApplication loanApplication)
        {
            return loanApplication.LoanDate.Year;
        }
        public static void AfterChange_IsClose(ILoanApplication loanApplication, IObjectSpace os)
        {
            // CloseDate records the time as well. Clearing IsClose keeps the earlier CloseDate.
            if (loanApplication.IsClose)
                loanApplication.CloseDate = DateTime.Now;
        }
        public static decimal Get_EMIAmount(ILoanApplication loanApplication)
        {
            if(loanApplication.InterestType == eInterestType.FlatInterest)
            {
                decimal interest = Convert.ToDecimal(loanApplication.Rate) / 100;
                decimal noOfMonths = Convert.ToDecimal(loanApplication.NoOfMonths);
                decimal amount = loanApplication.Amount;
                // Charges the yearly rate on the full amount for the whole term, then spreads the
                // total evenly: 12000 at 10% over 12 months gives 12000 * (1 + 0.1 * 12 / 12) / 12
                // = 1100 a month.
                return  amount * (1 + interest * noOfMonths / 12) / noOfMonths;
            }
            else
            {
                // Converts the yearly percentage to a monthly fraction: 12 becomes 0.01.
                double rate = (loanApplication.Rate / 100) / 12;
                double nper = loanApplication.NoOfMonths;
                double pv = -(Convert.ToDouble(loanApplication.Amount));
                // Pmt with a negative present value returns a positive payment due at each period
                // end: 12000 at 12% over 12 months gives about 1066.19.
                return Convert.ToDecimal(Microsoft.VisualBasic.Financial.Pmt(rate, nper, pv, 0,DueDate.EndOfPeriod));
            }
        }
    }
}
