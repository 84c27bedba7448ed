/*
 * Sets a new PT setting's effective date to today. It also holds the identifiers of three
 * above-zero rules, for the pay scale bounds and the amount.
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
using DevExpress.ExpressApp.Xpo;
using System.Windows.Forms;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainLogic(typeof(IPTSetting))]
    public class PTSettingLogic
    {
        public static void AfterConstruction(IPTSetting PTSetting, IObjectSpace os)
        {
            PTSetting.EffectiveDate = DateTime.Now.Date;
        }
    }

    /// <summary>
    /// Each value equals its constant's name, spelling included.
    /// </summary>
    public class PTSettingValidationRules
    {
        public const string PayScaleFromGreaterThanZero = "PayScaleFromGreaterThanZero";
        public const string PaySclaeToGreaterThanZero = "PaySclaeToGreaterThanZero";
        public const string PTAmountGreaterThanZero = "PTAmountGreaterThanZero";
    }
}
