/*
 * Adds a setting to a view item's model naming the control type it should host.
 */
using System.Reflection;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Editors;
using System.ComponentModel;

namespace ZalroTor.Module.Win.Editors
{
    public interface IModelWinCustomUserControlViewItem
    {
        /// <summary>
        /// Shown under the Data category of the model editor.
        /// </summary>
        [Category("Data")]
        string ControlTypeName { get; set; }
    }
}
