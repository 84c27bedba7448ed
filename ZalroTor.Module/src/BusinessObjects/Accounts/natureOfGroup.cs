/*
 * Lists four kinds of group; by declaration order Assets is 0, Expenses 1, Income 2 and
 * Liabilities 3.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using static DevExpress.Xpo.DB.UpdateSchemaResult;
using DevExpress.Persistent.Base;

namespace ZalroTor.Module.BusinessObjects.Accounts
{
    public enum natureOfGroup
    {
        Assets,
        Expenses,
        Income,
        Liabilities
    }
}
