/*
 * Option enums that pick an SMS provider and set how sales bill generation handles stock.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using static DevExpress.Xpo.DB.UpdateSchemaResult;
using DevExpress.Persistent.Base;


namespace ZalroTor.Module.BusinessObjects
{
    public enum eSMSProvider
    {
        /// <summary>
        /// Values run 0 to 7 in declaration order, so F9 is 0 and CommGateway is 7.
        /// </summary>
        F9,
        API,
        SSSH,
        ViaNett,
        CAN,
        JS,
        JSPro,
        CommGateway
    };
    /// <summary>
    /// Explicit values, so stored settings keep their meaning.
    /// </summary>
    public enum eSalesBillGenerateType
    {
        None = 0,
        StockNotAffected = 1,
        StockNillQtySkipBill=2,
        StockNillQtySkipItem=3,
        /// <summary>
        /// Numbering continues from 3, so ShowShortage is 4, SkipShortage is 5, and so on up to
        /// Abort at 11.
        /// </summary>
        ShowShortage,
        SkipShortage,
        _CancelProcess,
        Skip,
        IndicateErrorShortItems,
        AllowNegativeStock,
        Allow,
        Abort
    }
}
