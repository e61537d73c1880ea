using System;
using System.Threading.Tasks;

namespace TouchSocket.Sockets
{
    /// <summary>
    /// 单流数据处理适配器：把从一个流中读到的数据变成消息。本类把每次读取当作一条消息，
    /// 子类可以拆分或合并读到的数据。
    /// </summary>
    public class SingleStreamDataHandlingAdapter
    {
        /// <summary>
        /// 得到一条消息时的回调，由使用适配器的会话设置。
        /// </summary>
        public Func<ReadOnlyMemory<byte>, Task> ReceivedAsyncCallBack { get; set; }

        /// <summary>
        /// 处理从流中读到的数据，每得到一条消息就调用 <see cref="ReceivedAsyncCallBack"/>。
        /// </summary>
        /// <param name="memory">读到的数据</param>
        public virtual Task ReceivedInputAsync(ReadOnlyMemory<byte> memory)
        {
            return this.ReceivedAsyncCallBack(memory);
        }
    }
}
