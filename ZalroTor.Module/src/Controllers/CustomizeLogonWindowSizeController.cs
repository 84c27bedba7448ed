/*
 * Gives popup windows a 550 by 300 starting and minimum size by hooking the CustomizeMinimumSize
 * event of each PopupForm template. If the frame has no template when the controller activates,
 * the hook waits until TemplateChanged fires.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Win.Templates;
using DevExpress.ExpressApp.Templates;

namespace ZalroTor.Module.Controllers
{
    public class CustomizeLogonWindowSizeController : WindowController
    {

        private void Frame_TemplateChanged(object sender, EventArgs e)
        {
            HandleCustomGetMinSizeEvent(Frame.Template);
        }
        private void popupForm_CustomizeMinimumSize(object sender, CustomSizeEventArgs e)
        {
            //Sets the minimum- and normal size of the Form. 
            e.CustomSize = new Size(550, 300);
            Form popupForm = (Form)sender;
            popupForm.FormBorderStyle = FormBorderStyle.Sizable;
            popupForm.Size = e.CustomSize;
            popupForm.MaximizeBox = false;
            popupForm.MinimizeBox = false;
            // Setting Handled tells the form to take CustomSize instead of working out its own
            // minimum.
            e.Handled = true;
        }
        /// <summary>
        /// Uses a safe cast to avoid exceptions in different Template types
        /// </summary>
        private void HandleCustomGetMinSizeEvent(IFrameTemplate frameTemplate)
        {
            // Templates of other types are ignored, so non-popup windows keep their usual sizes.
            if (frameTemplate is PopupForm popupForm)
                popupForm.CustomizeMinimumSize += popupForm_CustomizeMinimumSize;
        }
        protected override void OnActivated()
        {
            base.OnActivated();

            // "is object" is a null test; a missing template defers the hook to TemplateChanged.
            if (Frame.Template is object)
            {
                HandleCustomGetMinSizeEvent(Frame.Template);
            }
            else
            {
                Frame.TemplateChanged += Frame_TemplateChanged;
            }
        }
    }
}
