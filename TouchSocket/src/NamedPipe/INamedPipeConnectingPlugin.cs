using System.Threading.Tasks;
using TouchSocket.Core;
using TouchSocket.Sockets;

namespace TouchSocket.NamedPipe
{
    /// <summary>
    /// 在连接之前触发。
    /// </summary>
    public interface INamedPipeConnectingPlugin : IPlugin
    {
        /// <summary>
        /// 在连接之前触发。
        /// </summary>
        /// <param name="client">连接的一端</param>
        /// <param name="e">事件参数</param>
        Task OnNamedPipeConnecting(INamedPipeSession client, ConnectingEventArgs e);
    }
}
