using PdfSharpCore.Drawing;
using PdfSharpCore.Fonts;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.IO;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace ArchTool_Convert.Common.Helper
{
    public static class ConvertHelper
    {
        /// <summary>
        /// 水印字体（可显示中文和英文）
        /// </summary>
        private const string MarkFont = "WenQuanYi Micro Hei";
        /// <summary>
        /// Read only when this file exists; otherwise the WenQuanYi family goes to the previous
        /// resolver like any other font.
        /// </summary>
        private const string MarkFontFile = "/usr/share/fonts/truetype/wqy/wqy-microhei.ttc";

        /// <summary>
        /// 文本中是否含有中文（CJK统一汉字）
        /// </summary>
        public static bool HasChinese(string text)
        {
            // The ranges are CJK Extension A, the main Unified Ideographs block and the
            // Compatibility Ideographs. Null or empty text gives false.
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, @"[\u3400-\u4DBF\u4E00-\u9FFF\uF900-\uFAFF]");
        }

        /// <summary>
        /// 返回新的32位图片，颜色为from（按RGB比较）的像素换成to，其余不变
        /// </summary>
        public static Bitmap ReplaceColor(Bitmap bitmap, Color from, Color to)
        {
            Rectangle rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
            int[] pixels = new int[bitmap.Width * bitmap.Height];
            // 按32位读取，索引色图片也由LockBits转换
            BitmapData src = bitmap.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < bitmap.Height; y++)
            {
                // Stride can be wider than Width * 4 because of row padding, so rows are copied
                // one at a time. Copying the whole buffer in one call would shift rows.
                Marshal.Copy(src.Scan0 + y * src.Stride, pixels, y * bitmap.Width, bitmap.Width);
            }
            bitmap.UnlockBits(src);
            // Alpha is masked off, so a pixel matches on RGB alone. A matched pixel takes the
            // alpha of the target colour.
            int fromRgb = from.ToArgb() & 0xFFFFFF;
            int toArgb = to.ToArgb();
            for (int i = 0; i < pixels.Length; i++)
            {
                if ((pixels[i] & 0xFFFFFF) == fromRgb)
                {
                    pixels[i] = toArgb;
                }
            }
            // The result is always a new 32bpp ARGB bitmap. The source bitmap is left unchanged,
            // and the caller disposes both.
            Bitmap result = new Bitmap(bitmap.Width, bitmap.Height, PixelFormat.Format32bppArgb);
            BitmapData dst = result.LockBits(rect, ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < bitmap.Height; y++)
            {
                Marshal.Copy(pixels, y * bitmap.Width, dst.Scan0 + y * dst.Stride, bitmap.Width);
            }
            result.UnlockBits(dst);
            return result;
        }

        /// <summary>
        /// 生成单页PDF（页面大小为width x height点），图片铺满页面
        /// </summary>
        public static void MadePdf(string imagePath, string pdfPath, float width, float height)
        {
            // The bytes are read up front, so the image file is not held open. Each call of the
            // factory gets a new stream over the same bytes.
            byte[] bytes = File.ReadAllBytes(imagePath);
            PdfDocument doc = new PdfDocument();
            PdfPage page = doc.AddPage();
            page.Width = width;
            page.Height = height;
            using (XImage image = XImage.FromStream(() => new MemoryStream(bytes)))
            using (XGraphics gfx = XGraphics.FromPdfPage(page))
            {
                // The image is stretched to exactly width x height points. Its aspect ratio is
                // ignored.
                gfx.DrawImage(image, 0, 0, width, height);
            }
            // gfx is disposed before saving, which finishes the page content.
            Save(doc, pdfPath);
        }

        /// <summary>
        /// 给每页加斜向灰色文字水印后保存为dst（src可与dst相同）；permission为调用方传入的授权状态，水印相同
        /// </summary>
        public static void SetWatermark(string src, string dst, string mark, bool permission, float opacity)
        {
            PdfDocument doc;
            try
            {
                // Reading the whole file into memory first lets dst equal src. Nothing keeps src
                // open when Save recreates it.
                doc = PdfReader.Open(new MemoryStream(File.ReadAllBytes(src)), PdfDocumentOpenMode.Modify);
            }
            catch (Exception ex)
            {
                throw new Exception(src + "文件可能已加密或已损坏，打开文件失败", ex);
            }
            if (!string.IsNullOrEmpty(mark))
            {
                // The resolver is installed once per process. The type check stops later calls
                // from wrapping it again.
                if (!(GlobalFontSettings.FontResolver is MarkFontResolver))
                {
                    GlobalFontSettings.FontResolver = new MarkFontResolver(GlobalFontSettings.FontResolver);
                }
                XColor color = XColor.FromArgb(128, 128, 128);
                // Opacity is clamped to 0..1 and becomes the alpha, so 0.3 gives a 30% grey.
                color.A = Math.Max(0, Math.Min(1, opacity));
                XBrush brush = new XSolidBrush(color);
                foreach (PdfPage page in doc.Pages)
                {
                    // Append draws over the existing page content, not beneath it.
                    using (XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append))
                    {
                        double w = gfx.PageSize.Width, h = gfx.PageSize.Height;
                        // 字号使文字约占对角线长度的六成
                        XFont font = new XFont(MarkFont, 100, XFontStyle.Regular, new XPdfFontOptions(PdfFontEncoding.Unicode));
                        // At size 100 the text is measured, then scaled to 60% of the diagonal.
                        // For A4 (595 x 842) the diagonal is about 1031. A mark 500 wide at size
                        // 100 then gets about 123.7. Max(1, ...) avoids dividing by a zero width.
                        double size = 100 * 0.6 * Math.Sqrt(w * w + h * h) / Math.Max(1, gfx.MeasureString(mark, font).Width);
                        font = new XFont(MarkFont, size, XFontStyle.Regular, new XPdfFontOptions(PdfFontEncoding.Unicode));
                        // The origin moves to the page centre and the text is rotated onto the
                        // diagonal, running from bottom-left to top-right. For A4 that is about
                        // 54.8 degrees.
                        gfx.TranslateTransform(w / 2, h / 2);
                        gfx.RotateTransform(-Math.Atan2(h, w) * 180 / Math.PI);
                        gfx.DrawString(mark, font, brush, 0, 0, XStringFormats.Center);
                    }
                }
            }
            Save(doc, dst);
        }

        private static void Save(PdfDocument doc, string path)
        {
            // FileMode.Create truncates an existing file, which is why SetWatermark reads src
            // fully first.
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                doc.Save(fs, false);
            }
        }

        /// <summary>
        /// 水印字体由文泉驿微米黑提供（PdfSharpCore不读字体集，取其中第一个字体），其它字体交给原来的解析器
        /// </summary>
        private class MarkFontResolver : IFontResolver
        {
            private readonly IFontResolver inner;

            public MarkFontResolver(IFontResolver inner)
            {
                this.inner = inner;
            }

            public string DefaultFontName => inner.DefaultFontName;

            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                // The bold and italic flags are ignored for the mark font. Only the first face of
                // the collection is used.
                return familyName == MarkFont && File.Exists(MarkFontFile) ? new FontResolverInfo(MarkFont) : inner.ResolveTypeface(familyName, isBold, isItalic);
            }

            public byte[] GetFont(string faceName)
            {
                // The font file is read on each call.
                return faceName == MarkFont ? FirstFont(File.ReadAllBytes(MarkFontFile)) : inner.GetFont(faceName);
            }

            /// <summary>
            /// 从TrueType字体集（ttcf）中取出第一个字体，重写表偏移
            /// </summary>
            private static byte[] FirstFont(byte[] ttc)
            {
                // 0x74746366 is the "ttcf" tag. Any other file is returned unchanged as a single
                // font.
                if (ReadInt(ttc, 0) != 0x74746366)
                {
                    return ttc;
                }
                // The collection header holds tag, version and font count, then the offset table
                // of each font from byte 12. This takes the first one.
                int start = ReadInt(ttc, 12);
                // numTables is the big-endian 16-bit value 4 bytes into that font's offset table.
                int tables = ttc[start + 4] << 8 | ttc[start + 5];
                MemoryStream ms = new MemoryStream();
                // This is the 12-byte offset table plus 16 bytes per table record. For example, 15
                // tables give 252 bytes.
                ms.Write(ttc, start, 12 + tables * 16);
                byte[] head = ms.ToArray();
                for (int i = 0; i < tables; i++)
                {
                    int record = 12 + i * 16;
                    // Each record is tag, checksum, offset and length. In a collection the offsets
                    // count from the start of the file.
                    int offset = ReadInt(head, record + 8), length = ReadInt(head, record + 12);
                    // The new offset is where the table lands in the output stream. It is stored
                    // big-endian.
                    byte[] pos = BitConverter.GetBytes((int)ms.Length);
                    Array.Reverse(pos);
                    Array.Copy(pos, 0, head, record + 8, 4);
                    ms.Write(ttc, offset, length);
                    // This pads to a 4-byte boundary. -Length & 3 is 0..3, so a length of 253 gets
                    // 3 zero bytes.
                    ms.Write(new byte[3], 0, (int)(-ms.Length & 3));
                }
                // The header is written last, after every offset in head has been patched. It
                // overwrites the copy written first.
                ms.Position = 0;
                ms.Write(head, 0, head.Length);
                return ms.ToArray();
            }

            private static int ReadInt(byte[] b, int i)
            {
                // Reads a big-endian 32-bit value, as TrueType stores them.
                return b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3];
            }
        }
    }
}
