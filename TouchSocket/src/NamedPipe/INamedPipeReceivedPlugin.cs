using System.Threading.Tasks;
using TouchSocket.Core;
using TouchSocket.Sockets;

namespace TouchSocket.NamedPipe
{
    /// <summary>
    /// 适配器每给出一条消息时触发。
    /// </summary>
    public interface INamedPipeReceivedPlugin : IPlugin
    {
        /// <summary>
        /// 适配器每给出一条消息时触发。
        /// </summary>
        /// <param name="client">连接的一端</param>
        /// <param name="e">事件参数</param>
        Task OnNamedPipeReceived(INamedPipeSession client, ReceivedDataEventArgs e);
    }
}
