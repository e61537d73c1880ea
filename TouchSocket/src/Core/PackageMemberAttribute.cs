using System;
using System.CodeDom.Compiler;

namespace TouchSocket.Core
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    [GeneratedCode("TouchSocket.SourceGenerator", "4.2.6.0")]
    internal class PackageMemberAttribute : Attribute
    {
        public PackageBehavior Behavior { get; set; }

        public int Index { get; set; }

        public Type Converter { get; set; }
    }
}
