/*
 * Paints a flat button: BackColor fills the client area, a short bar in LineColor marks one edge
 * as chosen by Direction, and Text is centered in TextColor. OnPaint never reads the mouse state,
 * so the look does not change on hover or click.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ArchControlsFramework.Controls
{
    /// <summary>
    /// UnderLineButton组件
    /// </summary>
    public class UnderLineButton : Button
    {
        enum MouseActionType
        {
            None,               //无动作
            Hover,              //鼠标悬停
            Click               //鼠标单击
        }

        /// <summary>
        /// Only 2 (vertical bar on the right edge) and 3 (horizontal bar on the bottom, the
        /// default) draw a bar. Any other value leaves the path empty, so no bar appears. The
        /// setters here only store values, and a change shows on the next repaint.
        /// </summary>
        [DescriptionAttribute("下划线方向"), CategoryAttribute("自定义")]
        public int Direction
        {
            get { return nDirection; }
            set { nDirection = value; }
        }

        [DescriptionAttribute("下划线颜色"), CategoryAttribute("自定义")]
        public Color LineColor
        {
            get { return cLineColor; }
            set { cLineColor = value; }
        }

        [DescriptionAttribute("文字颜色"), CategoryAttribute("自定义")]
        public Color TextColor
        {
            get { return cTextColor; }
            set { cTextColor = value; }
        }

        private ImageAttributes imgattr = new ImageAttributes();
        private MouseActionType mouseActionType;
        private int nDirection = 3;
        private Color cLineColor = Color.White;
        /// <summary>
        /// OnPaint draws the text with this color, not with ForeColor.
        /// </summary>
        private Color cTextColor = ColorTranslator.FromHtml("#595959");

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public UnderLineButton()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            mouseActionType = MouseActionType.None;
            //缓冲重绘
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.Font = new Font("微软雅黑", 14, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            nDirection = Direction;
            this.ForeColor = ColorTranslator.FromHtml("#595959");
            base.Size = new Size(110, 32);
        }

        /// <summary>
        /// Returns a one-rectangle path for the accent bar, or an empty path when Direction is
        /// neither 2 nor 3.
        /// </summary>
        GraphicsPath GetGraphicsPath(Rectangle rc)
        {
            var X = rc.X;
            var Y = rc.Y;
            var Width = rc.Width;
            var Height = rc.Height;
            GraphicsPath path = new GraphicsPath();
            if (nDirection == 2)
            {
                // A 2-pixel bar on the middle half of the right edge: for 110x32 it is x 108, y 8,
                // height 16.
                path.AddRectangle(new RectangleF(X + Width - 2, Y + Height / 4, 2, Height / 2));
            }
            else if (nDirection == 3)
            {
                // A 2-pixel bar on the middle third of the bottom edge: for 110x32, 110/3 gives
                // 36, so the bar is x 36, y 30, width 36.
                path.AddRectangle(new RectangleF(X + Width / 3, Y + Height - 2, Width / 3, 2));
            }
            return path;
        }

        /// <summary>
        /// 绘制表面
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics g = pe.Graphics;
            g.Clear(SystemColors.ButtonFace);
            Rectangle btnrc = new Rectangle(0, 0, this.ClientSize.Width, this.ClientSize.Height);
            using Brush backBrush = new SolidBrush(this.BackColor);
            // BackColor covers the whole client area, then the bar and text go on top.
            g.FillRectangle(backBrush, btnrc);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using Brush lineBrush = new SolidBrush(LineColor);
            using GraphicsPath path = GetGraphicsPath(btnrc);
            g.FillPath(lineBrush, path);
            using Brush brushFront = new SolidBrush(TextColor);
            var stringSize = g.MeasureString(this.Text, this.Font);
            // Centered with no vertical offset.
            g.DrawString(this.Text, this.Font, brushFront, btnrc.Location.X + btnrc.Width / 2 - stringSize.Width / 2, btnrc.Location.Y + btnrc.Height / 2 - stringSize.Height / 2);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
