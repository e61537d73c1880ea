using System;

namespace TouchSocket.Core
{
    /// <summary>
    /// 基础注入特性。
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("TouchSocket.SourceGenerator", "3.0.26.0")]
    internal class BaseInjectAttribute : Attribute
    {
        /// <summary>
        /// 获取或设置构建键。
        /// </summary>
        public Type FromType { get; set; }

        /// <summary>
        /// 获取或设置构建值。
        /// </summary>
        public Type ToType { get; set; }

        /// <summary>
        /// 获取或设置附加键。
        /// </summary>
        public string Key { get; set; }
    }
}
