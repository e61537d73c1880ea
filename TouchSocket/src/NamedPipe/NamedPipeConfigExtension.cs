using System.Collections.Generic;
using TouchSocket.Core;

namespace TouchSocket.NamedPipe
{
    /// <summary>
    /// 命名管道的配置属性。
    /// </summary>
    public static class NamedPipeConfigExtension
    {
        /// <summary>
        /// 监听配置，默认为 null。
        /// </summary>
        public static readonly DependencyProperty<List<NamedPipeListenOption>> NamedPipeListenOptionProperty = new DependencyProperty<List<NamedPipeListenOption>>("NamedPipeListenOption", null);

        /// <summary>
        /// 管道名，默认为 null。
        /// </summary>
        public static readonly DependencyProperty<string> PipeNameProperty = new DependencyProperty<string>("PipeName", null);

        /// <summary>
        /// 管道服务器名，默认为 "."，即本机。
        /// </summary>
        public static readonly DependencyProperty<string> PipeServerNameProperty = new DependencyProperty<string>("PipeServerName", ".");
    }
}
