using TouchSocket.Core;

namespace TouchSocket.Dmtp
{
    /// <summary>
    /// The handshake message that verifies a connection.
    /// </summary>
    public class WaitVerify : WaitResult
    {
        /// <summary>
        /// The token that the connection is verified with.
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// Metadata that goes with the handshake.
        /// </summary>
        public Metadata Metadata { get; set; }

        /// <summary>
        /// The id of the connection.
        /// </summary>
        public string Id { get; set; }
    }
}
