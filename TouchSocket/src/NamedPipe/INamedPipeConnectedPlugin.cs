using System.Threading.Tasks;
using TouchSocket.Core;
using TouchSocket.Sockets;

namespace TouchSocket.NamedPipe
{
    /// <summary>
    /// 在管道连接之后触发。
    /// </summary>
    public interface INamedPipeConnectedPlugin : IPlugin
    {
        /// <summary>
        /// 在管道连接之后触发。
        /// </summary>
        /// <param name="client">连接的一端</param>
        /// <param name="e">事件参数</param>
        Task OnNamedPipeConnected(INamedPipeSession client, ConnectedEventArgs e);
    }
}
