/*
 * xUnit tests for the named-pipe client and service. A Recorder plugin on each end logs every
 * lifecycle hook together with the session that raised it. Each test waits on the Recorder's
 * semaphore or completion source before comparing the logged sequences. Other tests check that
 * each listen option has its own adapter, that plugins of one interface run in the order added,
 * and that stopping the service ends its open sessions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using TouchSocket.Core;
using TouchSocket.NamedPipe;
using TouchSocket.Sockets;
using Xunit;

namespace TouchSocket.Tests
{
    public class NamedPipeTests
    {
        /// <summary>
        /// Every wait uses this bound, so a hung pipe fails the test instead of blocking it
        /// forever.
        /// </summary>
        private static readonly TimeSpan s_timeout = TimeSpan.FromSeconds(10);

        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes, so each test listens on its own pipe
        /// and parallel tests never collide.
        /// </summary>
        private static string NewPipeName() => "ts-test-" + Guid.NewGuid().ToString("N");

        private class Recorder : INamedPipeConnectingPlugin, INamedPipeConnectedPlugin, INamedPipeReceivingPlugin, INamedPipeReceivedPlugin, INamedPipeSendingPlugin, INamedPipeClosingPlugin, INamedPipeClosedPlugin
        {
            /// <summary>
            /// Events and Senders are appended in pairs under the lock on Events, so index i in
            /// both lists describes the same hook call even when hooks run on different threads.
            /// </summary>
            public readonly List<string> Events = new List<string>();
            public readonly List<object> Senders = new List<object>();
            /// <summary>
            /// Released once per Received hook, after the event is logged. ReceiveAsync takes one
            /// permit per expected message.
            /// </summary>
            public readonly SemaphoreSlim Received = new SemaphoreSlim(0);
            /// <summary>
            /// Continuations run asynchronously, so the awaiting test does not resume inline inside
            /// OnNamedPipeClosed.
            /// </summary>
            public readonly TaskCompletionSource Closed = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
            /// <summary>
            /// When set, each received payload is sent back on the same session. This echo is what
            /// gives the client its Received events.
            /// </summary>
            public bool Echo;

            private Task Record(INamedPipeSession client, string name)
            {
                lock (this.Events)
                {
                    this.Events.Add(name);
                    this.Senders.Add(client);
                }
                return Task.CompletedTask;
            }

            public Task OnNamedPipeConnecting(INamedPipeSession client, ConnectingEventArgs e) => this.Record(client, "Connecting");

            public Task OnNamedPipeConnected(INamedPipeSession client, ConnectedEventArgs e) => this.Record(client, "Connected");

            public Task OnNamedPipeReceiving(INamedPipeSession client, BytesReaderEventArgs e) => this.Record(client, "Receiving");

            public async Task OnNamedPipeReceived(INamedPipeSession client, ReceivedDataEventArgs e)
            {
                // The payload is decoded as UTF-8 into the event name, so the assertions compare
                // text such as "Received:one".
                await this.Record(client, "Received:" + Encoding.UTF8.GetString(e.Memory.Span));
                this.Received.Release();
                if (this.Echo)
                {
                    // The echo goes out through the receiving session, which is why the server's
                    // expected list has a Sending after each Received.
                    await client.SendAsync(e.Memory);
                }
            }

            public Task OnNamedPipeSending(INamedPipeSession client, SendingEventArgs e) => this.Record(client, "Sending");

            public Task OnNamedPipeClosing(INamedPipeSession client, ClosingEventArgs e) => this.Record(client, "Closing");

            public async Task OnNamedPipeClosed(INamedPipeSession client, ClosedEventArgs e)
            {
                await this.Record(client, "Closed");
                // TrySetResult does not throw if a second Closed reaches the same recorder.
                this.Closed.TrySetResult();
            }

            public async Task ReceiveAsync(int count)
            {
                for (var i = 0; i < count; i++)
                {
                    // Assert.True fails the test when a wait returns false after s_timeout.
                    Assert.True(await this.Received.WaitAsync(s_timeout));
                }
            }
        }

        private static async Task<NamedPipeClient> ConnectAsync(string pipeName, Recorder recorder, int millisecondsTimeout = 5000)
        {
            var config = new TouchSocketConfig();
            // The pipe name and plugin must be in the config before SetupAsync, and setup must
            // precede ConnectAsync.
            config.PipeName = pipeName;
            config.ConfigurePlugins(m => m.Add(recorder));
            var client = new NamedPipeClient();
            await client.SetupAsync(config);
            // A caller can shorten this timeout; the stop test passes 500 ms and expects a
            // TimeoutException.
            await client.ConnectAsync(millisecondsTimeout);
            return client;
        }

        [Fact]
        public async Task ClientAndServiceExchangeMessagesAndRaiseThePlugins()
        {
            var pipeName = NewPipeName();
            var serverRecorder = new Recorder { Echo = true };
            var service = new NamedPipeService();
            await service.SetupAsync(new TouchSocketConfig().SetPipeName(pipeName).ConfigurePlugins(m => m.Add(serverRecorder)));
            await service.StartAsync();

            var clientRecorder = new Recorder();
            var client = await ConnectAsync(pipeName, clientRecorder);
            foreach (var text in new[] { "one", "two" })
            {
                await client.SendAsync(Encoding.UTF8.GetBytes(text));
                // Waiting for each echo before the next send keeps the events for "one" and "two"
                // from interleaving, so the order asserted below is fixed.
                await clientRecorder.ReceiveAsync(1);
            }
            await client.CloseAsync();
            // Both sides must reach Closed before their lists are read. The service is stopped
            // only after that.
            await Task.WhenAll(clientRecorder.Closed.Task, serverRecorder.Closed.Task).WaitAsync(s_timeout);
            await service.StopAsync();

            // The client started the close, so its list ends with Closing then Closed. The server
            // list has only Closed.
            Assert.Equal(new[] { "Connecting", "Connected", "Sending", "Receiving", "Received:one", "Sending", "Receiving", "Received:two", "Closing", "Closed" }, clientRecorder.Events);
            Assert.All(clientRecorder.Senders, sender => Assert.Same(client, sender));
            Assert.Equal(new[] { "Connecting", "Connected", "Receiving", "Received:one", "Sending", "Receiving", "Received:two", "Sending", "Closed" }, serverRecorder.Events);
            // All server hooks came from one distinct session object.
            Assert.Single(new HashSet<object>(serverRecorder.Senders));
        }

        private class LineAdapter : SingleStreamDataHandlingAdapter
        {
            /// <summary>
            /// Bytes after the last newline stay here across calls, so a line split over two reads
            /// is joined before it is delivered.
            /// </summary>
            private readonly List<byte> m_buffer = new List<byte>();

            public override async Task ReceivedInputAsync(ReadOnlyMemory<byte> memory)
            {
                // For "a\nb\n", the callback gets "a" and then "b", and the buffer ends empty. For
                // "c\nd", only "c" would be delivered and "d" would stay buffered.
                foreach (var b in memory.ToArray())
                {
                    if (b == '\n')
                    {
                        // ToArray copies the bytes before Clear, so the callback keeps its own
                        // array.
                        await this.ReceivedAsyncCallBack(this.m_buffer.ToArray());
                        this.m_buffer.Clear();
                    }
                    else
                    {
                        this.m_buffer.Add(b);
                    }
                }
            }
        }

        [Fact]
        public async Task EachListenOptionHasItsOwnPipeAndAdapter()
        {
            var plainName = NewPipeName();
            var lineName = NewPipeName();
            var serverRecorder = new Recorder();
            var service = new NamedPipeService();
            await service.SetupAsync(new TouchSocketConfig()
                .SetNamedPipeListenOption(list =>
                {
                    list.Add(new NamedPipeListenOption { PipeName = plainName });
                    // Adapter is a factory. Only the line pipe gets a LineAdapter; the plain pipe
                    // is left with no adapter set.
                    list.Add(new NamedPipeListenOption { PipeName = lineName, Adapter = () => new LineAdapter() });
                })
                .ConfigurePlugins(m => m.Add(serverRecorder)));
            await service.StartAsync();

            var lineClient = await ConnectAsync(lineName, new Recorder());
            await lineClient.SendAsync(Encoding.UTF8.GetBytes("a\nb\n"));
            // The line pipe turns one write into two framed messages.
            await serverRecorder.ReceiveAsync(2);
            var plainClient = await ConnectAsync(plainName, new Recorder());
            await plainClient.SendAsync(Encoding.UTF8.GetBytes("c\nd"));
            // The plain pipe delivers "c\nd" as one message with the newline kept, as the final
            // assertion expects.
            await serverRecorder.ReceiveAsync(1);
            await service.StopAsync();

            Assert.Equal(new[] { "Received:a", "Received:b", "Received:c\nd" }, serverRecorder.Events.FindAll(e => e.StartsWith("Received:")));
        }

        private class OrderPlugin : INamedPipeConnectedPlugin
        {
            /// <summary>
            /// This list is shared and unlocked; the test relies on the plugins running one at a
            /// time.
            /// </summary>
            public List<string> Order;
            public string Name;
            public int Delay;

            public async Task OnNamedPipeConnected(INamedPipeSession client, ConnectedEventArgs e)
            {
                // The first plugin finishes later than the second, so concurrent execution would
                // put "second" first.
                await Task.Delay(this.Delay);
                this.Order.Add(this.Name);
            }
        }

        [Fact]
        public async Task PluginsOfOneInterfaceRunOneAfterAnotherInTheOrderAdded()
        {
            var order = new List<string>();
            var pluginManager = new PluginManager();
            pluginManager.Add(new OrderPlugin { Order = order, Name = "first", Delay = 50 });
            pluginManager.Add(new OrderPlugin { Order = order, Name = "second" });

            // The sender is null. Raising the Closed interface, which has no registered plugin,
            // must leave the list unchanged.
            await pluginManager.RaiseAsync(typeof(INamedPipeConnectedPlugin), null, new ConnectedEventArgs());
            await pluginManager.RaiseAsync(typeof(INamedPipeClosedPlugin), null, new ClosedEventArgs());

            Assert.Equal(new[] { "first", "second" }, order);
        }

        [Fact]
        public async Task StopEndsTheListensAndTheOpenSessions()
        {
            var pipeName = NewPipeName();
            var service = new NamedPipeService();
            await service.SetupAsync(new TouchSocketConfig().SetPipeName(pipeName));
            await service.StartAsync();
            var clientRecorder = new Recorder();
            await ConnectAsync(pipeName, clientRecorder);

            await service.StopAsync();

            // StopAsync must close the client's open session, not just the listener.
            await clientRecorder.Closed.Task.WaitAsync(s_timeout);
            // Nothing serves the pipe any more, so a 500 ms connect attempt has to time out.
            await Assert.ThrowsAsync<TimeoutException>(() => ConnectAsync(pipeName, new Recorder(), 500));

            // A monitor built from a default option is disposed, and its MonitorToken must then
            // report cancellation.
            var monitor = new NamedPipeMonitor(new NamedPipeListenOption());
            monitor.Dispose();
            Assert.True(monitor.MonitorToken.IsCancellationRequested);
        }
    }
}
