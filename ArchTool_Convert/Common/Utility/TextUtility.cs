/*
 * Shortens text longer than a limit and appends a suffix.
 */
namespace ArchTool_Convert.Common.Utility
{
    public static class TextUtility
    {
        /// <summary>
        /// 超过指定长度的文本截断并加上结尾（如"..."）
        /// </summary>
        public static string StringTruncat(string text, int length, string end)
        {
            if (string.IsNullOrEmpty(text) || text.Length <= length)
            {
                return text;
            }
            // For example, "abcdef" with length 4 and "..." gives "abcd..."; the suffix adds to
            // the length.
            return text.Substring(0, length) + end;
        }
    }
}
