/*
 * Backs the calculated RupeesInWords text of a salary process, built from its NetSalary.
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
    [DomainLogic(typeof(ISalaryProcess))]
    public class SalaryProcessLogic
    {
        public static string Get_RupeesInWords(ISalaryProcess salaryProcess, IObjectSpace os)
        {
            // NetSalary is converted to an int before myRupeesInWords.ConvertMyword is called, and
            // its result follows the fixed "Rupees InWords: " prefix.
            return "Rupees InWords: " + myRupeesInWords.ConvertMyword(Convert.ToInt32(salaryProcess.NetSalary));
        }
    }
}
