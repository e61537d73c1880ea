using System;
using TouchSocket.Core;

namespace TouchSocket.Sockets
{
    /// <summary>
    /// 正在发送事件参数：即将写入的数据。
    /// </summary>
    public class SendingEventArgs : PluginEventArgs
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="memory">即将发送的数据</param>
        public SendingEventArgs(ReadOnlyMemory<byte> memory)
        {
            this.Memory = memory;
        }

        /// <summary>
        /// 即将发送的数据
        /// </summary>
        public ReadOnlyMemory<byte> Memory { get; }
    }
}
