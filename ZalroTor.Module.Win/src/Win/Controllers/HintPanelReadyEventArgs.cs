/*
 * Carries a NotePanelEx instance as the payload of an event; it is passed in at construction and
 * exposed read-only through HintPanel.
 */
using System;
using DevExpress.Utils.Frames;
namespace ZalroTor.Module.Win.Controllers
{
    /// <summary>
    /// Event args class for the 'HintPanelReady' event.
    /// </summary>
    public class HintPanelReadyEventArgs : EventArgs
    {
        private NotePanelEx hintPanel;

        public HintPanelReadyEventArgs(NotePanelEx hintPanel)
        {
            this.hintPanel = hintPanel;
        }
        public NotePanelEx HintPanel
        {
            get { return hintPanel; }
        }
    }
}
