using System.Collections.Generic;

namespace TouchSocket.Core
{
    /// <summary>
    /// String keys with string values, carried along with a message.
    /// </summary>
    public class Metadata : Dictionary<string, string>
    {
    }
}
