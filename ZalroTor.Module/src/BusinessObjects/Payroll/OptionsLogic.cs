/*
 * Splits an option's FontName value of the form name|style|size and copies the style into Bold and
 * the size into FontSize. Parsing stops silently at the first part that is missing or unreadable.
 */
using System;
using System.Drawing;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Xpo;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainLogic(typeof(IOptions))]
    public class OptionsLogic
    {
        public static void AfterChange_FontName(IOptions settings)
        {
            if (settings.FontName != null)
            {
                string fontName = settings.FontName;
                string[] fontNameType = fontName.Split('|');
                try
                {
                    // Example: "Arial|Bold|10" sets Bold to FontStyle.Bold, parsed ignoring case,
                    // and FontSize to 10. With no size part, Bold is still updated and FontSize
                    // keeps its value.
                    fontName = fontNameType[0];
                    settings.Bold = (FontStyle)Enum.Parse(typeof(FontStyle), fontNameType[1], true);
                    settings.FontSize = (float)Convert.ToDouble(fontNameType[2]);
                }
                catch
                {
                }
            }
        }

    }
}
