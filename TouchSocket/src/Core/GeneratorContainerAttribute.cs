using System;

namespace TouchSocket.Core
{
    /// <summary>
    /// 生成器容器标记特性。
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("TouchSocket.SourceGenerator", "3.0.26.0")]
    internal class GeneratorContainerAttribute : Attribute
    {
        /// <summary>
        /// 初始化 <see cref="GeneratorContainerAttribute"/> 类的新实例。
        /// </summary>
        public GeneratorContainerAttribute()
        {
        }
    }
}
