/*
 * Supplies the calculated Percentage and Formula of a salary process row. It uses the same
 * latest-effective-date lookup on the allowance and grade table as the salary detail logic, keyed
 * by the process's employee grade. Deduction rows skip the lookup and get 0 or an empty formula,
 * and so do rows without a process or an employee.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainLogic(typeof(ISalaryProcessDetails))]
    public class SalaryProcessDetailsLogic
    {
        public static double Get_Percentage(ISalaryProcessDetails salaryProcessDetails, IObjectSpace os)
        {
            if (salaryProcessDetails.SalaryProcess == null)
                return 0;

            if (salaryProcessDetails.SalaryProcess.EmployeeName == null)
                return 0;

            // Deduction rows are never priced from the grade table, so they stop here before any
            // query runs.
            if (salaryProcessDetails.AllowDeductType == eAllowDeductType.Deduction)
                return 0;

            Session session = ((XPObjectSpace)os).Session;
            // If the grade has no row for this allowance, the date becomes DateTime.MinValue, the
            // exact-date lookup below usually finds nothing, and 0 is returned.
            DateTime effectiveDate = Convert.ToDateTime(session.Evaluate<IAllowanceDeductionGradeDetails>(
                CriteriaOperator.Parse("Max(EffectiveDate)"), CriteriaOperator.Parse("AllowDeduct = ? And Grade = ?", salaryProcessDetails.AllowanceName, salaryProcessDetails.SalaryProcess.EmployeeName.Grade)));
            IAllowanceDeductionGradeDetails allowDeductGradeDetails = os.FindObject<IAllowanceDeductionGradeDetails>(CriteriaOperator.Parse("AllowDeduct = ? And Grade = ? And EffectiveDate = ?", salaryProcessDetails.AllowanceName, salaryProcessDetails.SalaryProcess.EmployeeName.Grade, effectiveDate));

            return (allowDeductGradeDetails != null ? allowDeductGradeDetails.Percentage : 0);
        }

        /// <summary>
        /// Follows the same guards and lookup as Get_Percentage, returning an empty string where
        /// that method returns 0.
        /// </summary>
        public static string Get_Formula(ISalaryProcessDetails salaryProcessDetails, IObjectSpace os)
        {
            if (salaryProcessDetails.SalaryProcess == null)
                return string.Empty;

            if (salaryProcessDetails.SalaryProcess.EmployeeName == null)
                return string.Empty;

            if (salaryProcessDetails.AllowDeductType == eAllowDeductType.Deduction)
                return string.Empty;

            Session session = ((XPObjectSpace)os).Session;
            DateTime effectiveDate = Convert.ToDateTime(session.Evaluate<IAllowanceDeductionGradeDetails>(
                CriteriaOperator.Parse("Max(EffectiveDate)"), CriteriaOperator.Parse("AllowDeduct = ? And Grade = ?", salaryProcessDetails.AllowanceName, salaryProcessDetails.SalaryProcess.EmployeeName.Grade)));
            IAllowanceDeductionGradeDetails allowDeductGradeDetails = os.FindObject<IAllowanceDeductionGradeDetails>(CriteriaOperator.Parse("AllowDeduct = ? And Grade = ? And EffectiveDate = ?", salaryProcessDetails.AllowanceName, salaryProcessDetails.SalaryProcess.EmployeeName.Grade, effectiveDate));

            return (allowDeductGradeDetails != null ? allowDeductGradeDetails.Formula : string.Empty);
        }
    }
}
