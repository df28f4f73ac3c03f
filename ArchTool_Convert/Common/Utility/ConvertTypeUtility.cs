/*
 * Maps a conversion type to the extension of the files it reads: DWF conversions read "dwf", NONE
 * reads nothing, and every other type reads "pdf".
 */
using ArchTool_Convert.Model.Enum;

namespace ArchTool_Convert.Common.Utility
{
    public static class ConvertTypeUtility
    {
        /// <summary>
        /// 根据转换类型获取源文件类型：读取PDF的操作为"pdf"，DWF转换为"dwf"，其他为空
        /// </summary>
        public static string GetSrcFileType(ConvertTypeEnum.ConvertType type)
        {
            switch (type)
            {
                case ConvertTypeEnum.ConvertType.NONE:
                    return string.Empty;
                case ConvertTypeEnum.ConvertType.DWF2PDF:
                case ConvertTypeEnum.ConvertType.DWF2PNG:
                    return "dwf";
                // Any value not listed above, such as PDF_MERGE or PDF2PNG, lands here.
                default:
                    return "pdf";
            }
        }
    }
}
