using System;
using TouchSocket.Core;

namespace TouchSocket.Sockets
{
    /// <summary>
    /// 已接收数据事件参数：适配器给出的一条消息。
    /// </summary>
    public class ReceivedDataEventArgs : PluginEventArgs
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="memory">消息数据</param>
        public ReceivedDataEventArgs(ReadOnlyMemory<byte> memory)
        {
            this.Memory = memory;
        }

        /// <summary>
        /// 消息数据
        /// </summary>
        public ReadOnlyMemory<byte> Memory { get; }
    }
}
