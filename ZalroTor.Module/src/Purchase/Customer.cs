/*
 * Defines the CustomerName enum, whose members carry explicit integer codes and a Description
 * caption. Three static helpers use reflection on an enum value to return its caption or its
 * member name. When a value matches no declared member, each helper sets Captions.Customer_PID to
 * "0" and returns its own fixed fallback text.
 */
using System;
using System.Windows.Forms;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Actions;

using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using DescriptionAttribute = System.ComponentModel.DescriptionAttribute;

namespace ZalroTor.Module.Purchase
{
    public class Customer
    {
        /// <summary>
        /// The numeric codes are not contiguous. Casting an undeclared number, such as
        /// (CustomerName)101, gives a value whose ToString is "101".
        /// </summary>
        public enum CustomerName
        {
            [Description("Sample Academy - Northville")]
            Demo = 100,
            [Description("Customer Academy B - Eastfield")]
            FENSARA = 108,
            [Description("Customer Academy C - Westbrook ")]
            ALVEVEL = 115,
            [Description("Customer Academy D - Southport")]
            CYTENIA = 125,
            [Description("Customer Academy E - Lakeside")]
            LORVIREL = 126,
            [Description("Customer Academy F - Hillcrest")]
            SOLRIRIA = 127,
            [Description("Customer Academy G - Riverton")]
            EVSAREL = 128,
            [Description("Customer Academy G - Brookfield")]
            CYVENIX = 129,
            [Description("Customer Academy H - Maplewood")]
            PRIRALIX = 130,
            [Description("Customer Academy I - Fairview")]
            ALNOBEX = 131,
        }

        /// <summary>
        /// Looks up the field named by value.ToString(). For (CustomerName)101, no field "101"
        /// exists, so the method sets Captions.Customer_PID to "0" and returns "Testing". A
        /// declared member returns its first Description, or its name if it has none.
        /// </summary>
        public static string GetEnumDescription(Enum value)
        {
            FieldInfo fieldInfo = value.GetType().GetField(value.ToString());
            if (fieldInfo == null)
            {
                Captions.Customer_PID = "0";
                return "Testing";
            }
            DescriptionAttribute[] attributes = (DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attributes != null && attributes.Length > 0)
                return attributes[0].Description;
            else
                return value.ToString();
        }

        /// <summary>
        /// Uses the same lookup as GetEnumDescription, but its fallback for an undeclared value is
        /// "T".
        /// </summary>
        public static string GetEnumBoard(Enum value)
        {
            FieldInfo fieldInfo = value.GetType().GetField(value.ToString());
            if (fieldInfo == null)
            {
                Captions.Customer_PID = "0";
                return "T";
            }
            DescriptionAttribute[] attributes = (DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attributes != null && attributes.Length > 0)
                return attributes[0].Description;
            else
                return value.ToString();
        }

        /// <summary>
        /// Returns the member name, for example "FENSARA" for the value 108. An undeclared value
        /// sets Captions.Customer_PID to "0" and returns "Demo" instead.
        /// </summary>
        public static string GetEnumValue(Enum value)
        {
            FieldInfo fieldInfo = value.GetType().GetField(value.ToString());
            if (fieldInfo == null)
            {
                Captions.Customer_PID = "0";
                return "Demo";
            }
                return value.ToString();
        }

    }
}
