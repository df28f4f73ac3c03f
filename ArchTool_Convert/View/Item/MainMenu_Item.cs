/*
 * A clickable menu tile: it paints a caption centred in a band along its bottom and, for three
 * exact caption strings, an icon above it. Pointer enter and leave swap the back colour between
 * two blues, and a resize repaints so the caption band follows the new width. A font-fitting
 * helper scales a font to fit a given size.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using ArchTool_Convert.Properties;

namespace ArchTool_Convert.View.Item
{
    public partial class MainMenu_Item : UserControl
    {
        /// <summary>
        /// Caption given to the constructor; Paint compares it to fixed strings to choose the icon.
        /// </summary>
        private string sName = string.Empty;
        #region 方式二：按控件的大小的大小和标签的大小比例得出动态的标签字体大小
        public MainMenu_Item(string name)
        {
            InitializeComponent();
            sName = name;
        }


        /// <summary>
        /// 自定义菜单栏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainMenu_Item_Paint(object sender, PaintEventArgs e)
        {
            //Graphics - 定义绘图图面和提供将对象绘制到该图面上的方法
            Graphics g = e.Graphics;

            //Font - 定义特定文本格式
            Font drawFont = this.Font;

            //Brush - 定义用于填充图形形状（如矩形、椭圆、扇形、多边形和封闭路径）的对象
            using Brush drawBrush = new SolidBrush(Color.White);

            //StringFormat - 封装文本布局信息（如对齐、文本显示方向和文本压缩）和显示操作（如省略号插入和国家标准 (National Standard) 替换）
            using StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;
            sf.Alignment = StringAlignment.Center;

            //文本呈现质量更高
            g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

            //绘制矩形 (x y定位坐标   width height 矩形宽 高)
            Rectangle R = new Rectangle(10, 55, this.Width - 20, 38);

            //DrawString - 在指定区域里绘制指定文本
            g.DrawString(sName, drawFont, drawBrush, R, sf);

            // Only exact matches get an icon; any other caption is drawn as text alone.
            if (sName == "PDF转换")
            {
                // The 40x40 box at x 42 spans 42 to 82, so on the default 125-pixel width it sits
                // centred above the caption band, which starts at y 55.
                g.DrawImage(Resources.pdfConvert, new RectangleF(new PointF(42f, 15f), new SizeF(40f, 40f)));
            }
            else if (sName == "CAD转换")
            {
                g.DrawImage(Resources.cadConvert, new RectangleF(new PointF(42f, 15f), new SizeF(40f, 40f)));
            }
            else if (sName == "PDF处理")
            {
                g.DrawImage(Resources.pdfOper, new RectangleF(new PointF(42f, 15f), new SizeF(40f, 40f)));
            }
        }

        /// <summary>
        /// The caption rectangle depends on Width, so a resize has to repaint.
        /// </summary>
        private void MainMenu_Item_Resize(object sender, EventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// 根据控件大小自适应标签大小,控件本身绑定大小事件
        /// </summary>
        /// <param name="g"></param>
        /// <param name="longString"></param>
        /// <param name="Rec"></param>
        /// <param name="PreferedFont"></param>
        /// <returns></returns>
        private Font FindFont(Graphics g, string longString, Size Rec, Font PreferedFont)
        {
            // Compute actual size, shrink if needed

            SizeF RealSize = g.MeasureString(longString, PreferedFont);

            // Rec's int dimension divided by a float gives a float ratio; if the text is 19 high
            // and the box is 38, this is 2.
            float HeightScaleRatio = Rec.Height / RealSize.Height;

            float WidthScaleRatio = Rec.Width / RealSize.Width;

            // The smaller ratio wins so the text fits both ways: a box of 105x38 and text of 60x19
            // give 1.75 and 2, so 1.75 is used, and a 12 font becomes 21.
            float ScaleRatio = (HeightScaleRatio < WidthScaleRatio) ? HeightScaleRatio : WidthScaleRatio;

            float ScaleFontSize = PreferedFont.Size * ScaleRatio;

            return new Font(PreferedFont.FontFamily, ScaleFontSize);
        }
        #endregion

        /// <summary>
        /// 控件鼠标移入移出事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainMenu_Item_MouseEnter(object sender, EventArgs e)
        {
            // While the back colour is #1561b5, hovering leaves it as it is.
            if (BackColor != ColorTranslator.FromHtml("#1561b5"))
            {
                BackColor = Color.FromArgb(57, 156, 252);
            }
        }

        private void MainMenu_Item_MouseLeave(object sender, EventArgs e)
        {
            if (BackColor != ColorTranslator.FromHtml("#1561b5"))
            {
                // #0784FF equals the initial back colour (7, 132, 255), so leaving the tile
                // restores its starting look.
                BackColor = ColorTranslator.FromHtml("#0784FF");
            }
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // MainMenu_Item
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(7, 132, 255);
            Cursor = Cursors.Hand;
            Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            ForeColor = Color.White;
            Name = "MainMenu_Item";
            Size = new Size(125, 94);
            Paint += MainMenu_Item_Paint;
            MouseEnter += MainMenu_Item_MouseEnter;
            MouseLeave += MainMenu_Item_MouseLeave;
            Resize += MainMenu_Item_Resize;
            ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
