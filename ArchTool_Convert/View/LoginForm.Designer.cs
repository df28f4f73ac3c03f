namespace ArchTool_Convert.View
{
    partial class LoginForm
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
            this.panel_top = new System.Windows.Forms.Panel();
            this.lbl_close = new System.Windows.Forms.Label();
            this.lbl_title = new System.Windows.Forms.Label();
            this.label_phone = new System.Windows.Forms.Label();
            this.tb_phone = new System.Windows.Forms.TextBox();
            this.label_pwd = new System.Windows.Forms.Label();
            this.tb_pwd = new System.Windows.Forms.TextBox();
            this.cb_autoLogin = new System.Windows.Forms.CheckBox();
            this.btn_ok = new ArchControlsFramework.Controls.BlueButton();
            this.panel_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.BackColor = System.Drawing.Color.FromArgb(7, 132, 255);
            this.panel_top.Controls.Add(this.lbl_close);
            this.panel_top.Controls.Add(this.lbl_title);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.ForeColor = System.Drawing.Color.White;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(360, 44);
            this.panel_top.TabIndex = 0;
            // 
            // lbl_close
            // 
            this.lbl_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_close.Font = new System.Drawing.Font("微软雅黑", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_close.Location = new System.Drawing.Point(316, 6);
            this.lbl_close.Name = "lbl_close";
            this.lbl_close.Size = new System.Drawing.Size(32, 32);
            this.lbl_close.TabIndex = 1;
            this.lbl_close.Text = "×";
            this.lbl_close.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_close.Click += new System.EventHandler(this.lbl_close_Click);
            // 
            // lbl_title
            // 
            this.lbl_title.AutoSize = true;
            this.lbl_title.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_title.Location = new System.Drawing.Point(16, 12);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Size = new System.Drawing.Size(64, 20);
            this.lbl_title.TabIndex = 0;
            this.lbl_title.Text = "用户登录";
            // 
            // label_phone
            // 
            this.label_phone.AutoSize = true;
            this.label_phone.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label_phone.Location = new System.Drawing.Point(40, 76);
            this.label_phone.Name = "label_phone";
            this.label_phone.Size = new System.Drawing.Size(36, 19);
            this.label_phone.TabIndex = 1;
            this.label_phone.Text = "账号";
            // 
            // tb_phone
            // 
            this.tb_phone.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tb_phone.Location = new System.Drawing.Point(90, 72);
            this.tb_phone.MaxLength = 20;
            this.tb_phone.Name = "tb_phone";
            this.tb_phone.Size = new System.Drawing.Size(220, 26);
            this.tb_phone.TabIndex = 2;
            // 
            // label_pwd
            // 
            this.label_pwd.AutoSize = true;
            this.label_pwd.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label_pwd.Location = new System.Drawing.Point(40, 124);
            this.label_pwd.Name = "label_pwd";
            this.label_pwd.Size = new System.Drawing.Size(36, 19);
            this.label_pwd.TabIndex = 3;
            this.label_pwd.Text = "密码";
            // 
            // tb_pwd
            // 
            this.tb_pwd.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tb_pwd.Location = new System.Drawing.Point(90, 120);
            this.tb_pwd.Name = "tb_pwd";
            this.tb_pwd.PasswordChar = '*';
            this.tb_pwd.Size = new System.Drawing.Size(220, 26);
            this.tb_pwd.TabIndex = 4;
            // 
            // cb_autoLogin
            // 
            this.cb_autoLogin.AutoSize = true;
            this.cb_autoLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb_autoLogin.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_autoLogin.Location = new System.Drawing.Point(90, 160);
            this.cb_autoLogin.Name = "cb_autoLogin";
            this.cb_autoLogin.Size = new System.Drawing.Size(79, 21);
            this.cb_autoLogin.TabIndex = 5;
            this.cb_autoLogin.Text = "自动登录";
            this.cb_autoLogin.UseVisualStyleBackColor = true;
            // 
            // btn_ok
            // 
            this.btn_ok.BackColor = System.Drawing.Color.FromArgb(7, 132, 255);
            this.btn_ok.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_ok.ForeColor = System.Drawing.Color.White;
            this.btn_ok.Location = new System.Drawing.Point(90, 200);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(220, 38);
            this.btn_ok.TabIndex = 6;
            this.btn_ok.Text = "登录";
            this.btn_ok.TextLeftPadding = 0;
            this.btn_ok.UseVisualStyleBackColor = false;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // LoginForm
            // 
            this.AcceptButton = this.btn_ok;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 270);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.cb_autoLogin);
            this.Controls.Add(this.tb_pwd);
            this.Controls.Add(this.label_pwd);
            this.Controls.Add(this.tb_phone);
            this.Controls.Add(this.label_phone);
            this.Controls.Add(this.panel_top);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LoginForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "用户登录";
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.Label lbl_close;
        private System.Windows.Forms.Label lbl_title;
        private System.Windows.Forms.Label label_phone;
        private System.Windows.Forms.Label label_pwd;
        internal System.Windows.Forms.TextBox tb_phone;
        internal System.Windows.Forms.TextBox tb_pwd;
        internal System.Windows.Forms.CheckBox cb_autoLogin;
        internal ArchControlsFramework.Controls.BlueButton btn_ok;
    }
}
