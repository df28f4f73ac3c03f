/*
 * Runs the main window of a batch file tool. A three-item top menu picks which single root node
 * the side tree shows, and picking a leaf in that tree sets the shared convertType and resets the
 * file list and option panels. The add-file and add-folder buttons fill the list with rows whose
 * second and third sub-items hold a full path and a base directory. The start button checks the
 * list and the account state, copies the rows, and hands AsyncWaitHelper a work delegate (one
 * ConvertManager call per file, or one merge call) plus a completion delegate that reports success
 * counts. IsRunning marks a run in progress for the two exit paths, both of which kill the
 * process, and login state lives in the App globals that AutoLogin, logout and the start checks
 * read or write.
 */
using ArchControlsFramework;
using ArchControlsFramework.Controls;
using ArchTool_Convert.Bll;
using ArchTool_Convert.Common;
using ArchTool_Convert.Common.Helper;
using ArchTool_Convert.Common.Utility;
using ArchTool_Convert.Model;
using ArchTool_Convert.Model.Enum;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ArchTool_Convert.View
{
    public partial class MainForm : CCWin.SkinMain
    {
        /// <summary>
        /// 是否正在运行状态
        /// </summary>
        bool IsRunning = false;

        /// <summary>
        /// 转换类型
        /// </summary>
        public static ConvertTypeEnum.ConvertType convertType;

        /// <summary>
        /// Set to the new instance in the constructor. AutoLogin and most of the conversion
        /// delegates in btn_start_Click reach controls through this static rather than through
        /// this, so it must be assigned before either of them runs.
        /// </summary>
        public static MainForm mainForm;

        /// <summary>
        /// PDF转换节点
        /// </summary>
        private TreeNode tn_pdfConvert = new TreeNode("      PDF转换");

        /// <summary>
        /// CAD转换节点
        /// </summary>
        private TreeNode tn_cadConvert = new TreeNode("      CAD转换");

        /// <summary>
        /// PDF处理节点
        /// </summary>
        private TreeNode tn_pdfOper = new TreeNode("      PDF处理");

        /// <summary>
        /// Builds the top menu, the default output path and the list settings. The tree's child
        /// nodes are added later in MainForm_Load, so the menu handlers below rely on Load having
        /// run before any menu item is clicked.
        /// </summary>
        public MainForm()
        {
            // Must come first, because every control used below, such as flp_mainMenu, lv_files
            // and acb_precision, is created inside InitializeComponent and is null before it.
            InitializeComponent();
            mainForm = this;
            // Limits a maximized window to the primary screen's working area, so maximizing
            // through pb_max leaves the taskbar uncovered instead of filling the whole screen.
            this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
            // The three menu items are added in this order, and the click handlers address them by
            // index: Controls[0] is the PDF conversion item, Controls[1] the CAD item and
            // Controls[2] the PDF processing item. Reordering these adds would make the handlers
            // highlight the wrong items.
            Item.MainMenu_Item item1 = new Item.MainMenu_Item("PDF转换");
            item1.Click += PdfConvertItem_Click;
            Item.MainMenu_Item item2 = new Item.MainMenu_Item("CAD转换");
            item2.Click += CadConvertItem_Click;
            Item.MainMenu_Item item3 = new Item.MainMenu_Item("PDF处理");
            item3.Click += PdfOperItem_Click;
            flp_mainMenu.Controls.Add(item1);
            flp_mainMenu.Controls.Add(item2);
            flp_mainMenu.Controls.Add(item3);
            // Marks the first item with the darker selected blue. This matches MainForm_Load,
            // which puts the PDF conversion root into the tree at start-up.
            item1.BackColor = ColorTranslator.FromHtml("#1561b5");
            // The default output folder is the desktop. The text box is read-only, so
            // btn_selOutputPath_Click is the only handler here that changes it.
            tb_outputPath.Text = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            //设置 List View的列表样式
            lv_files.Columns[0].Width = lv_files.Width;
            //设置listview的图标
            ImageList il = new ImageList();
            // The order of these images matters: lv_files_DrawItem picks index 0 for .pdf, 1 for
            // .dwf and 2 for any other extension, and it uses the width of image 0 to place the
            // file name.
            il.Images.Add(Properties.Resources.Icon_file_pdf); //PDF图标
            il.Images.Add(Properties.Resources.Icon_file_dwf); //CAD图标
            il.Images.Add(Properties.Resources.Icon_file_other); //其他文件类型图标
            // A ListView sizes its detail rows to the height of its small image list, so this
            // 52-pixel height sets the row height. The icons themselves are drawn smaller, at 25
            // by 30, in lv_files_DrawItem.
            il.ImageSize = new Size(32, 52);
            il.ColorDepth = ColorDepth.Depth32Bit;
            // In details view DrawItem reads SmallImageList, so this is the list the custom
            // drawing uses.
            lv_files.SmallImageList = il;
            //模糊精度
            List<string> list = new List<string> { "略低", "中等", "极低" };
            // The three precision labels go in by index. btn_start_Click casts SelectedIndex
            // straight to ConvertManager.Resolution, so entries 0, 1 and 2 become the enum members
            // with those underlying values, and changing the order here changes which resolution
            // each label asks for.
            acb_precision.combox.cb_sel.Items.AddRange(list.ToArray());
            // Preselects the first entry, so PDF_BLUR reads index 0 rather than -1 unless the user
            // picks another entry.
            acb_precision.combox.cb_sel.SelectedIndex = 0;
        }

        /// <summary>
        /// PDF转换菜单点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PdfConvertItem_Click(object sender, System.EventArgs e)
        {
            // Only the three MainMenu_Item instances created in the constructor are wired to this
            // handler, so the as-cast gets one of them.
            Item.MainMenu_Item myMenu = sender as Item.MainMenu_Item;
            // Highlights the clicked item and sets the other two, indexes 1 and 2, back to the
            // normal blue. The indexes follow the add order in the constructor.
            myMenu.BackColor = ColorTranslator.FromHtml("#1561b5");
            flp_mainMenu.Controls[1].BackColor = ColorTranslator.FromHtml("#0784FF");
            flp_mainMenu.Controls[2].BackColor = ColorTranslator.FromHtml("#0784FF");
            // If the PDF conversion root is already shown, the highlight is the only change. The
            // current leaf selection and the file list are kept.
            if (treeView_PdfConvert.Nodes.Contains(tn_pdfConvert))
            {
                return;
            }
            //冻结界面
            ControlHelper.FreezeControl(this, true);
            // The tree holds one root at a time: the other two roots are removed before this one
            // is added, so switching menus never leaves two sections in the tree.
            if (treeView_PdfConvert.Nodes.Contains(tn_pdfOper))
            {
                treeView_PdfConvert.Nodes.Remove(tn_pdfOper);
            }
            if (treeView_PdfConvert.Nodes.Contains(tn_cadConvert))
            {
                treeView_PdfConvert.Nodes.Remove(tn_cadConvert);
            }
            if (!treeView_PdfConvert.Nodes.Contains(tn_pdfConvert))
            {
                treeView_PdfConvert.Nodes.Add(tn_pdfConvert);
            }
            // Selecting the first leaf raises AfterSelect, which sets convertType to PDF2DWF,
            // clears the file list and hides the option panels. Nodes[0] only exists after
            // MainForm_Load has added the children.
            treeView_PdfConvert.SelectedNode = tn_pdfConvert.Nodes[0];

            //解冻界面
            ControlHelper.FreezeControl(this, false);
        }

        /// <summary>
        /// PDF处理菜单点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PdfOperItem_Click(object sender, EventArgs e)
        {
            // Handler for the third menu item. It follows the same steps as PdfConvertItem_Click,
            // but with the processing root.
            Item.MainMenu_Item myMenu = sender as Item.MainMenu_Item;
            myMenu.BackColor = ColorTranslator.FromHtml("#1561b5");
            // Resets indexes 0 and 1, the PDF conversion and CAD items, so only the clicked
            // processing item stays dark.
            flp_mainMenu.Controls[0].BackColor = ColorTranslator.FromHtml("#0784FF");
            flp_mainMenu.Controls[1].BackColor = ColorTranslator.FromHtml("#0784FF");
            // Clicking the menu that is already active returns here, so the list and the selection
            // are not cleared.
            if (treeView_PdfConvert.Nodes.Contains(tn_pdfOper))
            {
                return;
            }
            //冻结界面
            ControlHelper.FreezeControl(this, true);
            // Remove takes the node out of the tree but keeps the TreeNode object and its
            // children. The same node can therefore be added back later with its leaves intact,
            // which is why the three roots are fields built once in Load.
            if (treeView_PdfConvert.Nodes.Contains(tn_pdfConvert))
            {
                treeView_PdfConvert.Nodes.Remove(tn_pdfConvert);
            }
            if (treeView_PdfConvert.Nodes.Contains(tn_cadConvert))
            {
                treeView_PdfConvert.Nodes.Remove(tn_cadConvert);
            }
            if (!treeView_PdfConvert.Nodes.Contains(tn_pdfOper))
            {
                treeView_PdfConvert.Nodes.Add(tn_pdfOper);
            }
            // Selecting the first processing leaf, the merge entry, makes AfterSelect set
            // PDF_MERGE and show the merge-name panel.
            treeView_PdfConvert.SelectedNode = tn_pdfOper.Nodes[0];

            //解冻界面
            ControlHelper.FreezeControl(this, false);
        }

        /// <summary>
        /// CAD转换菜单点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CadConvertItem_Click(object sender, System.EventArgs e)
        {
            // Handler for the second menu item. It applies the same one-root rule to the CAD
            // section.
            Item.MainMenu_Item myMenu = sender as Item.MainMenu_Item;
            myMenu.BackColor = ColorTranslator.FromHtml("#1561b5");
            // Resets indexes 0 and 2, the two PDF items, to the normal blue.
            flp_mainMenu.Controls[0].BackColor = ColorTranslator.FromHtml("#0784FF");
            flp_mainMenu.Controls[2].BackColor = ColorTranslator.FromHtml("#0784FF");
            // Returns early when the CAD root is already the one shown, so a second click keeps
            // the list.
            if (treeView_PdfConvert.Nodes.Contains(tn_cadConvert))
            {
                return;
            }
            //冻结界面
            ControlHelper.FreezeControl(this, true);
            // Removes both PDF roots before the CAD root is added, keeping exactly one section
            // visible.
            if (treeView_PdfConvert.Nodes.Contains(tn_pdfConvert))
            {
                treeView_PdfConvert.Nodes.Remove(tn_pdfConvert);
            }
            if (treeView_PdfConvert.Nodes.Contains(tn_pdfOper))
            {
                treeView_PdfConvert.Nodes.Remove(tn_pdfOper);
            }
            if (!treeView_PdfConvert.Nodes.Contains(tn_cadConvert))
            {
                treeView_PdfConvert.Nodes.Add(tn_cadConvert);
            }
            // Selects the first CAD leaf, so AfterSelect sets DWF2PDF. The add buttons then ask
            // ConvertTypeUtility for the source type of that conversion.
            treeView_PdfConvert.SelectedNode = tn_cadConvert.Nodes[0];

            //解冻界面
            ControlHelper.FreezeControl(this, false);
        }

        #region  关闭、最小化、最大化、左上角拖动、鼠标悬浮样式

        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_close_Click(object sender, EventArgs e)
        {
            // While a run is in progress the user has to confirm first. Cancelling leaves the
            // window open and the run going.
            if (IsRunning)
            {
                MessageDialog dialog = new MessageDialog("当前有任务正在进行，是否退出？", "提示", true);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Kill ends the process at once, so form closing events do not fire and any
                    // conversion still running stops where it is.
                    Process.GetCurrentProcess().Kill();
                }
            }
            else
            {
                // With no run in progress the process is killed without a prompt.
                Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// 最小化按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_min_Click(object sender, EventArgs e)
        {
            // Only the window state changes; pb_min's image is set back by its MouseLeave handler.
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// 最大化或最小化按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_max_Click(object sender, EventArgs e)
        {
            // The icon reflects the state the click leaves behind: going back to Normal sets
            // maxNormal_light, and going to Maximized sets maximize_light. The hover handlers pick
            // the non-light variant by the same state test.
            if (this.WindowState == FormWindowState.Maximized)
            {
                pb_max.Image = Properties.Resources.maxNormal_light;
                this.WindowState = FormWindowState.Normal; //窗口置于正常状态
            }
            else
            {
                pb_max.Image = Properties.Resources.maximize_light;
                this.WindowState = FormWindowState.Maximized; //窗口最大化
            }
        }

        /// <summary>
        /// 界面底色拖动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_logo_MouseDown(object sender, MouseEventArgs e)
        {
            // Releasing mouse capture hands the press started on this panel over to the window
            // manager.
            Common.Helper.Win32Helper.ReleaseCapture();//释放当前鼠标活动
            // 0x0112 is WM_SYSCOMMAND and 0xF012 asks for a move as if the caption were dragged.
            // The borderless window then follows the mouse until the button is released. The other
            // two MouseDown handlers send the same pair.
            Common.Helper.Win32Helper.SendMessage(this.Handle, 0x0112, 0xF012, 0);//指示重发新的消息
        }

        /// <summary>
        /// 顶部菜单栏拖动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flp_mainMenu_MouseDown(object sender, MouseEventArgs e)
        {
            // The empty part of the menu strip drags the window as well. Presses on the menu items
            // themselves go to those controls and never reach this handler.
            Common.Helper.Win32Helper.ReleaseCapture();
            Common.Helper.Win32Helper.SendMessage(this.Handle, 0x0112, 0xF012, 0);//指示重发新的消息
        }

        /// <summary>
        /// 顶部菜单底色拖动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_top_MouseDown(object sender, MouseEventArgs e)
        {
            // panel_top is the bar behind the logo, the menu and the window buttons, so a press on
            // any bare part of it starts the same native move.
            Common.Helper.Win32Helper.ReleaseCapture();//释放当前鼠标活动
            Common.Helper.Win32Helper.SendMessage(this.Handle, 0x0112, 0xF012, 0);//指示重发新的消息
        }

        /// <summary>
        /// 最小化鼠标悬浮样式 变白色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_min_MouseEnter(object sender, EventArgs e)
        {
            // Hover swaps in the non-light image, and MouseLeave restores the light one.
            pb_min.Image = Properties.Resources.minimize;
        }

        /// <summary>
        /// 最小化鼠标离开样式 变白色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_min_MouseLeave(object sender, EventArgs e)
        {
            // Restores the light image when the pointer leaves.
            pb_min.Image = Properties.Resources.minimize_light;
        }

        /// <summary>
        /// 最大化鼠标悬浮样式 变白色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_max_MouseEnter(object sender, EventArgs e)
        {
            // The hover image depends on the window state so it stays consistent with the icon set
            // in pb_max_Click: maximize when maximized, maxNormal otherwise.
            if (this.WindowState == FormWindowState.Maximized)
            {
                pb_max.Image = Properties.Resources.maximize;
            }
            else
            {
                pb_max.Image = Properties.Resources.maxNormal;
            }
        }

        /// <summary>
        /// 最大化鼠标离开样式 变白色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_max_MouseLeave(object sender, EventArgs e)
        {
            // Restores the light variant that matches the current window state.
            if (this.WindowState == FormWindowState.Maximized)
            {
                pb_max.Image = Properties.Resources.maximize_light;
            }
            else
            {
                pb_max.Image = Properties.Resources.maxNormal_light;
            }
        }

        /// <summary>
        /// 关闭鼠标悬浮样式 变白色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_close_MouseEnter(object sender, EventArgs e)
        {
            // Hover variant of the close icon; pb_close_MouseLeave sets the light one back.
            pb_close.Image = Properties.Resources.close;
        }

        /// <summary>
        /// 关闭鼠标悬浮样式 变蓝色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_close_MouseLeave(object sender, EventArgs e)
        {
            // Puts back the light close icon that the designer sets at start-up.
            pb_close.Image = Properties.Resources.close_light;
        }
        #endregion

        /// <summary>
        /// 窗体加载完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void MainForm_Load(object sender, EventArgs e)
        {
            // Passes a fixed serial string to the shared converter object before the tree is
            // built, so it is already set when the first conversion can start.
            App.converterClass.SetSerialNumber("YOUR-SERIAL-NUMBER");
            //冻结界面
            ControlHelper.FreezeControl(this, true);

            // Leaf texts carry six leading spaces as indentation in the owner-drawn tree.
            // treeView_PdfConvert_AfterSelect trims the text and switches on the rest, so each
            // leaf here must match a case label there exactly once trimmed.
            tn_pdfOper.Nodes.Add("      PDF合并");
            tn_pdfOper.Nodes.Add("      PDF拆分");
            tn_pdfOper.Nodes.Add("      PDF模糊化");
            tn_pdfOper.Nodes.Add("      PDF转黑白");
            tn_pdfOper.Nodes.Add("      PDF黑转蓝");
            tn_pdfOper.Nodes.Add("      PDF加水印");
            tn_pdfOper.Nodes.Add("      PDF去矢量化");
            tn_pdfOper.Nodes.Add("      PDF加密");
            // Expanded up front so the leaves show as soon as the root is added. The designer
            // turns off the plus/minus buttons, so there is no other way to open it.
            tn_pdfOper.Expand();

            tn_cadConvert.Nodes.Add("      DWF转PDF");
            tn_cadConvert.Nodes.Add("      DWF转PNG");
            tn_cadConvert.Expand();

            // Only the PDF conversion root goes into the tree at start. The CAD and processing
            // roots are filled here but are added only when their top menu item is clicked.
            tn_pdfConvert.Nodes.Add("      PDF转DWF");
            tn_pdfConvert.Nodes.Add("      PDF转PNG");
            tn_pdfConvert.Nodes.Add("      PDF转TIFF");
            tn_pdfConvert.Nodes.Add("      PDF转DXF");
            tn_pdfConvert.Nodes.Add("      PDF转PLT");
            tn_pdfConvert.Nodes.Add("      PDF转SVG");
            tn_pdfConvert.Nodes.Add("      PDF转GBR");
            tn_pdfConvert.Expand();
            treeView_PdfConvert.Nodes.Add(tn_pdfConvert);
            // Selecting the first leaf raises AfterSelect, which sets the initial convertType to
            // PDF2DWF to match the highlighted first menu item.
            treeView_PdfConvert.SelectedNode = tn_pdfConvert.Nodes[0];

            ControlHelper.FreezeControl(this, false);

            // Auto login runs only when the saved setting asks for it, and it uses the saved phone
            // and password settings.
            if (Properties.Settings.Default.autoLogin)
            {
                try
                {
                    AutoLogin();
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// 自动登录
        /// </summary>
        private async void AutoLogin()
        {
            // If the credential check fails, the autoLogin setting is switched off and the method
            // stops, so btn_login stays shown.
            if (!await Bll.LoginManager.LoginCheck(Properties.Settings.Default.phone, Properties.Settings.Default.pwd))
            {
                Properties.Settings.Default.autoLogin = false;
                return;
            }
            //账户设施
            if (App.g_UserInfo == null)
            {
                // Without user info the steps below, which read Phone, are skipped, and the window
                // keeps its logged-out layout.
                return;
            }
            // PerCheck separates full accounts from trial accounts. Only a true result sets
            // g_ToolPermission; a false result leaves the flag at its current value.
            if (await Bll.LoginManager.PerCheck(App.g_UserInfo))
            {
                App.g_ToolPermission = true;
            }
            // Full accounts show just the phone number. Trial accounts get a trial prefix plus the
            // upgrade panel that holds btn_shop.
            if (App.g_ToolPermission)
            {
                mainForm.lbl_phone.Text = App.g_UserInfo.Phone;
            }
            else
            {
                mainForm.lbl_phone.Text = "（试用）" + App.g_UserInfo.Phone;
                mainForm.panel_shop.Show();
            }
            // Sets the form's DialogResult to OK once the account checks have passed.
            this.DialogResult = DialogResult.OK;

            //账号栏设施
            mainForm.btn_login.Hide();
            // Swaps the login button for the phone label, whose context menu offers logout.
            // toolStripMenuItem_logout_Click reverses these two steps.
            mainForm.lbl_phone.Show();            
        }

        /// <summary>
        /// 清空列表按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_cleanAll_Click(object sender, EventArgs e)
        {
            // An empty list needs no confirmation, so nothing happens.
            if (lv_files.Items.Count > 0)
            {
                MessageDialog messageDialog = new MessageDialog("是否清空当前列表", "提示", true);
                messageDialog.ShowDialog();
                // Only OK clears the list. Clearing goes together with showing pb_null, the
                // picture shown for an empty list.
                if (messageDialog.DialogResult == DialogResult.OK)
                {
                    lv_files.Items.Clear();
                    pb_null.Show();
                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// 浏览按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_selOutputPath_Click(object sender, EventArgs e)
        {
            // The chosen folder replaces tb_outputPath. Cancelling keeps the previous path.
            FolderBrowserDialog folder = new FolderBrowserDialog();
            if (folder.ShowDialog() == DialogResult.OK)
            {
                tb_outputPath.Text = folder.SelectedPath;
            }
        }        

        /// <summary>
        /// C# ListView改变列表宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lv_files_Resize(object sender, EventArgs e)
        {
            // Keeps the single column as wide as the control. DrawItem measures names against
            // Columns[0].Width, so truncation follows window resizes.
            lv_files.Columns[0].Width = lv_files.Width;
        }

        /// <summary>
        /// filelistview设置样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lv_files_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            //当前是详情列表形式
            if ((sender as ListView).View == System.Windows.Forms.View.Details)
            {
                // Header painting is left to PaintCollection, with 33 as its extra argument, and
                // only the details view is handled.
                PaintCollection.PaintListviewColumnHeader(sender, e, 33);
            }
        }

        /// <summary>
        /// filelistview设置样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lv_files_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            ListView lv_file = sender as ListView;
            try
            {
                Graphics g = e.Graphics;
                Rectangle r = e.Bounds;

                if (e == null) return;

                string name = e.Item.Text;
                // The extension is lowercased, so .PDF and .pdf pick the same icon below.
                string extension = System.IO.Path.GetExtension(name).ToLower();

                //当前是缩略图列表形式
                if (lv_file.View == System.Windows.Forms.View.Tile)
                {
                    //如果是选中行
                    if ((e.State & ListViewItemStates.Selected) != 0 && (e.State & ListViewItemStates.Focused) != 0)
                    {
                        //绘制选中行背景
                        using Brush selectedBrush = new SolidBrush(ColorTranslator.FromHtml("#F8F9FA"));
                        // In tile view a row counts as selected only when both Selected and
                        // Focused are set. It then gets the light grey fill; any other row is
                        // filled with its own back colour.
                        g.FillRectangle(selectedBrush, r);
                    }
                    else
                    {
                        //绘制不是选中行背景色
                        using Brush backBrush = new SolidBrush(e.Item.BackColor);
                        g.FillRectangle(backBrush, r);
                    }
                    //如果项目没有设置图片(索引小于0或者设置的图片地址为空）,显示缺省图片/否则显示图片
                    Image imread;
                    // A row with no image index, or with an empty key at that index, falls back to
                    // image_default. Otherwise the image list key is treated as a file path.
                    if (e.Item.ImageIndex == -1 || e.Item.ImageList.Images.Keys[e.Item.ImageIndex] == "")
                    {
                        imread = Properties.Resources.image_default;
                    }
                    else
                    {
                        // Image.FromFile reads the file named by the key each time the row is
                        // painted.
                        imread = Image.FromFile(e.Item.ImageList.Images.Keys[e.Item.ImageIndex]);
                    }
                    //按原始等比缩放图片，否则会变形
                    Image SourceImg = ImageUtility.resizeImage(imread, new SizeF((int)(imread.Width * (110 / (float)Math.Max(imread.Width, imread.Height))), (int)(imread.Height * (110 / (float)Math.Max(imread.Width, imread.Height)))));

                    // The size passed to resizeImage keeps the aspect ratio, with the longer side
                    // at 110 pixels. For example, a 220 by 110 source gives a factor of 0.5 and a
                    // 110 by 55 result. The loaded source is disposed once the scaled copy exists.
                    imread.Dispose();
                    //绘制图片
                    g.DrawImage(SourceImg, e.Bounds.Left + (110 - SourceImg.Width) / 2 + 30, e.Bounds.Top + (e.Bounds.Height - SourceImg.Height) / 2f, SourceImg.Width, SourceImg.Height);

                    //绘制序号
                    using Font tileFont = new Font("微软雅黑", 14, FontStyle.Bold, GraphicsUnit.Pixel);
                    using Brush tileBrush = new SolidBrush(ColorTranslator.FromHtml("#595959"));
                    // The row number is the one-based item index, drawn from the row's left edge
                    // at the image's top. The image above is centred in a 110-pixel slot starting
                    // 30 pixels in: for a width of 55, x is Left + (110 - 55) / 2 + 30 = Left +
                    // 57.
                    e.Graphics.DrawString((e.Item.Index + 1).ToString(), tileFont, tileBrush, new RectangleF(e.Bounds.X, e.Bounds.Top + (e.Bounds.Height - SourceImg.Height) / 2f, e.Bounds.Width, e.Bounds.Height), StringFormat.GenericDefault);
                    
                    // The name is drawn to the right of the image slot, 145 pixels in and 35 down,
                    // shortened by TextUtility.StringTruncat with 6 and an ellipsis.
                    SourceImg.Dispose();
                    //绘制文本值    
                    e.Graphics.DrawString(TextUtility.StringTruncat(name, 6, "..."), tileFont,
                        tileBrush,
                        new RectangleF(
                                            e.Bounds.X + 110 + 35,
                                            e.Bounds.Y + 35,
                                            e.Bounds.Width,
                                            e.Bounds.Height
                                       ), StringFormat.GenericDefault);
                }
                // 当前是详情列表形式
                else if (lv_file.View == System.Windows.Forms.View.Details)
                {
                    // Details view: fills the row with its own back colour, draws a 25 by 30 icon
                    // two pixels from the left and vertically centred at Y + Height / 2 - 15, then
                    // draws the name and a divider line.
                    using (Font f = new Font("微软雅黑", 13, FontStyle.Regular, GraphicsUnit.Pixel))
                    {
                        using Brush backBrush = new SolidBrush(e.Item.BackColor);
                        g.FillRectangle(backBrush, r);
                        // Icon choice: .pdf uses image 0, .dwf uses image 1, and any other
                        // extension uses image 2, following the order set in the constructor.
                        if (extension == ".pdf")
                        {
                            g.DrawImage(lv_file.SmallImageList.Images[0], e.Bounds.X + 2, e.Bounds.Y + e.Bounds.Height / 2 - 15, 25, 30);
                        }
                        else if (extension == ".dwf")
                        {
                            g.DrawImage(lv_file.SmallImageList.Images[1], e.Bounds.X + 2, e.Bounds.Y + e.Bounds.Height / 2 - 15, 25, 30);
                        }
                        else
                        {
                            g.DrawImage(lv_file.SmallImageList.Images[2], e.Bounds.X + 2, e.Bounds.Y + e.Bounds.Height / 2 - 15, 25, 30);
                        }
                        //绘制文本值
                        Point point = new Point(e.Bounds.X + lv_file.SmallImageList.Images[0].Width + 5, e.Bounds.Y + e.Bounds.Height / 2 - (int)e.Graphics.MeasureString(e.Item.Text, f).Height / 2);

                        //如果文件名太长绘制不完整则显示...
                        SizeF size = g.MeasureString(name, lv_file.Font);
                        // Shortens the name until it fits the column width less 32 pixels, or
                        // until it is down to three characters. Each pass drops two characters and
                        // adds one ellipsis, so after the first pass the old ellipsis goes along
                        // with one more character: abcdefgh becomes abcdef…, then abcde…, and so
                        // on. The width is measured with the list's font.
                        while (size.Width > lv_file.Columns[0].Width - 32 && name.Length > 3)
                        {
                            name = name.Substring(0, name.Length - 2) + "…";
                            size = g.MeasureString(name, lv_file.Font);
                        }
                        using Brush nameBrush = new SolidBrush(ColorTranslator.FromHtml("#262626"));
                        // The text starts 5 pixels after the 32-pixel image width, at X + 37, and
                        // is centred vertically by taking half its measured height off the middle
                        // of the row.
                        e.Graphics.DrawString(name, f,
                                               nameBrush,
                                               point.X, point.Y);
                        //绘制线条    
                        using Pen linePen = new Pen(ColorTranslator.FromHtml("#E5E5E5"), 1);
                        // The divider sits on the row's last pixel line, Bottom - 1, so it stays
                        // inside the item bounds.
                        e.Graphics.DrawLine(linePen, new Point(e.Bounds.Left, e.Bounds.Bottom - 1), new Point(e.Bounds.Right, e.Bounds.Bottom - 1));
                    }
                }
            }
            catch (Exception ex)
            {
                // Drawing errors are logged with the list's name and then rethrown, so the
                // exception still goes up through the paint event.
                LogUtility.errorWrite(lv_file.Name + "工具列表绘制失败：" + ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// 添加文件按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_addFile_Click(object sender, EventArgs e)
        {
            //根据转换类型判断需要选择什么类型文件
            string srcFileType = ConvertTypeUtility.GetSrcFileType(convertType);
            // ConvertTypeUtility maps the current convertType to a source file type. An empty or
            // null result makes the button do nothing.
            if (string.IsNullOrEmpty(srcFileType))
            {
                return;
            }

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.FilterIndex = 1;
            openFileDialog.Multiselect = true;
            // Only pdf and dwf get a filter and a title. Any other non-empty type opens the dialog
            // with no filter set.
            if (srcFileType == "pdf")
            {
                openFileDialog.Filter = "PDF文件|*.pdf";
                openFileDialog.Title = "选择待转换的PDF文件";
            }
            else if (srcFileType == "dwf")
            {
                openFileDialog.Filter = "CAD文件|*.dwf";
                openFileDialog.Title = "选择待转换的CAD文件";
            }

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                List<ListViewItem> list = new List<ListViewItem>();
                // Each row keeps three texts: the file name that is shown, SubItems[1] with the
                // full path, and SubItems[2] with the containing directory. btn_start_Click reads
                // SubItems[1] as the input and passes SubItems[2] to ConvertManager as the base
                // path.
                foreach (string FileName in openFileDialog.FileNames)
                {
                    ListViewItem item = new ListViewItem(Path.GetFileName(FileName));
                    item.SubItems.Add(FileName);
                    item.SubItems.Add(Path.GetDirectoryName(FileName));
                    list.Add(item);
                }
                // Files are appended to whatever the list already holds, and duplicates are not
                // filtered, so choosing the same file twice gives two rows.
                if (list.Count > 0)
                {
                    pb_null.Hide();
                    lv_files.Items.AddRange(list.ToArray());
                }
            }
        }

        /// <summary>
        /// 转换选项选中后的变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_PdfConvert_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Trim strips the indentation spaces from the node text so it matches the case labels
            // below.
            string selConvertName = e.Node.Text.Trim();
            Console.WriteLine(selConvertName);
            // A new selection clears the file list and hides all option panels and the watermark
            // setting icon. The matching case then shows only the panel its type needs, and the
            // start button is enabled again.
            lv_files.Items.Clear();
            pb_null.Show();
            pb_markSetting.Hide();
            panel_precision.Hide();
            panel_merge.Hide();
            panel_enc.Hide();
            btn_start.Enabled = true;

            // Root node texts and any text without a case match nothing, so convertType keeps its
            // previous value.
            switch (selConvertName)
            {
                case "PDF转DWF":
                    convertType = ConvertTypeEnum.ConvertType.PDF2DWF;
                    break;
                case "PDF转PNG":
                    convertType = ConvertTypeEnum.ConvertType.PDF2PNG;
                    break;
                case "PDF转TIFF":
                    convertType = ConvertTypeEnum.ConvertType.PDF2TIFF;
                    break;
                case "PDF转DXF":
                    convertType = ConvertTypeEnum.ConvertType.PDF2DXF;
                    break;
                case "PDF转PLT":
                    convertType = ConvertTypeEnum.ConvertType.PDF2PLT;
                    break;
                case "PDF转SVG":
                    convertType = ConvertTypeEnum.ConvertType.PDF2SVG;
                    break;
                case "PDF转GBR":
                    convertType = ConvertTypeEnum.ConvertType.PDF2GBR;
                    break;
                case "DWF转PDF":
                    convertType = ConvertTypeEnum.ConvertType.DWF2PDF;
                    break;
                case "DWF转PNG":
                    convertType = ConvertTypeEnum.ConvertType.DWF2PNG;
                    break;
                case "PDF合并":
                    convertType = ConvertTypeEnum.ConvertType.PDF_MERGE;
                    // Merge shows the output-name box, which btn_start_Click requires to be
                    // filled.
                    panel_merge.Show();
                    break;
                case "PDF拆分":
                    convertType = ConvertTypeEnum.ConvertType.PDF_SPLIT;
                    break;
                case "PDF模糊化":
                    convertType = ConvertTypeEnum.ConvertType.PDF_BLUR;
                    // Blur shows the precision combo, whose index is read when the run starts.
                    panel_precision.Show();
                    break;
                case "PDF转黑白":
                    convertType = ConvertTypeEnum.ConvertType.PDF_BINARIZATION;
                    break;
                case "PDF黑转蓝":
                    convertType = ConvertTypeEnum.ConvertType.PDF_BLACK2BLUE;
                    break;
                case "PDF加水印":
                    // A session without tool permission, whether trial or logged out, gets a
                    // message and a disabled start button. convertType keeps its previous value,
                    // so the add buttons still use that type, and start stays off until another
                    // leaf is picked.
                    if (App.g_ToolPermission == false)
                    {
                        MessageDialog.Show("试用账号暂不支持此功能，请升级为正式用户。", "提示", true);                        
                        btn_start.Enabled = false;
                        break;
                    }
                    convertType = ConvertTypeEnum.ConvertType.PDF_MARK;
                    if(App.g_ToolPermission)
                    {
                        pb_markSetting.Show();
                    }
                    break;
                case "PDF去矢量化":
                    convertType = ConvertTypeEnum.ConvertType.PDF_DEVECT;
                    break;  
                case "PDF旋转":
                    convertType = ConvertTypeEnum.ConvertType.PDF_ROTATION;
                    break;
                // Encryption shows the password box, which btn_start_Click requires to be
                // non-empty.
                case "PDF加密":
                    convertType = ConvertTypeEnum.ConvertType.PDF_ENC;
                    panel_enc.Show();
                    break;

            }
        }

        /// <summary>
        /// 添加文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_addFolder_Click(object sender, EventArgs e)
        {
            //根据转换类型判断需要选择什么类型文件
            string srcFileType = ConvertTypeUtility.GetSrcFileType(convertType);
            // Same source-type lookup as btn_addFile_Click; an empty type stops here, before the
            // list is touched.
            if (string.IsNullOrEmpty(srcFileType))
            {
                return;
            }
            // The list is cleared before the dialog opens, so cancelling or choosing a rejected
            // folder also leaves it empty. Unlike btn_addFile_Click, adding a folder replaces the
            // rows instead of appending.
            lv_files.Items.Clear();
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                //筛选掉根路径
                string drive = Path.GetPathRoot(dialog.SelectedPath);
                // Path.GetPathRoot of a drive root returns that same root, so drive roots are
                // refused with a message and any subfolder passes.
                if (drive == dialog.SelectedPath)
                {
                    MessageBox.Show("请勿选择磁盘根目录");
                    return;
                }

                // FileList is cleared before the search. The rows below are built from the
                // returned allFiles list, and the extension is passed with a leading dot, for
                // example .pdf.
                DirectoryAllFiles.FileList.Clear();
                List<FileInformation> allFiles = DirectoryAllFiles.GetAllFilesByType(new DirectoryInfo(dialog.SelectedPath), "." + srcFileType);

                if (allFiles.Count == 0)
                {

                    // An empty result shows a message naming the type, and the list stays empty
                    // from the clear above.
                    MessageDialog.Show("该目录内无" + srcFileType + "文件", "提示", true);
                    return;
                }
                List<ListViewItem> items = new List<ListViewItem>();
                foreach (var item in allFiles)
                {
                    // SubItems[2] here is the parent of the chosen folder, not each file's own
                    // directory: choosing D:\a\b with a file D:\a\b\c\x.pdf stores D:\a.
                    // btn_start_Click passes this value on as the base path.
                    ListViewItem fileitem = new ListViewItem(item.FileName);
                    fileitem.SubItems.Add(item.FilePath);
                    fileitem.SubItems.Add(Path.GetDirectoryName(dialog.SelectedPath));
                    items.Add(fileitem);
                }
                if (allFiles.Count > 0)
                {
                    pb_null.Hide();
                    lv_files.Items.AddRange(items.ToArray());
                }
            }
        }

        /// <summary>
        /// 访问官网
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_web_Click(object sender, EventArgs e)
        {
            // With UseShellExecute set, the shell opens the link in the default handler instead of
            // treating it as an executable.
            ProcessStartInfo info = new ProcessStartInfo();
            info.FileName = "https://www.vendor-site.example/download/";//网址
            info.UseShellExecute = true;
            Process.Start(info);
        }

        /// <summary>
        /// 等待控件居中显示
        /// </summary>
        private void CenterAsyncWaitControl()
        {
            // Centres the wait control over the area to the right of the 243-pixel side menu,
            // using x = (Width - w + 243) / 2. For a 1160-wide form and a 400-wide control, x =
            // (1160 - 400 + 243) / 2 = 501, which is 243 + (917 - 400) / 2 rounded down.
            AsyncWaitControl.asyncWaitControl.Location = new Point((this.Width - AsyncWaitControl.asyncWaitControl.Width + 243) / 2, (this.Height - AsyncWaitControl.asyncWaitControl.Height) / 2);
        }

        /// <summary>
        /// 开始转换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_start_Click(object sender, EventArgs e)
        {
            // An empty list stops the run here, before the try block, so the finally block below
            // does not run.
            if (lv_files.Items.Count == 0)
            {
                MessageDialog.Show("请先添加待处理文件", "提示", true);
                return;
            }
            //账户设施
            if (App.g_UserInfo == null)
            {
                // A logged-out user, or a trial account in the next branch, must confirm that the
                // outputs will carry a watermark. Cancel returns before the output folder is
                // checked or created.
                if (MessageDialog.Show("当前状态为未登录，成果文件将会带有水印，是否继续？", "提示", true) == DialogResult.Cancel)
                {
                    return;
                }
            }
            else if (App.g_ToolPermission == false)
            {
                if (MessageDialog.Show("当前账号为试用账号，成果文件将会带有水印，是否继续？", "提示", true) == DialogResult.Cancel)
                {
                    return;
                }
            }

            //如果输出目录不存在,则新建
            if (!Directory.Exists(tb_outputPath.Text))
            {
                // A missing output folder is created before the run starts.
                Directory.CreateDirectory(tb_outputPath.Text);
            }
            string outputPath = tb_outputPath.Text;
            // Copies the rows into a separate list, so the conversion delegates keep their
            // ListViewItem references even after the finally block clears lv_files.
            List<ListViewItem> items = lv_files.Items.Cast<ListViewItem>().ToList();
            //记录转换成功数
            int successCount = 0;
            // successCount, error and convertManager are captured by the work and completion
            // delegates below. The work delegates add to the count and the error text per file,
            // and the completion delegates read them to build the summary.
            ConvertManager convertManager = new ConvertManager();
            string error = string.Empty;
            // Set when a check below refuses to start, so the list the user added is kept.
            bool keepList = false;
            try
            {
                // IsRunning makes pb_close_Click and the exit menu ask before killing the process.
                // The finally block sets it back to false when this method returns.
                IsRunning = true;
                // Each case that starts a run hands AsyncWaitHelper two delegates: the first does
                // the work, queuing the centring step and in most cases per-file progress through
                // BeginInvoke, and the second shows the result dialog.
                switch (convertType)
                {
                    case ConvertTypeEnum.ConvertType.PDF2DWF:                        
                        // This case passes this rather than mainForm and uses no
                        // MutipleThreadResetEvent. mainForm is set to this in the constructor.
                        AsyncWaitHelper.AsyncWaitDo(this, () =>
                        {
                            // Centring is queued before the first progress update, so the wait
                            // control is placed first.
                            this.BeginInvoke(new Action(CenterAsyncWaitControl));
                            foreach (ListViewItem item in items)
                            {
                                // Progress shows the next item number over the total, and a
                                // percentage of finished items using integer division: with 3
                                // items and 1 success, the label reads 2/3 and the bar 33. The
                                // queued delegate reads successCount when it runs, not when it was
                                // queued.
                                this.BeginInvoke(new Action(() =>
                                {
                                    AsyncWaitControl.asyncWaitControl.SetLabelText($"{successCount + 1}/{items.Count}");
                                    AsyncWaitControl.asyncWaitControl.SetProgressValue(100 * successCount / items.Count);
                                }));
                                // SubItems[1] is the input file, and SubItems[2] is the base
                                // directory stored when the row was added.
                                string fileName = item.SubItems[1].Text;
                                string path = item.SubItems[2].Text;
                                try
                                {
                                    // A failed file is logged and its message appended to error.
                                    // The loop moves on to the next file, so one failure does not
                                    // stop the batch.
                                    convertManager.Pdf2Dwf(fileName, outputPath, path);
                                    successCount++;
                                }
                                catch (Exception ex)
                                {
                                    LogUtility.errorWrite(ex.Message);
                                    error += ex.Message + Environment.NewLine;
                                }
                                
                            }
                        }, () =>
                        {
                            // A shortfall shows the total, the success count and the collected
                            // error messages. A full count shows a plain completion dialog.
                            if(items.Count != successCount)
                            {
                                MessageDialog.Show($"转换完成,总数：{items.Count.ToString()}成功:{successCount.ToString()},请核查,可能原因：{error}", "转换完成", true);
                            }
                            else
                            {
                                MessageDialog.Show("转换完成", "提示", true);
                            }                            
                        });
                        break;
                    case ConvertTypeEnum.ConvertType.PDF2PNG:                        
                        // From here on the cases pass mainForm to AsyncWaitDo and BeginInvoke, and
                        // wrap the loop in a MutipleThreadResetEvent built with the item count and
                        // disposed when the loop ends.
                        AsyncWaitHelper.AsyncWaitDo(mainForm, () => {
                            this.BeginInvoke(new Action(CenterAsyncWaitControl));
                            using (new MutipleThreadResetEvent(items.Count))
                            {
                                foreach (ListViewItem item in items)
                                {
                                    mainForm.BeginInvoke(new Action(() =>
                                    {
                                        AsyncWaitControl.asyncWaitControl.SetLabelText($"{successCount + 1}/{items.Count}");
                                        AsyncWaitControl.asyncWaitControl.SetProgressValue(100 * successCount / items.Count);
                                    }));
                                    string fileName = item.SubItems[1].Text;
                                    string path = item.SubItems[2].Text;
                                    try
                                    {
                                        // Converts one PDF to PNG. A failure adds to error and
                                        // leaves successCount unchanged, which the completion
                                        // check compares against items.Count.
                                        convertManager.Pdf2Png(fileName, outputPath, path);
                                        successCount++;
                                    }
                                    catch (Exception ex)
                                    {
                                        error += ex.Message + Environment.NewLine;
                                        LogUtility.errorWrite(ex.Message);
                                    }
                                }
                            }
                            
                        }, () =>
                        {
                            if (items.Count != successCount)
                            {
                                MessageDialog.Show($"转换完成,总数：{items.Count.ToString()}成功:{successCount.ToString()},请核查,可能原因：{error}", "转换完成", true);
                            }
                            else
                            {
                                MessageDialog.Show("转换完成", "提示", true);
                            }
                        });
                        break;
                    case ConvertTypeEnum.ConvertType.PDF2TIFF:
                        // Same structure as the PNG case; only the ConvertManager call differs.
                        AsyncWaitHelper.AsyncWaitDo(mainForm, () => {
                            this.BeginInvoke(new Action(CenterAsyncWaitControl));
                            using (new MutipleThreadResetEvent(items.Count))
                            {
                                foreach (ListViewItem item in items)
                                {
                                    mainForm.BeginInvoke(new Action(() =>
                                    {
                                        AsyncWaitControl.asyncWaitControl.SetLabelText($"{successCount + 1}/{items.Count}");
                                        AsyncWaitControl.asyncWaitControl.SetProgressValue(100 * successCount / items.Count);
                                    }));
                                    string fileName = item.SubItems[1].Text;
                                    string path = item.SubItems[2].Text;
                                    try
                                    {
                                        // Converts one PDF to TIFF, with the same per-file error
                                        // handling.
                                        convertManager.Pdf2Tiff(fileName, outputPath, path);
                                        successCount++;
                                    }
                                    catch (Exception ex)
                                    {
                                        error += ex.Message + Environment.NewLine;
                                        LogUtility.errorWrite(ex.Message);
                                    }
                                }
                            }

                        }, () =>
                        {
                            if (items.Count != successCount)
                            {
                                MessageDialog.Show($"转换完成,总数：{items.Count.ToString()}成功:{successCount.ToString()},请核查,可能原因：{error}", "转换完成", true);
                            }
                            else
                            {
                                MessageDialog.Show("转换完成", "提示", true);
                            }
                        });
                        break;
                    case ConvertTypeEnum.ConvertType.PDF2DXF:
                        // Same structure, using Pdf2Dxf for each file.
                        AsyncWaitHelper.AsyncWaitDo(mainForm, () => {
                            this.BeginInvoke(new Action(CenterAsyncWaitControl));
                            using (new MutipleThreadResetEvent(items.Count))
                            {
                                foreach (ListViewItem item in items)
                                {
                                    mainForm.BeginInvoke(new Action(() =>
                                    {
                                        AsyncWaitControl.asyncWaitControl.SetLabelText($"{successCount + 1}/{items.Count}");
                                        AsyncWaitControl.asyncWaitControl.SetProgressValue(100 * successCount / items.Count);
                                    }));
                                    string fileName = item.SubItems[1].Text;
                                    string path = item.SubItems[2].Text;
                                    try
                                    {
                                        convertManager.Pdf2Dxf(fileName, outputPath, path);
                                        successCount++;
                                    }
                                    catch (Exception ex)
                                    {
                                        error += ex.Message + Environment.NewLine;
                                        LogUtility.errorWrite(ex.Message);
                                    }
                                }
                            }

                        }, () =>
                        {
                            if (items.Count != successCount)
                            {
                                MessageDialog.Show($"转换完成,总数：{items.Count.ToString()}成功:{successCount.ToString()},请核查,可能原因：{error}", "转换完成", true);
                            }
                            else
                            {
                                MessageDialog.Show("转换完成", "提示", true);
                            }
                        });
                        break;
                    case ConvertTypeEnum.ConvertType.PDF2PLT:
                        // Same structure, using Pdf2Plt for each file.
                        AsyncWaitHelper.AsyncWaitDo(mainForm, () => {
                            this.BeginInvoke(new Action(CenterAsyncWaitControl));
                            using (new MutipleThreadResetEvent(items.Count))
                            {
                                foreach (ListViewItem item in items)
                                {
                                    mainForm.BeginInvoke(new Action(() =>
                                    {
                                        AsyncWaitControl.asyncWaitControl.SetLabelText($"{successCount + 1}/{items.Count}");
                                        AsyncWaitControl.asyncWaitControl.SetProgressValue(100 * successCount / items.Count);
                                    }));
                                    string fileName = item.SubItems[1].Text;
                                    string path = item.SubItems[2].Text;
                                    try
                                    {
                                        convertManager.Pdf2Plt(fileName, outputPath, path);
                                        successCount++;
                                    }
                                    catch (Exception ex)
                                    {
                                        error += ex.Message + Environment.NewLine;
                                        LogUtility.errorWrite(ex.Message);
                                    }
                                }
                            }

                        }, () =>
                        {
                            if (items.Count != successCount)
                            {
                                MessageDialog.Show($"转换完成,总数：{items.Count.ToString()}成功:{successCount.ToString()},请核查,可能原因：{error}", "转换完成", true);
                            }
                            else
                            {
                                MessageDialog.Show("转换完成", "提示", true);
                            }
                        });
                        break;
                    case ConvertTypeEnum.ConvertType.PDF2SVG:
                        // Same structure, using Pdf2Svg for each file.
                        AsyncWaitHelper.AsyncWaitDo(mainForm, () => {
                            this.BeginInvoke(new Action(CenterAsyncWaitControl));
                            using (new MutipleThreadResetEvent(items.Count))
                            {
                                foreach (ListViewItem item in items)
                                {
                                    mainForm.BeginInvoke(new Action(() =>
                                    {
                                        AsyncWaitControl.asyncWaitControl.SetLabelText($"{successCount + 1}/{items.Count}");
                                        AsyncWaitControl.asyncWaitControl.SetProgressValue(100 * successCount / items.Count);
                                    }));
                                    string fileName = item.SubItems[1].Text;
                                    string path = item.SubItems[2].Text;
                                    try
                                    {
                                        convertManager.Pdf2Svg(fileName, outputPath, path);
                                        successCount++;
                                    }
                                    catch (Exception ex)
                                    {
                                        error += ex.Message + Environment.NewLine;
                                        LogUtility.errorWrite(ex.Message);
                                    }
                                }
                            }

                        }, () =>
                        {
                            if (items.Count != successCount)
                            {
                                MessageDialog.Show($"转换完成,总数：{items.Count.ToString()}成功:{successCount.ToString()},请核查,可能原因：{error}", "转换完成", true);
                            }
                            else
                            {
                                MessageDialog.Show("转换完成", "提示", true);
                            }
                        });
                        break;
                    case ConvertTypeEnum.ConvertType.PDF2GBR:
                        // Same structure, using Pdf2Gbr for each file.
                        AsyncWaitHelper.AsyncWaitDo(mainForm, () => {
                            this.BeginInvoke(new Action(CenterAsyncWaitControl));
                            using (new MutipleThreadResetEvent(items.Count))
                            {
                                foreach (ListViewItem item in items)
                                {
                                    mainForm.BeginInvoke(new Action(() =>
                                    {
                                        AsyncWaitControl.asyncWaitControl.SetLabelText($"{successCount + 1}/{items.Count}");
                                        AsyncWaitControl.asyncWaitControl.SetProgressValue(100 * successCount / items.Count);
                                    }));
                                    string fileName = item.SubItems[1].Text;
                                    string path = item.SubItems[2].Text;
                                    try
                                    {
                                        convertManager.Pdf2Gbr(fileName, outputPath, path);
                                        successCount++;
                                    }
                                    catch (Exception ex)
                                    {
                                        error += ex.Message + Environment.NewLine;
                                        LogUtility.errorWrite(ex.Message);
                                    }
                                }
                            }

                        }, () =>
                        {
                            if (items.Count != successCount)
                            {
                                MessageDialog.Show($"转换完成,总数：{items.Count.ToString()}成功:{successCount.ToString()},请核查,可能原因：{error}", "转换完成", true);
                            }
                            else
                            {
                                MessageDialog.Show("转换完成", "提示", true);
                            }
                        });
                        break;
                    case ConvertTypeEnum.ConvertType.DWF2PDF:
                        // DWF inputs. The rows come from the add buttons, which ask
                        // ConvertTypeUtility for this conversion's source type.
                        AsyncWaitHelper.AsyncWaitDo(mainForm, () => {
                            this.BeginInvoke(new Action(CenterAsyncWaitControl));
                            using (new MutipleThreadResetEvent(items.Count))
                            {
                                foreach (ListViewItem item in items)
                                {
                                    mainForm.BeginInvoke(new Action(() =>
                                    {
                                        AsyncWaitControl.asyncWaitControl.SetLabelText($"{successCount + 1}/{items.Count}");
                                        AsyncWaitControl.asyncWaitControl.SetProgressValue(100 * successCount / items.Count);
                                    }));
                                    string fileName = item.SubItems[1].Text;
                                    string path = item.SubItems[2].Text;
                                    try
                                    {
                                        convertManager.Dwf2Pdf(fileName, outputPath, path);
                                        successCount++;
                                    }
                                    catch (Exception ex)
                                    {
                                        error += ex.Message + Environment.NewLine;
                                        LogUtility.errorWrite(ex.Message);
                                    }
                                }
                            }

                        }, () =>
                        {
                            if (items.Count != successCount)
                            {
                                MessageDialog.Show($"转换完成,总数：{items.Count.ToString()}成功:{successCount.ToString()},请核查,可能原因：{error}", "转换完成", true);
                            }
                            else
                            {
                                MessageDialog.Show("转换完成", "提示", true);
                            }
                        });
                        break;
                    case ConvertTypeEnum.ConvertType.DWF2PNG:
                        // Second DWF case, converting each file to PNG.
                        AsyncWaitHelper.AsyncWaitDo(mainForm, () => {
                            this.BeginInvoke(new Action(CenterAsyncWaitControl));
                            using (new MutipleThreadResetEvent(items.Count))
                            {
                                foreach (ListViewItem item in items)
                                {
                                    mainForm.BeginInvoke(new Action(() =>
                                    {
                                        AsyncWaitControl.asyncWaitControl.SetLabelText($"{successCount + 1}/{items.Count}");
                                        AsyncWaitControl.asyncWaitControl.SetProgressValue(100 * successCount / items.Count);
                                    }));
                                    string fileName = item.SubItems[1].Text;
                                    string path = item.SubItems[2].Text;
                                    try
                                    {
                                        convertManager.Dwf2Png(fileName, outputPath, path);
                                        successCount++;
                                    }
                                    catch (Exception ex)
                                    {
                                        error += ex.Message + Environment.NewLine;
                                        LogUtility.errorWrite(ex.Message);
                                        // continue is the last statement in the loop body, so the
                                        // next file follows either way.
                                        continue;
                                    }
                                }
                            }

                        }, () =>
                        {
                            if (items.Count != successCount)
                            {
                                MessageDialog.Show($"转换完成,总数：{items.Count.ToString()}成功:{successCount.ToString()},请核查,可能原因：{error}", "转换完成", true);
                            }
                            else
                            {
                                MessageDialog.Show("转换完成", "提示", true);
                            }
                        });
                        break;
                    case ConvertTypeEnum.ConvertType.PDF_MERGE:
                        //选择的文件数
                        if (items.Count < 2)
                        {
                            // Merge needs at least two inputs. keepList stops the finally block
                            // from emptying the list, so the user can add more files and try
                            // again.
                            MessageDialog.Show("合并功能请至少选择两个待合并PDF文件", "提示", true);
                            keepList = true;
                            return;
                        }
                        //请输入合并后文件名称
                        if (string.IsNullOrEmpty(tb_mergeName.Text))
                        {
                            // An empty name is refused and the list is kept, as above.
                            MessageDialog.Show("请输入合并后文件名称", "提示", true);
                            keepList = true;
                            return;
                        }
                        string mergeName = tb_mergeName.Text;
                        // Appends .pdf unless the name already ends with it, compared
                        // case-insensitively: report becomes report.pdf, Plan.PDF stays as typed,
                        // and a name shorter than four characters, such as abc, always gets the
                        // suffix.
                        if(mergeName.Length < 4 || (mergeName.ToLower().Substring(mergeName.Length-4) != ".pdf"))
                        {
                            mergeName = mergeName + ".pdf";
                        }
                        AsyncWaitHelper.AsyncWaitDo(mainForm, () =>
                        {
                            this.BeginInvoke(new Action(CenterAsyncWaitControl));
                            using (new MutipleThreadResetEvent(items.Count))
                            {
                                // All paths are collected in list order and merged in one call, so
                                // successCount ends at 0 or 1, and no per-file progress is queued.
                                List<string> pdfList = new List<string>();
                                foreach (ListViewItem item in items)
                                {
                                    pdfList.Add(item.SubItems[1].Text);
                                }

                                try
                                {
                                    convertManager.PdfMerge(pdfList, outputPath, mergeName);
                                    successCount++;
                                }
                                catch (Exception ex)
                                {
                                    error += ex.Message + Environment.NewLine;
                                    LogUtility.errorWrite(ex.Message);
                                }
                            }

                        }, () =>
                        {
                            // With a single merge call, zero successes means the merge failed; any
                            // other count reports completion.
                            if (successCount == 0)
                            {
                                MessageDialog.Show($"合并失败,请核查,可能原因：{error}", "提示", true);
                            }
                            else
                            {
                                MessageDialog.Show("合并完成", "提示", true);
                            }
                        });
                        break;
                    case ConvertTypeEnum.ConvertType.PDF_SPLIT:
                        // Splits each selected PDF with its own call and counts successes per
                        // file.
                        AsyncWaitHelper.AsyncWaitDo(mainForm, () => {
                            this.BeginInvoke(new Action(CenterAsyncWaitControl));
                            using (new MutipleThreadResetEvent(items.Count))
                            {
                                foreach (ListViewItem item in items)
                                {
                                    mainForm.BeginInvoke(new Action(() =>
                                    {
                                        AsyncWaitControl.asyncWaitControl.SetLabelText($"{successCount + 1}/{items.Count}");
                                        AsyncWaitControl.asyncWaitControl.SetProgressValue(100 * successCount / items.Count);
                                    }));
                                    string fileName = item.SubItems[1].Text;
                                    string path = item.SubItems[2].Text;
                                    try
                                    {
                                        convertManager.PdfSplit(fileName, outputPath, path);
                                        successCount++;
                                    }
                                    catch (Exception ex)
                                    {
                                        error += ex.Message + Environment.NewLine;
                                        LogUtility.errorWrite(ex.Message);
                                    }
                                }
                            }

                        }, () =>
                        {
                            if (items.Count != successCount)
                            {
                                MessageDialog.Show($"转换完成,总数：{items.Count.ToString()}成功:{successCount.ToString()},请核查,可能原因：{error}", "转换完成", true);
                            }
                            else
                            {
                                MessageDialog.Show("转换完成", "提示", true);
                            }
                        });
                        break;
                    case ConvertTypeEnum.ConvertType.PDF_BLUR:
                        // The precision is read on this thread before the work starts, and the
                        // index is cast directly, so 0, 1 and 2 become the enum members with those
                        // values.
                        ConvertManager.Resolution resolution = (ConvertManager.Resolution)acb_precision.combox.cb_sel.SelectedIndex;
                        AsyncWaitHelper.AsyncWaitDo(mainForm, () => {
                            this.BeginInvoke(new Action(CenterAsyncWaitControl));
                            using (new MutipleThreadResetEvent(items.Count))
                            {
                                foreach (ListViewItem item in items)
                                {
                                    mainForm.BeginInvoke(new Action(() =>
                                    {
                                        AsyncWaitControl.asyncWaitControl.SetLabelText($"{successCount + 1}/{items.Count}");
                                        AsyncWaitControl.asyncWaitControl.SetProgressValue(100 * successCount / items.Count);
                                    }));
                                    string fileName = item.SubItems[1].Text;
                                    string path = item.SubItems[2].Text;
                                    try
                                    {
                                        convertManager.PdfBlur(fileName, outputPath, path, resolution);
                                        successCount++;
                                    }
                                    catch (Exception ex)
                                    {
                                        error += ex.Message + Environment.NewLine;
                                        LogUtility.errorWrite(ex.Message);
                                        // As in the DWF to PNG case, continue here ends a body
                                        // that would end anyway.
                                        continue;
                                    }
                                }
                            }

                        }, () =>
                        {
                            if (items.Count != successCount)
                            {
                                MessageDialog.Show($"转换完成,总数：{items.Count.ToString()}成功:{successCount.ToString()},请核查,可能原因：{error}", "转换完成", true);
                            }
                            else
                            {
                                MessageDialog.Show("转换完成", "提示", true);
                            }
                        });
                        break;
                    case ConvertTypeEnum.ConvertType.PDF_BINARIZATION:
                        // Binarization always uses Monochrome; no control here chooses another
                        // colour mode.
                        ConvertManager.ColorMode colorMode = ConvertManager.ColorMode.Monochrome;
                        AsyncWaitHelper.AsyncWaitDo(mainForm, () => {
                            this.BeginInvoke(new Action(CenterAsyncWaitControl));
                            using (new MutipleThreadResetEvent(items.Count))
                            {
                                foreach (ListViewItem item in items)
                                {
                                    mainForm.BeginInvoke(new Action(() =>
                                    {
                                        AsyncWaitControl.asyncWaitControl.SetLabelText($"{successCount + 1}/{items.Count}");
                                        AsyncWaitControl.asyncWaitControl.SetProgressValue(100 * successCount / items.Count);
                                    }));
                                    string fileName = item.SubItems[1].Text;
                                    string path = item.SubItems[2].Text;
                                    try
                                    {
                                        convertManager.PdfBinarization(fileName, outputPath, path, colorMode);
                                        successCount++;
                                    }
                                    catch (Exception ex)
                                    {
                                        error += ex.Message + Environment.NewLine;
                                        LogUtility.errorWrite(ex.Message);
                                    }
                                }
                            }

                        }, () =>
                        {
                            if (items.Count != successCount)
                            {
                                MessageDialog.Show($"转换完成,总数：{items.Count.ToString()}成功:{successCount.ToString()},请核查,可能原因：{error}", "转换完成", true);
                            }
                            else
                            {
                                MessageDialog.Show("转换完成", "提示", true);
                            }
                        });
                        break;
                    case ConvertTypeEnum.ConvertType.PDF_MARK:
                        AsyncWaitHelper.AsyncWaitDo(mainForm, () => {
                            this.BeginInvoke(new Action(CenterAsyncWaitControl));
                            using (new MutipleThreadResetEvent(items.Count))
                            {
                                foreach (ListViewItem item in items)
                                {
                                    mainForm.BeginInvoke(new Action(() =>
                                    {
                                        AsyncWaitControl.asyncWaitControl.SetLabelText($"{successCount + 1}/{items.Count}");
                                        AsyncWaitControl.asyncWaitControl.SetProgressValue(100 * successCount / items.Count);
                                    }));
                                    string fileName = item.SubItems[1].Text;
                                    string path = item.SubItems[2].Text;
                                    try
                                    {
                                        // PdfMark receives only the file and the two paths; no
                                        // watermark options are passed from this form.
                                        convertManager.PdfMark(fileName, outputPath, path);
                                        successCount++;
                                    }
                                    catch (Exception ex)
                                    {
                                        error += ex.Message + Environment.NewLine;
                                        LogUtility.errorWrite(ex.Message);
                                    }
                                }
                            }

                        }, () =>
                        {
                            if (items.Count != successCount)
                            {
                                MessageDialog.Show($"转换完成,总数：{items.Count.ToString()}成功:{successCount.ToString()},请核查,可能原因：{error}", "转换完成", true);
                            }
                            else
                            {
                                MessageDialog.Show("转换完成", "提示", true);
                            }
                        });
                        break;
                    case ConvertTypeEnum.ConvertType.PDF_DEVECT:
                        AsyncWaitHelper.AsyncWaitDo(mainForm, () =>
                        {
                            this.BeginInvoke(new Action(CenterAsyncWaitControl));
                            using (new MutipleThreadResetEvent(items.Count))
                            {
                                foreach (ListViewItem item in items)
                                {
                                    mainForm.BeginInvoke(new Action(() =>
                                    {
                                        AsyncWaitControl.asyncWaitControl.SetLabelText($"{successCount + 1}/{items.Count}");
                                        AsyncWaitControl.asyncWaitControl.SetProgressValue(100 * successCount / items.Count);
                                    }));
                                    string fileName = item.SubItems[1].Text;
                                    string path = item.SubItems[2].Text;
                                    try
                                    {
                                        // De-vectorizes each file with the same per-file pattern.
                                        convertManager.PdfDevect(fileName, outputPath, path);
                                        successCount++;
                                    }
                                    catch (Exception ex)
                                    {
                                        error += ex.Message + Environment.NewLine;
                                        LogUtility.errorWrite(ex.Message);
                                    }
                                }
                            }

                        }, () =>
                        {
                            if (items.Count != successCount)
                            {
                                MessageDialog.Show($"转换完成,总数：{items.Count.ToString()}成功:{successCount.ToString()},请核查,可能原因：{error}", "转换完成", true);
                            }
                            else
                            {
                                MessageDialog.Show("转换完成", "提示", true);
                            }
                        });
                        break;
                    case ConvertTypeEnum.ConvertType.PDF_BLACK2BLUE:
                        AsyncWaitHelper.AsyncWaitDo(mainForm, () =>
                        {
                            this.BeginInvoke(new Action(CenterAsyncWaitControl));
                            using (new MutipleThreadResetEvent(items.Count))
                            {
                                foreach (ListViewItem item in items)
                                {
                                    mainForm.BeginInvoke(new Action(() =>
                                    {
                                        AsyncWaitControl.asyncWaitControl.SetLabelText($"{successCount + 1}/{items.Count}");
                                        AsyncWaitControl.asyncWaitControl.SetProgressValue(100 * successCount / items.Count);
                                    }));
                                    string fileName = item.SubItems[1].Text;
                                    string path = item.SubItems[2].Text;
                                    try
                                    {
                                        // Turns black to blue in each file with the same per-file
                                        // pattern.
                                        convertManager.PdfBlack2Blue(fileName, outputPath, path);
                                        successCount++;
                                    }
                                    catch (Exception ex)
                                    {
                                        error += ex.Message + Environment.NewLine;
                                        LogUtility.errorWrite(ex.Message);
                                    }
                                }
                            }

                        }, () =>
                        {
                            if (items.Count != successCount)
                            {
                                MessageDialog.Show($"转换完成,总数：{items.Count.ToString()}成功:{successCount.ToString()},请核查,可能原因：{error}", "转换完成", true);
                            }
                            else
                            {
                                MessageDialog.Show("转换完成", "提示", true);
                            }
                        });
                        break;
                    case ConvertTypeEnum.ConvertType.PDF_ENC:
                        // Without tool permission, only one file may be encrypted per run. This
                        // check uses break, not return, so keepList stays false and the finally
                        // block empties the list. With exactly one file, or with full permission,
                        // execution falls through.
                        if (App.g_ToolPermission == false && items.Count > 1)
                        {
                            MessageDialog.Show("试用账户一次只能加密一个文件，批量加密请升级成为正式用户", "提示", true);
                            break;
                        }
                        //待加密密码
                        if (string.IsNullOrEmpty(tb_enc.Text))
                        {
                            // An empty password is refused and the list is kept.
                            MessageDialog.Show("请输入待加密密码", "提示", true);
                            keepList = true;
                            return;
                        }
                        // The password is read on this thread before the work delegate runs.
                        string pwd = tb_enc.Text;
                        AsyncWaitHelper.AsyncWaitDo(mainForm, () =>
                        {
                            this.BeginInvoke(new Action(CenterAsyncWaitControl));
                            using (new MutipleThreadResetEvent(items.Count))
                            {
                                // Progress is queued once, before the loop, not per file, and it
                                // reads successCount whenever that queued delegate runs.
                                mainForm.BeginInvoke(new Action(() =>
                                {
                                    AsyncWaitControl.asyncWaitControl.SetLabelText($"{successCount + 1}/{items.Count}");
                                    AsyncWaitControl.asyncWaitControl.SetProgressValue(100 * successCount / items.Count);
                                }));
                                foreach (ListViewItem item in items)
                                {                                
                                    string fileName = item.SubItems[1].Text;
                                    string path = item.SubItems[2].Text;
                                    try
                                    {
                                        convertManager.PdfEncrypt(fileName, outputPath, path, pwd);
                                        successCount++;
                                    }
                                    catch (Exception ex)
                                    {
                                        error += ex.Message + Environment.NewLine;
                                        LogUtility.errorWrite(ex.Message);
                                    }
                                }
                            }

                        }, () =>
                        {
                            if (items.Count != successCount)
                            {
                                // Encryption reports with its own wording, but uses the same total
                                // against success count test as the per-file cases.
                                MessageDialog.Show($"加密完成,总数：{items.Count.ToString()}成功:{successCount.ToString()},请核查,可能原因：{error}", "提示", true);
                            }
                            else
                            {
                                MessageDialog.Show("加密完成", "提示", true);
                            }
                        });
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions raised inside the switch, outside the per-file catches, are logged by
                // message only and not shown to the user.
                LogUtility.errorWrite(ex.Message);
            }
            finally
            {
                // Runs whenever this method returns, including the early returns above. It empties
                // the file list unless a check refused to start.
                IsRunning = false;
                if (!keepList)
                {
                    lv_files.Items.Clear();
                    pb_null.Show();
                }
                
            }
        }

        /// <summary>
        /// 转换设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_setting_Click(object sender, EventArgs e)
        {
            // Opened modally, so the main window waits until the settings form closes. The icon is
            // shown only for PDF_MARK with tool permission.
            SettingForm form = new SettingForm();
            form.ShowDialog();
        }


        /// <summary>
        /// 登陆
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_login_Click(object sender, EventArgs e)
        {
            // LoginForm is shown modally. Its result is not read here, and this handler changes
            // nothing else on the form.
            LoginForm form = new LoginForm();
            form.ShowDialog();
        }


        /// <summary>
        /// 用户名点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbl_phone_Click(object sender, EventArgs e)
        {
            // Opens the logout menu at the cursor, converted to the label's client coordinates,
            // dropping down and to the right.
            cms_user.Show(sender as Label, (sender as Label).PointToClient(Cursor.Position), ToolStripDropDownDirection.BelowRight);
        }

        /// <summary>
        /// 升级为正式用户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_shop_Click(object sender, EventArgs e)
        {
            // Opens the upgrade link through the shell, in the same way as btn_web_Click.
            ProcessStartInfo info = new ProcessStartInfo();
            info.FileName = "https://www.vendor-site.example/production/";//网址
            info.UseShellExecute = true;
            Process.Start(info);
        }

        /// <summary>
        /// 退出登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_logout_Click(object sender, EventArgs e)
        {
            // Logout clears the permission flag, the user info and the token, so btn_start_Click
            // treats the next run as logged out and asks about watermarks. The top bar then goes
            // back to the logged-out layout.
            App.g_ToolPermission = false;
            App.g_UserInfo = null;
            App.g_curToken = string.Empty;
            panel_shop.Hide();
            lbl_phone.Hide();
            btn_login.Show();
        }

        /// <summary>
        /// 更多鼠标悬浮样式 变白色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_more_MouseEnter(object sender, EventArgs e)
        {
            // Hover variant of the more icon; MouseLeave puts back the light one.
            pb_more.Image = Properties.Resources.more;
        }

        /// <summary>
        /// 更多鼠标离开样式 变蓝色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_more_MouseLeave(object sender, EventArgs e)
        {
            // Restores the light more icon set by the designer.
            pb_more.Image = Properties.Resources.more_light;
        }

        /// <summary>
        /// 退出程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same exit rule as pb_close_Click: a prompt only while IsRunning, then the process is
            // killed.
            if (IsRunning)
            {
                MessageDialog dialog = new MessageDialog("当前有任务正在进行，是否退出？", "提示", true);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    Process.GetCurrentProcess().Kill();
                }
            }
            else
            {
                Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// 访问官网
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 访问官网ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the site's main page through the shell.
            ProcessStartInfo info = new ProcessStartInfo();
            info.FileName = "https://www.vendor-site.example";//网址
            info.UseShellExecute = true;
            Process.Start(info);
        }

        /// <summary>
        /// 检查更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 检查更新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 更多
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_more_Click(object sender, EventArgs e)
        {
            // Opens the more menu at the cursor, relative to the picture box. Its
            // check-for-updates item is hidden by the designer, so only the site and exit entries
            // show.
            cms_more.Show(sender as PictureBox, (sender as PictureBox).PointToClient(Cursor.Position), ToolStripDropDownDirection.BelowRight);
        }
    }
}
