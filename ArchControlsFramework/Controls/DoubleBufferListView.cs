using System.Windows.Forms;

namespace ArchControlsFramework.Controls
{
    /// <summary>
    /// 双缓冲 ListView，避免自绘时闪烁
    /// </summary>
    public class DoubleBufferListView : ListView
    {
        public DoubleBufferListView()
        {
            //缓冲重绘
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            this.UpdateStyles();
        }
    }
}
