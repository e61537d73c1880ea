namespace TouchSocket.Core
{
    /// <summary>
    /// The result of a request that a sender waits for, matched by its Sign.
    /// </summary>
    public class WaitResult
    {
        /// <summary>
        /// A message that goes with the result.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// The number that matches the result to its request.
        /// </summary>
        public int Sign { get; set; }

        /// <summary>
        /// The status of the result.
        /// </summary>
        public byte Status { get; set; }
    }
}
