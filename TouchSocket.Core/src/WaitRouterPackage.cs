namespace TouchSocket.Core
{
    /// <summary>
    /// A routed package that a sender waits for, matched by its Sign.
    /// </summary>
    public class WaitRouterPackage : MsgRouterPackage
    {
        /// <summary>
        /// The number that matches the answer to its request.
        /// </summary>
        public int Sign { get; set; }

        /// <summary>
        /// The status of the package.
        /// </summary>
        public byte Status { get; set; }
    }
}
