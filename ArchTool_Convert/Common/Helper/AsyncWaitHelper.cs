using ArchControlsFramework.Controls;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ArchTool_Convert.Common.Helper
{
    public static class AsyncWaitHelper
    {
        /// <summary>
        /// 在窗体上显示等待控件，在后台线程执行work（期间继续处理界面消息），完成后移除等待控件并在界面线程执行done
        /// </summary>
        public static void AsyncWaitDo(Form form, Action work, Action done)
        {
            AsyncWaitControl waitControl = AsyncWaitControl.asyncWaitControl;
            waitControl.SetLabelText(string.Empty);
            waitControl.SetProgressValue(0);
            form.Controls.Add(waitControl);
            waitControl.BringToFront();
            waitControl.Show();

            Task task = Task.Run(work);
            while (!task.IsCompleted)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // 处理后台线程最后投递的进度消息
            Application.DoEvents();
            form.Controls.Remove(waitControl);
            done();
        }
    }
}
