/*
 * Runs one connected pipe, either a server session or a client. ConnectedAsync stores the pipe and
 * adapter, ReceiveAsync then reads until the pipe ends, and SendAsync and CloseAsync act on the
 * same pipe. Each step raises the matching plugins through the shared PluginManager with this
 * session as the sender, so ConnectedAsync must run before any read, send or close.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Threading.Tasks;
using TouchSocket.Core;
using TouchSocket.Sockets;

namespace TouchSocket.NamedPipe
{
    /// <summary>
    /// 命名管道连接的一端。服务器的会话与客户端共用这里的接收、发送与关闭过程。
    /// </summary>
    public class NamedPipeSession : INamedPipeSession
    {
        private SingleStreamDataHandlingAdapter m_adapter;
        private PipeStream m_pipeStream;

        internal NamedPipeSession()
        {
        }

        /// <summary>
        /// 触发的插件。
        /// </summary>
        internal PluginManager PluginManager { get; set; }

        /// <inheritdoc/>
        public async Task CloseAsync()
        {
            // Closing is raised while the pipe is still open, so a Closing plugin can still send.
            await this.RaiseAsync(typeof(INamedPipeClosingPlugin), new ClosingEventArgs()).ConfigureDefaultAwait();
            // The receive loop then ends and raises Closed.
            this.m_pipeStream.Dispose();
        }

        /// <inheritdoc/>
        public async Task SendAsync(ReadOnlyMemory<byte> memory)
        {
            // Sending plugins run before the write, so if one of them throws, the data is not
            // written.
            await this.RaiseAsync(typeof(INamedPipeSendingPlugin), new SendingEventArgs(memory)).ConfigureDefaultAwait();
            // WriteAsync on memory returns a ValueTask, so ConfigureAwait is used directly instead
            // of ConfigureDefaultAwait, which takes a Task.
            await this.m_pipeStream.WriteAsync(memory).ConfigureAwait(false);
        }

        /// <summary>
        /// 以本连接为发送者触发插件。
        /// </summary>
        internal Task RaiseAsync(Type pluginType, PluginEventArgs e)
        {
            return this.PluginManager.RaiseAsync(pluginType, this, e);
        }

        /// <summary>
        /// 管道已连接：记下管道与适配器，触发 Connected 插件。
        /// </summary>
        internal Task ConnectedAsync(PipeStream pipeStream, SingleStreamDataHandlingAdapter adapter)
        {
            this.m_pipeStream = pipeStream;
            this.m_adapter = adapter;
            // The callback is set before Connected is raised and before any read, so every message
            // the adapter gives reaches the Received plugins.
            adapter.ReceivedAsyncCallBack = memory => this.RaiseAsync(typeof(INamedPipeReceivedPlugin), new ReceivedDataEventArgs(memory));
            return this.RaiseAsync(typeof(INamedPipeConnectedPlugin), new ConnectedEventArgs());
        }

        /// <summary>
        /// 读取管道直到连接结束：每次读取触发 Receiving 插件并交给适配器；结束时触发一次 Closed 插件。
        /// </summary>
        internal async Task ReceiveAsync()
        {
            var buffer = new byte[64 * 1024];
            try
            {
                int count;
                // ReadAsync gives 0 when the other end has closed the pipe, which ends the loop
                // normally.
                while ((count = await this.m_pipeStream.ReadAsync(buffer).ConfigureAwait(false)) > 0)
                {
                    // The next read reuses the buffer, so each read is copied out first. For
                    // example, a 100-byte read gives a 100-byte array that goes to Receiving and
                    // then to the adapter.
                    var memory = buffer.AsMemory(0, count).ToArray();
                    await this.RaiseAsync(typeof(INamedPipeReceivingPlugin), new BytesReaderEventArgs(memory)).ConfigureDefaultAwait();
                    await this.m_adapter.ReceivedInputAsync(memory).ConfigureDefaultAwait();
                }
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
            {
                // The pipe was closed by this end while reading.
            }
            finally
            {
                // This runs however the loop ended, so Closed is raised once per session, after
                // the pipe is disposed.
                this.m_pipeStream.Dispose();
                await this.RaiseAsync(typeof(INamedPipeClosedPlugin), new ClosedEventArgs()).ConfigureDefaultAwait();
            }
        }
    }
}
