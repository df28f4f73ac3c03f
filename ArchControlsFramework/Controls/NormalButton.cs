/*
 * Paints a button with a thin rounded border, an optional image and centered text in ForeColor.
 * The mouse overrides store Hover, Click or None and call Invalidate. OnPaint then fills with
 * BackColor at rest or a fixed near-white on hover, and lowers the text one pixel while pressed.
 * DrawBorder fills through the static GetRoundRectPath4radius and outlines with its own path built
 * with the same radius.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ArchControlsFramework.Controls
{
    /// <summary>
    /// NormalButton组件
    /// </summary>
    public class NormalButton : Button
    {
        //枚举定义
        enum MouseActionType
        {
            None,               //无动作
            Hover,              //鼠标悬停
            Click               //鼠标单击
        }

        /// <summary>
        /// Horizontal shift in pixels added to the centered text; the setter only stores it, so a
        /// change shows on the next repaint.
        /// </summary>
        [DescriptionAttribute("文字边距"), CategoryAttribute("自定义")]
        public int TextLeftPadding
        {
            get { return textLeftPadding; }
            set { textLeftPadding = value; }
        }

        /// <summary>
        /// The DefaultValue matches the field's initial 229,229,229, so the designer treats that
        /// color as unchanged. The setter does not repaint.
        /// </summary>
        [DescriptionAttribute("边框颜色"), CategoryAttribute("自定义"), DefaultValue(typeof(Color), "229,229, 229")]
        public Color BorderColor
        {
            get
            {
                return borderColor;
            }
            set
            {
                borderColor = value;
            }
        }

        #region 私有变量
        System.Drawing.Imaging.ImageAttributes imgattr = new System.Drawing.Imaging.ImageAttributes();
        MouseActionType mouseActionType;
        /// <summary>
        /// Pen width of the border outline in pixels.
        /// </summary>
        float borderSize = 1;
        int textLeftPadding = 0;
        Color borderColor = Color.FromArgb(229, 229, 229);
        #endregion
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public NormalButton()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            mouseActionType = MouseActionType.None;
            //缓冲重绘
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.Font = new Font("微软雅黑", 13, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.ForeColor = Color.Black;
            this.BackColor = Color.FromArgb(255, 255, 255);
            base.Size = new Size(110, 32);
        }
        /// <summary>
        /// Closed rounded rectangle, clockwise from the top-left; r is each corner arc's
        /// bounding-square side, so with r = 6 the visible radius is 3 pixels.
        /// </summary>
        GraphicsPath GetGraphicsPath(Rectangle rc, int r)
        {
            var X = rc.X;
            var Y = rc.Y;
            var Width = rc.Width;
            var Height = rc.Height;
            GraphicsPath path = new GraphicsPath();
            path.AddArc(X, Y, r, r, 180, 90);
            path.AddArc(X + Width - r, Y, r, r, 270, 90);
            path.AddArc(X + Width - r, Y + Height - r, r, r, 0, 90);
            path.AddArc(X, Y + Height - r, r, r, 90, 90);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// 绘制表面
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics g = pe.Graphics;
            // Clearing first means any pixel left outside the rounded fill shows ButtonFace.
            g.Clear(SystemColors.ButtonFace);
            var UserAreaColor = this.BackColor;
            int transY = 2;
            switch (mouseActionType)
            {
                case MouseActionType.None:
                    UserAreaColor = this.BackColor;
                    break;
                case MouseActionType.Hover:
                    // Hover ignores BackColor and always uses this fixed near-white.
                    UserAreaColor = Color.FromArgb(248, 249, 250);
                    this.Cursor = Cursors.Hand;
                    break;
                // Click keeps the BackColor fill chosen before the switch and only lowers the text
                // from offset 2 to 3.
                case MouseActionType.Click:
                    transY = 3;
                    break;
            }
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Full client area; DrawBorder trims the fill and outline to fit inside it.
            Rectangle btnrc = new Rectangle(0, 0, this.ClientSize.Width, this.ClientSize.Height);
            DrawBorder(pe, btnrc, UserAreaColor);
            if (this.Image != null)
                g.DrawImage(this.Image, new PointF(this.Padding.Left, (this.Height - this.Image.Height) / 2));
            using Brush brushFront = new SolidBrush(ForeColor);
            var stringSize = g.MeasureString(this.Text, this.Font);
            // For 110x32, x = padding + 55 - textWidth/2 and y = 16 - textHeight/2 + transY, with
            // integer halves of the rectangle.
            g.DrawString(this.Text, this.Font, brushFront, btnrc.Location.X + textLeftPadding + btnrc.Width / 2 - stringSize.Width / 2, btnrc.Location.Y + btnrc.Height / 2 - stringSize.Height / 2 + transY);
        }

        /// <summary>
        /// 绘制圆角
        /// </summary>
        /// <param name="x">x坐标</param>
        /// <param name="y">y坐标</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <param name="radius">半径</param>
        public static GraphicsPath GetRoundRectPath4radius(float x, float y, float width, float height, float radius)
        {
            // width and height act as the right and bottom coordinates rather than sizes added to
            // x and y. With (0,0,108,31,6) the corner boxes start at x 0 and 102 and at y 0 and
            // 25, so the shape spans 0..108 by 0..31.
            GraphicsPath path = new GraphicsPath();
            path.AddArc(x, y, radius, radius, 180, 90);
            path.AddArc(width - radius, y, radius, radius, 270, 90);
            path.AddArc(width - radius, height - radius, radius, radius, 0, 90);
            path.AddArc(x, height - radius, radius, radius, 90, 90);
            path.CloseAllFigures();
            return path;
        }

        /// <summary>
        /// Fills first and then strokes the outline, so the pen line stays on top of the fill.
        /// </summary>
        private void DrawBorder(PaintEventArgs pe, Rectangle rc, Color clr)
        {
            // radius is the side of each corner arc box, and b trims one pixel off the right and
            // bottom.
            int radius = 6;
            int b = 1;
            Graphics g = pe.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using Brush fillBrush = new LinearGradientBrush(rc, clr, clr, LinearGradientMode.Vertical);
            using GraphicsPath fillPath = NormalButton.GetRoundRectPath4radius(rc.X, rc.Y, rc.Width - 2, rc.Height - b, radius);
            g.FillPath(fillBrush, fillPath);
            using Pen p = new Pen(BorderColor, borderSize);
            using GraphicsPath path = new GraphicsPath();
            // For 110x32 the right corner boxes start at x 103 and the bottom ones at y 25. The
            // outline therefore spans 0..109 by 0..31, one pixel further right than the fill. It
            // stays inside the client area with the 1-pixel pen.
            path.AddArc(rc.X, rc.Y, radius, radius, 180, 90);
            path.AddArc(rc.Right - radius - b, rc.Y, radius, radius, 270, 90);
            path.AddArc(rc.Right - radius - b, rc.Bottom - radius - b, radius, radius, 0, 90);
            path.AddArc(rc.X, rc.Bottom - radius - b, radius, radius, 90, 90);
            path.CloseFigure();
            g.DrawPath(p, path);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // 检查是否是鼠标左键按下事件。
            if (mevent.Button == MouseButtons.Left)
            {
                // Only the left button gives the pressed look; base.OnMouseDown still runs for
                // every button.
                mouseActionType = MouseActionType.Click;
                this.Invalidate();
            }
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // Any release returns to Hover, since the pointer is still over the control.
            mouseActionType = MouseActionType.Hover;
            this.Invalidate();
            base.OnMouseUp(mevent);
        }

        protected override void OnMouseHover(EventArgs e)
        {
            mouseActionType = MouseActionType.Hover;
            this.Invalidate();
            base.OnMouseHover(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            mouseActionType = MouseActionType.Hover;
            this.Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Leaving restores the BackColor fill.
            mouseActionType = MouseActionType.None;
            this.Invalidate();
            base.OnMouseLeave(e);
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
