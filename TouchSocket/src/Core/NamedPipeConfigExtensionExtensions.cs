/*
 * Exposes the named-pipe settings held on a TouchSocketConfig in two styles: properties inside a
 * C# extension block, and Get/Set extension methods. Both styles read and write the same three
 * keys declared on NamedPipeConfigExtension through GetValue and SetValue, so a value written by
 * one style is seen by the other. The Set methods return the config they were given, so calls can
 * be chained.
 */
using System;
using System.Collections.Generic;
using TouchSocket.Core;
using TouchSocket.NamedPipe;
using TouchSocket.Sockets;

namespace TouchSocket.Core
{
    /// <summary>
    /// NamedPipeConfigExtensionExtensions
    /// </summary>
    public static class NamedPipeConfigExtensionExtensions
    {
        /// <summary>
        /// Members of this extension block act as instance properties on any TouchSocketConfig
        /// subtype, with dependencyObject bound to the receiver.
        /// </summary>
        extension<TDependencyObject>(TDependencyObject dependencyObject) where TDependencyObject : TouchSocketConfig
        {
            /// <summary>
            /// 获取或设置 NamedPipeListenOption
            /// </summary>
            public List<NamedPipeListenOption> NamedPipeListenOption
            {
                // Reads whatever list is stored under the key; no list is created here, unlike in
                // SetNamedPipeListenOption.
                get => dependencyObject.GetValue<List<NamedPipeListenOption>>(TouchSocket.NamedPipe.NamedPipeConfigExtension.NamedPipeListenOptionProperty);
                // Replaces the stored list with value rather than merging it with an earlier list.
                set => dependencyObject.SetValue(TouchSocket.NamedPipe.NamedPipeConfigExtension.NamedPipeListenOptionProperty, value);
            }

            /// <summary>
            /// 获取或设置 PipeName
            /// </summary>
            public string PipeName
            {
                get => dependencyObject.GetValue<string>(TouchSocket.NamedPipe.NamedPipeConfigExtension.PipeNameProperty);
                set => dependencyObject.SetValue(TouchSocket.NamedPipe.NamedPipeConfigExtension.PipeNameProperty, value);
            }

            /// <summary>
            /// 获取或设置 PipeServerName
            /// </summary>
            public string PipeServerName
            {
                get => dependencyObject.GetValue<string>(TouchSocket.NamedPipe.NamedPipeConfigExtension.PipeServerNameProperty);
                set => dependencyObject.SetValue(TouchSocket.NamedPipe.NamedPipeConfigExtension.PipeServerNameProperty, value);
            }
        }

        /// <summary>
        /// 获取或设置 NamedPipeListenOption
        /// </summary>
        public static List<NamedPipeListenOption> GetNamedPipeListenOption<TDependencyObject>(this TDependencyObject dependencyObject) where TDependencyObject : TouchSocketConfig => dependencyObject.GetValue<List<NamedPipeListenOption>>(TouchSocket.NamedPipe.NamedPipeConfigExtension.NamedPipeListenOptionProperty);

        /// <summary>
        /// 获取或设置 NamedPipeListenOption
        /// </summary>
        public static TDependencyObject SetNamedPipeListenOption<TDependencyObject>(this TDependencyObject dependencyObject, Action<List<NamedPipeListenOption>> action) where TDependencyObject : TouchSocketConfig
        {
            // A new list is made on every call, so earlier listen options are discarded; calling
            // this twice keeps only the second set.
            var namedPipeListenOption = new List<NamedPipeListenOption>();
            // The caller's action fills the list before it is stored; an action that adds nothing
            // stores an empty list.
            action.Invoke(namedPipeListenOption);

            // Stored only after the action returns, so an action that throws leaves the earlier
            // value in place.
            dependencyObject.SetValue(TouchSocket.NamedPipe.NamedPipeConfigExtension.NamedPipeListenOptionProperty, namedPipeListenOption);
            // Returning the same config allows chaining, for example
            // config.SetPipeName(name).SetPipeServerName(server).
            return dependencyObject;
        }

        /// <summary>
        /// 获取或设置 PipeName
        /// </summary>
        public static string GetPipeName<TDependencyObject>(this TDependencyObject dependencyObject) where TDependencyObject : TouchSocketConfig => dependencyObject.GetValue<string>(TouchSocket.NamedPipe.NamedPipeConfigExtension.PipeNameProperty);

        /// <summary>
        /// 获取或设置 PipeName
        /// </summary>
        public static TDependencyObject SetPipeName<TDependencyObject>(this TDependencyObject dependencyObject, string pipeName) where TDependencyObject : TouchSocketConfig
        {
            // The name is stored as given; no check for null or empty is made here.
            dependencyObject.SetValue(TouchSocket.NamedPipe.NamedPipeConfigExtension.PipeNameProperty, pipeName);
            return dependencyObject;
        }

        /// <summary>
        /// 获取或设置 PipeServerName
        /// </summary>
        public static string GetPipeServerName<TDependencyObject>(this TDependencyObject dependencyObject) where TDependencyObject : TouchSocketConfig => dependencyObject.GetValue<string>(TouchSocket.NamedPipe.NamedPipeConfigExtension.PipeServerNameProperty);

        /// <summary>
        /// 获取或设置 PipeServerName
        /// </summary>
        public static TDependencyObject SetPipeServerName<TDependencyObject>(this TDependencyObject dependencyObject, string pipeServerName) where TDependencyObject : TouchSocketConfig
        {
            // Stored as given and read back by GetPipeServerName or the PipeServerName property.
            dependencyObject.SetValue(TouchSocket.NamedPipe.NamedPipeConfigExtension.PipeServerNameProperty, pipeServerName);
            return dependencyObject;
        }
    }
}
