namespace TouchSocket.Core
{
    /// <summary>
    /// What a method returns.
    /// </summary>
    public enum MethodReturnKind
    {
        /// <summary>
        /// An awaitable, such as a Task.
        /// </summary>
        Awaitable
    }
}
