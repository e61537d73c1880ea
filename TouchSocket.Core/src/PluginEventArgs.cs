using System;

namespace TouchSocket.Core
{
    /// <summary>
    /// The base of the event arguments that plugin handlers take.
    /// </summary>
    public class PluginEventArgs : EventArgs
    {
    }
}
