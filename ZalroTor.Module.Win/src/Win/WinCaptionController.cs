/*
 * Puts the current root view's caption into the window template's caption panel when the template
 * has one, and hides the panel when the caption is null or empty. Root nesting keeps nested views
 * from changing the panel.
 */
using System;
using DevExpress.ExpressApp;
using ZalroTor.Module.Win.Templates;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win.SystemModule;

namespace ZalroTor.Module.Win {
	public class WinCaptionController : ViewController {
		protected override void OnActivated() {
			base.OnActivated();
			if(Frame.Template is ICaptionPanelHolder) {
				DevExpress.Utils.Frames.ApplicationCaption8_1 captionPanel = ((ICaptionPanelHolder) Frame.Template).CaptionPanel;
				captionPanel.Text = View.Caption;
				captionPanel.Visible = !String.IsNullOrEmpty(captionPanel.Text);
			}
		}
		public WinCaptionController() {
			TargetViewNesting = Nesting.Root;
		}
	}
}
