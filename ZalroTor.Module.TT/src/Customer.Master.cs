/*
 * Maps customer enum values to display text by reflecting on their DescriptionAttribute. The three
 * static lookups turn a value into its member name and fetch the matching field. For a value with
 * no named member, each one sets the shared Captions.CompanyCode to 0 and returns a fixed fallback
 * string instead.
 */
using System;
using System.ComponentModel;
namespace ZalroTor.Module.TT
{
    class Customer
    {
        /// <summary>
        /// Values 100 to 112 are all distinct, so ToString of a defined value names exactly one
        /// member. Some descriptions hold a '|' between two parts, and GetEnumDescription returns
        /// them unsplit.
        /// </summary>
        public enum CustomerName
        {
            [Description("Oakwood Senior Academy")]
            Demo = 100,
            [Description("Harborview Global Academy")]
            AISS = 101,
            [Description("Harborview Central Academy – Eastgate")]
            ACBSEP=102,
            [Description("Default|Harborview Senior Academy")]
            Demo_AMHSSS=103,
            [Description("Harborview Central Academy, Westgate")]
            ACBSECN=104,
            [Description("Harborview Senior Academy - Westgate")]
            AMHSSCIT=105,
            [Description("Pinecrest Community Academy - Riverton")]
            STJPSC = 106,
            [Description("Maplewood Academy - Lakeside")]
            SMSD = 107,
            [Description("Maplewood Community Academy - Hillview")]
            SPSS = 108,
            [Description("Maplewood Community Academy - Lakeside")]
            SPSD = 109,
            [Description("Maplewood Senior Academy - Lakeside")]
            SMHSSD = 110,
            [Description("Default|Cedar Senior Academy - Brookfield")]
            Demo_RVMHSSM = 111,
            [Description("WILLOW SENIOR ACADEMY - GLENDALE")]
            AMHSSS = 112
        }
        public static string GetEnumDescription(Enum value)
        {
            // For (CustomerName)101, ToString gives "AISS" and the field is found. For
            // (CustomerName)999 it gives "999", so GetField returns null and the fallback branch
            // runs.
            System.Reflection.FieldInfo fi = value.GetType().GetField(value.ToString());
            if (fi == null)
            {
                // This writes shared static state, so any caller passing an undefined value resets
                // CompanyCode before getting the fallback text.
                Captions.CompanyCode = 0;
                return "Testing";
            }
            else
            {
                DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);

                if (attributes != null && attributes.Length > 0)
                    return attributes[0].Description;
                else
                    return value.ToString();
            }
        }
        /// <summary>
        /// It follows the same path as GetEnumDescription, including the CompanyCode reset for
        /// undefined values, but it reads index 1 of the attribute array instead of index 0.
        /// </summary>
        public static string GetEnumBoard(Enum value)
        {
            System.Reflection.FieldInfo fi = value.GetType().GetField(value.ToString());
            if (fi == null)
            {
                Captions.CompanyCode = 0;
                return "Testing";
            }
            else
            {
                DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);

                if (attributes != null && attributes.Length > 0)
                    return attributes[1].Description;
                else
                    return value.ToString();
            }
        }
        /// <summary>
        /// Yields "SMSD" for 107. An undefined value resets CompanyCode and yields "Demo", which is
        /// itself a member name of CustomerName.
        /// </summary>
        public static string GetEnumValue(Enum value)
        {
            System.Reflection.FieldInfo fi = value.GetType().GetField(value.ToString());
            if (fi != null)
            {
                return value.ToString();
            }
            else
            {
                Captions.CompanyCode = 0;
                return "Demo";
            }
        }
    }
}
