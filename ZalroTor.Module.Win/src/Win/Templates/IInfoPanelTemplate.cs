/*
 * Frame template contract that also exposes the template's split container for hosting an info
 * panel.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Templates;
using ZalroTor.Module.Win.Editors;

namespace ZalroTor.Module.Win.Templates {
    public interface IInfoPanelTemplate : IFrameTemplate {
        SplitContainerControl SplitContainer { get; }
    }
}
