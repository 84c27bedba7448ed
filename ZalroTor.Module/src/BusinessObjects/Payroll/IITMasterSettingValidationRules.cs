/*
 * Holds the string identifiers of two IT master setting validation rules. One requires a name and
 * one requires a maximum limit above zero.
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
    /// <summary>
    /// Each value repeats its constant's name, so the constant and its literal text refer to the
    /// same rule.
    /// </summary>
    public class IITMasterSettingValidationRules
    {
        public const string ITMasterSettingNameIsRequired = "ITMasterSettingNameIsRequired";
        public const string ITMasterSettingMaxLimitMustBeGreaterThanZero = "ITMasterSettingMaxLimitMustBeGreaterThanZero";
    }
}
