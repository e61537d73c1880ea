/*
 * Serves named pipes. StartAsync opens one listen loop per listen option, each loop accepts
 * clients one after another and hands every connection to its own session, and StopAsync ends the
 * loops and closes the sessions still open. Every session raises the plugins of the one config
 * given to SetupAsync, so SetupAsync must be called before StartAsync. The listen tasks, the
 * monitors and the open sessions are the state shared by starting, accepting and stopping.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO.Pipes;
using System.Threading.Tasks;
using TouchSocket.Core;
using TouchSocket.Sockets;

namespace TouchSocket.NamedPipe
{
    /// <summary>
    /// 命名管道服务器。
    /// </summary>
    public class NamedPipeService
    {
        private readonly List<Task> m_listenTasks = new List<Task>();
        private readonly List<NamedPipeMonitor> m_monitors = new List<NamedPipeMonitor>();
        private readonly ConcurrentDictionary<NamedPipeSession, byte> m_sessions = new ConcurrentDictionary<NamedPipeSession, byte>();
        private TouchSocketConfig m_config;

        /// <summary>
        /// 配置服务器。
        /// </summary>
        /// <param name="config">配置</param>
        public Task SetupAsync(TouchSocketConfig config)
        {
            this.m_config = config;
            return Task.CompletedTask;
        }

        /// <summary>
        /// 在配置的每个监听上开始监听；没有设置监听配置时，监听 PipeName 指定的管道。
        /// </summary>
        public Task StartAsync()
        {
            // With no listen options set, one option is made from PipeName alone, so a config that
            // only sets the pipe name still listens on it. That option's Adapter is null, so its
            // sessions get the default adapter.
            var options = this.m_config.GetNamedPipeListenOption() ?? new List<NamedPipeListenOption> { new NamedPipeListenOption { PipeName = this.m_config.GetPipeName() } };
            foreach (var option in options)
            {
                var monitor = new NamedPipeMonitor(option);
                this.m_monitors.Add(monitor);
                // The first pipe instance is created here, so the pipe exists once StartAsync returns.
                this.m_listenTasks.Add(this.ListenAsync(monitor, CreateServerStream(option.PipeName)));
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// 停止监听，并关闭打开的会话。
        /// </summary>
        public async Task StopAsync()
        {
            // Monitors are disposed before the listen tasks are awaited, because a listen task
            // returns only when its wait throws OperationCanceledException from the monitor's
            // token.
            foreach (var monitor in this.m_monitors)
            {
                monitor.Dispose();
            }
            await Task.WhenAll(this.m_listenTasks).ConfigureDefaultAwait();
            this.m_monitors.Clear();
            this.m_listenTasks.Clear();

            // Keys is a snapshot, so sessions that remove themselves as their receive loops end do
            // not disturb this loop.
            foreach (var session in this.m_sessions.Keys)
            {
                await session.CloseAsync().ConfigureDefaultAwait();
            }
        }

        private static NamedPipeServerStream CreateServerStream(string pipeName)
        {
            // MaxAllowedServerInstances lets a new instance of the same pipe name wait for the
            // next client while earlier instances stay connected to theirs.
            return new NamedPipeServerStream(pipeName, PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
        }

        private async Task ListenAsync(NamedPipeMonitor monitor, NamedPipeServerStream serverStream)
        {
            while (true)
            {
                try
                {
                    await serverStream.WaitForConnectionAsync(monitor.MonitorToken).ConfigureDefaultAwait();
                }
                catch (OperationCanceledException)
                {
                    // The cancelled instance never got a client, so disposing it ends only the
                    // wait.
                    serverStream.Dispose();
                    return;
                }

                // The session is not awaited, so a new instance waits for the next client at once
                // and a slow session does not hold it up.
                _ = this.OnAcceptedAsync(serverStream, monitor.Option);
                serverStream = CreateServerStream(monitor.Option.PipeName);
            }
        }

        private async Task OnAcceptedAsync(NamedPipeServerStream serverStream, NamedPipeListenOption option)
        {
            // All sessions share the config's PluginManager, so a plugin added there sees every
            // connection.
            var session = new NamedPipeSession() { PluginManager = this.m_config.PluginManager };
            await session.RaiseAsync(typeof(INamedPipeConnectingPlugin), new ConnectingEventArgs()).ConfigureDefaultAwait();
            // The adapter factory is called once per session because an adapter holds its own
            // session's Received callback.
            await session.ConnectedAsync(serverStream, option.Adapter?.Invoke() ?? new SingleStreamDataHandlingAdapter()).ConfigureDefaultAwait();
            // A session is registered only after Connected is raised. The finally removes it once
            // its receive loop has raised Closed.
            this.m_sessions.TryAdd(session, 0);
            try
            {
                await session.ReceiveAsync().ConfigureDefaultAwait();
            }
            finally
            {
                this.m_sessions.TryRemove(session, out _);
            }
        }
    }
}
