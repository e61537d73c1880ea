using System;
using TouchSocket.Core;

namespace TouchSocket.Core
{
    /// <summary>
    /// 将类型注入到单例容器。
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = true)]
    [System.CodeDom.Compiler.GeneratedCode("TouchSocket.SourceGenerator", "3.0.26.0")]
    internal class AutoInjectForSingletonAttribute : BaseInjectAttribute
    {
        /// <summary>
        /// 初始化 <see cref="AutoInjectForSingletonAttribute"/> 类的新实例。
        /// </summary>
        public AutoInjectForSingletonAttribute()
        {
        }
    }

    /// <summary>
    /// 将类型注入到瞬时容器。
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = true)]
    [System.CodeDom.Compiler.GeneratedCode("TouchSocket.SourceGenerator", "3.0.26.0")]
    internal class AutoInjectForTransientAttribute : BaseInjectAttribute
    {
        /// <summary>
        /// 初始化 <see cref="AutoInjectForTransientAttribute"/> 类的新实例。
        /// </summary>
        public AutoInjectForTransientAttribute()
        {
        }
    }

    /// <summary>
    /// 添加单实例注入型特性。
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    [System.CodeDom.Compiler.GeneratedCode("TouchSocket.SourceGenerator", "3.0.26.0")]
    internal class AddSingletonInjectAttribute : BaseInjectAttribute
    {
        /// <summary>
        /// 初始化 <see cref="AddSingletonInjectAttribute"/> 类的新实例。
        /// </summary>
        /// <param name="fromType">键类型。</param>
        /// <param name="toType">实现类型。</param>
        /// <param name="key">实例键。</param>
        public AddSingletonInjectAttribute(Type fromType, Type toType, string key)
        {
            this.FromType = fromType;
            this.ToType = toType;
            this.Key = key;
        }

        /// <summary>
        /// 初始化 <see cref="AddSingletonInjectAttribute"/> 类的新实例。
        /// </summary>
        /// <param name="type">类型。</param>
        public AddSingletonInjectAttribute(Type type) : this(type, type, null)
        {
        }

        /// <summary>
        /// 初始化 <see cref="AddSingletonInjectAttribute"/> 类的新实例。
        /// </summary>
        /// <param name="fromType">键类型。</param>
        /// <param name="toType">实现类型。</param>
        public AddSingletonInjectAttribute(Type fromType, Type toType) : this(fromType, toType, null)
        {
        }
    }

    /// <summary>
    /// 添加瞬时型注入特性。
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    [System.CodeDom.Compiler.GeneratedCode("TouchSocket.SourceGenerator", "3.0.26.0")]
    internal class AddTransientInjectAttribute : BaseInjectAttribute
    {
        /// <summary>
        /// 初始化 <see cref="AddTransientInjectAttribute"/> 类的新实例。
        /// </summary>
        /// <param name="fromType">键类型。</param>
        /// <param name="toType">实现类型。</param>
        /// <param name="key">实例键。</param>
        public AddTransientInjectAttribute(Type fromType, Type toType, string key)
        {
            this.FromType = fromType;
            this.ToType = toType;
            this.Key = key;
        }

        /// <summary>
        /// 初始化 <see cref="AddTransientInjectAttribute"/> 类的新实例。
        /// </summary>
        /// <param name="type">类型。</param>
        public AddTransientInjectAttribute(Type type) : this(type, type, null)
        {
        }

        /// <summary>
        /// 初始化 <see cref="AddTransientInjectAttribute"/> 类的新实例。
        /// </summary>
        /// <param name="fromType">键类型。</param>
        /// <param name="toType">实现类型。</param>
        public AddTransientInjectAttribute(Type fromType, Type toType) : this(fromType, toType, null)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    [Obsolete("此特性已被弃用，请直接使用接口实现插件，支持AOT", true)]
    [System.CodeDom.Compiler.GeneratedCode("TouchSocket.Core.SourceGenerator, Version=3.0.26.0, Culture=neutral, PublicKeyToken=null", "3.0.26.0")]
    internal class GeneratorPluginAttribute : Attribute
    {
        /// <summary>
        /// 引用插件类型。
        /// </summary>
        /// <param name="pluginType">插件类型。</param>
        public GeneratorPluginAttribute(Type pluginType)
        {
            this.PluginType = pluginType;
        }

        /// <summary>
        /// 插件类型。
        /// </summary>
        public Type PluginType { get; }
    }
}
