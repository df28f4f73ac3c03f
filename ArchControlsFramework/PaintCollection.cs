using System.Drawing;
using System.Windows.Forms;

namespace ArchControlsFramework
{
    /// <summary>
    /// 公共绘制方法
    /// </summary>
    public static class PaintCollection
    {
        /// <summary>
        /// 绘制 ListView 列头：浅色背景、#595959 文字、底部 #E5E5E5 线；height 为列头绘制高度（不超过列头本身）
        /// </summary>
        public static void PaintListviewColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e, int height)
        {
            Graphics g = e.Graphics;
            Rectangle rc = e.Bounds;
            // A height of zero or less, or one not below the header's own height, uses the full
            // header. For a 30-pixel header, 24 gives a 24-pixel band and 40 gives 30.
            int h = height > 0 && height < rc.Height ? height : rc.Height;
            Rectangle band = new Rectangle(rc.X, rc.Y, rc.Width, h);
            using (Brush back = new SolidBrush(ColorTranslator.FromHtml("#F8F9FA")))
                g.FillRectangle(back, rc);
            using (Font f = new Font("微软雅黑", 13, FontStyle.Regular, GraphicsUnit.Pixel))
            using (Brush fore = new SolidBrush(ColorTranslator.FromHtml("#595959")))
            using (StringFormat sf = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
            {
                g.DrawString(e.Header.Text, f, fore, new RectangleF(band.X + 8, band.Y, band.Width - 8, band.Height), sf);
            }
            // The line sits at Bottom - 1 so it stays inside the band. A band from y 0 with height
            // 24 draws it at y 23.
            using (Pen line = new Pen(ColorTranslator.FromHtml("#E5E5E5"), 1))
                g.DrawLine(line, band.Left, band.Bottom - 1, band.Right, band.Bottom - 1);
        }
    }
}
