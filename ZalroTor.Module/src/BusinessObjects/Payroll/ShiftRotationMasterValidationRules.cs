/*
 * Keeps the rule-id strings for a shift rotation, one for the name, each of the four shifts and
 * the change-on setting, so each rule and any reference to it share the exact same text.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Validation;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    public class ShiftRotationMasterValidationRules
    {
        public const string RotationNameIsRequired = "RotationNameIsRequired";
        public const string FirstShiftIsRequired = "FirstShiftIsRequired";
        public const string SecondShiftIsRequired = "SecondShiftIsRequired";
        public const string ThirdShiftIsRequired = "ThirdShiftIsRequired";
        public const string FourthShiftIsRequired = "FourthShiftIsRequired";
        public const string ShiftChangeOnIsRequired = "ShiftChangeOnIsRequired";
    }
}
