using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ArchControlsFramework.Controls
{
    /// <summary>
    /// 自绘树：行背景、选中色、父节点展开/收起图标、分割线、提示图标
    /// </summary>
    public class TreeViewEx : TreeView
    {
        [DescriptionAttribute("是否自定义绘制"), CategoryAttribute("自定义")]
        public bool IsShowByCustomModel
        {
            get { return isShowByCustomModel; }
            set { isShowByCustomModel = value; Invalidate(); }
        }

        [DescriptionAttribute("是否显示提示"), CategoryAttribute("自定义")]
        public bool IsShowTip
        {
            get { return isShowTip; }
            set { isShowTip = value; Invalidate(); }
        }

        /// <summary>
        /// 键为节点文字（原样或去空格），值为提示文字
        /// </summary>
        [DescriptionAttribute("提示列表"), CategoryAttribute("自定义")]
        public Dictionary<string, string> LstTips
        {
            get { return lstTips; }
            set { lstTips = value ?? new Dictionary<string, string>(); Invalidate(); }
        }

        [DescriptionAttribute("节点背景色"), CategoryAttribute("自定义")]
        public Color NodeBackgroundColor
        {
            get { return nodeBackgroundColor; }
            set { nodeBackgroundColor = value; Invalidate(); }
        }

        [DescriptionAttribute("展开时的图标"), CategoryAttribute("自定义")]
        public Image NodeUpPic
        {
            get { return nodeUpPic; }
            set { nodeUpPic = value; Invalidate(); }
        }

        [DescriptionAttribute("收起时的图标"), CategoryAttribute("自定义")]
        public Image NodeDownPic
        {
            get { return nodeDownPic; }
            set { nodeDownPic = value; Invalidate(); }
        }

        [DescriptionAttribute("节点文字颜色"), CategoryAttribute("自定义")]
        public Color NodeForeColor
        {
            get { return nodeForeColor; }
            set { nodeForeColor = value; Invalidate(); }
        }

        [DescriptionAttribute("节点高度"), CategoryAttribute("自定义")]
        public int NodeHeight
        {
            get { return ItemHeight; }
            set { ItemHeight = value; }
        }

        [DescriptionAttribute("是否显示分割线"), CategoryAttribute("自定义")]
        public bool NodeIsShowSplitLine
        {
            get { return nodeIsShowSplitLine; }
            set { nodeIsShowSplitLine = value; Invalidate(); }
        }

        [DescriptionAttribute("选中节点背景色"), CategoryAttribute("自定义")]
        public Color NodeSelectedColor
        {
            get { return nodeSelectedColor; }
            set { nodeSelectedColor = value; Invalidate(); }
        }

        [DescriptionAttribute("选中节点文字颜色"), CategoryAttribute("自定义")]
        public Color NodeSelectedForeColor
        {
            get { return nodeSelectedForeColor; }
            set { nodeSelectedForeColor = value; Invalidate(); }
        }

        [DescriptionAttribute("分割线颜色"), CategoryAttribute("自定义")]
        public Color NodeSplitLineColor
        {
            get { return nodeSplitLineColor; }
            set { nodeSplitLineColor = value; Invalidate(); }
        }

        [DescriptionAttribute("父节点是否可选中"), CategoryAttribute("自定义")]
        public bool ParentNodeCanSelect
        {
            get { return parentNodeCanSelect; }
            set { parentNodeCanSelect = value; }
        }

        [DescriptionAttribute("提示文字字体"), CategoryAttribute("自定义")]
        public Font TipFont
        {
            get { return tipFont; }
            set { tipFont = value; Invalidate(); }
        }

        [DescriptionAttribute("提示背景图"), CategoryAttribute("自定义")]
        public Image TipImage
        {
            get { return tipImage; }
            set { tipImage = value; Invalidate(); }
        }

        #region 私有变量
        bool isShowByCustomModel = true;
        bool isShowTip = false;
        Dictionary<string, string> lstTips = new Dictionary<string, string>();
        Color nodeBackgroundColor = Color.WhiteSmoke;
        Image nodeUpPic;
        Image nodeDownPic;
        Color nodeForeColor = Color.FromArgb(62, 62, 62);
        bool nodeIsShowSplitLine = false;
        Color nodeSelectedColor = Color.FromArgb(218, 235, 254);
        Color nodeSelectedForeColor = Color.FromArgb(7, 132, 255);
        Color nodeSplitLineColor = Color.FromArgb(232, 232, 232);
        bool parentNodeCanSelect = true;
        Font tipFont = new Font("微软雅黑", 12, FontStyle.Regular, GraphicsUnit.Pixel);
        Image tipImage;
        #endregion

        public TreeViewEx()
        {
            this.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            this.Font = new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// 父节点（有子节点）不可选中时取消选中
        /// </summary>
        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            if (!parentNodeCanSelect && e.Node != null && e.Node.Nodes.Count > 0)
                e.Cancel = true;
            base.OnBeforeSelect(e);
        }

        /// <summary>
        /// 绘制整行节点
        /// </summary>
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            if (!isShowByCustomModel)
            {
                e.DrawDefault = true;
                base.OnDrawNode(e);
                return;
            }
            if (e.Node == null || e.Bounds.Height <= 0)
                return;
            Graphics g = e.Graphics;
            TreeNode node = e.Node;
            bool selected = node.IsSelected;
            Rectangle row = new Rectangle(0, e.Bounds.Y, ClientSize.Width, ItemHeight);
            //背景
            using (Brush back = new SolidBrush(selected ? nodeSelectedColor : nodeBackgroundColor))
                g.FillRectangle(back, row);
            //文字，子节点按层级缩进
            Font font = node.NodeFont ?? this.Font;
            int textLeft = node.Level * Indent;
            SizeF textSize = g.MeasureString(node.Text, font);
            using (Brush fore = new SolidBrush(selected ? nodeSelectedForeColor : nodeForeColor))
                g.DrawString(node.Text, font, fore, textLeft, row.Y + (row.Height - textSize.Height) / 2);
            //父节点的展开/收起图标
            if (node.Nodes.Count > 0)
            {
                Image pic = node.IsExpanded ? nodeUpPic : nodeDownPic;
                if (pic != null)
                    g.DrawImage(pic, row.Right - pic.Width - 20, row.Y + (row.Height - pic.Height) / 2, pic.Width, pic.Height);
            }
            //提示
            string tip;
            if (isShowTip && lstTips != null && (lstTips.TryGetValue(node.Text, out tip) || lstTips.TryGetValue(node.Text.Trim(), out tip)))
                DrawTip(g, tip, textLeft + (int)textSize.Width + 4, row);
            //分割线
            if (nodeIsShowSplitLine)
            {
                using (Pen line = new Pen(nodeSplitLineColor, 1))
                    g.DrawLine(line, row.Left, row.Bottom - 1, row.Right, row.Bottom - 1);
            }
            base.OnDrawNode(e);
        }

        /// <summary>
        /// 在文字后绘制提示图片，提示文字居中其上
        /// </summary>
        void DrawTip(Graphics g, string tip, int left, Rectangle row)
        {
            Font font = tipFont ?? this.Font;
            SizeF tipSize = g.MeasureString(tip, font);
            Rectangle rc = tipImage != null
                ? new Rectangle(left, row.Y + (row.Height - tipImage.Height) / 2, tipImage.Width, tipImage.Height)
                : new Rectangle(left, row.Y + (row.Height - (int)tipSize.Height) / 2, (int)tipSize.Width + 1, (int)tipSize.Height + 1);
            if (tipImage != null)
                g.DrawImage(tipImage, rc);
            using (Brush brush = new SolidBrush(tipImage != null ? Color.White : nodeSelectedForeColor))
                g.DrawString(tip, font, brush, rc.X + (rc.Width - tipSize.Width) / 2, rc.Y + (rc.Height - tipSize.Height) / 2);
        }
    }
}
