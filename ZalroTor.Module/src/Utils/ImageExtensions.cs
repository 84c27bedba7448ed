using System;

using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZalroTor.Module.Utils
{
    public static class ImageExtensions
    {
        /// <summary>
        /// Returns null for a null source. The caller owns the returned Bitmap and must dispose it.
        /// </summary>
        public static Image CreateImage(this Image srcImage, int maxWidth, int maxHeight)
        {
            if (srcImage == null) return null;
            Size newSize = GetPhotoSize(srcImage, maxWidth, maxHeight);

            Bitmap thumb = new Bitmap(newSize.Width, newSize.Height);
            using (Graphics g = Graphics.FromImage(thumb))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(srcImage, new Rectangle(0, 0, newSize.Width, newSize.Height));
            }
            return thumb;
        }

        /// <summary>
        /// The width is capped at the source width, then the height is capped with the aspect ratio
        /// kept, using integer division. For example, 600x1200 with a maximum of 300x300 gives
        /// 300x600, then 150x300.
        /// </summary>
        private static Size GetPhotoSize(Image image, int maxWidth, int maxHeight)
        {
            int newWidth = Math.Min(maxWidth, image.Width);
            int newHeight = newWidth * image.Height / image.Width;
            if (newHeight > maxHeight)
            {
                newHeight = maxHeight;
                newWidth = newHeight * image.Width / image.Height;
            }
            return new Size(newWidth, newHeight);
        }

        public static Rectangle GetZoomDestRectangle(Rectangle r, Image img)
        {
            // Both factors are capped at 1, so the image is never enlarged. The result is centred
            // in r.
            float widthFactor = Math.Min((float)r.Width / img.Width, 1.0f);
            float heightFactor = Math.Min((float)r.Height / img.Height, 1.0f);

            float minFactor = Math.Min(widthFactor, heightFactor);
            return new Rectangle(r.Left + (int)(r.Width - img.Width * minFactor) / 2, r.Top + (int)(r.Height - img.Height * minFactor) / 2, (int)(img.Width * minFactor), (int)(img.Height * minFactor));
        }
    }
}
