using System;
using TouchSocket.Core;

namespace TouchSocket.Sockets
{
    /// <summary>
    /// 正在接收事件参数：从流中读到的原始数据，尚未经过适配器。
    /// </summary>
    public class BytesReaderEventArgs : PluginEventArgs
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="memory">读到的数据</param>
        public BytesReaderEventArgs(ReadOnlyMemory<byte> memory)
        {
            this.Memory = memory;
        }

        /// <summary>
        /// 读到的数据
        /// </summary>
        public ReadOnlyMemory<byte> Memory { get; }
    }
}
