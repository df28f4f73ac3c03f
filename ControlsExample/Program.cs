/*
 * Opens a white 420×140 window, centred on screen, with one each of the library's blue, plain and
 * underlined buttons and a result label. Only the blue button has a handler: it shows a
 * MessageDialog and writes the value it returns, as text, into the label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ArchControlsFramework.Controls;

namespace ControlsExample
{
    /// <summary>
    /// 控件库示例：三种按钮，蓝色按钮打开消息框
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread, which dialogs and the
        /// clipboard rely on.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Form form = new Form { Text = "ArchControlsFramework 示例", ClientSize = new Size(420, 140), BackColor = Color.White, StartPosition = FormStartPosition.CenterScreen };
            BlueButton blue = new BlueButton { Text = "打开对话框", BackColor = Color.FromArgb(7, 132, 255), Location = new Point(20, 30) };
            NormalButton normal = new NormalButton { Text = "普通按钮", Location = new Point(150, 30) };
            UnderLineButton underLine = new UnderLineButton { Text = "下划线按钮", LineColor = Color.FromArgb(7, 132, 255), BackColor = Color.White, Location = new Point(280, 30) };
            Label result = new Label { Location = new Point(20, 90), AutoSize = true, ForeColor = ColorTranslator.FromHtml("#595959") };
            blue.Click += (s, e) => result.Text = "结果：" + MessageDialog.Show("是否继续？", "提示", true);
            form.Controls.AddRange(new Control[] { blue, normal, underLine, result });
            Application.Run(form);
        }
    }
}
