/*
 * Marks a class, one or more times, with a Type and a TypeMode; the one-argument constructor sets
 * TypeMode to TypeMode.Self.
 */
using System;

namespace TouchSocket.Core
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    internal class FastSerializableAttribute : Attribute
    {
        public FastSerializableAttribute(Type type, TypeMode typeMode)
        {
            this.Type = type;
            this.TypeMode = typeMode;
        }

        public Type Type { get; }

        public FastSerializableAttribute(Type type) : this(type, TypeMode.Self)
        {
        }

        public TypeMode TypeMode { get; }
    }
}
