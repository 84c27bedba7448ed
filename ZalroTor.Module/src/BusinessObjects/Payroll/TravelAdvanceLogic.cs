/*
 * Holds the validation rule ids for a travel advance and its domain logic. A new advance is dated
 * today, and its Code is built from its sequential number.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Validation;
using System;
using DevExpress.ExpressApp.Validation;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    public class TravelAdvanceValidationRules
    {
        public const string TravelAdvanceEmployeeNameIsRequired = "TravelAdvanceEmployeeNameIsRequired";
        public const string TravelAdvanceAmountMustBeGreaterThanZero = "TravelAdvanceAmountMustBeGreaterThanZero";
        public const string TravelAdvancePlacesIsRequired = "TravelAdvancePlacesIsRequired";
        public const string TravelAdvanceDaysMustBeGreaterThanZero = "TravelAdvanceDaysMustBeGreaterThanZero";
    }

    [DomainLogic(typeof(ITravelAdvance))]
    public class TravelAdvanceLogic
    {
        public static void AfterConstruction(ITravelAdvance travelAdvance, IObjectSpace os)
        {
            travelAdvance.AdvanceDate = System.DateTime.Now.Date;
        }
        public static string Get_Code(ITravelAdvance travelAdvance)
        {
            // The number is padded to at least four digits, so 7 gives "TA/0007" while 12345 gives
            // "TA/12345".
            return "TA" + '/' + travelAdvance.SequentialNumber.ToString().PadLeft(4, '0');
        }
    }
}
