using System;
using System.Threading.Tasks;

namespace TouchSocket.NamedPipe
{
    /// <summary>
    /// 命名管道连接的一端，即插件收到的发送者。
    /// </summary>
    public interface INamedPipeSession
    {
        /// <summary>
        /// 发送数据：先触发 Sending 插件，再写入管道。
        /// </summary>
        /// <param name="memory">要发送的数据</param>
        Task SendAsync(ReadOnlyMemory<byte> memory);

        /// <summary>
        /// 断开连接：先触发 Closing 插件，再关闭管道。
        /// </summary>
        Task CloseAsync();
    }
}
