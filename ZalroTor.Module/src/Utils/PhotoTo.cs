using System.Drawing;

namespace ZalroTor.Module.Utils
{
    public static class PhotoTo
    {
        /// <summary>
        /// A bitmap copy of the photo, for places (report headers) that take a bitmap.
        /// </summary>
        public static Image ConvertImage(Image photo)
        {
            return new Bitmap(photo);
        }
    }
}
