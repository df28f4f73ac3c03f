namespace ArchTool_Convert.View
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.panel_top = new System.Windows.Forms.Panel();
            this.pb_more = new System.Windows.Forms.PictureBox();
            this.lbl_phone = new System.Windows.Forms.Label();
            this.cms_user = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_logout = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_shop = new ArchControlsFramework.Controls.ThemePanels();
            this.btn_shop = new System.Windows.Forms.Button();
            this.btn_login = new System.Windows.Forms.Button();
            this.pb_min = new System.Windows.Forms.PictureBox();
            this.pb_max = new System.Windows.Forms.PictureBox();
            this.pb_close = new System.Windows.Forms.PictureBox();
            this.flp_mainMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_logo = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label_version = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pb_logo = new System.Windows.Forms.PictureBox();
            this.panel_pdfConvert = new System.Windows.Forms.Panel();
            this.panel_list = new System.Windows.Forms.Panel();
            this.pb_null = new System.Windows.Forms.PictureBox();
            this.panel_bottomStart = new System.Windows.Forms.Panel();
            this.panel_enc = new System.Windows.Forms.Panel();
            this.tb_enc = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panel_merge = new System.Windows.Forms.Panel();
            this.tb_mergeName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel_precision = new System.Windows.Forms.Panel();
            this.acb_precision = new ArchControlsFramework.Controls.ArchPanelComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pb_markSetting = new System.Windows.Forms.PictureBox();
            this.btn_selOutputPath = new ArchControlsFramework.Controls.NormalButton();
            this.tb_outputPath = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_start = new ArchControlsFramework.Controls.BlueButton();
            this.panel_selFile = new System.Windows.Forms.Panel();
            this.btn_addFolder = new ArchControlsFramework.Controls.BlueButton();
            this.btn_cleanAll = new ArchControlsFramework.Controls.NormalButton();
            this.btn_addFile = new ArchControlsFramework.Controls.BlueButton();
            this.lv_files = new ArchControlsFramework.Controls.DoubleBufferListView();
            this.ch_fileName = new System.Windows.Forms.ColumnHeader();
            this.panel_menu = new System.Windows.Forms.Panel();
            this.btn_web = new System.Windows.Forms.Button();
            this.treeView_PdfConvert = new ArchControlsFramework.Controls.TreeViewEx();
            this.cms_more = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.检查更新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.访问官网ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_more)).BeginInit();
            this.cms_user.SuspendLayout();
            this.panel_shop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_close)).BeginInit();
            this.panel_logo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_logo)).BeginInit();
            this.panel_pdfConvert.SuspendLayout();
            this.panel_list.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_null)).BeginInit();
            this.panel_bottomStart.SuspendLayout();
            this.panel_enc.SuspendLayout();
            this.panel_merge.SuspendLayout();
            this.panel_precision.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_markSetting)).BeginInit();
            this.panel_selFile.SuspendLayout();
            this.panel_menu.SuspendLayout();
            this.cms_more.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.BackColor = System.Drawing.Color.FromArgb(7, 132, 255);
            this.panel_top.Controls.Add(this.pb_more);
            this.panel_top.Controls.Add(this.lbl_phone);
            this.panel_top.Controls.Add(this.panel_shop);
            this.panel_top.Controls.Add(this.btn_login);
            this.panel_top.Controls.Add(this.pb_min);
            this.panel_top.Controls.Add(this.pb_max);
            this.panel_top.Controls.Add(this.pb_close);
            this.panel_top.Controls.Add(this.flp_mainMenu);
            this.panel_top.Controls.Add(this.panel_logo);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.ForeColor = System.Drawing.Color.White;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(1160, 96);
            this.panel_top.TabIndex = 0;
            this.panel_top.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_top_MouseDown);
            // 
            // pb_more
            // 
            this.pb_more.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_more.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_more.Image = global::ArchTool_Convert.Properties.Resources.more_light;
            this.pb_more.Location = new System.Drawing.Point(994, 12);
            this.pb_more.Name = "pb_more";
            this.pb_more.Padding = new System.Windows.Forms.Padding(9);
            this.pb_more.Size = new System.Drawing.Size(34, 34);
            this.pb_more.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_more.TabIndex = 9;
            this.pb_more.TabStop = false;
            this.pb_more.Click += new System.EventHandler(this.pb_more_Click);
            this.pb_more.MouseEnter += new System.EventHandler(this.pb_more_MouseEnter);
            this.pb_more.MouseLeave += new System.EventHandler(this.pb_more_MouseLeave);
            // 
            // lbl_phone
            // 
            this.lbl_phone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_phone.BackColor = System.Drawing.Color.FromArgb(21, 97, 181);
            this.lbl_phone.ContextMenuStrip = this.cms_user;
            this.lbl_phone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_phone.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_phone.Location = new System.Drawing.Point(834, 12);
            this.lbl_phone.Name = "lbl_phone";
            this.lbl_phone.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbl_phone.Size = new System.Drawing.Size(154, 25);
            this.lbl_phone.TabIndex = 8;
            this.lbl_phone.Text = "（试用）10000000000";
            this.lbl_phone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_phone.Visible = false;
            this.lbl_phone.Click += new System.EventHandler(this.lbl_phone_Click);
            // 
            // cms_user
            // 
            this.cms_user.BackColor = System.Drawing.Color.White;
            this.cms_user.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cms_user.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_logout});
            this.cms_user.Name = "cms_user";
            this.cms_user.Size = new System.Drawing.Size(131, 28);
            // 
            // toolStripMenuItem_logout
            // 
            this.toolStripMenuItem_logout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripMenuItem_logout.ForeColor = System.Drawing.Color.FromArgb(89, 89, 89);
            this.toolStripMenuItem_logout.Name = "toolStripMenuItem_logout";
            this.toolStripMenuItem_logout.Size = new System.Drawing.Size(130, 24);
            this.toolStripMenuItem_logout.Text = "退出登录";
            this.toolStripMenuItem_logout.Click += new System.EventHandler(this.toolStripMenuItem_logout_Click);
            // 
            // panel_shop
            // 
            this.panel_shop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_shop.BorderColor = System.Drawing.Color.White;
            this.panel_shop.BorderSize = 1F;
            this.panel_shop.Controls.Add(this.btn_shop);
            this.panel_shop.Location = new System.Drawing.Point(860, 48);
            this.panel_shop.Name = "panel_shop";
            this.panel_shop.Padding = new System.Windows.Forms.Padding(1);
            this.panel_shop.Size = new System.Drawing.Size(108, 32);
            this.panel_shop.TabIndex = 7;
            this.panel_shop.Visible = false;
            // 
            // btn_shop
            // 
            this.btn_shop.BackColor = System.Drawing.Color.FromArgb(255, 179, 75);
            this.btn_shop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_shop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_shop.FlatAppearance.BorderSize = 0;
            this.btn_shop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_shop.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_shop.Location = new System.Drawing.Point(1, 1);
            this.btn_shop.Name = "btn_shop";
            this.btn_shop.Size = new System.Drawing.Size(106, 30);
            this.btn_shop.TabIndex = 12;
            this.btn_shop.Text = "升级为正式用户";
            this.btn_shop.UseVisualStyleBackColor = false;
            this.btn_shop.Click += new System.EventHandler(this.btn_shop_Click);
            // 
            // btn_login
            // 
            this.btn_login.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_login.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_login.FlatAppearance.BorderSize = 0;
            this.btn_login.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_login.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_login.Image = global::ArchTool_Convert.Properties.Resources.user;
            this.btn_login.Location = new System.Drawing.Point(885, 12);
            this.btn_login.Name = "btn_login";
            this.btn_login.Size = new System.Drawing.Size(103, 30);
            this.btn_login.TabIndex = 7;
            this.btn_login.Text = " 用户登录";
            this.btn_login.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_login.UseVisualStyleBackColor = true;
            this.btn_login.Click += new System.EventHandler(this.btn_login_Click);
            // 
            // pb_min
            // 
            this.pb_min.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_min.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_min.Image = global::ArchTool_Convert.Properties.Resources.minimize_light;
            this.pb_min.Location = new System.Drawing.Point(1034, 12);
            this.pb_min.Name = "pb_min";
            this.pb_min.Padding = new System.Windows.Forms.Padding(9);
            this.pb_min.Size = new System.Drawing.Size(34, 34);
            this.pb_min.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_min.TabIndex = 6;
            this.pb_min.TabStop = false;
            this.pb_min.Click += new System.EventHandler(this.pb_min_Click);
            this.pb_min.MouseEnter += new System.EventHandler(this.pb_min_MouseEnter);
            this.pb_min.MouseLeave += new System.EventHandler(this.pb_min_MouseLeave);
            // 
            // pb_max
            // 
            this.pb_max.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_max.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_max.Image = global::ArchTool_Convert.Properties.Resources.maxNormal_light;
            this.pb_max.Location = new System.Drawing.Point(1074, 12);
            this.pb_max.Name = "pb_max";
            this.pb_max.Padding = new System.Windows.Forms.Padding(8);
            this.pb_max.Size = new System.Drawing.Size(34, 34);
            this.pb_max.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_max.TabIndex = 5;
            this.pb_max.TabStop = false;
            this.pb_max.Click += new System.EventHandler(this.pb_max_Click);
            this.pb_max.MouseEnter += new System.EventHandler(this.pb_max_MouseEnter);
            this.pb_max.MouseLeave += new System.EventHandler(this.pb_max_MouseLeave);
            // 
            // pb_close
            // 
            this.pb_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_close.Image = global::ArchTool_Convert.Properties.Resources.close_light;
            this.pb_close.Location = new System.Drawing.Point(1114, 12);
            this.pb_close.Name = "pb_close";
            this.pb_close.Padding = new System.Windows.Forms.Padding(9);
            this.pb_close.Size = new System.Drawing.Size(34, 34);
            this.pb_close.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_close.TabIndex = 4;
            this.pb_close.TabStop = false;
            this.pb_close.Click += new System.EventHandler(this.pb_close_Click);
            this.pb_close.MouseEnter += new System.EventHandler(this.pb_close_MouseEnter);
            this.pb_close.MouseLeave += new System.EventHandler(this.pb_close_MouseLeave);
            // 
            // flp_mainMenu
            // 
            this.flp_mainMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.flp_mainMenu.Location = new System.Drawing.Point(243, 0);
            this.flp_mainMenu.Name = "flp_mainMenu";
            this.flp_mainMenu.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.flp_mainMenu.Size = new System.Drawing.Size(507, 96);
            this.flp_mainMenu.TabIndex = 3;
            this.flp_mainMenu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.flp_mainMenu_MouseDown);
            // 
            // panel_logo
            // 
            this.panel_logo.Controls.Add(this.label3);
            this.panel_logo.Controls.Add(this.label_version);
            this.panel_logo.Controls.Add(this.label1);
            this.panel_logo.Controls.Add(this.pb_logo);
            this.panel_logo.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_logo.Location = new System.Drawing.Point(0, 0);
            this.panel_logo.Name = "panel_logo";
            this.panel_logo.Size = new System.Drawing.Size(243, 96);
            this.panel_logo.TabIndex = 2;
            this.panel_logo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_logo_MouseDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.label3.Location = new System.Drawing.Point(91, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(138, 17);
            this.label3.TabIndex = 5;
            this.label3.Text = "客服热线：4000000000";
            // 
            // label_version
            // 
            this.label_version.AutoSize = true;
            this.label_version.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label_version.ForeColor = System.Drawing.Color.Gainsboro;
            this.label_version.Location = new System.Drawing.Point(92, 40);
            this.label_version.Name = "label_version";
            this.label_version.Size = new System.Drawing.Size(46, 20);
            this.label_version.TabIndex = 4;
            this.label_version.Text = "v1.0.2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(91, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "FENLAVO";
            // 
            // pb_logo
            // 
            this.pb_logo.Image = ((System.Drawing.Image)(resources.GetObject("pb_logo.Image")));
            this.pb_logo.Location = new System.Drawing.Point(23, 21);
            this.pb_logo.Name = "pb_logo";
            this.pb_logo.Size = new System.Drawing.Size(58, 58);
            this.pb_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_logo.TabIndex = 2;
            this.pb_logo.TabStop = false;
            // 
            // panel_pdfConvert
            // 
            this.panel_pdfConvert.Controls.Add(this.panel_list);
            this.panel_pdfConvert.Controls.Add(this.panel_menu);
            this.panel_pdfConvert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_pdfConvert.Location = new System.Drawing.Point(0, 96);
            this.panel_pdfConvert.Name = "panel_pdfConvert";
            this.panel_pdfConvert.Size = new System.Drawing.Size(1160, 672);
            this.panel_pdfConvert.TabIndex = 1;
            // 
            // panel_list
            // 
            this.panel_list.Controls.Add(this.pb_null);
            this.panel_list.Controls.Add(this.panel_bottomStart);
            this.panel_list.Controls.Add(this.panel_selFile);
            this.panel_list.Controls.Add(this.lv_files);
            this.panel_list.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_list.Location = new System.Drawing.Point(243, 0);
            this.panel_list.Name = "panel_list";
            this.panel_list.Size = new System.Drawing.Size(917, 672);
            this.panel_list.TabIndex = 2;
            // 
            // pb_null
            // 
            this.pb_null.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pb_null.Image = global::ArchTool_Convert.Properties.Resources.list_none_backImg;
            this.pb_null.Location = new System.Drawing.Point(372, 225);
            this.pb_null.Name = "pb_null";
            this.pb_null.Size = new System.Drawing.Size(180, 180);
            this.pb_null.TabIndex = 6;
            this.pb_null.TabStop = false;
            // 
            // panel_bottomStart
            // 
            this.panel_bottomStart.Controls.Add(this.panel_enc);
            this.panel_bottomStart.Controls.Add(this.panel_merge);
            this.panel_bottomStart.Controls.Add(this.panel_precision);
            this.panel_bottomStart.Controls.Add(this.pb_markSetting);
            this.panel_bottomStart.Controls.Add(this.btn_selOutputPath);
            this.panel_bottomStart.Controls.Add(this.tb_outputPath);
            this.panel_bottomStart.Controls.Add(this.label2);
            this.panel_bottomStart.Controls.Add(this.btn_start);
            this.panel_bottomStart.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel_bottomStart.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_bottomStart.Location = new System.Drawing.Point(0, 579);
            this.panel_bottomStart.Name = "panel_bottomStart";
            this.panel_bottomStart.Size = new System.Drawing.Size(917, 93);
            this.panel_bottomStart.TabIndex = 5;
            // 
            // panel_enc
            // 
            this.panel_enc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel_enc.Controls.Add(this.tb_enc);
            this.panel_enc.Controls.Add(this.label6);
            this.panel_enc.Location = new System.Drawing.Point(428, 15);
            this.panel_enc.Name = "panel_enc";
            this.panel_enc.Size = new System.Drawing.Size(200, 66);
            this.panel_enc.TabIndex = 52;
            this.panel_enc.Visible = false;
            // 
            // tb_enc
            // 
            this.tb_enc.Location = new System.Drawing.Point(23, 37);
            this.tb_enc.Name = "tb_enc";
            this.tb_enc.Size = new System.Drawing.Size(159, 23);
            this.tb_enc.TabIndex = 50;
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(89, 89, 89);
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(200, 24);
            this.label6.TabIndex = 49;
            this.label6.Text = "加密密码";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_merge
            // 
            this.panel_merge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel_merge.Controls.Add(this.tb_mergeName);
            this.panel_merge.Controls.Add(this.label5);
            this.panel_merge.Location = new System.Drawing.Point(428, 15);
            this.panel_merge.Name = "panel_merge";
            this.panel_merge.Size = new System.Drawing.Size(200, 66);
            this.panel_merge.TabIndex = 51;
            this.panel_merge.Visible = false;
            // 
            // tb_mergeName
            // 
            this.tb_mergeName.Location = new System.Drawing.Point(23, 37);
            this.tb_mergeName.Name = "tb_mergeName";
            this.tb_mergeName.Size = new System.Drawing.Size(159, 23);
            this.tb_mergeName.TabIndex = 50;
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(89, 89, 89);
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(200, 24);
            this.label5.TabIndex = 49;
            this.label5.Text = "合并后文件名称";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_precision
            // 
            this.panel_precision.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel_precision.Controls.Add(this.acb_precision);
            this.panel_precision.Controls.Add(this.label4);
            this.panel_precision.Location = new System.Drawing.Point(428, 15);
            this.panel_precision.Name = "panel_precision";
            this.panel_precision.Size = new System.Drawing.Size(200, 66);
            this.panel_precision.TabIndex = 49;
            this.panel_precision.Visible = false;
            // 
            // acb_precision
            // 
            this.acb_precision.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.acb_precision.Location = new System.Drawing.Point(40, 30);
            this.acb_precision.Name = "acb_precision";
            this.acb_precision.Size = new System.Drawing.Size(118, 30);
            this.acb_precision.TabIndex = 50;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(89, 89, 89);
            this.label4.Location = new System.Drawing.Point(53, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 20);
            this.label4.TabIndex = 49;
            this.label4.Text = "目标模糊精度";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pb_markSetting
            // 
            this.pb_markSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_markSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_markSetting.Image = global::ArchTool_Convert.Properties.Resources.setting;
            this.pb_markSetting.Location = new System.Drawing.Point(670, 31);
            this.pb_markSetting.Name = "pb_markSetting";
            this.pb_markSetting.Padding = new System.Windows.Forms.Padding(9);
            this.pb_markSetting.Size = new System.Drawing.Size(34, 34);
            this.pb_markSetting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_markSetting.TabIndex = 7;
            this.pb_markSetting.TabStop = false;
            this.pb_markSetting.Visible = false;
            this.pb_markSetting.Click += new System.EventHandler(this.pb_setting_Click);
            // 
            // btn_selOutputPath
            // 
            this.btn_selOutputPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_selOutputPath.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btn_selOutputPath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_selOutputPath.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_selOutputPath.ForeColor = System.Drawing.Color.Black;
            this.btn_selOutputPath.Location = new System.Drawing.Point(331, 34);
            this.btn_selOutputPath.Name = "btn_selOutputPath";
            this.btn_selOutputPath.Size = new System.Drawing.Size(55, 28);
            this.btn_selOutputPath.TabIndex = 47;
            this.btn_selOutputPath.Text = "浏览";
            this.btn_selOutputPath.TextLeftPadding = 0;
            this.btn_selOutputPath.UseVisualStyleBackColor = false;
            this.btn_selOutputPath.Click += new System.EventHandler(this.btn_selOutputPath_Click);
            // 
            // tb_outputPath
            // 
            this.tb_outputPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tb_outputPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_outputPath.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tb_outputPath.ForeColor = System.Drawing.Color.FromArgb(89, 89, 89);
            this.tb_outputPath.Location = new System.Drawing.Point(101, 35);
            this.tb_outputPath.MaxLength = 512;
            this.tb_outputPath.Name = "tb_outputPath";
            this.tb_outputPath.ReadOnly = true;
            this.tb_outputPath.Size = new System.Drawing.Size(229, 26);
            this.tb_outputPath.TabIndex = 46;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(89, 89, 89);
            this.label2.Location = new System.Drawing.Point(16, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "输出目录：";
            // 
            // btn_start
            // 
            this.btn_start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_start.BackColor = System.Drawing.Color.FromArgb(7, 132, 255);
            this.btn_start.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_start.ForeColor = System.Drawing.Color.White;
            this.btn_start.Location = new System.Drawing.Point(722, 15);
            this.btn_start.Name = "btn_start";
            this.btn_start.Size = new System.Drawing.Size(183, 66);
            this.btn_start.TabIndex = 0;
            this.btn_start.Text = "开始转换";
            this.btn_start.TextLeftPadding = 0;
            this.btn_start.UseVisualStyleBackColor = false;
            this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
            // 
            // panel_selFile
            // 
            this.panel_selFile.Controls.Add(this.btn_addFolder);
            this.panel_selFile.Controls.Add(this.btn_cleanAll);
            this.panel_selFile.Controls.Add(this.btn_addFile);
            this.panel_selFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_selFile.Location = new System.Drawing.Point(0, 0);
            this.panel_selFile.Name = "panel_selFile";
            this.panel_selFile.Size = new System.Drawing.Size(917, 51);
            this.panel_selFile.TabIndex = 4;
            // 
            // btn_addFolder
            // 
            this.btn_addFolder.BackColor = System.Drawing.Color.FromArgb(7, 132, 255);
            this.btn_addFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_addFolder.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_addFolder.ForeColor = System.Drawing.Color.White;
            this.btn_addFolder.Location = new System.Drawing.Point(129, 12);
            this.btn_addFolder.Name = "btn_addFolder";
            this.btn_addFolder.Size = new System.Drawing.Size(110, 32);
            this.btn_addFolder.TabIndex = 1;
            this.btn_addFolder.Text = "添加文件夹";
            this.btn_addFolder.TextLeftPadding = 0;
            this.btn_addFolder.UseVisualStyleBackColor = false;
            this.btn_addFolder.Click += new System.EventHandler(this.btn_addFolder_Click);
            // 
            // btn_cleanAll
            // 
            this.btn_cleanAll.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btn_cleanAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cleanAll.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_cleanAll.ForeColor = System.Drawing.Color.Black;
            this.btn_cleanAll.Location = new System.Drawing.Point(245, 12);
            this.btn_cleanAll.Name = "btn_cleanAll";
            this.btn_cleanAll.Size = new System.Drawing.Size(110, 32);
            this.btn_cleanAll.TabIndex = 3;
            this.btn_cleanAll.Text = "清空列表";
            this.btn_cleanAll.TextLeftPadding = 0;
            this.btn_cleanAll.UseVisualStyleBackColor = false;
            this.btn_cleanAll.Click += new System.EventHandler(this.btn_cleanAll_Click);
            // 
            // btn_addFile
            // 
            this.btn_addFile.BackColor = System.Drawing.Color.FromArgb(7, 132, 255);
            this.btn_addFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_addFile.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_addFile.ForeColor = System.Drawing.Color.White;
            this.btn_addFile.Location = new System.Drawing.Point(13, 12);
            this.btn_addFile.Name = "btn_addFile";
            this.btn_addFile.Size = new System.Drawing.Size(110, 32);
            this.btn_addFile.TabIndex = 0;
            this.btn_addFile.Text = "添加文件";
            this.btn_addFile.TextLeftPadding = 0;
            this.btn_addFile.UseVisualStyleBackColor = false;
            this.btn_addFile.Click += new System.EventHandler(this.btn_addFile_Click);
            // 
            // lv_files
            // 
            this.lv_files.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_files.BackColor = System.Drawing.Color.White;
            this.lv_files.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lv_files.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_fileName});
            this.lv_files.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            this.lv_files.FullRowSelect = true;
            this.lv_files.HideSelection = false;
            this.lv_files.Location = new System.Drawing.Point(20, 57);
            this.lv_files.MultiSelect = false;
            this.lv_files.Name = "lv_files";
            this.lv_files.OwnerDraw = true;
            this.lv_files.ShowItemToolTips = true;
            this.lv_files.Size = new System.Drawing.Size(885, 516);
            this.lv_files.TabIndex = 2;
            this.lv_files.UseCompatibleStateImageBehavior = false;
            this.lv_files.View = System.Windows.Forms.View.Details;
            this.lv_files.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_files_DrawColumnHeader);
            this.lv_files.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lv_files_DrawItem);
            this.lv_files.Resize += new System.EventHandler(this.lv_files_Resize);
            // 
            // ch_fileName
            // 
            this.ch_fileName.Text = "文件名称";
            // 
            // panel_menu
            // 
            this.panel_menu.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel_menu.Controls.Add(this.btn_web);
            this.panel_menu.Controls.Add(this.treeView_PdfConvert);
            this.panel_menu.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_menu.Location = new System.Drawing.Point(0, 0);
            this.panel_menu.Name = "panel_menu";
            this.panel_menu.Size = new System.Drawing.Size(243, 672);
            this.panel_menu.TabIndex = 3;
            // 
            // btn_web
            // 
            this.btn_web.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_web.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btn_web.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_web.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_web.ForeColor = System.Drawing.Color.FromArgb(7, 132, 255);
            this.btn_web.Image = global::ArchTool_Convert.Properties.Resources.smallLogo;
            this.btn_web.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_web.Location = new System.Drawing.Point(0, 617);
            this.btn_web.Name = "btn_web";
            this.btn_web.Padding = new System.Windows.Forms.Padding(34, 0, 0, 0);
            this.btn_web.Size = new System.Drawing.Size(243, 55);
            this.btn_web.TabIndex = 3;
            this.btn_web.Text = "访问官网查看\r\n营造狮其他特色产品";
            this.btn_web.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_web.UseVisualStyleBackColor = true;
            this.btn_web.Click += new System.EventHandler(this.btn_web_Click);
            // 
            // treeView_PdfConvert
            // 
            this.treeView_PdfConvert.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treeView_PdfConvert.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView_PdfConvert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_PdfConvert.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.treeView_PdfConvert.FullRowSelect = true;
            this.treeView_PdfConvert.HideSelection = false;
            this.treeView_PdfConvert.IsShowByCustomModel = true;
            this.treeView_PdfConvert.IsShowTip = false;
            this.treeView_PdfConvert.ItemHeight = 50;
            this.treeView_PdfConvert.Location = new System.Drawing.Point(0, 0);
            this.treeView_PdfConvert.LstTips = ((System.Collections.Generic.Dictionary<string, string>)(resources.GetObject("treeView_PdfConvert.LstTips")));
            this.treeView_PdfConvert.Name = "treeView_PdfConvert";
            this.treeView_PdfConvert.NodeBackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.treeView_PdfConvert.NodeDownPic = ((System.Drawing.Image)(resources.GetObject("treeView_PdfConvert.NodeDownPic")));
            this.treeView_PdfConvert.NodeForeColor = System.Drawing.Color.FromArgb(62, 62, 62);
            this.treeView_PdfConvert.NodeHeight = 50;
            this.treeView_PdfConvert.NodeIsShowSplitLine = false;
            this.treeView_PdfConvert.NodeSelectedColor = System.Drawing.Color.FromArgb(218, 235, 254);
            this.treeView_PdfConvert.NodeSelectedForeColor = System.Drawing.Color.FromArgb(7, 132, 255);
            this.treeView_PdfConvert.NodeSplitLineColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.treeView_PdfConvert.NodeUpPic = ((System.Drawing.Image)(resources.GetObject("treeView_PdfConvert.NodeUpPic")));
            this.treeView_PdfConvert.ParentNodeCanSelect = false;
            this.treeView_PdfConvert.ShowLines = false;
            this.treeView_PdfConvert.ShowPlusMinus = false;
            this.treeView_PdfConvert.ShowRootLines = false;
            this.treeView_PdfConvert.Size = new System.Drawing.Size(243, 672);
            this.treeView_PdfConvert.TabIndex = 1;
            this.treeView_PdfConvert.TipFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.treeView_PdfConvert.TipImage = ((System.Drawing.Image)(resources.GetObject("treeView_PdfConvert.TipImage")));
            this.treeView_PdfConvert.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_PdfConvert_AfterSelect);
            // 
            // cms_more
            // 
            this.cms_more.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.检查更新ToolStripMenuItem,
            this.访问官网ToolStripMenuItem,
            this.退出ToolStripMenuItem});
            this.cms_more.Name = "cms_more";
            this.cms_more.Size = new System.Drawing.Size(125, 70);
            // 
            // 检查更新ToolStripMenuItem
            // 
            this.检查更新ToolStripMenuItem.Name = "检查更新ToolStripMenuItem";
            this.检查更新ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.检查更新ToolStripMenuItem.Text = "检查更新";
            this.检查更新ToolStripMenuItem.Visible = false;
            this.检查更新ToolStripMenuItem.Click += new System.EventHandler(this.检查更新ToolStripMenuItem_Click);
            // 
            // 访问官网ToolStripMenuItem
            // 
            this.访问官网ToolStripMenuItem.Name = "访问官网ToolStripMenuItem";
            this.访问官网ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.访问官网ToolStripMenuItem.Text = "访问官网";
            this.访问官网ToolStripMenuItem.Click += new System.EventHandler(this.访问官网ToolStripMenuItem_Click);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.退出ToolStripMenuItem.Text = "退出程序";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1160, 768);
            this.Controls.Add(this.panel_pdfConvert);
            this.Controls.Add(this.panel_top);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FENLAVO";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.panel_top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_more)).EndInit();
            this.cms_user.ResumeLayout(false);
            this.panel_shop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_close)).EndInit();
            this.panel_logo.ResumeLayout(false);
            this.panel_logo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_logo)).EndInit();
            this.panel_pdfConvert.ResumeLayout(false);
            this.panel_list.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_null)).EndInit();
            this.panel_bottomStart.ResumeLayout(false);
            this.panel_bottomStart.PerformLayout();
            this.panel_enc.ResumeLayout(false);
            this.panel_enc.PerformLayout();
            this.panel_merge.ResumeLayout(false);
            this.panel_merge.PerformLayout();
            this.panel_precision.ResumeLayout(false);
            this.panel_precision.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_markSetting)).EndInit();
            this.panel_selFile.ResumeLayout(false);
            this.panel_menu.ResumeLayout(false);
            this.cms_more.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.FlowLayoutPanel flp_mainMenu;
        private System.Windows.Forms.Panel panel_logo;
        private System.Windows.Forms.Label label_version;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pb_logo;
        private System.Windows.Forms.PictureBox pb_min;
        private System.Windows.Forms.PictureBox pb_max;
        private System.Windows.Forms.PictureBox pb_close;
        private System.Windows.Forms.PictureBox pb_markSetting;
        private System.Windows.Forms.Panel panel_pdfConvert;
        private ArchControlsFramework.Controls.TreeViewEx treeView_PdfConvert;
        private System.Windows.Forms.Panel panel_list;
        private ArchControlsFramework.Controls.BlueButton btn_addFolder;
        private ArchControlsFramework.Controls.BlueButton btn_addFile;
        private System.Windows.Forms.PictureBox pb_null;
        private System.Windows.Forms.Panel panel_bottomStart;
        private ArchControlsFramework.Controls.BlueButton btn_start;
        private System.Windows.Forms.Panel panel_selFile;
        private ArchControlsFramework.Controls.NormalButton btn_cleanAll;
        private ArchControlsFramework.Controls.NormalButton btn_selOutputPath;
        private System.Windows.Forms.TextBox tb_outputPath;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ColumnHeader ch_fileName;
        internal ArchControlsFramework.Controls.DoubleBufferListView lv_files;
        private System.Windows.Forms.Panel panel_menu;
        private System.Windows.Forms.Button btn_web;
        internal System.Windows.Forms.Button btn_login;
        internal System.Windows.Forms.Label lbl_phone;
        private System.Windows.Forms.ContextMenuStrip cms_user;
        internal ArchControlsFramework.Controls.ThemePanels panel_shop;
        private System.Windows.Forms.Button btn_shop;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_logout;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel_precision;
        private System.Windows.Forms.Label label4;
        private ArchControlsFramework.Controls.ArchPanelComboBox acb_precision;
        private System.Windows.Forms.Panel panel_merge;
        private System.Windows.Forms.TextBox tb_mergeName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel_enc;
        private System.Windows.Forms.TextBox tb_enc;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pb_more;
        private System.Windows.Forms.ContextMenuStrip cms_more;
        private System.Windows.Forms.ToolStripMenuItem 检查更新ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 访问官网ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
    }
}
