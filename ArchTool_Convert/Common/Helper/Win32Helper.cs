using System;
using System.Runtime.InteropServices;

namespace ArchTool_Convert.Common.Helper
{
    /// <summary>
    /// 窗体拖动所用的user32调用（仅Windows下可用）
    /// </summary>
    public static class Win32Helper
    {
        /// <summary>
        /// Binding happens at the first call, so this class loads anywhere. Only calling it fails
        /// off Windows.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
    }
}
