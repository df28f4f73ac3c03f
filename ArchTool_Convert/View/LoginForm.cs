/*
 * Logs a user in with the typed account and password through LoginManager, then checks tool
 * permission and updates the shared MainForm's account bar. PerCheck and the account bar both read
 * App.g_UserInfo, so they run only after LoginCheck returns true. User settings are written only
 * after a successful login, so a failed attempt keeps the stored account. The dialog closes with
 * OK only on success and otherwise stays open for another try.
 */
using ArchTool_Convert.Bll;
using ArchTool_Convert.Common;
using System;
using System.Windows.Forms;

namespace ArchTool_Convert.View
{
    /// <summary>
    /// 用户登录窗体
    /// </summary>
    public partial class LoginForm : Form
    {
        public LoginForm()
        {
            InitializeComponent();
            // 填入上次保存的账号、密码和自动登录选项
            tb_phone.Text = Properties.Settings.Default.phone;
            tb_pwd.Text = Properties.Settings.Default.pwd;
            cb_autoLogin.Checked = Properties.Settings.Default.autoLogin;
        }

        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btn_ok_Click(object sender, EventArgs e)
        {
            // Only the account is trimmed; the password is sent exactly as typed.
            string phone = tb_phone.Text.Trim();
            string pwd = tb_pwd.Text;
            // 请求期间禁用按钮，防止重复登录
            btn_ok.Enabled = false;
            try
            {
                // LoginCheck shows the service message itself; a failure leaves everything as it was.
                if (!await LoginManager.LoginCheck(phone, pwd))
                {
                    return;
                }
                // 检查授权，与 MainForm.AutoLogin 相同：只会授予，不会收回
                if (await LoginManager.PerCheck(App.g_UserInfo))
                {
                    App.g_ToolPermission = true;
                }
                //账号栏设施
                MainForm mainForm = MainForm.mainForm;
                // When no main window instance exists, the account bar is skipped but the settings
                // are still saved.
                if (mainForm != null)
                {
                    if (App.g_ToolPermission)
                    {
                        // Shows the phone from the logged-in user info, not the typed account.
                        mainForm.lbl_phone.Text = App.g_UserInfo.Phone;
                    }
                    else
                    {
                        // 无授权的账号标为试用，并显示升级面板
                        mainForm.lbl_phone.Text = "（试用）" + App.g_UserInfo.Phone;
                        mainForm.panel_shop.Show();
                    }
                    mainForm.btn_login.Hide();
                    mainForm.lbl_phone.Show();
                }
                // 保存账号信息，勾选自动登录时下次启动自动登录
                Properties.Settings.Default.phone = phone;
                Properties.Settings.Default.pwd = pwd;
                Properties.Settings.Default.autoLogin = cb_autoLogin.Checked;
                Properties.Settings.Default.Save();
                // Lets a ShowDialog caller see OK before Close ends the dialog.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            finally
            {
                // Runs after a failed check, the early return or an exception, so the button never
                // stays disabled.
                btn_ok.Enabled = true;
            }
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbl_close_Click(object sender, EventArgs e)
        {
            // Closing a modal dialog this way leaves its result as Cancel.
            this.Close();
        }
    }
}
