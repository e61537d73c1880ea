using System;
using System.Threading.Tasks;

namespace TouchSocket.Core.__Internals
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Obsolete("此方法不允许直接调用", false)]
    [System.CodeDom.Compiler.GeneratedCode("TouchSocket.Core.SourceGenerator, Version=4.2.6.0, Culture=neutral, PublicKeyToken=null", "4.2.6.0")]
    internal class __TouchSocket_NamedPipe_INamedPipeReceivingPluginMethodExtension
    {
        public static System.Func<object, object[], object> OnNamedPipeReceiving_INamedPipeSession_BytesReaderEventArgsFunc => OnNamedPipeReceiving_INamedPipeSession_BytesReaderEventArgs;
        private static object OnNamedPipeReceiving_INamedPipeSession_BytesReaderEventArgs(object obj, object[] ps)
        {
            var v0 = (global::TouchSocket.NamedPipe.INamedPipeSession)ps[0];
            var v1 = (global::TouchSocket.Sockets.BytesReaderEventArgs)ps[1];
            var returnValue = System.Runtime.CompilerServices.Unsafe.As<global::TouchSocket.NamedPipe.INamedPipeReceivingPlugin>(obj).OnNamedPipeReceiving(v0, v1);
            return returnValue;
        }

        private static async System.Threading.Tasks.Task<object> OnNamedPipeReceiving_INamedPipeSession_BytesReaderEventArgsReturnTypeMethod(object o)
        {
            var value = (System.Threading.Tasks.Task)o;
            await value;
            return default;
        }

        public static System.Func<object, System.Threading.Tasks.Task<object>> OnNamedPipeReceiving_INamedPipeSession_BytesReaderEventArgsReturnTypeMethodFunc => OnNamedPipeReceiving_INamedPipeSession_BytesReaderEventArgsReturnTypeMethod;
        public static global::TouchSocket.Core.IDynamicMethodInfo OnNamedPipeReceiving_INamedPipeSession_BytesReaderEventArgsClassProperty => new OnNamedPipeReceiving_INamedPipeSession_BytesReaderEventArgsClass();

        private class OnNamedPipeReceiving_INamedPipeSession_BytesReaderEventArgsClass : global::TouchSocket.Core.IDynamicMethodInfo
        {
            public Type RealReturnType => default;

            public MethodReturnKind ReturnKind => MethodReturnKind.Awaitable;

            public object Invoke(object instance, object[] ps)
            {
                var v0 = (global::TouchSocket.NamedPipe.INamedPipeSession)ps[0];
                var v1 = (global::TouchSocket.Sockets.BytesReaderEventArgs)ps[1];
                var returnValue = System.Runtime.CompilerServices.Unsafe.As<global::TouchSocket.NamedPipe.INamedPipeReceivingPlugin>(instance).OnNamedPipeReceiving(v0, v1);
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
