using System;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.Utils.Frames;
using ZalroTor.Module.Win.Templates;

namespace ZalroTor.Module.Win.Controllers
{
    /// <summary>
    /// Keeps one hint panel in a window whose template has an info panel. On each view change the
    /// panel is hidden and offered through HintPanelReady; a view controller fills and shows it.
    /// </summary>
    public class WindowHintController : WindowController
    {
        private NotePanelEx hintPanel;

        public event EventHandler<HintPanelReadyEventArgs> HintPanelReady;

        protected override void OnActivated()
        {
            base.OnActivated();
            Window.ViewChanged += Window_ViewChanged;
        }
        protected override void OnDeactivated()
        {
            Window.ViewChanged -= Window_ViewChanged;
            base.OnDeactivated();
        }
        private void Window_ViewChanged(object sender, EventArgs e)
        {
            IInfoPanelTemplate template = Window.Template as IInfoPanelTemplate;
            if (template == null)
                return;
            if (hintPanel == null)
            {
                hintPanel = new NotePanelEx();
                hintPanel.Dock = DockStyle.Top;
                template.SplitContainer.Panel2.Controls.Add(hintPanel);
            }
            hintPanel.Visible = false;
            if (HintPanelReady != null)
                HintPanelReady(this, new HintPanelReadyEventArgs(hintPanel));
        }
    }
}
