/*
 * Gives templates a contract for exposing their ApplicationCaption8_1 caption panel.
 */
using System.Reflection;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp.Templates;
using DevExpress.Utils.Frames;
using DevExpress.ExpressApp;

namespace ZalroTor.Module.Win.Templates {
    public interface ICaptionPanelHolder {
        ApplicationCaption8_1 CaptionPanel { get; }
    }
}
