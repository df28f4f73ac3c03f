/*
 * Appends each error message with a timestamp to error.log in the application's base directory,
 * creating the file on first use.
 */
using System;
using System.IO;

namespace ArchTool_Convert.Common
{
    public static class LogUtility
    {
        /// <summary>
        /// Shared by all callers so concurrent writes never interleave lines.
        /// </summary>
        private static readonly object locker = new object();

        /// <summary>
        /// 将错误信息连同时间追加到程序目录下的日志文件
        /// </summary>
        public static void errorWrite(string message)
        {
            lock (locker)
            {
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "error.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
            }
        }
    }
}
