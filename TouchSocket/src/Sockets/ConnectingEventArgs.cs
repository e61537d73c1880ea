using TouchSocket.Core;

namespace TouchSocket.Sockets
{
    /// <summary>
    /// 正在连接事件参数。
    /// </summary>
    public class ConnectingEventArgs : PluginEventArgs
    {
    }
}
