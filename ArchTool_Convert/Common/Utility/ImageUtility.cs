/*
 * Draws an image into a new bitmap of the requested size using high-quality bicubic interpolation
 * and returns that bitmap.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ArchTool_Convert.Common.Utility
{
    public static class ImageUtility
    {
        /// <summary>
        /// 返回缩放到指定大小的新图片
        /// </summary>
        public static Image resizeImage(Image image, SizeF size)
        {
            // Fractions are truncated, so a size of 120.9 x 80.4 gives a 120 x 80 bitmap.
            Bitmap bitmap = new Bitmap((int)size.Width, (int)size.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, 0, 0, (int)size.Width, (int)size.Height);
            }
            return bitmap;
        }
    }
}
