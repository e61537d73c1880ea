using System.Threading.Tasks;
using TouchSocket.Core;
using TouchSocket.Sockets;

namespace TouchSocket.NamedPipe
{
    /// <summary>
    /// 在写入数据之前触发。
    /// </summary>
    public interface INamedPipeSendingPlugin : IPlugin
    {
        /// <summary>
        /// 在写入数据之前触发。
        /// </summary>
        /// <param name="client">连接的一端</param>
        /// <param name="e">事件参数</param>
        Task OnNamedPipeSending(INamedPipeSession client, SendingEventArgs e);
    }
}
