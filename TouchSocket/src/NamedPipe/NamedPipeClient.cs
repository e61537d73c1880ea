/*
 * Connects to a named pipe server as one session. SetupAsync keeps the config and its plugins;
 * ConnectAsync then raises Connecting, opens the pipe, raises Connected and starts reading.
 * SetupAsync must run first, because ConnectAsync reads the pipe names from the stored config.
 */
using System.IO.Pipes;
using System.Threading.Tasks;
using TouchSocket.Core;
using TouchSocket.Sockets;

namespace TouchSocket.NamedPipe
{
    /// <summary>
    /// 命名管道客户端。
    /// </summary>
    public class NamedPipeClient : NamedPipeSession
    {
        private TouchSocketConfig m_config;

        /// <summary>
        /// 配置客户端。
        /// </summary>
        /// <param name="config">配置</param>
        public Task SetupAsync(TouchSocketConfig config)
        {
            this.m_config = config;
            this.PluginManager = config.PluginManager;
            return Task.CompletedTask;
        }

        /// <summary>
        /// 连接到 PipeServerName 上名为 PipeName 的管道。
        /// </summary>
        /// <param name="millisecondsTimeout">等待连接的毫秒数</param>
        /// <exception cref="System.TimeoutException">在时限内没有服务器监听该管道。</exception>
        public async Task ConnectAsync(int millisecondsTimeout)
        {
            await this.RaiseAsync(typeof(INamedPipeConnectingPlugin), new ConnectingEventArgs()).ConfigureDefaultAwait();
            var pipeStream = new NamedPipeClientStream(this.m_config.GetPipeServerName(), this.m_config.GetPipeName(), PipeDirection.InOut, PipeOptions.Asynchronous);
            // Throws TimeoutException when no server listens on the pipe within the given
            // milliseconds; no session is connected in that case.
            await pipeStream.ConnectAsync(millisecondsTimeout).ConfigureDefaultAwait();
            await this.ConnectedAsync(pipeStream, new SingleStreamDataHandlingAdapter()).ConfigureDefaultAwait();
            // The receive loop is not awaited, so ConnectAsync returns once connected. The loop
            // runs until the pipe ends and then raises Closed.
            _ = this.ReceiveAsync();
        }
    }
}
