/*
 * A flags enum with power-of-two values that combine, so CashSales | CautionDeposit is 5.
 */
using System;

namespace ZalroTor.Module.BusinessObjects
{
    [System.Flags] public enum eTransactionType
    {
        None = 0,
        CashSales = 1,
        CreditSales = 2,
        CautionDeposit = 4
    }
}
