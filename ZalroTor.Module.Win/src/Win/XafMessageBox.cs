using DevExpress.ExpressApp;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.Win
{
    /// <summary>
    /// Shows a message to the user, captioned with the application's title.
    /// </summary>
    public static class XafMessageBox
    {
        public static void ShowMessageBox(XafApplication application, string message)
        {
            XtraMessageBox.Show(message, application.Title);
        }
    }
}
