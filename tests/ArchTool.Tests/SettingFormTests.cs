/*
 * Checks that watermark settings saved through SettingForm are the ones PDF watermark output then
 * uses. The test grants the tool permission and points App.g_strIniPath at a fresh Config.ini
 * under a temporary folder. It opens the settings window twice through a Ui.OnDialog hook that
 * reads, changes and saves the fields, then runs the watermark operation on a two-page PDF and
 * inspects the written file.
 */
using ArchTool_Convert.Common;
using ArchTool_Convert.View;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ArchTool.Tests
{
    public class SettingFormTests
    {
        [Fact]
        public void SavedWatermarkSettingsStampPdfMarkOutput()
        {
            string folder = Files.NewFolder();
            string plan = Files.Pdf(Path.Combine(folder, "plan.pdf"), 300, 200, 300, 200);
            string output = Path.Combine(folder, "out");
            Ui.Run(() =>
            {
                MainForm form = MainFormTests.Start();
                // Only a test's own call grants the permission.
                App.g_ToolPermission = true;
                // A Config.ini in the test's own folder, so settings start from InitIniFile's
                // defaults and no other test's saved values carry over.
                App.g_strIniPath = Path.Combine(folder, "user", "Config.ini");
                IniUtility.InitIniFile(App.g_strIniPath);
                MainFormTests.Select(form, 2, "PDF加水印");
                PictureBox markSetting = Ui.Field<PictureBox>(form, "pb_markSetting");
                // The settings icon is shown for the watermark operation.
                Assert.True(markSetting.Visible);

                string shown = null;
                Ui.OnDialog = f =>
                {
                    if (!(f is SettingForm))
                    {
                        return false;
                    }
                    TextBox mark = Ui.Field<TextBox>(f, "tb_mark");
                    NumericUpDown opacity = Ui.Field<NumericUpDown>(f, "nud_opacity");
                    // Records what the window showed before changing it, so each opening reveals
                    // what was last saved.
                    shown = mark.Text + " " + opacity.Value;
                    mark.Text = "TEST";
                    opacity.Value = 30;
                    // Returning true stops Ui from also answering or recording this window.
                    Ui.Call(f, "btn_save_Click", null, EventArgs.Empty);
                    return true;
                };
                MainFormTests.Click(form, "pb_setting_Click");
                // The first opening shows the defaults from the new ini file; the second shows the
                // values saved by the first.
                Assert.Equal("ixmero 60", shown);
                MainFormTests.Click(form, "pb_setting_Click");
                Assert.Equal("TEST 30", shown);

                Ui.Field<TextBox>(form, "tb_outputPath").Text = output;
                MainFormTests.AddFiles(form, plan);
                MainFormTests.Click(form, "btn_start_Click");
                Assert.Contains("转换完成", Ui.Dialogs.Last());
                // The completion message for this run has no success tally.
                Assert.DoesNotContain("成功:", Ui.Dialogs.Last());
            });
            string marked = Path.Combine(output, "plan.pdf");
            Assert.Equal(2, Files.Pages(marked));
            Assert.Contains("TEST", Files.Text(marked));
            // Opacity 30 becomes a 0.3 fill alpha (/ca) in the PDF; reading as ISO-8859-1 maps
            // each byte to one character so the raw operator text can be searched.
            Assert.Contains("/ca 0.3", File.ReadAllText(marked, System.Text.Encoding.GetEncoding(28591)));
        }
    }
}
