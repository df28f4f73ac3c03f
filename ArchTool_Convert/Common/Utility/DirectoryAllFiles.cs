/*
 * Walks a directory tree depth-first and collects every file with a given extension into one
 * static list that every call, recursive ones included, appends to, so the caller must clear it
 * before each search.
 */
using ArchTool_Convert.Model;
using System.Collections.Generic;
using System.IO;

namespace ArchTool_Convert.Common.Utility
{
    public static class DirectoryAllFiles
    {
        /// <summary>
        /// 查找结果，调用方在每次查找前清空
        /// </summary>
        public static List<FileInformation> FileList = new List<FileInformation>();

        /// <summary>
        /// 将目录及其所有子目录中指定扩展名（如".pdf"）的文件加入FileList并返回
        /// </summary>
        public static List<FileInformation> GetAllFilesByType(DirectoryInfo dir, string extension)
        {
            foreach (FileInfo file in dir.GetFiles())
            {
                // Ignores case, so ".PDF" matches ".pdf"; the extension must include the dot, as
                // FileInfo.Extension does.
                if (string.Equals(file.Extension, extension, System.StringComparison.OrdinalIgnoreCase))
                {
                    FileList.Add(new FileInformation { FileName = file.Name, FilePath = file.FullName });
                }
            }
            foreach (DirectoryInfo subDir in dir.GetDirectories())
            {
                // The returned list is discarded because it is the same shared list.
                GetAllFilesByType(subDir, extension);
            }
            return FileList;
        }
    }
}
