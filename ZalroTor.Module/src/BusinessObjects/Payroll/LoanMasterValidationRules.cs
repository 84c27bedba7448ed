/*
 * Holds the string identifiers of three loan master validation rules: a required name, a required
 * maximum limit, and a maximum limit above zero. Each value equals its constant's name, so the
 * constant and its text refer to the same rule.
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
    public class LoanMasterValidationRules
    {
        public const string LoanNameIsRequired = "LoanNameIsRequired";
        public const string LoanMaxLimitIsRequired = "LoanMaxLimitIsRequired";
        public const string LoanMaxLimitMustBeGreaterThanZero = "LoanMaxLimitMustBeGreaterThanZero";
    }
}
