// Stand-in for the commercial PDF/DWF converter SDK (DocConverter.ConverterClass), which no registry serves.
// Merge, split, encrypt and optimize are done for real with PdfSharpCore. Rendering and CAD export are a
// blank stand-in: they write the asked format with the source's page count and page sizes, but the pages
// are empty (white images, blank PDF pages, the page outline in DWF/DXF/PLT/SVG/GBR).
// Paths may hold backslashes (mapped by MONO_IOMAP=all), so every file goes through managed streams.
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.Filters;
using PdfSharpCore.Pdf.IO;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace DocConverter
{
    public class ConverterClass
    {
        private string serialNumber;
        // Page boxes of the file opened by OpenFileEx; its handle is always 0, so this is "the open file".
        private List<XRect> openPages;
        private readonly List<string> mergeFiles = new List<string>();

        public void SetSerialNumber(string serial)
        {
            serialNumber = serial;
        }

        /// <summary>
        /// handle = 0 when the file is a readable PDF or DWF, 1 otherwise (missing, damaged, encrypted, unknown).
        /// </summary>
        public void OpenFileEx(string path, ref int handle)
        {
            try
            {
                openPages = ReadPages(path);
                handle = 0;
            }
            catch (Exception)
            {
                openPages = null;
                handle = 1;
            }
        }

        public void GetNumFilePagesEx(int handle, ref int pages)
        {
            pages = OpenPages(handle).Count;
        }

        public void CloseFileEx(int handle)
        {
            openPages = null;
        }

        /// <summary>
        /// The box of a page (0-based) in points: the MediaBox for PDF, the View extents for DWF.
        /// </summary>
        public void GetFileDimensions(string path, int page, ref double x, ref double y, ref double w, ref double h)
        {
            XRect box = ReadPages(path)[page];
            x = box.X;
            y = box.Y;
            w = box.Width;
            h = box.Height;
        }

        public void ConvertFileEx(int handle, string dst, string format, int page, float scale, int colorDepth, int dpi)
        {
            Render(OpenPages(handle), dst, format, page, scale, colorDepth, dpi);
        }

        public void ConvertFileEx2(int handle, string dst, string format, int page, float scale, float unknown, int colorDepth, int dpi)
        {
            Render(OpenPages(handle), dst, format, page, scale, colorDepth, dpi);
        }

        public void PDFToCAD(string src, string dst, string format, int page)
        {
            Render(ReadPages(src), dst, format, page, 1.0f, 24, 72);
        }

        public void PDFMergeInit()
        {
            mergeFiles.Clear();
        }

        public void PDFMergeAddFile(string path)
        {
            mergeFiles.Add(path);
        }

        /// <summary>
        /// Writes all pages of the added files, in the order added, to dst.
        /// </summary>
        public void PDFMergeClose(string dst)
        {
            PdfDocument output = new PdfDocument();
            foreach (string file in mergeFiles)
            {
                PdfDocument input = OpenPdf(file, PdfDocumentOpenMode.Import);
                foreach (PdfPage page in input.Pages)
                {
                    output.AddPage(page);
                }
            }
            mergeFiles.Clear();
            SavePdf(output, dst);
        }

        /// <summary>
        /// Splits src into files of pagesPerFile pages: folder\name_1.pdf, name_2.pdf, ...; an empty name
        /// means the source file name without extension.
        /// </summary>
        public void PDFSplit(string src, string folder, string name, int pagesPerFile)
        {
            PdfDocument input = OpenPdf(src, PdfDocumentOpenMode.Import);
            if (string.IsNullOrEmpty(name))
            {
                name = Path.GetFileNameWithoutExtension(src.Replace('\\', '/'));
            }
            pagesPerFile = Math.Max(1, pagesPerFile);
            for (int i = 0; i * pagesPerFile < input.PageCount; i++)
            {
                PdfDocument output = new PdfDocument();
                for (int p = i * pagesPerFile; p < Math.Min(input.PageCount, (i + 1) * pagesPerFile); p++)
                {
                    output.AddPage(input.Pages[p]);
                }
                SavePdf(output, folder + "\\" + name + "_" + (i + 1) + ".pdf");
            }
        }

        /// <summary>
        /// 128-bit encryption. permissions uses the PDF bits: 4 print, 8 modify, 16 copy, 32 annotations,
        /// 256 forms, 512 accessibility, 1024 assemble, 2048 high quality print (3900 = all).
        /// An empty owner password gets a random one, so only the user password opens the file.
        /// </summary>
        public void PDFEncrypt(string src, string dst, string userPassword, string ownerPassword, int permissions)
        {
            PdfDocument doc = OpenPdf(src, PdfDocumentOpenMode.Modify);
            var security = doc.SecuritySettings;
            security.DocumentSecurityLevel = PdfSharpCore.Pdf.Security.PdfDocumentSecurityLevel.Encrypted128Bit;
            security.UserPassword = userPassword ?? "";
            security.OwnerPassword = string.IsNullOrEmpty(ownerPassword) ? Guid.NewGuid().ToString("N") : ownerPassword;
            security.PermitPrint = (permissions & 4) != 0;
            security.PermitModifyDocument = (permissions & 8) != 0;
            security.PermitExtractContent = (permissions & 16) != 0;
            security.PermitAnnotations = (permissions & 32) != 0;
            security.PermitFormsFill = (permissions & 256) != 0;
            security.PermitAccessibilityExtractContent = (permissions & 512) != 0;
            security.PermitAssembleDocument = (permissions & 1024) != 0;
            security.PermitFullQualityPrint = (permissions & 2048) != 0;
            SavePdf(doc, dst);
        }

        /// <summary>
        /// A compressed re-save of src; the image and quality arguments are not used.
        /// </summary>
        public void PDFOptimize(string src, string dst, int a, int b, int c, int d)
        {
            PdfDocument doc = OpenPdf(src, PdfDocumentOpenMode.Modify);
            doc.Options.NoCompression = false;
            doc.Options.CompressContentStreams = true;
            doc.Options.FlateEncodeMode = PdfFlateEncodeMode.BestCompression;
            SavePdf(doc, dst);
        }

        private List<XRect> OpenPages(int handle)
        {
            if (handle != 0 || openPages == null)
            {
                throw new InvalidOperationException("No file is open");
            }
            return openPages;
        }

        private static PdfDocument OpenPdf(string path, PdfDocumentOpenMode mode)
        {
            return PdfReader.Open(new MemoryStream(File.ReadAllBytes(path)), mode);
        }

        private static void SavePdf(PdfDocument doc, string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                doc.Save(fs, false);
            }
        }

        /// <summary>
        /// Page boxes of a PDF (opened for modifying, so any encrypted file fails) or a text DWF.
        /// </summary>
        private static List<XRect> ReadPages(string path)
        {
            byte[] bytes = File.ReadAllBytes(path);
            string head = Encoding.ASCII.GetString(bytes, 0, Math.Min(bytes.Length, 1024));
            if (head.Contains("%PDF-"))
            {
                PdfDocument doc = PdfReader.Open(new MemoryStream(bytes), PdfDocumentOpenMode.Modify);
                return doc.Pages.Cast<PdfPage>().Select(p => new XRect(p.MediaBox.X1, p.MediaBox.Y1, p.MediaBox.Width, p.MediaBox.Height)).ToList();
            }
            if (head.StartsWith("(DWF V"))
            {
                // Extents in 1/100 pt, as Render writes them.
                Match m = Regex.Match(Encoding.ASCII.GetString(bytes), @"\(View (-?\d+),(-?\d+) (-?\d+),(-?\d+)\)");
                if (m.Success)
                {
                    double[] v = Enumerable.Range(1, 4).Select(i => double.Parse(m.Groups[i].Value, CultureInfo.InvariantCulture) / 100).ToArray();
                    return new List<XRect> { new XRect(v[0], v[1], v[2] - v[0], v[3] - v[1]) };
                }
            }
            throw new InvalidDataException("Not a readable PDF or DWF file: " + path);
        }

        /// <summary>
        /// Writes the pages (0-based, -1 = all) as format. Single-page formats take the first asked page.
        /// </summary>
        private static void Render(List<XRect> pages, string dst, string format, int page, float scale, int colorDepth, int dpi)
        {
            List<XRect> asked = page < 0 ? pages : new List<XRect> { pages[page] };
            XRect box = asked[0];
            switch (format.ToUpperInvariant())
            {
                case "PNG":
                case "TIFF":
                case "TIF":
                    SaveBitmap(dst, format.ToUpperInvariant() == "PNG" ? ImageFormat.Png : ImageFormat.Tiff, box, scale, colorDepth, dpi);
                    break;
                case "PDF":
                case "PDFRASTER":
                    PdfDocument doc = new PdfDocument();
                    foreach (XRect r in asked)
                    {
                        PdfPage p = doc.AddPage();
                        p.Width = r.Width;
                        p.Height = r.Height;
                        if (format.ToUpperInvariant() == "PDFRASTER")
                        {
                            AddBlankRaster(doc, p, r, scale, colorDepth, dpi);
                        }
                    }
                    SavePdf(doc, dst);
                    break;
                case "DWF":
                    // Classic text DWF; coordinates in 1/100 pt.
                    string dw = Inv($"{Math.Round(box.Width * 100)}"), dh = Inv($"{Math.Round(box.Height * 100)}");
                    WriteText(dst, $"(DWF V06.00)\n(View 0,0 {dw},{dh})\nP 5 0,0 {dw},0 {dw},{dh} 0,{dh} 0,0\n(EndOfDWF)");
                    break;
                case "DXF":
                    // AutoCAD R12 DXF, units in points.
                    StringBuilder dxf = new StringBuilder(Inv($"0\nSECTION\n2\nHEADER\n9\n$ACADVER\n1\nAC1009\n9\n$EXTMIN\n10\n0\n20\n0\n9\n$EXTMAX\n10\n{box.Width}\n20\n{box.Height}\n0\nENDSEC\n0\nSECTION\n2\nENTITIES\n"));
                    double[] xs = { 0, box.Width, box.Width, 0, 0 };
                    double[] ys = { 0, 0, box.Height, box.Height, 0 };
                    for (int i = 0; i < 4; i++)
                    {
                        dxf.Append(Inv($"0\nLINE\n8\n0\n10\n{xs[i]}\n20\n{ys[i]}\n30\n0\n11\n{xs[i + 1]}\n21\n{ys[i + 1]}\n31\n0\n"));
                    }
                    WriteText(dst, dxf.Append("0\nENDSEC\n0\nEOF\n").ToString());
                    break;
                case "PLT":
                    // HP-GL, 1016 plotter units per inch.
                    string pw = Inv($"{Math.Round(box.Width / 72 * 1016)}"), ph = Inv($"{Math.Round(box.Height / 72 * 1016)}");
                    WriteText(dst, $"IN;SP1;PU0,0;PD{pw},0,{pw},{ph},0,{ph},0,0;PU;SP0;\n");
                    break;
                case "SVG":
                    WriteText(dst, Inv($"<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"{box.Width}pt\" height=\"{box.Height}pt\" viewBox=\"0 0 {box.Width} {box.Height}\">\n")
                        + Inv($"<rect x=\"0\" y=\"0\" width=\"{box.Width}\" height=\"{box.Height}\" fill=\"white\" stroke=\"black\"/>\n</svg>\n"));
                    break;
                case "GBR":
                    // Gerber RS-274X in inches, coordinate format 2.6.
                    string gw = Inv($"{Math.Round(box.Width / 72 * 1e6)}"), gh = Inv($"{Math.Round(box.Height / 72 * 1e6)}");
                    WriteText(dst, "%FSLAX26Y26*%\n%MOIN*%\n%ADD10C,0.010*%\n%LPD*%\nD10*\n"
                        + $"X0Y0D02*\nX{gw}Y0D01*\nX{gw}Y{gh}D01*\nX0Y{gh}D01*\nX0Y0D01*\nM02*\n");
                    break;
                default:
                    throw new NotSupportedException("Unknown format " + format);
            }
        }

        private static string Inv(FormattableString s)
        {
            return s.ToString(CultureInfo.InvariantCulture);
        }

        private static void WriteText(string path, string text)
        {
            File.WriteAllText(path, text, Encoding.ASCII);
        }

        private static int Pixels(double points, float scale, int dpi)
        {
            return Math.Max(1, (int)Math.Round(points / 72 * dpi * scale));
        }

        private static void SaveBitmap(string dst, ImageFormat format, XRect box, float scale, int colorDepth, int dpi)
        {
            using (Bitmap bmp = BlankBitmap(box, scale, colorDepth, dpi))
            using (MemoryStream ms = new MemoryStream())
            {
                try
                {
                    bmp.Save(ms, format);
                }
                catch (NotImplementedException) when (colorDepth != 24)
                {
                    // libgdiplus saves TIFF only at 24/32 bit.
                    SaveBitmap(dst, format, box, scale, 24, dpi);
                    return;
                }
                File.WriteAllBytes(dst, ms.ToArray());
            }
        }

        /// <summary>
        /// A white bitmap of the page: 1 → 1 bit, 4 → 4 bit, 8 → 8 bit indexed, else 24-bit RGB.
        /// </summary>
        private static Bitmap BlankBitmap(XRect box, float scale, int colorDepth, int dpi)
        {
            PixelFormat format = colorDepth == 1 ? PixelFormat.Format1bppIndexed : colorDepth == 4 ? PixelFormat.Format4bppIndexed
                : colorDepth == 8 ? PixelFormat.Format8bppIndexed : PixelFormat.Format24bppRgb;
            Bitmap bmp = new Bitmap(Pixels(box.Width, scale, dpi), Pixels(box.Height, scale, dpi), format);
            bmp.SetResolution(dpi, dpi);
            if (format == PixelFormat.Format24bppRgb)
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                }
                return bmp;
            }
            // Indexed: fill with the palette index of white (making entry 0 white if there is none).
            ColorPalette palette = bmp.Palette;
            int white = Array.FindIndex(palette.Entries, c => c.ToArgb() == Color.White.ToArgb());
            if (white < 0)
            {
                white = 0;
                palette.Entries[0] = Color.White;
                bmp.Palette = palette;
            }
            int bits = Image.GetPixelFormatSize(format);
            byte fill = (byte)(bits == 8 ? white : bits == 4 ? white * 17 : white * 255);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.WriteOnly, format);
            byte[] row = Enumerable.Repeat(fill, Math.Abs(data.Stride)).ToArray();
            for (int y = 0; y < bmp.Height; y++)
            {
                Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, row.Length);
            }
            bmp.UnlockBits(data);
            return bmp;
        }

        /// <summary>
        /// Puts a white image XObject of the page size at dpi over the whole page: gray at 1/4/8 bits, else RGB.
        /// </summary>
        private static void AddBlankRaster(PdfDocument doc, PdfPage page, XRect box, float scale, int colorDepth, int dpi)
        {
            int w = Pixels(box.Width, scale, dpi), h = Pixels(box.Height, scale, dpi);
            bool gray = colorDepth == 1 || colorDepth == 4 || colorDepth == 8;
            int bits = gray ? colorDepth : 8;
            int rowBytes = (w * bits * (gray ? 1 : 3) + 7) / 8;
            byte[] raw = Enumerable.Repeat((byte)0xFF, rowBytes * h).ToArray();
            PdfDictionary image = new PdfDictionary(doc);
            image.Elements.SetName("/Type", "/XObject");
            image.Elements.SetName("/Subtype", "/Image");
            image.Elements.SetInteger("/Width", w);
            image.Elements.SetInteger("/Height", h);
            image.Elements.SetName("/ColorSpace", gray ? "/DeviceGray" : "/DeviceRGB");
            image.Elements.SetInteger("/BitsPerComponent", bits);
            image.Elements.SetName("/Filter", "/FlateDecode");
            image.CreateStream(new FlateDecode().Encode(raw, PdfFlateEncodeMode.BestCompression));
            doc.Internals.AddObject(image);
            PdfDictionary xObjects = new PdfDictionary(doc);
            xObjects.Elements.SetReference("/Im0", image);
            page.Resources.Elements["/XObject"] = xObjects;
            page.Contents.AppendContent().CreateStream(Encoding.ASCII.GetBytes(Inv($"q {box.Width} 0 0 {box.Height} 0 0 cm /Im0 Do Q")));
        }
    }
}
