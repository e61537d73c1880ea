using TouchSocket.Core;

namespace TouchSocket.Sockets
{
    /// <summary>
    /// 已连接事件参数。
    /// </summary>
    public class ConnectedEventArgs : PluginEventArgs
    {
    }
}
