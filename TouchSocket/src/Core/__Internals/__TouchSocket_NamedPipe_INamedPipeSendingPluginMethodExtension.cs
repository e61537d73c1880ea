using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Threading.Tasks;
using System;
using TouchSocket.Core;

namespace TouchSocket.Core.__Internals
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    [GeneratedCode("TouchSocket.Core.SourceGenerator, Version=4.2.6.0, Culture=neutral, PublicKeyToken=null", "4.2.6.0")]
    [Obsolete("此方法不允许直接调用")]
    internal class __TouchSocket_NamedPipe_INamedPipeSendingPluginMethodExtension
    {
        public static System.Func<object, object[], object> OnNamedPipeSending_INamedPipeSession_SendingEventArgsFunc => OnNamedPipeSending_INamedPipeSession_SendingEventArgs;
        private static object OnNamedPipeSending_INamedPipeSession_SendingEventArgs(object obj, object[] ps)
        {
            var ____1 = (TouchSocket.NamedPipe.INamedPipeSession)ps[0];
            var ____2 = (TouchSocket.Sockets.SendingEventArgs)ps[1];
            var result = System.Runtime.CompilerServices.Unsafe.As<TouchSocket.NamedPipe.INamedPipeSendingPlugin>(obj).OnNamedPipeSending(____1, ____2);
            return result;
        }
        private static async Task<object> OnNamedPipeSending_INamedPipeSession_SendingEventArgsReturnTypeMethod(object o)
        {
            var result = (System.Threading.Tasks.Task)o;
            await result;
            return default;
        }
        public static System.Func<object, System.Threading.Tasks.Task<object>> OnNamedPipeSending_INamedPipeSession_SendingEventArgsReturnTypeMethodFunc => OnNamedPipeSending_INamedPipeSession_SendingEventArgsReturnTypeMethod;
        public static IDynamicMethodInfo OnNamedPipeSending_INamedPipeSession_SendingEventArgsClassProperty => new OnNamedPipeSending_INamedPipeSession_SendingEventArgsClass();
        private class OnNamedPipeSending_INamedPipeSession_SendingEventArgsClass : IDynamicMethodInfo
        {
            public Type RealReturnType => null;

            public MethodReturnKind ReturnKind => MethodReturnKind.Awaitable;

            public object Invoke(object instance, object[] ps)
            {
                var ____1 = (TouchSocket.NamedPipe.INamedPipeSession)ps[0];
                var ____2 = (TouchSocket.Sockets.SendingEventArgs)ps[1];
                var result = System.Runtime.CompilerServices.Unsafe.As<TouchSocket.NamedPipe.INamedPipeSendingPlugin>(instance).OnNamedPipeSending(____1, ____2);
                return result;
            }
            public async Task<object> GetResultAsync(object o)
            {
                var result = (System.Threading.Tasks.Task)o;
                await result.ConfigureDefaultAwait();
                return default;
            }
        }
    }
}
