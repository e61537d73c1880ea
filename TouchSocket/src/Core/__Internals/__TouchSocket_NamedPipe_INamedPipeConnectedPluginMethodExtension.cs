using System;
using System.Threading.Tasks;

namespace TouchSocket.Core.__Internals
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Obsolete("此方法不允许直接调用", false)]
    [System.CodeDom.Compiler.GeneratedCode("TouchSocket.Core.SourceGenerator, Version=4.2.6.0, Culture=neutral, PublicKeyToken=null", "4.2.6.0")]
    internal class __TouchSocket_NamedPipe_INamedPipeConnectedPluginMethodExtension
    {
        public static System.Func<object, object[], object> OnNamedPipeConnected_INamedPipeSession_ConnectedEventArgsFunc => OnNamedPipeConnected_INamedPipeSession_ConnectedEventArgs;
        private static object OnNamedPipeConnected_INamedPipeSession_ConnectedEventArgs(object obj, object[] ps)
        {
            var v0 = (global::TouchSocket.NamedPipe.INamedPipeSession)ps[0];
            var v1 = (global::TouchSocket.Sockets.ConnectedEventArgs)ps[1];
            var returnValue = System.Runtime.CompilerServices.Unsafe.As<global::TouchSocket.NamedPipe.INamedPipeConnectedPlugin>(obj).OnNamedPipeConnected(v0, v1);
            return returnValue;
        }

        private static async System.Threading.Tasks.Task<object> OnNamedPipeConnected_INamedPipeSession_ConnectedEventArgsReturnTypeMethod(object o)
        {
            var value = (System.Threading.Tasks.Task)o;
            await value;
            return default;
        }

        public static System.Func<object, System.Threading.Tasks.Task<object>> OnNamedPipeConnected_INamedPipeSession_ConnectedEventArgsReturnTypeMethodFunc => OnNamedPipeConnected_INamedPipeSession_ConnectedEventArgsReturnTypeMethod;
        public static global::TouchSocket.Core.IDynamicMethodInfo OnNamedPipeConnected_INamedPipeSession_ConnectedEventArgsClassProperty => new OnNamedPipeConnected_INamedPipeSession_ConnectedEventArgsClass();

        private class OnNamedPipeConnected_INamedPipeSession_ConnectedEventArgsClass : global::TouchSocket.Core.IDynamicMethodInfo
        {
            public Type RealReturnType => default;

            public MethodReturnKind ReturnKind => MethodReturnKind.Awaitable;

            public object Invoke(object instance, object[] ps)
            {
                var v0 = (global::TouchSocket.NamedPipe.INamedPipeSession)ps[0];
                var v1 = (global::TouchSocket.Sockets.ConnectedEventArgs)ps[1];
                var returnValue = System.Runtime.CompilerServices.Unsafe.As<global::TouchSocket.NamedPipe.INamedPipeConnectedPlugin>(instance).OnNamedPipeConnected(v0, v1);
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
