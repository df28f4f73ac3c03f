/*
 * Exercises sign-in and the trial-account limits through MainForm's own handlers. The constructor
 * starts a SignInServer listener for each test, with accounts loaded from accounts.txt in the test
 * output folder. Each test runs its steps on the Ui thread, and SignIn hooks Ui.OnDialog so the
 * modal LoginForm is filled in and confirmed instead of waiting for input. The constructor blanks
 * the saved phone and password, and Dispose closes the listener and turns saved auto sign-in off,
 * so one test's stored credentials cannot sign in the next test's window at start.
 */
using ArchTool_Convert.Bll;
using ArchTool_Convert.Common;
using ArchTool_Convert.Properties;
using ArchTool_Convert.View;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace ArchTool.Tests
{
    public class LoginTests : IDisposable
    {
        /// <summary>
        /// Listener returned by SignInServer.Program.Start; this instance owns it and closes it in
        /// Dispose.
        /// </summary>
        readonly HttpListener server;

        public LoginTests()
        {
            // The tests' App.config points the program's serviceUrl setting here.
            server = SignInServer.Program.Start(Settings.Default.serviceUrl, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.txt"));
            // Cleared so a MainForm created here has no remembered credentials to try at start.
            Settings.Default.phone = "";
            Settings.Default.pwd = "";
        }

        public void Dispose()
        {
            server.Close();
            // The trial test saves autoLogin as true through the login form; writing false back
            // stops later tests' windows from signing in on their own.
            Settings.Default.autoLogin = false;
            Settings.Default.Save();
        }

        /// <summary>Signs in through 用户登录 as a user does; a window left open by a failure is closed.</summary>
        static void SignIn(MainForm form, string phone, string pwd, bool autoLogin)
        {
            // Set the first time the LoginForm is seen, so the OK click happens once even though
            // later timer ticks still find the same window open.
            bool clicked = false;
            Ui.OnDialog = f =>
            {
                if (!(f is LoginForm))
                {
                    // Other modal windows, such as message boxes, fall through to Ui's default
                    // answer and are recorded in Ui.Dialogs.
                    return false;
                }
                if (!clicked)
                {
                    clicked = true;
                    Ui.Field<TextBox>(f, "tb_phone").Text = phone;
                    Ui.Field<TextBox>(f, "tb_pwd").Text = pwd;
                    Ui.Field<CheckBox>(f, "cb_autoLogin").Checked = autoLogin;
                    // btn_ok_Click is invoked with a null sender, as MainFormTests.Click does for
                    // the main window.
                    Ui.Call(f, "btn_ok_Click", null, EventArgs.Empty);
                }
                else if (Ui.Dialogs.Count > 0)
                {
                    // A recorded message means sign-in failed and the login window stayed open, so
                    // it is cancelled to let btn_login_Click return.
                    f.DialogResult = DialogResult.Cancel;
                }
                // Returning true keeps the login window's own text out of Ui.Dialogs.
                return true;
            };
            // Blocks inside the login window's modal loop; the 50 ms dialog timer keeps calling
            // the handler above until the window closes.
            MainFormTests.Click(form, "btn_login_Click");
        }

        [Fact]
        public void TrialSignInUpdatesTheWindowAndSignsInAgainAtStart()
        {
            Ui.Run(() =>
            {
                MainForm form = MainFormTests.Start();
                SignIn(form, "13800000000", "123456", true);
                Assert.Empty(Ui.Dialogs);
                // The account signs in but is not granted the tool permission, hence the trial
                // label.
                Assert.False(App.g_ToolPermission);
                Assert.Equal("（试用）13800000000", form.lbl_phone.Text);
                Assert.True(form.panel_shop.Visible);
                Assert.False(form.btn_login.Visible);

                // A fresh MainForm with no current user must sign in from the saved phone,
                // password and autoLogin; Pump waits for the label it shows once signed in.
                form.Dispose();
                App.g_UserInfo = null;
                MainForm next = new MainForm();
                next.Show();
                Ui.Pump(() => next.lbl_phone.Visible);
                Assert.Equal("（试用）13800000000", next.lbl_phone.Text);

                // Signing out brings the sign-in button back and clears the current user.
                MainFormTests.Click(next, "toolStripMenuItem_logout_Click");
                Assert.True(next.btn_login.Visible);
                Assert.Null(App.g_UserInfo);
            });
        }

        [Fact]
        public void WrongPasswordShowsTheServiceMessageAndChangesNothing()
        {
            Ui.Run(() =>
            {
                MainForm form = MainFormTests.Start();
                SignIn(form, "13800000000", "wrong", true);
                Assert.Contains("账号或密码错误", Ui.Dialogs.Single());
                Assert.Null(App.g_UserInfo);
                Assert.True(form.btn_login.Visible);
                // A failed attempt must not save the auto sign-in choice ticked in the form.
                Assert.False(Settings.Default.autoLogin);
            });
        }

        [Fact]
        public void LicenceQueryNeverGrantsAndTrialLimitsApply()
        {
            Ui.Run(() =>
            {
                MainForm form = MainFormTests.Start();
                // The service calls run on a pool thread while the UI thread blocks on Result; the
                // account signs in but the permission check returns false.
                Assert.True(Task.Run(() => LoginManager.LoginCheck("13900000000", "654321")).Result);
                Assert.Equal("13900000000", App.g_UserInfo.Phone);
                Assert.False(Task.Run(() => LoginManager.PerCheck(App.g_UserInfo)).Result);
                MainFormTests.Select(form, 2, "PDF加水印");
                // For a trial account, picking watermarking shows a refusal and disables the start
                // button.
                Assert.Contains("试用账号暂不支持此功能", Ui.Dialogs.Last());
                Assert.False(Ui.Field<Control>(form, "btn_start").Enabled);

                MainFormTests.Select(form, 2, "PDF加密");
                MainFormTests.AddFiles(form, "/tmp/a.pdf", "/tmp/b.pdf");
                MainFormTests.Click(form, "btn_start_Click");
                // Encrypting two files at once is refused for trial accounts.
                Assert.Contains("试用账户一次只能加密一个文件", Ui.Dialogs.Last());

                MainFormTests.AddFiles(form, "/tmp/a.pdf");
                // Cancel answers the trial watermark warning that start shows next.
                Ui.Answer = DialogResult.Cancel;
                MainFormTests.Click(form, "btn_start_Click");
                Assert.Contains("当前账号为试用账号，成果文件将会带有水印", Ui.Dialogs.Last());
            });
        }
    }
}
