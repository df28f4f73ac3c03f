using System;
using System.Threading;

namespace ArchTool_Convert.Common.Helper
{
    /// <summary>
    /// 多线程计数信号，total个任务全部完成后置为有信号
    /// </summary>
    public class MutipleThreadResetEvent : IDisposable
    {
        private readonly ManualResetEvent finishEvent;

        public MutipleThreadResetEvent(int total)
        {
            // With total 0 the event starts signalled, so there is nothing to wait for.
            finishEvent = new ManualResetEvent(total == 0);
        }

        public void Dispose()
        {
            finishEvent.Close();
        }
    }
}
