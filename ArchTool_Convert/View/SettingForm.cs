/*
 * Fills the dialog on Load from the INI file and mark.xml, and writes both back on save. Save
 * builds the XML with the same element path that Load queries, so the two must change together.
 * Save and cancel each set DialogResult, which closes the modal dialog.
 */
using ArchTool_Convert.Common;
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace ArchTool_Convert.View
{
    /// <summary>
    /// 水印设置：水印文字保存在配置文件旁的mark.xml，填充透明度（百分比）保存在Config.ini
    /// </summary>
    public partial class SettingForm : Form
    {
        public SettingForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 水印文字文件路径
        /// </summary>
        private string MarkPath
        {
            get { return Path.GetDirectoryName(App.g_strIniPath) + "\\mark.xml"; }
        }

        private void SettingForm_Load(object sender, EventArgs e)
        {
            // Uses "60" when the key is missing; a value outside the control's Minimum–Maximum
            // range makes setting Value throw.
            nud_opacity.Value = Convert.ToDecimal(IniUtility.Read("ArchTool", "MarkFillOpacity", "60", App.g_strIniPath));
            // When mark.xml does not exist, a literal default text is shown.
            tb_mark.Text = File.Exists(MarkPath) ? XmlUtility.GetNodeinnerText(MarkPath, "SCMarkupFormat/Elements/Element", "text") : "ixmero";
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            IniUtility.Write("ArchTool", "MarkFillOpacity", nud_opacity.Value.ToString(), App.g_strIniPath);
            XmlDocument doc = new XmlDocument();
            XmlElement element = doc.CreateElement("Element");
            element.SetAttribute("text", tb_mark.Text);
            doc.AppendChild(doc.CreateElement("SCMarkupFormat")).AppendChild(doc.CreateElement("Elements")).AppendChild(element);
            // FileMode.Create replaces any existing mark.xml entirely.
            using (FileStream stream = new FileStream(MarkPath, FileMode.Create))
            {
                doc.Save(stream);
            }
            DialogResult = DialogResult.OK;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
