using System;

namespace ZalroTor.Module.RupeesInWords
{
    /// <summary>
    /// Spells a whole rupee amount in words in the Indian system (crore, lakh, thousand, hundred).
    /// </summary>
    public class RupeesInWords
    {
        static readonly string[] Ones = { "", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten",
            "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen" };
        static readonly string[] Tens = { "", "", "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety" };

        /// <summary>
        /// Returns null for zero or less, so the callers fall back to their own text.
        /// </summary>
        public static string GetInWords(int amount)
        {
            if (amount <= 0) return null;
            return Words(amount);
        }

        static string Words(int n)
        {
            if (n >= 10000000) return Join(Words(n / 10000000) + " Crore", Words(n % 10000000));
            if (n >= 100000) return Join(Words(n / 100000) + " Lakh", Words(n % 100000));
            if (n >= 1000) return Join(Words(n / 1000) + " Thousand", Words(n % 1000));
            if (n >= 100) return Join(Words(n / 100) + " Hundred", Words(n % 100));
            if (n >= 20) return Join(Tens[n / 10], Ones[n % 10]);
            return Ones[n];
        }

        static string Join(string head, string rest)
        {
            return rest == "" ? head : head + " " + rest;
        }
    }
}
