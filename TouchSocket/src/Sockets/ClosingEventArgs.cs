using TouchSocket.Core;

namespace TouchSocket.Sockets
{
    /// <summary>
    /// 正在断开连接事件参数。
    /// </summary>
    public class ClosingEventArgs : PluginEventArgs
    {
    }
}
