/*
 * Lists the operations the converter can perform, with NONE as the unselected default.
 */
namespace ArchTool_Convert.Model.Enum
{
    /// <summary>
    /// 转换类型
    /// </summary>
    public class ConvertTypeEnum
    {
        public enum ConvertType
        {
            /// <summary>
            /// 未选择操作（默认值）
            /// </summary>
            NONE = 0,
            /// <summary>
            /// Later members take consecutive values from 1, so inserting one renumbers the rest;
            /// ConvertTypeUtility treats all but NONE, DWF2PDF and DWF2PNG as PDF input.
            /// </summary>
            PDF2DWF,
            PDF2PNG,
            PDF2TIFF,
            PDF2DXF,
            PDF2PLT,
            PDF2SVG,
            PDF2GBR,
            DWF2PDF,
            DWF2PNG,
            PDF_MERGE,
            PDF_SPLIT,
            PDF_BLUR,
            PDF_BINARIZATION,
            PDF_BLACK2BLUE,
            PDF_MARK,
            PDF_DEVECT,
            PDF_ROTATION,
            PDF_ENC
        }
    }
}
