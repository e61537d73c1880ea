using System;
using System.IO.Pipes;
using TouchSocket.Core;
using TouchSocket.Sockets;

namespace TouchSocket.NamedPipe
{
    /// <summary>
    /// 管道监听配置
    /// </summary>
    public class NamedPipeListenOption
    {
        /// <summary>
        /// 监听的管道名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 监听的管道名
        /// </summary>
        public string PipeName { get; set; }

        /// <summary>
        /// 生成适配器的回调函数。适配过程会生成一个新的适配器的。
        /// </summary>
        public Func<SingleStreamDataHandlingAdapter> Adapter { get; set; }
    }
}
