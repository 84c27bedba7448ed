/*
 * Holds the PF setting's validation rule identifiers and gives each new setting today's date as
 * its effective date. Most fields come with a pair of rules: one requiring a value above zero, and
 * one named for an upper bound of 100.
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

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    /// <summary>
    /// Each value equals its constant's name. The upper limit and age limit have only above-zero
    /// rules.
    /// </summary>
    public class PFSettingValidationRules
    {
        public const string PFUpperLimitGreaterThanZero = "PFUpperLimitGreaterThanZero";
        public const string EmployeesPFGreaterThanZero = "EmployeesPFGreaterThanZero";
        public const string EmployeesPFGreaterThanZeroEqualTo100 = "EmployeesPFGreaterThanZeroEqualTo100";
        public const string EmployeesEPFGreaterThanZero = "EmployeesEPFGreaterThanZero";
        public const string EmployeesEPFGreaterThanZeroEqualTo100 = "EmployeesEPFGreaterThanZeroEqualTo100";
        public const string EmployeesEPSGreaterThanZero = "EmployeesEPSGreaterThanZero";
        public const string EmployeesEPSGreaterThanZeroEqualTo100 = "EmployeesEPSGreaterThanZeroEqualTo100";
        public const string PFAC2GreaterThanZero = "PFAC2GreaterThanZero";
        public const string PFAC2GreaterThanZeroEqualTo100 = "PFAC2GreaterThanZeroEqualTo100";
        public const string PFAC21GreaterThanZero = "PFAC21GreaterThanZero";
        public const string PFAC21GreaterThanZeroEqualTo100 = "PFAC21GreaterThanZeroEqualTo100";
        public const string PFAC22GreaterThanZero = "PFAC22GreaterThanZero";
        public const string PFAC22GreaterThanZeroEqualTo100 = "PFAC22GreaterThanZeroEqualTo100";
        public const string PFAgeLimitGreaterThanZero = "PFAgeLimitGreaterThanZero";
    }

    [DomainLogic(typeof(IPFSetting))]
    public class PFSettingLogic
    {
        public static void AfterConstruction(IPFSetting PFSetting)
        {
            // EffectiveDate defaults to today without time.
            PFSetting.EffectiveDate = DateTime.Now.Date;
        }
    }
}
