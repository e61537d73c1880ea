using System;
using System.CodeDom.Compiler;

namespace TouchSocket.Core
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    [GeneratedCode("TouchSocket.SourceGenerator", "4.2.6.0")]
    internal class GeneratorPackageAttribute : Attribute
    {
        public GeneratorPackageAttribute()
        {
        }
    }
}
