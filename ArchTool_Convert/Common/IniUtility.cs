using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ArchTool_Convert.Common
{
    /// <summary>
    /// ini文件读写（纯托管代码，不调用kernel32；节名和键名不区分大小写）
    /// </summary>
    public static class IniUtility
    {
        /// <summary>
        /// 读取[section]中key的值，没有该键或文件时返回def
        /// </summary>
        public static string Read(string section, string key, string def, string path)
        {
            // A missing file reads as def for every key.
            if (!File.Exists(path))
            {
                return def;
            }
            // The whole file is read again on every call.
            List<string> lines = File.ReadAllLines(path, Encoding.UTF8).ToList();
            int index = FindKey(lines, section, key, out _);
            // The value is everything after the first '=', trimmed. For example, "path = a=b "
            // gives "a=b".
            return index < 0 ? def : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// 写入[section]中key的值，没有则新增，其它内容保持不变
        /// </summary>
        public static void Write(string section, string key, string value, string path)
        {
            List<string> lines = File.Exists(path) ? File.ReadAllLines(path, Encoding.UTF8).ToList() : new List<string>();
            int index = FindKey(lines, section, key, out int sectionEnd);
            if (index >= 0)
            {
                // Keeps the key and spacing before '=' as written. The new value is stored as
                // given, without trimming.
                lines[index] = lines[index].Substring(0, lines[index].IndexOf('=') + 1) + value;
            }
            else if (sectionEnd >= 0)
            {
                // The key goes after the last non-blank line of the section, so blank lines before
                // the next section stay below it.
                lines.Insert(sectionEnd, key + "=" + value);
            }
            else
            {
                // A missing section is added at the end of the file.
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            // The file is written as UTF-8 without BOM. Reading with UTF8 also accepts a file that
            // has a BOM.
            File.WriteAllLines(path, lines, new UTF8Encoding(false));
        }

        /// <summary>
        /// 文件不存在时创建目录和空文件
        /// </summary>
        public static void InitIniFile(string path)
        {
            if (!File.Exists(path))
            {
                // GetFullPath gives a bare file name a real directory. Otherwise GetDirectoryName
                // would return an empty string.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                File.WriteAllText(path, "");
            }
        }

        /// <summary>
        /// 返回键所在行（没有为-1）；sectionEnd为该节最后一个非空行之后的位置（没有该节为-1）
        /// </summary>
        private static int FindKey(List<string> lines, string section, string key, out int sectionEnd)
        {
            sectionEnd = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                // A repeated section header is searched too. The first matching key wins.
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection)
                    {
                        sectionEnd = i + 1;
                    }
                }
                else if (inSection && line.Length > 0)
                {
                    sectionEnd = i + 1;
                    int eq = line.IndexOf('=');
                    // eq > 0 skips lines that start with '='. Non-blank lines without a key still
                    // move sectionEnd.
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
    }
}
