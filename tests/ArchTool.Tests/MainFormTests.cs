/*
 * Tests the main conversion window: its startup state, the operation tree, list clearing, folder
 * search, a batch PNG conversion and a PDF merge. The internal helpers are shared with LoginTests
 * and SettingFormTests. Start resets the App globals and waits for the startup selection. Select
 * and Click reach private handlers by reflection through Ui, and AddFiles fills the file list in
 * the column layout the run code reads. Tests that touch files build real PDFs in a fresh
 * temporary folder with Files, run the window steps inside Ui.Run, and then check the files
 * written once the window is gone.
 */
using ArchControlsFramework.Controls;
using ArchTool_Convert.Common;
using ArchTool_Convert.Common.Utility;
using ArchTool_Convert.Model.Enum;
using ArchTool_Convert.Properties;
using ArchTool_Convert.View;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ArchTool.Tests
{
    public class MainFormTests
    {
        /// <summary>Starts the main window as Program does, signed out.</summary>
        internal static MainForm Start()
        {
            // Signed out, with no permission and no auto sign-in, so the window opens the same way
            // whatever an earlier test left in these globals; must be called on the Ui thread.
            Settings.Default.autoLogin = false;
            App.g_ToolPermission = false;
            App.g_UserInfo = null;
            MainForm form = new MainForm();
            form.Show();
            TreeViewEx tree = Ui.Field<TreeViewEx>(form, "treeView_PdfConvert");
            // The window picks its first operation after it is shown; Pump processes messages
            // until the tree has a selection, or fails after 30 seconds.
            Ui.Pump(() => tree.SelectedNode != null);
            return form;
        }

        /// <summary>Picks an operation in the tree, through its menu tile.</summary>
        internal static void Select(MainForm form, int tile, string operation)
        {
            FlowLayoutPanel menu = Ui.Field<FlowLayoutPanel>(form, "flp_mainMenu");
            // tile is 0, 1 or 2 and chooses both the handler name and the tile control passed as
            // sender; the handler rebuilds the tree with that tile's single group.
            Ui.Call(form, new[] { "PdfConvertItem_Click", "CadConvertItem_Click", "PdfOperItem_Click" }[tile], menu.Controls[tile], EventArgs.Empty);
            TreeViewEx tree = Ui.Field<TreeViewEx>(form, "treeView_PdfConvert");
            // Matches a child of the first group by trimmed text; First throws if the operation is
            // not under that group.
            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text.Trim() == operation);
        }

        /// <summary>Lists files as 添加文件 does.</summary>
        internal static void AddFiles(MainForm form, params string[] paths)
        {
            foreach (string path in paths)
            {
                // Columns are file name, full path and containing folder; the run code reads the
                // third column as the base for output paths, as
                // BatchRunConvertsEveryFileAndReportsFailures shows.
                ListViewItem item = new ListViewItem(Path.GetFileName(path));
                item.SubItems.Add(path);
                item.SubItems.Add(Path.GetDirectoryName(path));
                form.lv_files.Items.Add(item);
            }
        }

        internal static void Click(MainForm form, string handler)
        {
            // A null sender is passed; a handler that reads its sender needs Ui.Call with the
            // control instead, as Select does.
            Ui.Call(form, handler, null, EventArgs.Empty);
        }

        [Fact]
        public void StartShowsPdfConversionWithPdfToDwfSelected()
        {
            Ui.Run(() =>
            {
                MainForm form = Start();
                FlowLayoutPanel menu = Ui.Field<FlowLayoutPanel>(form, "flp_mainMenu");
                // Each menu tile keeps its caption in a private sName field.
                Assert.Equal(new[] { "PDF转换", "CAD转换", "PDF处理" }, menu.Controls.Cast<Control>().Select(c => Ui.Field<string>(c, "sName")));
                // The first tile carries the selected colour at start.
                Assert.Equal(ColorTranslator.FromHtml("#1561b5"), menu.Controls[0].BackColor);
                TreeViewEx tree = Ui.Field<TreeViewEx>(form, "treeView_PdfConvert");
                Assert.Equal("PDF转换", tree.Nodes.Cast<TreeNode>().Single().Text.Trim());
                Assert.Equal(new[] { "PDF转DWF", "PDF转PNG", "PDF转TIFF", "PDF转DXF", "PDF转PLT", "PDF转SVG", "PDF转GBR" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text.Trim()));
                Assert.Equal("PDF转DWF", tree.SelectedNode.Text.Trim());
                Assert.Equal(ConvertTypeEnum.ConvertType.PDF2DWF, MainForm.convertType);
                // pb_null is shown while the file list is empty.
                Assert.True(Ui.Field<PictureBox>(form, "pb_null").Visible);
                // Output defaults to the user's desktop folder.
                Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), Ui.Field<TextBox>(form, "tb_outputPath").Text);
            });
        }

        [Fact]
        public void OperationTreeSetsTypeAndShowsItsOptions()
        {
            Ui.Run(() =>
            {
                MainForm form = Start();
                TreeViewEx tree = Ui.Field<TreeViewEx>(form, "treeView_PdfConvert");
                // A group row cannot be selected.
                tree.SelectedNode = tree.Nodes[0];
                // Setting the group row as the selection leaves the previous operation selected.
                Assert.Equal("PDF转DWF", tree.SelectedNode.Text.Trim());

                Select(form, 1, "DWF转PNG");
                Assert.Equal(ConvertTypeEnum.ConvertType.DWF2PNG, MainForm.convertType);
                // GetSrcFileType gives the extension the selected operation reads, without the
                // dot.
                Assert.Equal("dwf", ConvertTypeUtility.GetSrcFileType(MainForm.convertType));
                // Switching tiles replaces the tree's single group.
                Assert.Equal("CAD转换", tree.Nodes.Cast<TreeNode>().Single().Text.Trim());

                Select(form, 2, "PDF合并");
                Assert.Equal(ConvertTypeEnum.ConvertType.PDF_MERGE, MainForm.convertType);
                Assert.True(Ui.Field<Panel>(form, "panel_merge").Visible);

                Select(form, 2, "PDF模糊化");
                // Moving from merge to blurring hides the merge panel and shows the precision
                // panel.
                Assert.False(Ui.Field<Panel>(form, "panel_merge").Visible);
                Assert.True(Ui.Field<Panel>(form, "panel_precision").Visible);
                ComboBox precision = Ui.Field<ArchPanelComboBox>(form, "acb_precision").combox.cb_sel;
                Assert.Equal(new[] { "略低", "中等", "极低" }, precision.Items.Cast<string>());
                // The first precision entry is preselected.
                Assert.Equal("略低", precision.Text);

                Select(form, 2, "PDF加密");
                Assert.Equal(ConvertTypeEnum.ConvertType.PDF_ENC, MainForm.convertType);
                Assert.True(Ui.Field<Panel>(form, "panel_enc").Visible);
                Assert.Equal("pdf", ConvertTypeUtility.GetSrcFileType(MainForm.convertType));
                // The enum's default value has no source type and yields an empty string.
                Assert.Equal("", ConvertTypeUtility.GetSrcFileType(default(ConvertTypeEnum.ConvertType)));
            });
        }

        [Fact]
        public void ClearListAsksAndClearsOnlyOnOk()
        {
            Ui.Run(() =>
            {
                MainForm form = Start();
                AddFiles(form, "/tmp/a.pdf", "/tmp/b.pdf");
                Ui.Answer = DialogResult.Cancel;
                // Clearing asks for confirmation; the recorded text includes button captions,
                // hence the check for 取消.
                Click(form, "btn_cleanAll_Click");
                Assert.Contains("是否清空当前列表", Ui.Dialogs.Single());
                Assert.Contains("取消", Ui.Dialogs.Single());
                // Cancel leaves both rows.
                Assert.Equal(2, form.lv_files.Items.Count);

                Ui.Answer = DialogResult.OK;
                Click(form, "btn_cleanAll_Click");
                Assert.Empty(form.lv_files.Items);
                // OK empties the list and brings the empty-list picture back.
                Assert.True(Ui.Field<PictureBox>(form, "pb_null").Visible);
            });
        }

        [Fact]
        public void FolderSearchFindsFilesOfTheTypeInSubFolders()
        {
            string folder = Files.NewFolder();
            Files.Pdf(Path.Combine(folder, "a.pdf"), 100, 100);
            // Nested two folders down and with an upper-case extension.
            Files.Pdf(Path.Combine(folder, "sub", "deeper", "b.PDF"), 100, 100);
            // A different type, which the search must skip.
            File.WriteAllText(Path.Combine(folder, "sub", "c.dwf"), "");
            // FileList is static and is emptied first so results from another search do not mix
            // in.
            DirectoryAllFiles.FileList.Clear();
            var found = DirectoryAllFiles.GetAllFilesByType(new DirectoryInfo(folder), ".pdf");
            // The extension match ignores case and reaches every subfolder level.
            Assert.Equal(new[] { "a.pdf", "b.PDF" }, found.Select(f => f.FileName).OrderBy(n => n));
            Assert.Contains(Path.Combine(folder, "sub", "deeper", "b.PDF"), found.Select(f => f.FilePath));
        }

        [Fact]
        public void StartOnEmptyListAsksForFiles()
        {
            Ui.Run(() =>
            {
                MainForm form = Start();
                Click(form, "btn_start_Click");
                Assert.Contains("请先添加待处理文件", Ui.Dialogs.Single());
            });
        }

        [Fact]
        public void BatchRunConvertsEveryFileAndReportsFailures()
        {
            string folder = Files.NewFolder();
            string output = Path.Combine(folder, "out");
            // Three pages, two 200 x 300 and one 300 x 200; each page becomes one PNG.
            string several = Files.Pdf(Path.Combine(folder, "in", "sub", "several.pdf"), 200, 300, 200, 300, 300, 200);
            string damaged = Path.Combine(folder, "in", "damaged.pdf");
            // Not a PDF at all, so its conversion fails.
            File.WriteAllText(damaged, "not a pdf");
            Ui.Run(() =>
            {
                MainForm form = Start();
                Select(form, 0, "PDF转PNG");
                Ui.Field<TextBox>(form, "tb_outputPath").Text = output;
                // As 添加文件夹 lists them: the third column is the parent of the chosen folder.
                AddFiles(form, several, damaged);
                foreach (ListViewItem item in form.lv_files.Items)
                {
                    // With the temp folder as base, outputs mirror each file's relative path:
                    // in/sub/several.pdf writes its pages to out/in/sub.
                    item.SubItems[2].Text = folder;
                }
                Click(form, "btn_start_Click");
                // Signed out, the run first shows a not-signed-in notice, then the summary: two
                // files, one success, and the failing path with its reason.
                Assert.Contains("未登录", Ui.Dialogs[0]);
                Assert.Contains("总数：2成功:1", Ui.Dialogs[1]);
                Assert.Contains(damaged + "文件可能已加密或已损坏", Ui.Dialogs[1]);
                // After the run the list is emptied and the wait overlay is removed from the form.
                Assert.Empty(form.lv_files.Items);
                Assert.False(form.Controls.Contains(AsyncWaitControl.asyncWaitControl));
            });
            // Pages are numbered from 1 after the file's base name.
            Assert.Equal(new[] { "several_1.png", "several_2.png", "several_3.png" }, Directory.GetFiles(Path.Combine(output, "in", "sub")).Select(Path.GetFileName).OrderBy(n => n));
            // 300 points is 300/72 inches; at 196 dpi that is about 816.67 pixels, so either
            // rounding is accepted.
            using (Image page = Image.FromFile(Path.Combine(output, "in", "sub", "several_3.png")))
            {
                // 300 x 200 points at 196 dpi.
                Assert.InRange(page.Width, 816, 817);
            }
            // Failures are also written to error.log beside the test binaries.
            string log = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "error.log"));
            Assert.Contains(damaged + "文件可能已加密或已损坏", log);
        }

        [Fact]
        public void MergeJoinsTheListUnderTheGivenName()
        {
            string folder = Files.NewFolder();
            string first = Files.Pdf(Path.Combine(folder, "first.pdf"), 100, 100);
            string second = Files.Pdf(Path.Combine(folder, "second.pdf"), 200, 200, 300, 300);
            Ui.Run(() =>
            {
                MainForm form = Start();
                Select(form, 2, "PDF合并");
                Ui.Field<TextBox>(form, "tb_outputPath").Text = folder;
                // A single file is refused before any merge.
                AddFiles(form, second);
                Click(form, "btn_start_Click");
                Assert.Contains("合并功能请至少选择两个待合并PDF文件", Ui.Dialogs.Last());

                // The refusal keeps the list.
                AddFiles(form, first);
                // Name without extension; the output is that name plus .pdf in the output folder.
                Ui.Field<TextBox>(form, "tb_mergeName").Text = "合并";
                Click(form, "btn_start_Click");
                Assert.Contains("合并完成", Ui.Dialogs.Last());
            });
            string merged = Path.Combine(folder, "合并.pdf");
            // One page from first.pdf plus two from second.pdf.
            Assert.Equal(3, Files.Pages(merged));
            using (var document = PdfSharpCore.Pdf.IO.PdfReader.Open(merged, PdfSharpCore.Pdf.IO.PdfDocumentOpenMode.Import))
            {
                // Pages follow list order: second.pdf was listed before first.pdf, so widths are
                // 200, 300, then 100.
                Assert.Equal(new[] { 200.0, 300.0, 100.0 }, document.Pages.Cast<PdfSharpCore.Pdf.PdfPage>().Select(p => Math.Round(p.Width.Point)));
            }
            // The merged output carries the text ixmero, the same text SettingForm shows as the
            // default watermark.
            Assert.Contains("ixmero", Files.Text(merged));
        }
    }
}
