/*
 * Gives salary advances today's date on creation and a display code of "SA/" followed by the
 * padded sequence number. It also holds identifiers for two rules: a required employee and an
 * amount above zero.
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

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    public class SalaryAdvanceValidationRules
    {
        public const string SalaryAdvanceEmployeeNameIsRequired = "SalaryAdvanceEmployeeNameIsRequired";
        public const string SalaryAdvanceAmountMustBeGreaterThanZero = "SalaryAdvanceAmountMustBeGreaterThanZero";
    }

    [DomainLogic(typeof(ISalaryAdvance))]
    public class SalaryAdvanceLogic
    {
        public static void AfterConstruction(ISalaryAdvance salaryAdvance, IObjectSpace os)
        {
            salaryAdvance.AdvanceDate = DateTime.Now.Date;
        }
        public static string Get_Code(ISalaryAdvance salaryAdvance)
        {
            // Example: number 42 gives "SA/0042"; numbers above 9999 keep all their digits.
            string code = "SA" + '/' + salaryAdvance.SequentialNumber.ToString().PadLeft(4, '0');
            return code;
        }
    }
}
