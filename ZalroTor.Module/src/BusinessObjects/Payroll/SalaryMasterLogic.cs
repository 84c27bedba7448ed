/*
 * Keeps a salary master and its detail rows consistent. When an employee is picked,
 * fnLoadAllowance rebuilds one row per earning allowance of the grade, and fnGenerateValues then
 * computes each row's amount. It does this by turning the rows into columns of a one-row DataTable
 * and letting column expressions do the arithmetic. AfterChange handlers react to edits:
 * CalculateOn, Amount and InputAmount reset or spread the salary amount, and Diff records how far
 * the master Amount is from the gross row. Month and Year are read off EffectiveOn, which is set
 * to today's date on creation.
 */
using System;
using System.Data;
using System.Linq;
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
    [DomainLogic(typeof(ISalaryMaster))]
    public class SalaryMasterLogic
    {
        /// <summary>
        /// Get_Month and Get_Year read EffectiveOn, so they follow any later change to it.
        /// </summary>
        public static void AfterConstruction(ISalaryMaster salaryMaster, IObjectSpace os)
        {
            salaryMaster.EffectiveOn = DateTime.Now.Date;
        }
        public static int Get_Month(ISalaryMaster salaryMaster)
        {
            return salaryMaster.EffectiveOn.Month;
        }
        public static int Get_Year(ISalaryMaster salaryMaster)
        {
            return salaryMaster.EffectiveOn.Year;
        }

        public static void AfterChange_CalculateOn(ISalaryMaster salaryMaster, IObjectSpace os)
        {
            // Switching to BasicSalary clears both the entered Amount and Diff, because in this
            // mode the basic comes from the grade.
            if (salaryMaster.CalculateOn == eCalculateOn.BasicSalary)
            {
                salaryMaster.Amount = decimal.Zero;
                salaryMaster.Diff = decimal.Zero;
            }
        }

        /// <summary>
        /// Replaces every detail row with fresh rows for the grade's earning allowances. Only the
        /// basic-salary row gets an amount here; fnGenerateValues fills in the others.
        /// </summary>
        public static void fnLoadAllowance(ISalaryMaster salaryMaster, IObjectSpace os)
        {
            if (salaryMaster.SalaryDetails.Count > 0)
            {
                // Each pass removes the front row. Whenever i reaches the shrinking count it is
                // reset, so the loop runs until the collection is empty; with three rows, removals
                // happen at i = 0, at i = 1, and again at i = 1 after a reset.
                for (int i = 0; i <= salaryMaster.SalaryDetails.Count; i++)
                {
                    salaryMaster.SalaryDetails.RemoveAt(0);
                    if (salaryMaster.SalaryDetails.Count == 1) { if (i >= salaryMaster.SalaryDetails.Count) i = 0; }
                    if (!(i < salaryMaster.SalaryDetails.Count)) i = 0;
                }
            }

            // Grade rows exist per effective date, so the same allowance can appear several times.
            // Only the allowance is kept, ordered by its Index.
            var allowances = (from p in os.GetObjects<IAllowanceDeductionGradeDetails>(CriteriaOperator.Parse("Grade = ? And AllowDeduct.Type = ?", salaryMaster.Grade, eAllowDeductType.Earning)).AsEnumerable()
                             select new { AllowDeduct = p.AllowDeduct } into r
                             orderby r.AllowDeduct.Index
                             select r).AsEnumerable();

            // Anonymous types compare by their property values, so the repeated allowances
            // collapse to one row each.
            allowances = allowances.Distinct();

            foreach (var p in allowances)
            {
                ISalaryDetails salaryDetails = os.CreateObject<ISalaryDetails>();
                salaryDetails.SalaryMaster = salaryMaster;
                salaryDetails.AllowanceName = p.AllowDeduct;
                if (p.AllowDeduct.IsBasicSalary)
                {
                    if (!salaryMaster.CalculateOn.Equals(eCalculateOn.CTC))
                    {
                        // With a fixed basic, the grade's BasicSalary is copied. With
                        // basic-on-gross, the basic is the entered gross times PerBasic percent,
                        // for example 20000 at 40 gives 8000. Under CTC, or with any other mix,
                        // the amount stays unset.
                        if (salaryMaster.Grade.IsBasicOnGross == false && salaryMaster.CalculateOn == eCalculateOn.BasicSalary)
                            salaryDetails.Amount = salaryMaster.Grade.BasicSalary;
                        if (salaryMaster.Grade.IsBasicOnGross && salaryMaster.CalculateOn == eCalculateOn.GrossSalary)
                            salaryDetails.Amount = (salaryMaster.Amount * Convert.ToDecimal(salaryMaster.Grade.PerBasic)) / 100;
                    }
                }
                salaryMaster.SalaryDetails.Add(salaryDetails);
            }
        }

        /// <summary>
        /// A basic-on-gross grade in GrossSalary mode sets each basic row to Amount × PerBasic /
        /// 100. An Amount of 0 zeroes every row. Any other mode, or a missing grade, zeroes all
        /// rows.
        /// </summary>
        public static void AfterChange_Amount(ISalaryMaster salaryMaster, IObjectSpace os)
        {
            if (salaryMaster.CalculateOn == eCalculateOn.GrossSalary)
            {
                if (salaryMaster.Grade != null)
                {
                    if (salaryMaster.Grade.IsBasicOnGross)
                    {
                        foreach (ISalaryDetails p in salaryMaster.SalaryDetails)
                        {
                            if (p.AllowanceName.IsBasicSalary)
                                p.Amount = (salaryMaster.Amount * (Convert.ToDecimal(salaryMaster.Grade.PerBasic) / 100));
                            if (salaryMaster.Amount == 0)
                                p.Amount = decimal.Zero;
                        }
                    }
                    else
                    {
                        foreach (ISalaryDetails p in salaryMaster.SalaryDetails)
                        { p.Amount = decimal.Zero; }
                    }
                }
                else
                {
                    foreach (ISalaryDetails p in salaryMaster.SalaryDetails)
                    { p.Amount = decimal.Zero; }
                }
            }
            else
            {
                foreach (ISalaryDetails p in salaryMaster.SalaryDetails)
                { p.Amount = decimal.Zero; }
            }
        }

        /// <summary>
        /// A new joiner's amount is the amount entered; an increment adds it to the previous amount.
        /// </summary>
        public static void AfterChange_InputAmount(ISalaryMaster salaryMaster, IObjectSpace os)
        {
            // Any fixation type other than NewJoin counts as an increment, for example a
            // PreviousAmount of 20000 and an input of 2000 give 22000.
            if (salaryMaster.FixationType == eFixationType.NewJoin)
                salaryMaster.Amount = salaryMaster.InputAmount;
            else
                salaryMaster.Amount = salaryMaster.PreviousAmount + salaryMaster.InputAmount;
        }
        public static void OnSaving(ISalaryMaster salaryMaster, IObjectSpace os)
        {
            // The snapshot holds no rule for saving a salary master.
        }

        public static void AfterChange_EmployeeName(ISalaryMaster salaryMaster, IObjectSpace os)
        {
            // Clearing the employee also clears Amount. The rows are then reloaded before values
            // are generated, because the generator works only on the rows that exist at that
            // moment.
            if (salaryMaster.EmployeeName == null) salaryMaster.Amount = decimal.Zero;
            fnLoadAllowance(salaryMaster, os);
            fnGenerateValues(salaryMaster, os);
        }

        #region Methods
        /// <summary>
        /// Each detail row becomes a column named by its allowance ShortName. A Formula allowance
        /// takes the row's Formula as the column expression. Basic, gross and CTC allowances become
        /// a percentage of the column flagged IsBasicSalary, IsGrossSalary or IsCTC. Any other
        /// allowance stores its own Amount as a plain value.
        /// </summary>
        public static void fnGenerateValues(ISalaryMaster salaryMaster, IObjectSpace os)
        {
            var table = new DataTable();
            table.Columns.Add("SNo", typeof(int));
            var values = table.NewRow();
            values["SNo"] = 1;

            Session session = ((XPObjectSpace)os).Session;

            // Columns are added in Index order. A column expression can only name columns already
            // in the table, so any allowance a formula or percentage refers to needs a lower
            // Index.
            var allowances = (from p in salaryMaster.SalaryDetails.AsEnumerable()
                              orderby p.AllowanceName.Index
                              select p);

            foreach (ISalaryDetails p in allowances)
            {
                table.Columns.Add(p.AllowanceName.ShortName, typeof(int));
                if (p.AllowanceName.CalculateOn == eCalculateOn.Formula)
                    table.Columns[p.AllowanceName.ShortName].Expression = p.Formula;
                else if (p.AllowanceName.CalculateOn == eCalculateOn.BasicSalary)
                {
                    IAllowanceDeduction basic = os.FindObject<IAllowanceDeduction>(CriteriaOperator.Parse("IsBasicSalary = 1"));
                    // With a basic column whose ShortName is BASIC and a Percentage of 40, the
                    // expression becomes "[BASIC] * 0.4".
                    table.Columns[p.AllowanceName.ShortName].Expression =
                        string.Format("[{0}] * {1}", basic.ShortName, p.Percentage / 100);
                }
                else if (p.AllowanceName.CalculateOn == eCalculateOn.GrossSalary)
                {
                    IAllowanceDeduction gross = os.FindObject<IAllowanceDeduction>(CriteriaOperator.Parse("IsGrossSalary = 1"));
                    table.Columns[p.AllowanceName.ShortName].Expression =
                        string.Format("[{0}] * {1}", gross.ShortName, p.Percentage / 100);
                }
                else if (p.AllowanceName.CalculateOn == eCalculateOn.CTC)
                {
                    IAllowanceDeduction basic = os.FindObject<IAllowanceDeduction>(CriteriaOperator.Parse("IsCTC = 1"));
                    table.Columns[p.AllowanceName.ShortName].Expression =
                        string.Format("[{0}] * {1}", basic.ShortName, p.Percentage / 100);
                }
                else
                    values[p.AllowanceName.ShortName] = p.Amount;
            }
            // Adding the row makes the DataTable evaluate every expression column against the
            // plain values stored above.
            table.Rows.Add(values);

            foreach (ISalaryDetails p in salaryMaster.SalaryDetails)
            {
                foreach (DataColumn dc in table.Columns)
                {
                    if (p.AllowanceName.ShortName == dc.ColumnName)
                    {
                        // A column that produced no value gives 0; any other value is rounded to a
                        // whole amount.
                        p.Amount = table.Rows[0][dc] == DBNull.Value ? decimal.Zero : Math.Round(Convert.ToDecimal(table.Rows[0][dc]));
                        if (p.AllowanceName.IsGrossSalary)
                        {
                            // Outside GrossSalary mode, Diff is the entered Amount minus the
                            // computed gross, for example 25000 − 24000 gives 1000.
                            if (!p.SalaryMaster.CalculateOn.Equals(eCalculateOn.GrossSalary))
                                salaryMaster.Diff = salaryMaster.Amount - p.Amount;
                        }
                        salaryMaster.SalaryDetails.Add(p);
                        break;
                    }
                }
            }
        }
        #endregion
    }
}
