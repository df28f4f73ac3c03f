/*
 * Paints a button as a rounded rectangle filled with BackColor, with an optional image and white
 * centered text, and recolors it from a private mouse state. The mouse overrides set that state
 * and call Invalidate, and OnPaint reads it on the next repaint. Enter, Hover and MouseUp select
 * Hover, a left MouseDown selects Click, and Leave returns to None. A disabled button is painted
 * gray in every state.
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
    /// BlueButton组件
    /// </summary>
    public class BlueButton : System.Windows.Forms.Button
    {

        /// <summary>
        /// Horizontal shift in pixels added to the centered text position; a positive value moves
        /// the text right. The setter only stores the value, so a change shows on the next repaint.
        /// </summary>
        [DescriptionAttribute("文字边距"), CategoryAttribute("自定义")]
        public int TextLeftPadding
        {
            get { return textLeftPadding; }
            set { textLeftPadding = value; }
        }

        #region 私有变量
        System.Drawing.Imaging.ImageAttributes imgattr = new System.Drawing.Imaging.ImageAttributes();
        MouseActionType mouseActionType;
        int textLeftPadding = 0;
        /// <summary>
        /// Recreated at each paint to the size of the filled area, with the previous bitmap
        /// disposed first; Dispose frees the last one.
        /// </summary>
        Bitmap btnbmp;
        Rectangle btnrc;
        #endregion
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public BlueButton()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Start in the resting look. The style flags give all drawing to OnPaint, skip the
            // separate background erase and render offscreen to avoid flicker.
            mouseActionType = MouseActionType.None;
            //缓冲重绘
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.Font = new Font("微软雅黑", 13, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.ForeColor = Color.White;
            this.BackColor = this.BackColor;
            base.Size = new Size(110, 32);
        }

        /// <summary>
        /// Builds a closed rounded-rectangle outline clockwise from the top-left. r is the side of
        /// each corner arc's bounding square, so the visible radius is r/2: with r = 6 the corners
        /// curve over 3 pixels. The path joins consecutive arcs with straight edges, and
        /// CloseFigure adds the left edge.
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
            // Clearing to ButtonFace matters because the hover and click fills use alpha 200, so
            // they blend with it.
            Graphics g = pe.Graphics;
            g.Clear(SystemColors.ButtonFace);
            int transY = 2;
            var UserAreaColor = this.BackColor;
            switch (mouseActionType)
            {
                case MouseActionType.None:
                    UserAreaColor = this.BackColor;
                    break;
                case MouseActionType.Hover:
                    UserAreaColor = Color.FromArgb(200, this.BackColor.R, this.BackColor.G, this.BackColor.B);
                    this.Cursor = Cursors.Hand;
                    break;
                case MouseActionType.Click:
                    UserAreaColor = Color.FromArgb(200, this.BackColor.R, this.BackColor.G, this.BackColor.B);
                    // Click uses the hover tint and moves the text one pixel below its resting
                    // offset of 2.
                    transY = 3;
                    break;
            }
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Checked after the switch, so gray wins over any mouse state.
            if (!Enabled)
            {
                UserAreaColor = Color.Gray;
            }
            // For a 110x32 client area the fill covers (0,0,108,31).
            Rectangle lcAreaRect = new Rectangle(0, 0, this.ClientSize.Width - 2, this.ClientSize.Height - 1);
            using GraphicsPath areaPath = GetGraphicsPath(lcAreaRect, 6);
            using Brush brush = new LinearGradientBrush(lcAreaRect, UserAreaColor, UserAreaColor, LinearGradientMode.Vertical);
            g.FillPath(brush, areaPath);
            btnrc = new Rectangle(lcAreaRect.Location, lcAreaRect.Size);
            btnbmp?.Dispose();
            btnbmp = new Bitmap(btnrc.Width, btnrc.Height);
            // Drawn after the fill and before the text, so the text overlays the image.
            if (this.Image != null)
                g.DrawImage(this.Image, new PointF(this.Padding.Left, (this.Height - this.Image.Height) / 2));
            using Brush brushFront = new SolidBrush(Color.FromArgb(255, 255, 255));
            var stringSize = g.MeasureString(this.Text, this.Font);
            // Text is drawn in white whatever ForeColor holds. For the 108x31 area, x = padding +
            // 54 - width/2 and y = 15 - height/2 + transY, using integer halves of the rectangle.
            g.DrawString(this.Text, this.Font, brushFront, lcAreaRect.Location.X + textLeftPadding + lcAreaRect.Width / 2 - stringSize.Width / 2, lcAreaRect.Location.Y + lcAreaRect.Height / 2 - stringSize.Height / 2 + transY);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // 检查是否是鼠标左键按下事件。
            if (mevent.Button == MouseButtons.Left)
            {
                // Only the left button gives the pressed look, but base.OnMouseDown runs for every
                // button.
                mouseActionType = MouseActionType.Click;
                this.Invalidate();
            }
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // Any button release returns to Hover, since the pointer is still over the control.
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
            mouseActionType = MouseActionType.None;
            this.Invalidate();
            base.OnMouseLeave(e);
        }

        //枚举定义
        enum MouseActionType
        {
            None,               //无动作
            Hover,              //鼠标悬停
            Click               //鼠标单击
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer container and the last paint bitmap are released only on explicit
            // disposal.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
                btnbmp?.Dispose();
            }
            base.Dispose( disposing );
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
