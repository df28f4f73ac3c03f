using System.Windows.Forms;

namespace ArchTool_Convert.Common.Helper
{
    public static class ControlHelper
    {
        /// <summary>
        /// 冻结/解冻控件的布局与绘制（不调用Win32，Mono下同样可用）
        /// </summary>
        public static void FreezeControl(Control control, bool freeze)
        {
            if (freeze)
            {
                control.SuspendLayout();
            }
            else
            {
                control.ResumeLayout(true);
                control.Invalidate(true);
            }
        }
    }
}
