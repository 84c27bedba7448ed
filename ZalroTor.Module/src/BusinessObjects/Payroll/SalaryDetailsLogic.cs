/*
 * Supplies the calculated Percentage and Formula of a salary detail row and rebuilds the parent
 * salary master when the row's Amount changes. As domain logic for ISalaryDetails, each Get_
 * method backs the property of the same name and AfterChange_Amount runs after Amount is set. Both
 * getters read the allowance and grade table in the same two steps: first the latest effective
 * date for this allowance and the employee's grade, then the row carrying that date.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model.Core;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainLogic(typeof(ISalaryDetails))]
    public class SalaryDetailsLogic
    {
        /// <summary>
        /// Returns 0 when there is no master or no employee; otherwise it returns the percentage
        /// from the newest grade row for this allowance. If the grade has rows for the allowance on
        /// an earlier and a later effective date, the later row's percentage wins.
        /// </summary>
        public static double Get_Percentage(ISalaryDetails salaryDetails, IObjectSpace os)
        {
            if (salaryDetails.SalaryMaster == null)
                return 0;

            if (salaryDetails.SalaryMaster.EmployeeName == null)
                return 0;

            Session session = ((XPObjectSpace)os).Session;
            // When no row matches, Evaluate yields null and Convert.ToDateTime turns it into
            // DateTime.MinValue. The exact-date lookup below then finds a row only if one carries
            // that date, and otherwise the method returns 0.
            DateTime effectiveDate = Convert.ToDateTime(session.Evaluate<IAllowanceDeductionGradeDetails>(
                CriteriaOperator.Parse("Max(EffectiveDate)"), CriteriaOperator.Parse("AllowDeduct = ? And Grade = ?", salaryDetails.AllowanceName, salaryDetails.SalaryMaster.EmployeeName.Grade)));
            IAllowanceDeductionGradeDetails allowDeductGradeDetails = os.FindObject<IAllowanceDeductionGradeDetails>(CriteriaOperator.Parse("AllowDeduct = ? And Grade = ? And EffectiveDate = ?", salaryDetails.AllowanceName, salaryDetails.SalaryMaster.EmployeeName.Grade, effectiveDate));

            return (allowDeductGradeDetails != null ? allowDeductGradeDetails.Percentage : 0);
        }

        /// <summary>
        /// Uses the same two-step lookup as Get_Percentage, but gives an empty string wherever that
        /// method gives 0.
        /// </summary>
        public static string Get_Formula(ISalaryDetails salaryDetails, IObjectSpace os)
        {
            if (salaryDetails.SalaryMaster == null)
                return string.Empty;

            if (salaryDetails.SalaryMaster.EmployeeName == null)
                return string.Empty;

            Session session = ((XPObjectSpace)os).Session;
            DateTime effectiveDate = Convert.ToDateTime(session.Evaluate<IAllowanceDeductionGradeDetails>(
                CriteriaOperator.Parse("Max(EffectiveDate)"), CriteriaOperator.Parse("AllowDeduct = ? And Grade = ?", salaryDetails.AllowanceName, salaryDetails.SalaryMaster.EmployeeName.Grade)));
            IAllowanceDeductionGradeDetails allowDeductGradeDetails = os.FindObject<IAllowanceDeductionGradeDetails>(CriteriaOperator.Parse("AllowDeduct = ? And Grade = ? And EffectiveDate = ?", salaryDetails.AllowanceName, salaryDetails.SalaryMaster.EmployeeName.Grade, effectiveDate));

            return (allowDeductGradeDetails != null ? allowDeductGradeDetails.Formula : string.Empty);
        }

        public static void AfterChange_Amount(ISalaryDetails salaryDetails, IObjectSpace os)
        {
            // A negative Amount leaves the master untouched; zero or more reruns the master's
            // fnGenerateValues, implemented in SalaryMasterLogic, so every row is computed again.
            if (salaryDetails.Amount >= decimal.Zero)
                salaryDetails.SalaryMaster.fnGenerateValues();
        }
    }
}
