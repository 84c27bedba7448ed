/*
 * Declares a MainForm frame template localizer that adds no members of its own.
 */
using DevExpress.ExpressApp.Win.Templates;

namespace ZalroTor.Module.Win.Templates {
	/// <summary>
	/// DisplayName labels this localizer "MainForm" instead of its class name.
	/// </summary>
	[System.ComponentModel.DisplayName("MainForm")]
	public class FeatureCenterMainFormTemplateLocalizer : FrameTemplateLocalizer<MainForm> { }
}
