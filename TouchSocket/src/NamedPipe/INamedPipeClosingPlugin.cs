using System.Threading.Tasks;
using TouchSocket.Core;
using TouchSocket.Sockets;

namespace TouchSocket.NamedPipe
{
    /// <summary>
    /// 在主动关闭连接之前触发。
    /// </summary>
    public interface INamedPipeClosingPlugin : IPlugin
    {
        /// <summary>
        /// 在主动关闭连接之前触发。
        /// </summary>
        /// <param name="client">连接的一端</param>
        /// <param name="e">事件参数</param>
        Task OnNamedPipeClosing(INamedPipeSession client, ClosingEventArgs e);
    }
}
