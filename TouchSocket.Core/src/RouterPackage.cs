namespace TouchSocket.Core
{
    /// <summary>
    /// A package that may be routed from one id to another.
    /// </summary>
    public class RouterPackage
    {
        /// <summary>
        /// Whether the package carries a route, that is both a SourceId and a TargetId.
        /// </summary>
        public bool Route => !string.IsNullOrEmpty(this.SourceId) && !string.IsNullOrEmpty(this.TargetId);

        /// <summary>
        /// The id the package comes from.
        /// </summary>
        public string SourceId { get; set; }

        /// <summary>
        /// The id the package goes to.
        /// </summary>
        public string TargetId { get; set; }
    }
}
