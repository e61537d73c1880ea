using TouchSocket.Core;

namespace TouchSocket.Dmtp
{
    /// <summary>
    /// The message that changes the id of a connection.
    /// </summary>
    public class WaitSetId : WaitResult
    {
        /// <summary>
        /// The id before the change.
        /// </summary>
        public string OldId { get; set; }

        /// <summary>
        /// The id after the change.
        /// </summary>
        public string NewId { get; set; }
    }
}
