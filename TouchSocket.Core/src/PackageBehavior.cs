namespace TouchSocket.Core
{
    /// <summary>
    /// How a package member is treated by the package source generator.
    /// </summary>
    public enum PackageBehavior
    {
    }
}
