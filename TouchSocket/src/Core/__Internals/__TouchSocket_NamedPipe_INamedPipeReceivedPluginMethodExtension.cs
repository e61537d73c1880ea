using System;
using System.Threading.Tasks;

namespace TouchSocket.Core.__Internals
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Obsolete("此方法不允许直接调用", false)]
    [System.CodeDom.Compiler.GeneratedCode("TouchSocket.Core.SourceGenerator, Version=4.2.6.0, Culture=neutral, PublicKeyToken=null", "4.2.6.0")]
    internal class __TouchSocket_NamedPipe_INamedPipeReceivedPluginMethodExtension
    {
        public static System.Func<object, object[], object> OnNamedPipeReceived_INamedPipeSession_ReceivedDataEventArgsFunc => OnNamedPipeReceived_INamedPipeSession_ReceivedDataEventArgs;
        private static object OnNamedPipeReceived_INamedPipeSession_ReceivedDataEventArgs(object obj, object[] ps)
        {
            var v0 = (global::TouchSocket.NamedPipe.INamedPipeSession)ps[0];
            var v1 = (global::TouchSocket.Sockets.ReceivedDataEventArgs)ps[1];
            var returnValue = System.Runtime.CompilerServices.Unsafe.As<global::TouchSocket.NamedPipe.INamedPipeReceivedPlugin>(obj).OnNamedPipeReceived(v0, v1);
            return returnValue;
        }

        private static async System.Threading.Tasks.Task<object> OnNamedPipeReceived_INamedPipeSession_ReceivedDataEventArgsReturnTypeMethod(object o)
        {
            var value = (System.Threading.Tasks.Task)o;
            await value;
            return default;
        }

        public static System.Func<object, System.Threading.Tasks.Task<object>> OnNamedPipeReceived_INamedPipeSession_ReceivedDataEventArgsReturnTypeMethodFunc => OnNamedPipeReceived_INamedPipeSession_ReceivedDataEventArgsReturnTypeMethod;
        public static global::TouchSocket.Core.IDynamicMethodInfo OnNamedPipeReceived_INamedPipeSession_ReceivedDataEventArgsClassProperty => new OnNamedPipeReceived_INamedPipeSession_ReceivedDataEventArgsClass();

        private class OnNamedPipeReceived_INamedPipeSession_ReceivedDataEventArgsClass : global::TouchSocket.Core.IDynamicMethodInfo
        {
            public Type RealReturnType => default;

            public MethodReturnKind ReturnKind => MethodReturnKind.Awaitable;

            public object Invoke(object instance, object[] ps)
            {
                var v0 = (global::TouchSocket.NamedPipe.INamedPipeSession)ps[0];
                var v1 = (global::TouchSocket.Sockets.ReceivedDataEventArgs)ps[1];
                var returnValue = System.Runtime.CompilerServices.Unsafe.As<global::TouchSocket.NamedPipe.INamedPipeReceivedPlugin>(instance).OnNamedPipeReceived(v0, v1);
                return returnValue;
            }

            public async Task<object> GetResultAsync(object o)
            {
                var value = (System.Threading.Tasks.Task)o;
                await value.ConfigureDefaultAwait();
                return default;
            }
        }
    }
}
