using System;
using System.Threading.Tasks;

namespace TouchSocket.Core.__Internals
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Obsolete("此方法不允许直接调用", false)]
    [System.CodeDom.Compiler.GeneratedCode("TouchSocket.Core.SourceGenerator, Version=4.2.6.0, Culture=neutral, PublicKeyToken=null", "4.2.6.0")]
    internal class __TouchSocket_NamedPipe_INamedPipeClosedPluginMethodExtension
    {
        public static System.Func<object, object[], object> OnNamedPipeClosed_INamedPipeSession_ClosedEventArgsFunc => OnNamedPipeClosed_INamedPipeSession_ClosedEventArgs;
        private static object OnNamedPipeClosed_INamedPipeSession_ClosedEventArgs(object obj, object[] ps)
        {
            var v0 = (global::TouchSocket.NamedPipe.INamedPipeSession)ps[0];
            var v1 = (global::TouchSocket.Sockets.ClosedEventArgs)ps[1];
            var returnValue = System.Runtime.CompilerServices.Unsafe.As<global::TouchSocket.NamedPipe.INamedPipeClosedPlugin>(obj).OnNamedPipeClosed(v0, v1);
            return returnValue;
        }

        private static async System.Threading.Tasks.Task<object> OnNamedPipeClosed_INamedPipeSession_ClosedEventArgsReturnTypeMethod(object o)
        {
            var value = (System.Threading.Tasks.Task)o;
            await value;
            return default;
        }

        public static System.Func<object, System.Threading.Tasks.Task<object>> OnNamedPipeClosed_INamedPipeSession_ClosedEventArgsReturnTypeMethodFunc => OnNamedPipeClosed_INamedPipeSession_ClosedEventArgsReturnTypeMethod;
        public static global::TouchSocket.Core.IDynamicMethodInfo OnNamedPipeClosed_INamedPipeSession_ClosedEventArgsClassProperty => new OnNamedPipeClosed_INamedPipeSession_ClosedEventArgsClass();

        private class OnNamedPipeClosed_INamedPipeSession_ClosedEventArgsClass : global::TouchSocket.Core.IDynamicMethodInfo
        {
            public Type RealReturnType => default;

            public MethodReturnKind ReturnKind => MethodReturnKind.Awaitable;

            public object Invoke(object instance, object[] ps)
            {
                var v0 = (global::TouchSocket.NamedPipe.INamedPipeSession)ps[0];
                var v1 = (global::TouchSocket.Sockets.ClosedEventArgs)ps[1];
                var returnValue = System.Runtime.CompilerServices.Unsafe.As<global::TouchSocket.NamedPipe.INamedPipeClosedPlugin>(instance).OnNamedPipeClosed(v0, v1);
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
