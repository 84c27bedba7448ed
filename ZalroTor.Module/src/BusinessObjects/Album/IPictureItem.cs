/*
 * Declares a read-only contract for an item that exposes a System.Drawing image, a text and a
 * string identifier; nothing here sets them.
 */
using System;
using System.Drawing;

using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Utils;
namespace ZalroTor.Module.BusinessObjects.Album
{
    public interface IPictureItem
    {
        Image Image { get; }
        String Text { get; }
        String ID { get; }
    }
}
