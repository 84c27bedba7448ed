/*
 * XAF domain logic for IRestrictForUserDependent: AfterConstruction runs when a new such object is
 * created and switches RestrictForUser on.
 */
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Updating;


namespace ZalroTor.Module.BusinessObjects.Payroll{
    [DomainLogic(typeof(IRestrictForUserDependent))]
    public class RestrictForUserDependentLogic {
        public static void AfterConstruction(IRestrictForUserDependent restrict, IObjectSpace os)
        {
           restrict.RestrictForUser=true;

        }
    }
}
