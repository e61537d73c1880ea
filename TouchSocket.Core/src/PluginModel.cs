/*
 * Keeps asynchronous plugin handlers in insertion order, each taking an object and
 * PluginEventArgs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
namespace TouchSocket.Core
{
    internal class PluginModel : List<Func<object, PluginEventArgs, Task>>
    {
        public PluginModel() : base()
        {
        }
    }
}
