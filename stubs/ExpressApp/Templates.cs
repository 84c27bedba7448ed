// Stand-in for the DevExpress library: the application framework's window templates (the forms that show frames).
using System;

namespace DevExpress.ExpressApp.Templates
{
    public enum ActionItemPaintStyle { Default, Caption, Image, CaptionAndImage }
    public enum ActionsToolbarVisibility { Default, Show, Hide }

    /// <summary>The form of a frame: it shows the frame's view and actions.</summary>
    public interface IFrameTemplate
    {
        void SetView(View view);
    }

    public interface ISupportActionsToolbarVisibility
    {
        void SetVisible(bool isVisible);
    }
}

namespace DevExpress.ExpressApp.Templates.ActionContainers
{
    public enum ItemsDisplayStyle { Default, Caption, LargeImageWithCaption, LargeIcons }
}
