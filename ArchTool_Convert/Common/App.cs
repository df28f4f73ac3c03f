using ArchTool_Convert.Model.Responses;
using DocConverter;

namespace ArchTool_Convert.Common
{
    /// <summary>
    /// 程序全局状态
    /// </summary>
    public static class App
    {
        /// <summary>
        /// 转换器（全局唯一）
        /// </summary>
        public static ConverterClass converterClass = new ConverterClass();

        /// <summary>
        /// 工具授权，仅授权检查通过后为true
        /// </summary>
        public static bool g_ToolPermission = false;

        /// <summary>
        /// 当前登录用户
        /// </summary>
        public static UserInfo g_UserInfo;

        /// <summary>
        /// 当前登录令牌
        /// </summary>
        public static string g_curToken = string.Empty;

        /// <summary>
        /// 当前用户配置文件路径，登录后设置
        /// </summary>
        public static string g_strIniPath;
    }
}
