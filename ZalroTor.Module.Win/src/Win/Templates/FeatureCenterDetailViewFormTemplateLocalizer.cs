/*
 * Localizer for the DetailViewForm template; all behavior comes from the generic base class.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Win.Templates;

namespace ZalroTor.Module.Win.Templates {
    /// <summary>
    /// Gives the localizer a readable display name.
    /// </summary>
    [DisplayName("FeatureCenter DetailViewForm Template")]
    public class FeatureCenterDetailViewFormTemplateLocalizer : DevExpress.ExpressApp.Win.Templates.FrameTemplateLocalizer<DetailViewForm> {
    }
}
