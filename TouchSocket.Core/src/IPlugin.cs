namespace TouchSocket.Core
{
    /// <summary>
    /// The base of every plugin interface.
    /// </summary>
    public interface IPlugin
    {
    }
}
