namespace TouchSocket.Core
{
    /// <summary>
    /// A routed package with a message.
    /// </summary>
    public class MsgRouterPackage : RouterPackage
    {
        /// <summary>
        /// The message.
        /// </summary>
        public string Message { get; set; }
    }
}
