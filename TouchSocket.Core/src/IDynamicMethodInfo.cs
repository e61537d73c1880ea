using System;
using System.Threading.Tasks;

namespace TouchSocket.Core
{
    /// <summary>
    /// A method that can be called without reflection, as the generated plugin invokers give it.
    /// </summary>
    public interface IDynamicMethodInfo
    {
        /// <summary>
        /// The type of the value that the method's awaitable yields; null when it yields none.
        /// </summary>
        Type RealReturnType { get; }

        /// <summary>
        /// What the method returns.
        /// </summary>
        MethodReturnKind ReturnKind { get; }

        /// <summary>
        /// Calls the method on the instance with the parameters, and returns what it returns.
        /// </summary>
        object Invoke(object instance, object[] ps);

        /// <summary>
        /// Awaits what <see cref="Invoke(object, object[])"/> returned, and gives its result.
        /// </summary>
        Task<object> GetResultAsync(object o);
    }
}
