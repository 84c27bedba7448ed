using System;

namespace ZalroTor.Module
{
    /// <summary>
    /// The payroll's name for RupeesInWords: the same spelling of a whole rupee amount.
    /// </summary>
    public class myRupeesInWords
    {
        public static string ConvertMyword(int amount)
        {
            return ZalroTor.Module.RupeesInWords.RupeesInWords.GetInWords(amount);
        }
    }
}
