using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.IO;
using System;
using System.Diagnostics;
using System.IO;

namespace ArchTool.Tests
{
    /// <summary>
    /// Test folders and PDFs made for the try.
    /// </summary>
    static class Files
    {
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "archtool-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>Writes a PDF with one page per size given (width, height in points).</summary>
        public static string Pdf(string path, params double[] sizes)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (PdfDocument document = new PdfDocument())
            {
                for (int i = 0; i < sizes.Length; i += 2)
                {
                    PdfPage page = document.AddPage();
                    page.Width = sizes[i];
                    page.Height = sizes[i + 1];
                }
                document.Save(path);
            }
            return path;
        }

        public static int Pages(string path)
        {
            using (PdfDocument document = PdfReader.Open(path, PdfDocumentOpenMode.Import))
            {
                return document.PageCount;
            }
        }

        /// <summary>The text of a PDF as poppler's pdftotext reads it, lines joined.</summary>
        public static string Text(string path)
        {
            ProcessStartInfo info = new ProcessStartInfo("pdftotext", "-raw \"" + path + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(info))
            {
                string text = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return text.Replace("\n", "");
            }
        }
    }
}
