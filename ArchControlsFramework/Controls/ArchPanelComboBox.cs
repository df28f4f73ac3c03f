using System.Drawing;
using System.Windows.Forms;

namespace ArchControlsFramework.Controls
{
    /// <summary>
    /// 带边框的下拉框，下拉框本身为 combox.cb_sel
    /// </summary>
    public class ArchPanelComboBox : ThemePanels
    {
        /// <summary>
        /// 内部下拉框容器
        /// </summary>
        public readonly ArchComboBox combox = new ArchComboBox();

        public ArchPanelComboBox()
        {
            this.BackColor = Color.White;
            this.Padding = new Padding(1);
            combox.Dock = DockStyle.Fill;
            this.Controls.Add(combox);
            base.Size = new Size(118, 30);
        }
    }

    /// <summary>
    /// 下拉框容器，下拉框垂直居中
    /// </summary>
    public class ArchComboBox : UserControl
    {
        public readonly ComboBox cb_sel = new ComboBox();

        public ArchComboBox()
        {
            //缓冲重绘
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.BackColor = Color.White;
            cb_sel.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_sel.FlatStyle = FlatStyle.Flat;
            cb_sel.Font = new Font("微软雅黑", 13, FontStyle.Regular, GraphicsUnit.Pixel);
            cb_sel.ForeColor = ColorTranslator.FromHtml("#595959");
            cb_sel.BackColor = Color.White;
            this.Controls.Add(cb_sel);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            cb_sel.SetBounds(4, (ClientSize.Height - cb_sel.Height) / 2, ClientSize.Width - 8, cb_sel.Height);
        }
    }
}
