using System.Threading.Tasks;
using TouchSocket.Core;
using TouchSocket.Sockets;

namespace TouchSocket.NamedPipe
{
    /// <summary>
    /// 每次从管道读到数据时触发，数据尚未经过适配器。
    /// </summary>
    public interface INamedPipeReceivingPlugin : IPlugin
    {
        /// <summary>
        /// 每次从管道读到数据时触发，数据尚未经过适配器。
        /// </summary>
        /// <param name="client">连接的一端</param>
        /// <param name="e">事件参数</param>
        Task OnNamedPipeReceiving(INamedPipeSession client, BytesReaderEventArgs e);
    }
}
