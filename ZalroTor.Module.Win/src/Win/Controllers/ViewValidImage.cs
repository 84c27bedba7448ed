/*
 * Replaces the icons of DevExpress editor error providers with images from ImageLoader. The
 * constructor hooks the static DXErrorProvider.GetErrorIcon event and makes the Warning image the
 * default editor error icon. Dispose unhooks the handler, so the mapping lasts as long as the
 * controller.
 */
using DevExpress.ExpressApp;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp.Utils;

namespace ZalroTor.Module.Win.Controllers
{
    public class ViewValidImage : WindowController
    {

        public ViewValidImage()
        {
            DXErrorProvider.GetErrorIcon += new GetErrorIconEventHandler(DXErrorProvider_GetErrorIcon);
            BaseEdit.DefaultErrorIcon = ImageLoader.Instance.GetImageInfo("Warning").Image;


        }
        protected override void OnActivated()
        {

            base.OnActivated();
        }

        protected override void OnDeactivated()
        {

            base.OnDeactivated();

        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // A new delegate for the same instance and method compares equal to the one added in
            // the constructor, so this removes that subscription.
            DXErrorProvider.GetErrorIcon -= new GetErrorIconEventHandler(DXErrorProvider_GetErrorIcon);
        }

        private void DXErrorProvider_GetErrorIcon(GetErrorIconEventArgs e)
        {
            // Each error type is checked on its own, and other types keep the icon they already
            // had.
            if (e.ErrorType == DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical) e.ErrorIcon = ImageLoader.Instance.GetImageInfo("Error").Image;

            if (e.ErrorType == DevExpress.XtraEditors.DXErrorProvider.ErrorType.Information) e.ErrorIcon = ImageLoader.Instance.GetImageInfo("Information").Image;

            if (e.ErrorType == DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning) e.ErrorIcon = ImageLoader.Instance.GetImageInfo("Warning").Image;
        }
    }
}
