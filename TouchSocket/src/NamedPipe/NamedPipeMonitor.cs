/*
 * Pairs one named-pipe listen configuration with a cancellation source whose token is exposed to
 * listening code; disposing the monitor cancels that token so work observing it can stop.
 */
using System.Collections.Concurrent;
using System.IO.Pipes;
using System.Threading;
using TouchSocket.Core;

namespace TouchSocket.NamedPipe
{
    /// <summary>
    /// 命名管道监听线程。
    /// </summary>
    public class NamedPipeMonitor : DisposableObject
    {
        /// <summary>
        /// Created with the monitor and cancelled only in Dispose; MonitorToken hands out its
        /// token.
        /// </summary>
        private readonly CancellationTokenSource m_cancellationTokenSource = new CancellationTokenSource();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="option"></param>
        public NamedPipeMonitor(NamedPipeListenOption option)
        {
            this.Option = option;
        }

        /// <summary>
        /// 监听配置
        /// </summary>
        public NamedPipeListenOption Option { get; }

        /// <summary>
        /// MonitorToken
        /// </summary>
        public CancellationToken MonitorToken => this.m_cancellationTokenSource.Token;

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Cancels only on explicit disposal, not finalization; the source itself is not
                // disposed here.
                this.m_cancellationTokenSource.SafeCancel();
            }

            base.Dispose(disposing);
        }
    }
}
