using TouchSocket.Core;

namespace TouchSocket.Dmtp
{
    /// <summary>
    /// The ping message.
    /// </summary>
    public class WaitPing : WaitRouterPackage
    {
    }
}
