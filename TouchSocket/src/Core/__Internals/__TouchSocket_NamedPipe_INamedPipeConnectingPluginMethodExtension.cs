using System;
using System.Threading.Tasks;

namespace TouchSocket.Core.__Internals
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Obsolete("此方法不允许直接调用", false)]
    [System.CodeDom.Compiler.GeneratedCode("TouchSocket.Core.SourceGenerator, Version=4.2.6.0, Culture=neutral, PublicKeyToken=null", "4.2.6.0")]
    internal class __TouchSocket_NamedPipe_INamedPipeConnectingPluginMethodExtension
    {
        public static System.Func<object, object[], object> OnNamedPipeConnecting_INamedPipeSession_ConnectingEventArgsFunc => OnNamedPipeConnecting_INamedPipeSession_ConnectingEventArgs;
        private static object OnNamedPipeConnecting_INamedPipeSession_ConnectingEventArgs(object obj, object[] ps)
        {
            var v0 = (global::TouchSocket.NamedPipe.INamedPipeSession)ps[0];
            var v1 = (global::TouchSocket.Sockets.ConnectingEventArgs)ps[1];
            var returnValue = System.Runtime.CompilerServices.Unsafe.As<global::TouchSocket.NamedPipe.INamedPipeConnectingPlugin>(obj).OnNamedPipeConnecting(v0, v1);
            return returnValue;
        }

        private static async System.Threading.Tasks.Task<object> OnNamedPipeConnecting_INamedPipeSession_ConnectingEventArgsReturnTypeMethod(object o)
        {
            var value = (System.Threading.Tasks.Task)o;
            await value;
            return default;
        }

        public static System.Func<object, System.Threading.Tasks.Task<object>> OnNamedPipeConnecting_INamedPipeSession_ConnectingEventArgsReturnTypeMethodFunc => OnNamedPipeConnecting_INamedPipeSession_ConnectingEventArgsReturnTypeMethod;
        public static global::TouchSocket.Core.IDynamicMethodInfo OnNamedPipeConnecting_INamedPipeSession_ConnectingEventArgsClassProperty => new OnNamedPipeConnecting_INamedPipeSession_ConnectingEventArgsClass();

        private class OnNamedPipeConnecting_INamedPipeSession_ConnectingEventArgsClass : global::TouchSocket.Core.IDynamicMethodInfo
        {
            public Type RealReturnType => default;

            public MethodReturnKind ReturnKind => MethodReturnKind.Awaitable;

            public object Invoke(object instance, object[] ps)
            {
                var v0 = (global::TouchSocket.NamedPipe.INamedPipeSession)ps[0];
                var v1 = (global::TouchSocket.Sockets.ConnectingEventArgs)ps[1];
                var returnValue = System.Runtime.CompilerServices.Unsafe.As<global::TouchSocket.NamedPipe.INamedPipeConnectingPlugin>(instance).OnNamedPipeConnecting(v0, v1);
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
