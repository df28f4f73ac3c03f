/*
 * Holds a found file's name with extension and its full path.
 */
namespace ArchTool_Convert.Model
{
    /// <summary>
    /// 文件信息
    /// </summary>
    public class FileInformation
    {
        public string FileName { get; set; }

        public string FilePath { get; set; }
    }
}
