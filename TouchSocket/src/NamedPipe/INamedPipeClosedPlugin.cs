using System.Threading.Tasks;
using TouchSocket.Core;
using TouchSocket.Sockets;

namespace TouchSocket.NamedPipe
{
    /// <summary>
    /// 在连接结束时触发一次，不论哪一端结束了它。
    /// </summary>
    public interface INamedPipeClosedPlugin : IPlugin
    {
        /// <summary>
        /// 在连接结束时触发一次，不论哪一端结束了它。
        /// </summary>
        /// <param name="client">连接的一端</param>
        /// <param name="e">事件参数</param>
        Task OnNamedPipeClosed(INamedPipeSession client, ClosedEventArgs e);
    }
}
