/*
 * Converts PDF and DWF drawings to other formats and applies PDF edits (rasterising, watermarking,
 * merging, splitting, recolouring, encrypting), all through the shared converter object
 * App.converterClass. Most public methods follow the same path. When App.g_ToolPermission is false
 * they first write a watermarked copy of the source to TMP and work from that copy. They then
 * mirror the source's folder below sourceRootPath under targetPath, open a converter handle, read
 * the page count, convert, close the handle and delete the temporary copy. The local handle
 * variable holds 0 while a file is open and -1 otherwise, so each finally block closes the handle
 * only when a step between open and close threw. Failures are rethrown as one generic message that
 * names the original path.
 */
using ArchTool_Convert.Common;
using ArchTool_Convert.Common.Helper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace ArchTool_Convert.Bll
{
    /// <summary>
    /// Holds no fields: each call works only from its arguments and the App settings. Several
    /// methods read and write the same fixed TMP file names, ArchTemp.pdf and ArchTemp.dwf, so one
    /// call must finish before another starts.
    /// </summary>
    internal class ConvertManager
    {

        /// <summary>
        /// The integer values 1, 4, 8 and 24 are passed unchanged as the converter's colour
        /// argument, through casts such as (int)ColorMode.HighColor or through Convert.ToInt32 in
        /// PdfBinarization.
        /// </summary>
        public enum ColorMode
        {
            /// <summary>
            /// 单色
            /// </summary>
            Monochrome = 1,
            /// <summary>
            /// 低彩色
            /// </summary>
            LowColor = 4,
            /// <summary>
            /// 中彩色
            /// </summary>
            MidColor = 8,
            /// <summary>
            /// 高彩色
            /// </summary>
            HighColor = 24,
        };
        /// <summary>
        /// Only PdfBlur reads this value. It maps high_resolution to 140, mid_resolution to 100 and
        /// low_resolution to 70, and passes the result in the argument slot where the other
        /// conversions pass 196.
        /// </summary>
        public enum Resolution
        {
            high_resolution = 0,
            mid_resolution = 1,
            low_resolution = 2

        }
        /// <summary>
        /// Pdf转Dwf
        /// </summary>
        /// <param name="srcFilePath"></param>
        /// <param name="targetPath"></param>
        /// <param name="sourceRootPath"></param>
        public void Pdf2Dwf(string srcFilePath, string targetPath, string sourceRootPath)
        {
            // oriPath always keeps the caller's path. The output name, the mirrored folder and the
            // error message come from it, and comparing it with srcFilePath later shows whether a
            // temporary copy was made.
            var oriPath = srcFilePath;
            // Without permission the conversion reads a watermarked copy written to TMP +
            // "ArchTemp.pdf", so the output carries the mark. The original file is never modified.
            if (App.g_ToolPermission == false)
            {
                string tempPdfPath = System.Environment.GetEnvironmentVariable("TMP") + "ArchTemp.pdf";
                SetMark(srcFilePath, tempPdfPath, "ixmero", 0.6f);
                srcFilePath = tempPdfPath;

            }

            string tmpTargetPath = targetPath;
            // Mirrors the source folder under the target. For example, with oriPath
            // D:\src\a\b\x.pdf, sourceRootPath D:\src and targetPath E:\out, the directory
            // D:\src\a\b becomes \a\b and the result is E:\out\a\b. The root is matched anywhere
            // in the directory, and Replace removes every occurrence of it. An empty root leaves
            // targetPath unchanged.
            if (!string.IsNullOrEmpty(sourceRootPath) && Path.GetDirectoryName(oriPath).Contains(sourceRootPath))
            {
                tmpTargetPath += Path.GetDirectoryName(oriPath).Replace(sourceRootPath, "");
            }
            // The folder is created before the converter is asked to write into it.
            // CreateDirectory also builds any missing parent folders.
            if (!Directory.Exists(tmpTargetPath))
            {
                Directory.CreateDirectory(tmpTargetPath);
            }
            // The output name comes from oriPath, not from the temporary copy, so x.pdf becomes
            // x.dwf and never ArchTemp.dwf.
            string dstFilePath = Path.Combine(tmpTargetPath, Path.GetFileNameWithoutExtension(oriPath) + ".dwf");
            // -1 means no file is open. OpenFileEx overwrites it, and the close steps below set it
            // back to -1.
            int FileHandle = -1;
            int pagesCount = 0;
            try
            {
                // The converter reports through the ref argument. A value of 0 is the only one
                // accepted as an open file; any other value is treated as a failed open.
                App.converterClass.OpenFileEx(srcFilePath, ref FileHandle);
                if (FileHandle != 0)
                {
                    throw new Exception("文件异常，转换失败");
                }
                App.converterClass.GetNumFilePagesEx(FileHandle, ref pagesCount);
                // Output is limited to one page. The generic catch below replaces this refusal
                // with its own message, so the caller sees the "encrypted or damaged" text
                // instead.
                if (pagesCount > 1)
                {
                    throw new Exception("不支持多页PDF转DWF，请拆分后再进行转换");
                }
                for (int i = 0; i < pagesCount; i++)
                {
                    if (pagesCount > 1)
                    {
                        string dstfile = tmpTargetPath + "\\" + Path.GetFileNameWithoutExtension(oriPath) + "_" + (i + 1) + ".dwf";
                        if (ConvertHelper.HasChinese(dstfile))
                        {
                            string tmpPath = System.Environment.GetEnvironmentVariable("TMP") + Guid.NewGuid().ToString("N") + ".dwf";
                            App.converterClass.ConvertFileEx2(FileHandle, tmpPath, "DWF", -1, 1.0f, 0.0f, (int)ColorMode.HighColor, 196);
                            if (File.Exists(dstfile))
                            {
                                File.Delete(dstfile);
                            }
                            File.Move(tmpPath, dstfile);
                        }
                        else
                        {
                            App.converterClass.ConvertFileEx2(FileHandle, dstfile, "DWF", -1, 1.0f, 0.0f, (int)ColorMode.HighColor, 196);
                        }
                    }
                    else
                    {
                        // If ConvertHelper.HasChinese reports Chinese characters in the
                        // destination path, the converter writes to a GUID-named .dwf under TMP
                        // instead, and that file is then moved to the real name.
                        if (ConvertHelper.HasChinese(dstFilePath))
                        {
                            string tmpPath = System.Environment.GetEnvironmentVariable("TMP") + "\\" + Guid.NewGuid().ToString("N") + ".dwf";
                            // Page 0 is the only page, because multi-page files were refused
                            // above.
                            App.converterClass.ConvertFileEx2(FileHandle, tmpPath, "DWF", 0, 1.0f, 0.0f, (int)ColorMode.HighColor, 196);
                            // File.Move throws when the target exists, so an older output of the
                            // same name is deleted first.
                            if (File.Exists(dstFilePath))
                            {
                                File.Delete(dstFilePath);
                            }
                            File.Move(tmpPath, dstFilePath);
                        }
                        else
                        {
                            App.converterClass.ConvertFileEx2(FileHandle, dstFilePath, "DWF", 0, 1.0f, 0.0f, (int)ColorMode.HighColor, 196);
                        }
                    }

                }

                // Closing inside the try and then setting -1 stops the finally block from closing
                // the same handle a second time.
                App.converterClass.CloseFileEx(FileHandle);
                FileHandle = -1;
                // Deletes the TMP copy only when the permission branch replaced srcFilePath. A
                // caller's own file is never deleted. If an earlier step throws, this line is
                // skipped.
                if (File.Exists(srcFilePath) && srcFilePath != oriPath)
                {
                    File.Delete(srcFilePath);
                }
            }
            catch (Exception)
            {
                // Every exception from the try block becomes this message, including the
                // page-count refusal and any delete or move error. The original exception is not
                // attached.
                throw new Exception(oriPath + "文件可能已加密或已损坏，打开文件失败");
            }
            finally
            {
                // The handle is still 0 only when an exception was thrown after a successful open
                // and before the normal close.
                if (FileHandle == 0)
                {
                    App.converterClass.CloseFileEx(FileHandle);
                }
            }

        }

        /// <summary>
        /// Pdf转Png
        /// </summary>
        /// <param name="srcFilePath"></param>
        /// <param name="targetPath"></param>
        /// <param name="sourceRootPath"></param>
        public void Pdf2Png(string srcFilePath, string targetPath, string sourceRootPath)
        {

            // Follows the same permission, mirroring and handle steps as Pdf2Dwf but allows any
            // number of pages.
            var oriPath = srcFilePath;
            if (App.g_ToolPermission == false)
            {
                string tempPdfPath = System.Environment.GetEnvironmentVariable("TMP") + "ArchTemp.pdf";
                SetMark(srcFilePath, tempPdfPath, "ixmero", 0.6f);
                srcFilePath = tempPdfPath;

            }
            string tmpTargetPath = targetPath;
            if (!string.IsNullOrEmpty(sourceRootPath) && Path.GetDirectoryName(oriPath).Contains(sourceRootPath))
            {
                tmpTargetPath += Path.GetDirectoryName(oriPath).Replace(sourceRootPath, "");
            }
            if (!Directory.Exists(tmpTargetPath))
            {
                Directory.CreateDirectory(tmpTargetPath);
            }
            // This name is used only for a one-page file. Multi-page output gets numbered names in
            // the loop.
            string dstFilePath = Path.Combine(tmpTargetPath, Path.GetFileNameWithoutExtension(oriPath) + ".png");
            int FileHandle = -1;
            int pagesCount = 0;
            try
            {
                App.converterClass.OpenFileEx(srcFilePath, ref FileHandle);
                if (FileHandle != 0)
                {
                    throw new Exception("文件异常，转换失败");
                }
                App.converterClass.GetNumFilePagesEx(FileHandle, ref pagesCount);
                // Each page index i is passed to the converter. A 3-page x.pdf gives x_1.png,
                // x_2.png and x_3.png, because the suffix is i + 1, and a 1-page file gives x.png.
                // A 0-page result writes nothing.
                for (int i = 0; i < pagesCount; i++)
                {
                    if (pagesCount > 1)
                    {
                        // Built with a literal backslash rather than Path.Combine. The same form
                        // is used in every multi-page branch of this class.
                        string targetfile = tmpTargetPath + "\\" + Path.GetFileNameWithoutExtension(oriPath) + "_" + (i + 1) + ".png";
                        App.converterClass.ConvertFileEx2(FileHandle, targetfile, "PNG", i, 1.0f, 0.0f, (int)ColorMode.HighColor, 196);
                    }
                    else
                    {
                        App.converterClass.ConvertFileEx2(FileHandle, dstFilePath, "PNG", i, 1.0f, 0.0f, (int)ColorMode.HighColor, 196);
                    }
                }

                App.converterClass.CloseFileEx(FileHandle);
                FileHandle = -1;
                if (File.Exists(srcFilePath) && srcFilePath != oriPath)
                {
                    File.Delete(srcFilePath);
                }
            }
            catch (Exception)
            {
                throw new Exception(oriPath + "文件可能已加密或已损坏，打开文件失败");
            }
            finally
            {
                if (FileHandle == 0)
                {
                    App.converterClass.CloseFileEx(FileHandle);
                }
            }

        }

        /// <summary>
        /// Pdf转Tiff
        /// </summary>
        /// <param name="srcFilePath"></param>
        /// <param name="targetPath"></param>
        /// <param name="sourceRootPath"></param>
        public void Pdf2Tiff(string srcFilePath, string targetPath, string sourceRootPath)
        {
            var oriPath = srcFilePath;
            if (App.g_ToolPermission == false)
            {
                string tempPdfPath = System.Environment.GetEnvironmentVariable("TMP") + "ArchTemp.pdf";
                SetMark(srcFilePath, tempPdfPath, "ixmero", 0.6f);
                srcFilePath = tempPdfPath;

            }
            string tmpTargetPath = targetPath;
            if (!string.IsNullOrEmpty(sourceRootPath) && Path.GetDirectoryName(oriPath).Contains(sourceRootPath))
            {
                tmpTargetPath += Path.GetDirectoryName(oriPath).Replace(sourceRootPath, "");
            }
            if (!Directory.Exists(tmpTargetPath))
            {
                Directory.CreateDirectory(tmpTargetPath);
            }
            // Same page handling as Pdf2Png with the "TIFF" type. The file extension here is
            // ".tiff".
            string dstFilePath = Path.Combine(tmpTargetPath, Path.GetFileNameWithoutExtension(oriPath) + ".tiff");
            int FileHandle = -1;
            int pagesCount = 0;
            try
            {
                App.converterClass.OpenFileEx(srcFilePath, ref FileHandle);
                if (FileHandle != 0)
                {
                    throw new Exception("文件异常，转换失败");
                }
                App.converterClass.GetNumFilePagesEx(FileHandle, ref pagesCount);
                // For example, a 2-page file gives name_1.tiff and name_2.tiff, while a single
                // page keeps the bare name.
                for (int i = 0; i < pagesCount; i++)
                {
                    if (pagesCount > 1)
                    {
                        string targetfile = tmpTargetPath + "\\" + Path.GetFileNameWithoutExtension(oriPath) + "_" + (i + 1) + ".tiff";
                        App.converterClass.ConvertFileEx2(FileHandle, targetfile, "TIFF", i, 1.0f, 0.0f, (int)ColorMode.HighColor, 196);
                    }
                    else
                    {
                        App.converterClass.ConvertFileEx2(FileHandle, dstFilePath, "TIFF", i, 1.0f, 0.0f, (int)ColorMode.HighColor, 196);
                    }
                }
                App.converterClass.CloseFileEx(FileHandle);
                FileHandle = -1;
                if (File.Exists(srcFilePath) && srcFilePath != oriPath)
                {
                    File.Delete(srcFilePath);
                }
            }
            catch (Exception)
            {
                throw new Exception(oriPath + "文件可能已加密或已损坏，打开文件失败");
            }
            finally
            {
                if (FileHandle == 0)
                {
                    App.converterClass.CloseFileEx(FileHandle);
                }
            }

        }

        /// <summary>
        /// Pdf转Dxf
        /// </summary>
        /// <param name="srcFilePath"></param>
        /// <param name="targetPath"></param>
        /// <param name="sourceRootPath"></param>
        public void Pdf2Dxf(string srcFilePath, string targetPath, string sourceRootPath)
        {
            // Same preparation as the raster conversions. The pages, however, are written by
            // PDFToCAD, which takes file paths instead of a handle.
            var oriPath = srcFilePath;
            if (App.g_ToolPermission == false)
            {
                string tempPdfPath = System.Environment.GetEnvironmentVariable("TMP") + "ArchTemp.pdf";
                SetMark(srcFilePath, tempPdfPath, "ixmero", 0.6f);
                srcFilePath = tempPdfPath;

            }
            string tmpTargetPath = targetPath;
            if (!string.IsNullOrEmpty(sourceRootPath) && Path.GetDirectoryName(oriPath).Contains(sourceRootPath))
            {
                tmpTargetPath += Path.GetDirectoryName(oriPath).Replace(sourceRootPath, "");
            }
            if (!Directory.Exists(tmpTargetPath))
            {
                Directory.CreateDirectory(tmpTargetPath);
            }
            string dstFilePath = Path.Combine(tmpTargetPath, Path.GetFileNameWithoutExtension(oriPath) + ".dxf");
            int FileHandle = -1;
            int pagesCount = 0;

            try
            {
                App.converterClass.OpenFileEx(srcFilePath, ref FileHandle);
                if (FileHandle != 0)
                {
                    throw new Exception("文件异常，转换失败");
                }
                // The handle is needed only to count pages. It is closed and reset before PDFToCAD
                // reopens the file by its path.
                App.converterClass.GetNumFilePagesEx(FileHandle, ref pagesCount);
                App.converterClass.CloseFileEx(FileHandle);
                FileHandle = -1;
                for (int i = 0; i < pagesCount; i++)
                {
                    if (pagesCount > 1)
                    {
                        string targetfile = tmpTargetPath + "\\" + Path.GetFileNameWithoutExtension(oriPath) + "_" + (i + 1) + ".dxf";
                        // The fourth argument is the zero-based page index from the loop, so page
                        // i is written to name_(i+1).dxf.
                        App.converterClass.PDFToCAD(srcFilePath, targetfile, "DXF", i);
                    }
                    else
                    {
                        App.converterClass.PDFToCAD(srcFilePath, dstFilePath, "DXF", i);
                    }
                }
                // Deletes the watermarked TMP copy after every page has been written from it.
                if (File.Exists(srcFilePath) && srcFilePath != oriPath)
                {
                    File.Delete(srcFilePath);
                }
            }
            catch (Exception)
            {
                throw new Exception(oriPath + "文件可能已加密或已损坏，打开文件失败");
            }
            finally
            {
                if (FileHandle == 0)
                {
                    App.converterClass.CloseFileEx(FileHandle);
                }
            }

        }

        /// <summary>
        /// Pdf转Plt
        /// </summary>
        /// <param name="srcFilePath"></param>
        /// <param name="targetPath"></param>
        public void Pdf2Plt(string srcFilePath, string targetPath, string sourceRootPath)
        {
            // Same flow as Pdf2Dxf with the "PLT" type and the .plt extension.
            var oriPath = srcFilePath;
            if (App.g_ToolPermission == false)
            {
                string tempPdfPath = System.Environment.GetEnvironmentVariable("TMP") + "ArchTemp.pdf";
                SetMark(srcFilePath, tempPdfPath, "ixmero", 0.6f);
                srcFilePath = tempPdfPath;

            }
            string tmpTargetPath = targetPath;
            if (!string.IsNullOrEmpty(sourceRootPath) && Path.GetDirectoryName(oriPath).Contains(sourceRootPath))
            {
                tmpTargetPath += Path.GetDirectoryName(oriPath).Replace(sourceRootPath, "");
            }
            if (!Directory.Exists(tmpTargetPath))
            {
                Directory.CreateDirectory(tmpTargetPath);
            }
            string dstFilePath = Path.Combine(tmpTargetPath, Path.GetFileNameWithoutExtension(oriPath) + ".plt");
            int FileHandle = -1;
            int pagesCount = 0;
            try
            {
                App.converterClass.OpenFileEx(srcFilePath, ref FileHandle);
                if (FileHandle != 0)
                {
                    throw new Exception("文件异常，转换失败");
                }
                // The page count comes first, then the handle is closed, so PDFToCAD can open the
                // file by path.
                App.converterClass.GetNumFilePagesEx(FileHandle, ref pagesCount);
                App.converterClass.CloseFileEx(FileHandle);
                FileHandle = -1;
                for (int i = 0; i < pagesCount; i++)
                {
                    if (pagesCount > 1)
                    {
                        string targetfile = tmpTargetPath + "\\" + Path.GetFileNameWithoutExtension(oriPath) + "_" + (i + 1) + ".plt";
                        // Page i goes to name_(i+1).plt when there is more than one page.
                        App.converterClass.PDFToCAD(srcFilePath, targetfile, "PLT", i);
                    }
                    else
                    {
                        App.converterClass.PDFToCAD(srcFilePath, dstFilePath, "PLT", i);
                    }
                }
                if (File.Exists(srcFilePath) && srcFilePath != oriPath)
                {
                    File.Delete(srcFilePath);
                }
            }
            catch (Exception)
            {
                throw new Exception(oriPath + "文件可能已加密或已损坏，打开文件失败");
            }
            finally
            {
                if (FileHandle == 0)
                {
                    App.converterClass.CloseFileEx(FileHandle);
                }
            }

        }

        /// <summary>
        /// Pdf转SVG
        /// </summary>
        /// <param name="srcFilePath"></param>
        /// <param name="targetPath"></param>
        public void Pdf2Svg(string srcFilePath, string targetPath, string sourceRootPath)
        {
            // Same flow as Pdf2Dxf with the "SVG" type and the .svg extension.
            var oriPath = srcFilePath;
            if (App.g_ToolPermission == false)
            {
                string tempPdfPath = System.Environment.GetEnvironmentVariable("TMP") + "ArchTemp.pdf";
                SetMark(srcFilePath, tempPdfPath, "ixmero", 0.6f);
                srcFilePath = tempPdfPath;

            }
            string tmpTargetPath = targetPath;
            if (!string.IsNullOrEmpty(sourceRootPath) && Path.GetDirectoryName(oriPath).Contains(sourceRootPath))
            {
                tmpTargetPath += Path.GetDirectoryName(oriPath).Replace(sourceRootPath, "");
            }
            if (!Directory.Exists(tmpTargetPath))
            {
                Directory.CreateDirectory(tmpTargetPath);
            }
            string dstFilePath = Path.Combine(tmpTargetPath, Path.GetFileNameWithoutExtension(oriPath) + ".svg");
            int FileHandle = -1;
            int pagesCount = 0;
            try
            {
                App.converterClass.OpenFileEx(srcFilePath, ref FileHandle);
                if (FileHandle != 0)
                {
                    throw new Exception("文件异常，转换失败");
                }
                App.converterClass.GetNumFilePagesEx(FileHandle, ref pagesCount);
                // The handle is closed and reset before the per-page PDFToCAD calls, which read
                // srcFilePath directly.
                App.converterClass.CloseFileEx(FileHandle);
                FileHandle = -1;
                for (int i = 0; i < pagesCount; i++)
                {
                    if (pagesCount > 1)
                    {
                        string targetfile = tmpTargetPath + "\\" + Path.GetFileNameWithoutExtension(oriPath) + "_" + (i + 1) + ".svg";
                        // Multi-page output is numbered from 1, while the converter's page
                        // argument stays zero-based.
                        App.converterClass.PDFToCAD(srcFilePath, targetfile, "SVG", i);
                    }
                    else
                    {
                        App.converterClass.PDFToCAD(srcFilePath, dstFilePath, "SVG", i);
                    }
                }
                if (File.Exists(srcFilePath) && srcFilePath != oriPath)
                {
                    File.Delete(srcFilePath);
                }
            }
            catch (Exception)
            {
                throw new Exception(oriPath + "文件可能已加密或已损坏，打开文件失败");
            }
            finally
            {
                if (FileHandle == 0)
                {
                    App.converterClass.CloseFileEx(FileHandle);
                }
            }

        }

        /// <summary>
        /// Pdf转Gbr
        /// </summary>
        /// <param name="srcFilePath"></param>
        /// <param name="targetPath"></param>
        public void Pdf2Gbr(string srcFilePath, string targetPath, string sourceRootPath)
        {

            // Same flow as Pdf2Dxf with the "GBR" type and the .gbr extension.
            var oriPath = srcFilePath;
            if (App.g_ToolPermission == false)
            {
                string tempPdfPath = System.Environment.GetEnvironmentVariable("TMP") + "ArchTemp.pdf";
                SetMark(srcFilePath, tempPdfPath, "ixmero", 0.6f);
                srcFilePath = tempPdfPath;

            }

            string tmpTargetPath = targetPath;
            if (!string.IsNullOrEmpty(sourceRootPath) && Path.GetDirectoryName(oriPath).Contains(sourceRootPath))
            {
                tmpTargetPath += Path.GetDirectoryName(oriPath).Replace(sourceRootPath, "");
            }
            if (!Directory.Exists(tmpTargetPath))
            {
                Directory.CreateDirectory(tmpTargetPath);
            }
            string dstFilePath = Path.Combine(tmpTargetPath, Path.GetFileNameWithoutExtension(oriPath) + ".gbr");
            int FileHandle = -1;
            int pagesCount = 0;

            try
            {
                App.converterClass.OpenFileEx(srcFilePath, ref FileHandle);
                if (FileHandle != 0)
                {
                    throw new Exception("文件异常，转换失败");
                }
                App.converterClass.GetNumFilePagesEx(FileHandle, ref pagesCount);
                // As in the other PDFToCAD methods, the open handle serves only to count pages.
                App.converterClass.CloseFileEx(FileHandle);
                FileHandle = -1;
                for (int i = 0; i < pagesCount; i++)
                {
                    if (pagesCount > 1)
                    {
                        string targetfile = tmpTargetPath + "\\" + Path.GetFileNameWithoutExtension(oriPath) + "_" + (i + 1) + ".gbr";
                        // One .gbr file is written per page, numbered from 1.
                        App.converterClass.PDFToCAD(srcFilePath, targetfile, "GBR", i);
                    }
                    else
                    {
                        App.converterClass.PDFToCAD(srcFilePath, dstFilePath, "GBR", i);
                    }
                }
                if (File.Exists(srcFilePath) && srcFilePath != oriPath)
                {
                    File.Delete(srcFilePath);
                }
            }
            catch (Exception)
            {
                throw new Exception(oriPath + "文件可能已加密或已损坏，打开文件失败");
            }
            finally
            {
                if (FileHandle == 0)
                {
                    App.converterClass.CloseFileEx(FileHandle);
                }
            }

        }

        /// <summary>
        /// Dwf转Pdf
        /// </summary>
        /// <param name="srcFilePath"></param>
        /// <param name="targetPath"></param>
        public void Dwf2Pdf(string srcFilePath, string targetPath, string sourceRootPath)
        {
            // Here the input is a DWF, so the no-permission path copies it to TMP unchanged. The
            // watermark is applied to the PDFs produced afterwards.
            var oriPath = srcFilePath;
            if (App.g_ToolPermission == false)
            {
                string dwfPath = System.Environment.GetEnvironmentVariable("TMP") + "ArchTemp.dwf";
                // Passing true lets this copy overwrite an ArchTemp.dwf left by an earlier call.
                File.Copy(srcFilePath, dwfPath, true);
                srcFilePath = dwfPath;
            }
            // Checked before any output folder is created. This IOException is thrown outside the
            // try block, so it reaches the caller with its own message.
            if (!File.Exists(srcFilePath))
            {
                throw new IOException("文件转换异常，转换失败");
            }
            string tmpTargetPath = targetPath;
            if (!string.IsNullOrEmpty(sourceRootPath) && Path.GetDirectoryName(oriPath).Contains(sourceRootPath))
            {
                tmpTargetPath += Path.GetDirectoryName(oriPath).Replace(sourceRootPath, "");
            }
            if (!Directory.Exists(tmpTargetPath))
            {
                Directory.CreateDirectory(tmpTargetPath);
            }
            string dstFilePath = Path.Combine(tmpTargetPath, Path.GetFileNameWithoutExtension(oriPath) + ".pdf");
            // Without permission, the converter first writes an intermediate name ending in
            // _ArchTemp.pdf. SetMark then writes the final name, and the intermediate file is
            // deleted.
            if (App.g_ToolPermission == false)
            {
                dstFilePath = tmpTargetPath + "\\" + Path.GetFileNameWithoutExtension(oriPath) + "_ArchTemp.pdf";
            }

            int FileHandle = -1;
            int pagesCount = 0;
            try
            {
                App.converterClass.OpenFileEx(srcFilePath, ref FileHandle);
                if (FileHandle != 0)
                {
                    throw new Exception("文件异常，转换失败");
                }
                App.converterClass.GetNumFilePagesEx(FileHandle, ref pagesCount);


                for (int i = 0; i < pagesCount; i++)
                {
                    if (pagesCount > 1)
                    {
                        // Page i of a multi-page DWF goes to name_(i+1).pdf. Without permission
                        // the converter writes name_ArchTemp_(i+1).pdf instead, and SetMark then
                        // produces name_(i+1).pdf from it.
                        string targetfile = tmpTargetPath + "\\" + Path.GetFileNameWithoutExtension(oriPath) + "_" + (i + 1) + ".pdf";
                        if (App.g_ToolPermission == false)
                        {
                            targetfile = tmpTargetPath + "\\" + Path.GetFileNameWithoutExtension(oriPath) + "_ArchTemp_" + (i + 1) + ".pdf";
                        }
                        // The page index i is passed unchanged, with the same colour and 196
                        // values as the other conversions.
                        App.converterClass.ConvertFileEx2(FileHandle, targetfile, "PDF", i, 1, 0.0f, (int)ColorMode.HighColor, 196);
                        //如果没有权限则去页眉
                        if (App.g_ToolPermission == false)
                        {
                            // The watermarked result is written under the name the caller expects,
                            // so the intermediate file is no longer needed and is deleted.
                            SetMark(targetfile, tmpTargetPath + "\\" + Path.GetFileNameWithoutExtension(oriPath) + "_" + (i + 1) + ".pdf", "ixmero", 0.6f);
                            if (File.Exists(targetfile))
                            {
                                File.Delete(targetfile);
                            }
                        }
                    }
                    else
                    {
                        // A single-page DWF converts page 0 straight to dstFilePath. Without
                        // permission that path is the intermediate _ArchTemp.pdf name.
                        App.converterClass.ConvertFileEx2(FileHandle, dstFilePath, "PDF", 0, 1, 0.0f, (int)ColorMode.HighColor, 196);
                        if (App.g_ToolPermission == false)
                        {
                            // Writes the final name.pdf from the intermediate file, which is
                            // deleted next. With permission this step is skipped and dstFilePath
                            // already holds name.pdf.
                            SetMark(dstFilePath, tmpTargetPath + "\\" + Path.GetFileNameWithoutExtension(oriPath) + ".pdf", "ixmero", 0.6f);
                            if (File.Exists(dstFilePath))
                            {
                                File.Delete(dstFilePath);
                            }
                        }

                    }

                }

                // Unlike the PDF sources, the TMP copy ArchTemp.dwf is not deleted here. It stays
                // until the next call overwrites it.
                App.converterClass.CloseFileEx(FileHandle);
                FileHandle = -1;
            }
            catch (Exception)
            {
                throw new Exception(oriPath + "文件可能已加密或已损坏，打开文件失败");
            }
            finally
            {
                if (FileHandle == 0)
                {
                    App.converterClass.CloseFileEx(FileHandle);
                }
            }

        }

        /// <summary>
        /// Dwf转Png
        /// </summary>
        /// <param name="srcFilePath"></param>
        /// <param name="targetPath"></param>
        /// <param name="sourceRootPath"></param>
        public void Dwf2Png(string srcFilePath, string targetPath, string sourceRootPath)
        {
            // There is no permission branch: the DWF is rendered directly from the caller's path.
            var oriPath = srcFilePath;
            string tmpTargetPath = targetPath;
            if (!string.IsNullOrEmpty(sourceRootPath) && Path.GetDirectoryName(oriPath).Contains(sourceRootPath))
            {
                tmpTargetPath += Path.GetDirectoryName(oriPath).Replace(sourceRootPath, "");
            }
            if (!Directory.Exists(tmpTargetPath))
            {
                Directory.CreateDirectory(tmpTargetPath);
            }
            string dstFilePath = Path.Combine(tmpTargetPath, Path.GetFileNameWithoutExtension(oriPath) + ".png");
            int FileHandle = -1;
            int pagesCount = 0;
            try
            {
                App.converterClass.OpenFileEx(srcFilePath, ref FileHandle);
                if (FileHandle != 0)
                {
                    throw new Exception("文件异常，转换失败");
                }
                App.converterClass.GetNumFilePagesEx(FileHandle, ref pagesCount);

                // Multi-page DWFs are refused. The generic catch below then replaces this message.
                if (pagesCount > 1)
                {
                    throw new Exception("暂不支持多页DWF");
                }
                // Only page 0 is rendered, to name.png in the mirrored folder.
                App.converterClass.ConvertFileEx2(FileHandle, dstFilePath, "PNG", 0, 1.0f, 0.0f, (int)ColorMode.HighColor, 196);
                App.converterClass.CloseFileEx(FileHandle);
                FileHandle = -1;
            }
            catch (Exception)
            {
                throw new Exception(oriPath + "文件可能已加密或已损坏，打开文件失败");
            }
            finally
            {
                if (FileHandle == 0)
                {
                    App.converterClass.CloseFileEx(FileHandle);
                }
            }


        }

        /// <summary>
        /// Pdf模糊处理
        /// </summary>
        /// <param name="srcFilePath"></param>
        /// <param name="targetPath"></param>
        public void PdfBlur(string srcFilePath, string targetPath, string sourceRootPath, Resolution resolution)
        {
            // Rasterises the PDF. The resolution argument chooses the value passed in the last
            // slot of ConvertFileEx2.
            var oriPath = srcFilePath;
            if (App.g_ToolPermission == false)
            {
                string tempPdfPath = System.Environment.GetEnvironmentVariable("TMP") + "ArchTemp.pdf";
                SetMark(srcFilePath, tempPdfPath, "ixmero", 0.6f);
                srcFilePath = tempPdfPath;

            }
            string tmpTargetPath = targetPath;
            if (!string.IsNullOrEmpty(sourceRootPath) && Path.GetDirectoryName(oriPath).Contains(sourceRootPath))
            {
                tmpTargetPath += Path.GetDirectoryName(oriPath).Replace(sourceRootPath, "");
            }
            if (!Directory.Exists(tmpTargetPath))
            {
                Directory.CreateDirectory(tmpTargetPath);
            }
            string dstFilePath = Path.Combine(tmpTargetPath, Path.GetFileNameWithoutExtension(oriPath) + ".pdf");
            int FileHandle = -1;
            try
            {
                App.converterClass.OpenFileEx(srcFilePath, ref FileHandle);
                if (FileHandle != 0)
                {
                    throw new Exception("文件异常，转换失败");
                }
                // 140 is used for high_resolution and for any value outside the enum.
                // mid_resolution gives 100, and low_resolution gives 70.
                int dpi = 140;
                if (resolution == Resolution.mid_resolution)
                {
                    dpi = 100;
                }
                else if (resolution == Resolution.low_resolution)
                {
                    dpi = 70;
                }
                // Writes a "PDFRASTER" output under the source's own base name in the mirrored
                // folder. -1 is passed in the page slot, where the per-page conversions pass an
                // index.
                App.converterClass.ConvertFileEx2(FileHandle, dstFilePath, "PDFRASTER", -1, 1.0f, 0.0f, (int)ColorMode.HighColor, dpi);
                App.converterClass.CloseFileEx(FileHandle);
                FileHandle = -1;
            }
            catch (Exception)
            {
                throw new Exception(oriPath + "文件可能已加密或已损坏，打开文件失败");
            }
            finally
            {
                if (FileHandle == 0)
                {
                    App.converterClass.CloseFileEx(FileHandle);
                }
            }

        }

        /// <summary>
        /// Pdf去除矢量
        /// </summary>
        /// <param name="srcFilePath"></param>
        /// <param name="targetPath"></param>
        public void PdfDevect(string srcFilePath, string targetPath, string sourceRootPath)
        {
            // Uses the same preparation steps as PdfBlur: the permission copy, the folder
            // mirroring and the handle sentinel.
            var oriPath = srcFilePath;
            if (App.g_ToolPermission == false)
            {
                string tempPdfPath = System.Environment.GetEnvironmentVariable("TMP") + "ArchTemp.pdf";
                SetMark(srcFilePath, tempPdfPath, "ixmero", 0.6f);
                srcFilePath = tempPdfPath;

            }
            string tmpTargetPath = targetPath;
            if (!string.IsNullOrEmpty(sourceRootPath) && Path.GetDirectoryName(oriPath).Contains(sourceRootPath))
            {
                tmpTargetPath += Path.GetDirectoryName(oriPath).Replace(sourceRootPath, "");
            }
            if (!Directory.Exists(tmpTargetPath))
            {
                Directory.CreateDirectory(tmpTargetPath);
            }
            // The output keeps the .pdf extension and the base name, so with an empty
            // sourceRootPath and targetPath equal to the source folder it would resolve to the
            // source file's own path.
            string dstFilePath = Path.Combine(tmpTargetPath, Path.GetFileNameWithoutExtension(oriPath) + ".pdf");
            int FileHandle = -1;
            try
            {
                App.converterClass.OpenFileEx(srcFilePath, ref FileHandle);
                if (FileHandle != 0)
                {
                    throw new Exception("文件异常，转换失败");
                }
                // This is the same PDFRASTER conversion as PdfBlur, but with the fixed values
                // HighColor and 196.
                App.converterClass.ConvertFileEx2(FileHandle, dstFilePath, "PDFRASTER", -1, 1.0f, 0.0f, (int)ColorMode.HighColor, 196);
                App.converterClass.CloseFileEx(FileHandle);
                FileHandle = -1;
            }
            catch (Exception)
            {
                throw new Exception(oriPath + "文件可能已加密或已损坏，打开文件失败");
            }
            finally
            {
                if (FileHandle == 0)
                {
                    App.converterClass.CloseFileEx(FileHandle);
                }
            }

        }

        /// <summary>
        /// Pdf加公司页眉
        /// </summary>
        /// <param name="srcFilePath"></param>
        /// <param name="targetPath"></param>
        public void PdfMark(string srcFilePath, string targetPath, string sourceRootPath)
        {
            // No temporary copy is made here. The watermark is always applied to the caller's file
            // and written to the mirrored folder.
            string oriPath = srcFilePath;
            string tmpTargetPath = targetPath;
            if (!string.IsNullOrEmpty(sourceRootPath) && Path.GetDirectoryName(oriPath).Contains(sourceRootPath))
            {
                tmpTargetPath += Path.GetDirectoryName(oriPath).Replace(sourceRootPath, "");
            }
            if (!Directory.Exists(tmpTargetPath))
            {
                Directory.CreateDirectory(tmpTargetPath);
            }
            string dstFilePath = Path.Combine(tmpTargetPath, Path.GetFileNameWithoutExtension(oriPath) + ".pdf");
            // The ini value is a percentage. The default "60" gives 0.6, and "45" gives 0.45. A
            // value that is not a number makes Convert.ToSingle throw, and that exception is not
            // caught in this method.
            float markFillOpacity = Convert.ToSingle(IniUtility.Read("ArchTool", "MarkFillOpacity", "60", App.g_strIniPath)) * 0.01f;
            string mark = "ixmero";
            // When mark.xml exists next to the ini file, it supplies the watermark text in place
            // of "ixmero".
            string markPath = Path.GetDirectoryName(App.g_strIniPath) + "\\mark.xml";
            if (File.Exists(markPath))
            {
                // The mark text is the inner text of the "text" node under
                // SCMarkupFormat/Elements/Element, as read by XmlUtility.GetNodeinnerText.
                mark = XmlUtility.GetNodeinnerText(markPath, "SCMarkupFormat/Elements/Element", "text");
            }

            // SetMark also passes App.g_ToolPermission through to ConvertHelper.SetWatermark, so
            // the same call depends on the permission flag as well.
            SetMark(oriPath, dstFilePath, mark, markFillOpacity);

        }
        /// <summary>
        /// Pdf拼接
        /// </summary>
        /// <param name="srcPath"></param>
        /// <param name="targetPath"></param>
        public void PdfMerge(List<string> srcPaths, string targetPath, string mergeName)
        {
            // mergeName is used as given, so it must carry its own extension. The output folder is
            // targetPath itself, with no mirroring.
            string dstFilePath = Path.Combine(targetPath, mergeName);
            // Every merge is written first to the fixed TMP + "ArchTemp.pdf", the same name the
            // other methods use for their watermarked copies.
            string tempPdfPath = System.Environment.GetEnvironmentVariable("TMP") + "ArchTemp.pdf";
            if (!Directory.Exists(targetPath))
            {
                Directory.CreateDirectory(targetPath);
            }
            // Init, AddFile and Close must be called in this order on the shared converter: Close
            // writes the file built from the added files.
            App.converterClass.PDFMergeInit();
            foreach (var srcFilePath in srcPaths)
            {
                // Files are added in list order. No handle or page count is checked, and this
                // method has no try block, so converter exceptions reach the caller unchanged.
                App.converterClass.PDFMergeAddFile(srcFilePath);
            }
            App.converterClass.PDFMergeClose(tempPdfPath);
            //如果没有权限则去页眉
            if (App.g_ToolPermission == false)
            {
                // Without permission, SetMark writes the final file from the merged temp file,
                // which is then deleted. Because of that deletion, the move below is skipped.
                SetMark(tempPdfPath, dstFilePath, "ixmero", 0.6f);
                if (File.Exists(tempPdfPath))
                {
                    File.Delete(tempPdfPath);

                }
            }
            // With permission, the temp file is still there and is moved to the final name.
            // File.Move throws if dstFilePath already exists.
            if (File.Exists(tempPdfPath))
            {
                File.Move(tempPdfPath, dstFilePath);
            }

        }

        /// <summary>
        /// Pdf分页
        /// </summary>
        /// <param name="srcFilePath"></param>
        /// <param name="targetPath"></param>
        public void PdfSplit(string srcFilePath, string targetPath, string sourceRootPath)
        {
            // The permission copy is made as in the conversions, but this method computes no
            // dstFilePath. The output names are built from oriPath's base name.
            var oriPath = srcFilePath;
            if (App.g_ToolPermission == false)
            {
                string tempPdfPath = System.Environment.GetEnvironmentVariable("TMP") + "ArchTemp.pdf";
                SetMark(srcFilePath, tempPdfPath, "ixmero", 0.6f);
                srcFilePath = tempPdfPath;

            }
            string tmpTargetPath = targetPath;
            if (!string.IsNullOrEmpty(sourceRootPath) && Path.GetDirectoryName(oriPath).Contains(sourceRootPath))
            {
                tmpTargetPath += Path.GetDirectoryName(oriPath).Replace(sourceRootPath, "");
            }
            if (!Directory.Exists(tmpTargetPath))
            {
                Directory.CreateDirectory(tmpTargetPath);
            }
            int FileHandle = -1;
            try
            {
                App.converterClass.OpenFileEx(srcFilePath, ref FileHandle);
                if (FileHandle != 0)
                {
                    throw new Exception("文件异常，转换失败");
                }
                int pagesCount = 0;
                App.converterClass.GetNumFilePagesEx(FileHandle, ref pagesCount);
                // For example, x.pdf with 3 pages is split by PDFSplit into the mirrored folder,
                // using the base name x and the fixed argument 1.
                if (pagesCount > 1)
                {
                    // For multi-page files, PDFSplit works from the path while the handle is still
                    // open, naming the pages after the original file as the copy below is named.
                    App.converterClass.PDFSplit(srcFilePath, tmpTargetPath, Path.GetFileNameWithoutExtension(oriPath), 1);
                    App.converterClass.CloseFileEx(FileHandle);

                }
                else
                {
                    // A one-page file is not passed to PDFSplit. It is copied as name_1.pdf, so
                    // single- and multi-page inputs both start their names with the base name.
                    App.converterClass.CloseFileEx(FileHandle);
                    if (File.Exists(srcFilePath))
                    {
                        // File.Copy without overwrite throws when name_1.pdf already exists. The
                        // catch turns that into the generic message.
                        File.Copy(srcFilePath, Path.Combine(tmpTargetPath, Path.GetFileNameWithoutExtension(oriPath) + "_1.pdf"));
                    }

                }


                // Both branches have already closed the handle, so resetting it to -1 here stops
                // the finally block from closing it again.
                FileHandle = -1;
            }
            catch (Exception)
            {
                throw new Exception(oriPath + "文件可能已加密或已损坏，打开文件失败");
            }
            finally
            {
                if (FileHandle == 0)
                {
                    App.converterClass.CloseFileEx(FileHandle);
                }
            }

        }

        /// <summary>
        /// Pdf二值化
        /// </summary>
        /// <param name="srcFilePath"></param>
        /// <param name="targetPath"></param>
        public void PdfBinarization(string srcFilePath, string targetPath, string sourceRootPath, ColorMode colorMode)
        {
            // Follows the PdfBlur flow, but the caller chooses the colour argument and the value
            // in the last slot stays 196.
            var oriPath = srcFilePath;
            if (App.g_ToolPermission == false)
            {
                string tempPdfPath = Environment.GetEnvironmentVariable("TMP") + "ArchTemp.pdf";
                SetMark(srcFilePath, tempPdfPath, "ixmero", 0.6f);
                srcFilePath = tempPdfPath;

            }
            string tmpTargetPath = targetPath;
            if (!string.IsNullOrEmpty(sourceRootPath) && Path.GetDirectoryName(oriPath).Contains(sourceRootPath))
            {
                tmpTargetPath += Path.GetDirectoryName(oriPath).Replace(sourceRootPath, "");
            }
            if (!Directory.Exists(tmpTargetPath))
            {
                Directory.CreateDirectory(tmpTargetPath);
            }
            // The output keeps the source base name and the .pdf extension in the mirrored folder.
            string dstFilePath = Path.Combine(tmpTargetPath, Path.GetFileNameWithoutExtension(oriPath) + ".pdf");
            int FileHandle = -1;
            try
            {
                App.converterClass.OpenFileEx(srcFilePath, ref FileHandle);
                if (FileHandle != 0)
                {
                    throw new Exception("文件异常，转换失败");
                }
                // colorMode goes through unchanged as the colour argument where other calls pass
                // HighColor. For example, Monochrome passes 1.
                App.converterClass.ConvertFileEx2(FileHandle, dstFilePath, "PDFRASTER", -1, 1.0f, 0.0f, Convert.ToInt32(colorMode), 196);
                App.converterClass.CloseFileEx(FileHandle);
                FileHandle = -1;
            }
            catch (Exception)
            {
                throw new Exception(oriPath + "文件可能已加密或已损坏，打开文件失败");
            }
            finally
            {
                if (FileHandle == 0)
                {
                    App.converterClass.CloseFileEx(FileHandle);
                }
            }

        }

        /// <summary>
        /// 黑转蓝
        /// </summary>
        /// <param name="srcFilePath"></param>
        /// <param name="targetPath"></param>
        public void PdfBlack2Blue(string srcFilePath, string targetPath, string sourceRootPath)
        {
            // No permission copy is made, so srcFilePath and oriPath stay equal. A watermark is
            // added only at the end, to the optimised file.
            var oriPath = srcFilePath;
            string tmpTargetPath = targetPath;
            if (!string.IsNullOrEmpty(sourceRootPath) && Path.GetDirectoryName(oriPath).Contains(sourceRootPath))
            {
                tmpTargetPath += Path.GetDirectoryName(oriPath).Replace(sourceRootPath, "");
            }
            if (!Directory.Exists(tmpTargetPath))
            {
                Directory.CreateDirectory(tmpTargetPath);
            }
            // An intermediate PNG with the same base name is written beside the output and deleted
            // once the PDF is built.
            string tmpSaveImagePath = Path.Combine(tmpTargetPath, Path.GetFileNameWithoutExtension(oriPath) + ".png");
            string dstFilePath = Path.Combine(tmpTargetPath, Path.GetFileNameWithoutExtension(oriPath) + ".pdf");
            int FileHandle = -1;
            int pagesCount = 0;
            try
            {
                App.converterClass.OpenFileEx(srcFilePath, ref FileHandle);
                if (FileHandle != 0)
                {
                    throw new Exception("文件异常，转换失败");
                }
                App.converterClass.GetNumFilePagesEx(FileHandle, ref pagesCount);
                // A multi-page file is refused here with a message naming the file, and the
                // filtered catch below lets it reach the caller.
                if (pagesCount > 1)
                {
                    throw new Exception("文件\"" + Path.GetFileName(srcFilePath) + "\"转换失败," + "只支持单页PDF转蓝");
                }
                // Renders page 0 with ConvertFileEx, which takes one argument fewer than
                // ConvertFileEx2, using MidColor (8) rather than HighColor.
                App.converterClass.ConvertFileEx(FileHandle, tmpSaveImagePath, "PNG", 0, 1.0f, (int)ColorMode.MidColor, 196);
                App.converterClass.CloseFileEx(FileHandle);
                FileHandle = -1;
                // The image is copied into memory and disposed before the bitmap is built. GDI+
                // keeps a file loaded by Image.FromFile open until disposal, so without this copy
                // saving back to the same PNG path would fail.
                MemoryStream ms = new MemoryStream();
                Image img = Image.FromFile(tmpSaveImagePath);
                img.Save(ms, img.RawFormat);
                img.Dispose();
                Bitmap bpImage = new Bitmap(ms);

                // Pixels matching Color.Black are replaced by the colour with RGB values 24, 90
                // and 189, using ConvertHelper.ReplaceColor. The edited bitmap overwrites the
                // intermediate PNG.
                Bitmap bitmap = ConvertHelper.ReplaceColor(bpImage, Color.Black, Color.FromArgb(24, 90, 189));
                bitmap.Save(tmpSaveImagePath);

                bitmap.Dispose();
                ms.Dispose();
                double x = 0;
                double y = 0;
                double w = 0;
                double h = 0;
                // Reads page 0's dimensions from the original PDF, so the rebuilt PDF page gets
                // the source page's width and height rather than the bitmap's pixel size.
                App.converterClass.GetFileDimensions(oriPath, 0, ref x, ref y, ref w, ref h);

                try
                {
                    // ConvertHelper.MadePdf builds the output PDF from the recoloured PNG at the
                    // width and height read above, cast to float.
                    ConvertHelper.MadePdf(tmpSaveImagePath, dstFilePath, (float)w, (float)h);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                if (File.Exists(tmpSaveImagePath))
                {
                    File.Delete(tmpSaveImagePath);
                }
                // The converter writes an optimised copy under the output name with "Optimize"
                // appended. The unoptimised file is then deleted, and the copy is renamed to the
                // output name.
                App.converterClass.PDFOptimize(dstFilePath, dstFilePath + "Optimize", 300, 300, 0, 0);
                if (File.Exists(dstFilePath))
                {
                    File.Delete(dstFilePath);

                }
                //如果没有权限则去页眉
                if (App.g_ToolPermission == false)
                {
                    // Without permission, the watermark is written in place, with the same path
                    // given as both source and destination.
                    SetMark(dstFilePath + "Optimize", dstFilePath + "Optimize", "ixmero", 0.6f);
                }

                // The rename only succeeds because the unoptimised dstFilePath was deleted above,
                // since File.Move does not overwrite.
                File.Move(dstFilePath + "Optimize", dstFilePath);

            }
            // A multi-page file stops only at the single-page refusal above, which keeps its own
            // message.
            catch (Exception) when (pagesCount <= 1)
            {
                throw new Exception(oriPath + "文件可能已加密或已损坏，打开文件失败");
            }
            finally
            {
                if (FileHandle == 0)
                {
                    App.converterClass.CloseFileEx(FileHandle);
                }
            }

        }

        /// <summary>
        /// Pdf加密
        /// </summary>
        /// <param name="srcFilePath"></param>
        /// <param name="targetPath"></param>
        /// <param name="sourceRootPath"></param>
        public void PdfEncrypt(string srcFilePath, string targetPath, string sourceRootPath, string pwd)
        {

            // Mirrors the folder from srcFilePath directly. There is no permission copy, no handle
            // and no try block, so converter exceptions reach the caller unchanged.
            string tmpTargetPath = targetPath;
            if (!string.IsNullOrEmpty(sourceRootPath) && Path.GetDirectoryName(srcFilePath).Contains(sourceRootPath))
            {
                tmpTargetPath += Path.GetDirectoryName(srcFilePath).Replace(sourceRootPath, "");
            }
            if (!Directory.Exists(tmpTargetPath))
            {
                Directory.CreateDirectory(tmpTargetPath);
            }
            string dstFilePath = Path.Combine(tmpTargetPath, Path.GetFileNameWithoutExtension(srcFilePath) + ".pdf");
            // pwd is passed as the first password argument, along with an empty string and the
            // fixed value 3900. The output name keeps the source base name.
            App.converterClass.PDFEncrypt(srcFilePath, dstFilePath, pwd, "", 3900);
        }


        /// <summary>
        /// 页眉处理
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="savePath"></param>
        /// <param name="mark"></param>
        /// <param name="MarkFillOpacity"></param>
        private void SetMark(string filePath, string savePath, string mark = "ixmero", float MarkFillOpacity = 0.6f)
        {
            // The default values match those passed by every caller in this class. The permission
            // flag is always added from App, so callers cannot override it.
            ConvertHelper.SetWatermark(filePath, savePath, mark, App.g_ToolPermission, MarkFillOpacity);
        }

        /// <summary>
        /// Builds a new bitmap of the same size. Each output red, green and blue channel is 0.3R +
        /// 0.59G + 0.11B of the source pixel, and alpha is copied. For example, the pixel (200,
        /// 100, 50) becomes about 124.5 in all three channels. The original is left unchanged.
        /// </summary>
        public Bitmap MakeGrayscale(Bitmap original)
        {
            //create a blank bitmap the same size as original
            Bitmap newBitmap = new Bitmap(original.Width, original.Height);

            //get a graphics object from the new image
            Graphics g = Graphics.FromImage(newBitmap);

            //create the grayscale ColorMatrix
            System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix(
               new float[][]
               {
                    new float[] {.3f, .3f, .3f, 0, 0},
                    new float[] {.59f, .59f, .59f, 0, 0},
                    new float[] {.11f, .11f, .11f, 0, 0},
                    new float[] {0, 0, 0, 1, 0},
                    new float[] {0, 0, 0, 0, 1}
               });

            //create some image attributes
            ImageAttributes attributes = new ImageAttributes();

            //set the color matrix attribute
            attributes.SetColorMatrix(colorMatrix);

            //draw the original image on the new image
            //using the grayscale color matrix
            g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
               0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);

            //dispose the Graphics object
            g.Dispose();
            attributes.Dispose();
            // The caller owns the returned bitmap and must dispose it. The Graphics and
            // ImageAttributes objects were already disposed above, but the bitmap itself stays
            // valid.
            return newBitmap;
        }

    }
}
