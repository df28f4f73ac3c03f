/*
 * Runs ConvertManager end to end on small PDFs made by Files.Pdf. The asserts on page sizes and
 * counts show that its arguments after the path are width and height pairs in points, one pair per
 * page. Each test checks which files appear and their names, page counts and sizes. Failures must
 * carry the file's name, and outputs must carry the trial watermark text.
 */
using ArchTool_Convert.Bll;
using ArchTool_Convert.Common;
using ArchTool_Convert.Common.Helper;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.IO;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;

namespace ArchTool.Tests
{
    public class ConvertTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own manager and calls
        /// Files.NewFolder once.
        /// </summary>
        readonly ConvertManager manager = new ConvertManager();
        readonly string folder = Files.NewFolder();

        public ConvertTests()
        {
            // Afterwards the TMP variable names the folder that Path.GetTempPath returns, the one
            // where the vector test looks for ArchTemp.pdf.
            Environment.SetEnvironmentVariable("TMP", Path.GetTempPath());
            // With the flag false, the outputs checked below are expected to contain the trial
            // watermark text "ixmero".
            App.g_ToolPermission = false;
        }

        string[] Outputs(string sub = "")
        {
            // sub is appended to "out" before combining, so "/sub" lists out/sub. A missing folder
            // throws. The names are sorted so that whole arrays can be compared.
            return Directory.GetFiles(Path.Combine(folder, "out" + sub)).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void PdfToDwfRoundTripsThroughDwfToPdfAndPng()
        {
            string plan = Files.Pdf(Path.Combine(folder, "图纸.pdf"), 400, 300);
            // An empty third argument puts the output straight into the given folder under the
            // source's name, so 图纸.pdf becomes dwf/图纸.dwf.
            manager.Pdf2Dwf(plan, Path.Combine(folder, "dwf"), "");
            string dwf = Path.Combine(folder, "dwf", "图纸.dwf");
            Assert.StartsWith("(DWF V", File.ReadAllText(dwf));

            manager.Dwf2Pdf(dwf, Path.Combine(folder, "out"), "");
            manager.Dwf2Png(dwf, Path.Combine(folder, "out"), "");
            Assert.Equal(new[] { "图纸.pdf", "图纸.png" }, Outputs());
            using (PdfDocument document = PdfReader.Open(Path.Combine(folder, "out", "图纸.pdf"), PdfDocumentOpenMode.Import))
            {
                Assert.Equal(400, Math.Round(document.Pages[0].Width.Point));
                Assert.Equal(300, Math.Round(document.Pages[0].Height.Point));
            }
            Assert.Contains("ixmero", Files.Text(Path.Combine(folder, "out", "图纸.pdf")));
        }

        [Fact]
        public void RefusalsAndDamagedFilesFailWithTheFileName()
        {
            // several.pdf is a sound file of two 100 × 100 pages; damaged.pdf has a PDF header and
            // nothing readable after it.
            string several = Files.Pdf(Path.Combine(folder, "several.pdf"), 100, 100, 100, 100);
            string damaged = Path.Combine(folder, "damaged.pdf");
            File.WriteAllText(damaged, "%PDF-1.4 broken");
            string output = Path.Combine(folder, "out");
            // The DWF message starts with the full path, the black-to-blue message quotes only the
            // file name, and the damaged-file message only has to contain the path.
            Assert.Contains(several + "文件可能已加密或已损坏", Assert.ThrowsAny<Exception>(() => manager.Pdf2Dwf(several, output, "")).Message);
            Assert.Contains("\"several.pdf\"转换失败,只支持单页PDF转蓝", Assert.ThrowsAny<Exception>(() => manager.PdfBlack2Blue(several, output, "")).Message);
            Assert.Contains(damaged, Assert.ThrowsAny<Exception>(() => manager.Pdf2Svg(damaged, output, "")).Message);
            // GetFiles throws on a missing folder, so out must exist here, and the test passes
            // only if the failed calls left no partial file in it.
            Assert.Empty(Directory.GetFiles(output));
        }

        [Fact]
        public void VectorExportsWriteOneFilePerPageInTheirFormat()
        {
            // Two pages, 200 × 100 and 300 × 150, under in/sub. With root set to in, the outputs
            // keep the sub folder below out.
            string several = Files.Pdf(Path.Combine(folder, "in", "sub", "plan.pdf"), 200, 100, 300, 150);
            string output = Path.Combine(folder, "out");
            string root = Path.Combine(folder, "in");
            manager.Pdf2Tiff(several, output, root);
            manager.Pdf2Dxf(several, output, root);
            manager.Pdf2Plt(several, output, root);
            manager.Pdf2Svg(several, output, root);
            manager.Pdf2Gbr(several, output, root);
            // Five formats times two pages gives ten names, plan_1 and plan_2 for each extension,
            // sorted the same way Outputs sorts.
            string[] expected = new[] { "dxf", "gbr", "plt", "svg", "tiff" }.SelectMany(e => new[] { "plan_1." + e, "plan_2." + e }).OrderBy(n => n).ToArray();
            Assert.Equal(expected, Outputs("/sub"));
            string sub = Path.Combine(output, "sub");
            Assert.Contains("EOF", File.ReadAllText(Path.Combine(sub, "plan_2.dxf")));
            Assert.Contains("<svg", File.ReadAllText(Path.Combine(sub, "plan_2.svg")));
            Assert.StartsWith("IN", File.ReadAllText(Path.Combine(sub, "plan_1.plt")));
            Assert.Contains("M02*", File.ReadAllText(Path.Combine(sub, "plan_1.gbr")));
            // The trial watermark's temp copy is removed after each export.
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "ArchTemp.pdf")));
        }

        [Fact]
        public void SplitWritesOnePdfPerPageNamedAfterTheSource()
        {
            string several = Files.Pdf(Path.Combine(folder, "book.pdf"), 100, 100, 200, 200, 300, 300);
            string single = Files.Pdf(Path.Combine(folder, "leaf.pdf"), 100, 100);
            // An empty name makes the parts take the source's name with _1, _2 and so on. The
            // one-page leaf.pdf still gets leaf_1.pdf.
            manager.PdfSplit(several, Path.Combine(folder, "out"), "");
            manager.PdfSplit(single, Path.Combine(folder, "out"), "");
            Assert.Equal(new[] { "book_1.pdf", "book_2.pdf", "book_3.pdf", "leaf_1.pdf" }, Outputs());
            Assert.Equal(1, Files.Pages(Path.Combine(folder, "out", "book_3.pdf")));
            Assert.Contains("ixmero", Files.Text(Path.Combine(folder, "out", "book_2.pdf")));
        }

        [Fact]
        public void RasterOperationsKeepThePagesAndFollowThePrecision()
        {
            // Two pages of 720 pt, which is ten inches a side, so a raster of a page at d dpi is
            // 10·d pixels square.
            string several = Files.Pdf(Path.Combine(folder, "plan.pdf"), 720, 720, 720, 720);
            manager.PdfBlur(several, Path.Combine(folder, "high"), "", ConvertManager.Resolution.high_resolution);
            manager.PdfBlur(several, Path.Combine(folder, "low"), "", ConvertManager.Resolution.low_resolution);
            manager.PdfBinarization(several, Path.Combine(folder, "bw"), "", ConvertManager.ColorMode.Monochrome);
            manager.PdfDevect(several, Path.Combine(folder, "devect"), "");
            foreach (string name in new[] { "high", "low", "bw", "devect" })
            {
                Assert.Equal(2, Files.Pages(Path.Combine(folder, name, "plan.pdf")));
            }
            Assert.True(new FileInfo(Path.Combine(folder, "low", "plan.pdf")).Length < new FileInfo(Path.Combine(folder, "high", "plan.pdf")).Length);
        }

        [Fact]
        public void BlackToBlueRecoloursAndKeepsThePageSize()
        {
            // The colour swap is tested alone first, on a 2 × 1 bitmap: the black pixel turns blue
            // and the red one is left as it is.
            using (Bitmap bitmap = new Bitmap(2, 1))
            {
                bitmap.SetPixel(0, 0, Color.Black);
                bitmap.SetPixel(1, 0, Color.Red);
                using (Bitmap blue = ConvertHelper.ReplaceColor(bitmap, Color.Black, Color.FromArgb(24, 90, 189)))
                {
                    Assert.Equal(Color.FromArgb(24, 90, 189).ToArgb(), blue.GetPixel(0, 0).ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), blue.GetPixel(1, 0).ToArgb());
                }
            }
            string plan = Files.Pdf(Path.Combine(folder, "plan.pdf"), 500, 400);
            manager.PdfBlack2Blue(plan, Path.Combine(folder, "out"), "");
            Assert.Equal(new[] { "plan.pdf" }, Outputs());
            using (PdfDocument document = PdfReader.Open(Path.Combine(folder, "out", "plan.pdf"), PdfDocumentOpenMode.Import))
            {
                Assert.Equal(500, Math.Round(document.Pages[0].Width.Point));
            }
            // The recoloured page image is the page, with the trial watermark over it.
            Assert.Contains("/Image", File.ReadAllText(Path.Combine(folder, "out", "plan.pdf"), System.Text.Encoding.GetEncoding(28591)));
            Assert.Contains("ixmero", Files.Text(Path.Combine(folder, "out", "plan.pdf")));
        }

        [Fact]
        public void EncryptedPdfOpensOnlyWithThePassword()
        {
            string plan = Files.Pdf(Path.Combine(folder, "plan.pdf"), 100, 100);
            // Two password arguments are given, "" and "s3cret"; the checks below show that
            // "s3cret" is the one needed to open the file.
            manager.PdfEncrypt(plan, Path.Combine(folder, "out"), "", "s3cret");
            string encrypted = Path.Combine(folder, "out", "plan.pdf");
            Assert.ThrowsAny<Exception>(() => PdfReader.Open(encrypted, PdfDocumentOpenMode.Import).Dispose());
            using (PdfDocument document = PdfReader.Open(encrypted, "s3cret", PdfDocumentOpenMode.Import))
            {
                Assert.Equal(1, document.PageCount);
            }
        }
    }
}
