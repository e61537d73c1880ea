using TouchSocket.Core;

namespace TouchSocket.Sockets
{
    /// <summary>
    /// 已断开连接事件参数。
    /// </summary>
    public class ClosedEventArgs : PluginEventArgs
    {
    }
}
