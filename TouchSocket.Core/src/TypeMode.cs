namespace TouchSocket.Core
{
    /// <summary>
    /// Which types a serialization marker covers.
    /// </summary>
    public enum TypeMode
    {
        /// <summary>
        /// The named type itself.
        /// </summary>
        Self
    }
}
