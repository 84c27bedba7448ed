/*
 * Holds the string identifiers of the salary master validation rules: a required employee, an
 * amount above zero, a percentage above zero and one below 100, and a required formula. Each value
 * equals its constant's name, so the constant and its text refer to the same rule.
 */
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

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    public class SalaryMasterValidationRules
    {
        public const string SalaryMasterEmployeeNameIsRequired = "SalaryMasterEmployeeNameIsRequired";
        public const string SalaryMasterAmountMustBeGreaterThanZero = "SalaryMasterAmountMustBeGreaterThanZero";
        public const string SalaryMasterPercentageMustBeGreaterThanZero = "SalaryMasterPercentageMustBeGreaterThanZero";
        public const string SalaryMasterPercentageMustBeGreaterThanZeroLess100 = "SalaryMasterPercentageMustBeGreaterThanZeroLess100";
        public const string SalaryMasterFormulaIsRequired = "SalaryMasterFormulaIsRequired";
    }
}
