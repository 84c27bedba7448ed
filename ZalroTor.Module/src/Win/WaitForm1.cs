using DevExpress.XtraWaitForm;

namespace ZalroTor.Module
{
    /// <summary>
    /// The wait form that long actions show through SplashScreenManager.ShowForm(typeof(WaitForm1));
    /// the caption and description they set are shown on its progress panel.
    /// </summary>
    public partial class WaitForm1 : WaitForm
    {
        public WaitForm1()
        {
            Text = "Please Wait";
        }
    }
}
