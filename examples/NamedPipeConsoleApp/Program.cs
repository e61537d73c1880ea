/*
 * Runs a server and a client in one process on the pipe named by the first argument. The client
 * sends each console line, and the server's EchoPlugin writes it back. The client's AnswerPlugin
 * prints the answer and releases a semaphore that the send loop waits on, so lines go out one at a
 * time.
 */
using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using TouchSocket.Core;
using TouchSocket.NamedPipe;
using TouchSocket.Sockets;

namespace NamedPipeConsoleApp
{
    /// <summary>
    /// 启动命名管道服务器，连接客户端，逐行发送标准输入，并打印每行的回应。
    /// 用法：dotnet run -- 管道名
    /// </summary>
    internal class Program
    {
        private static async Task Main(string[] args)
        {
            var service = new NamedPipeService();
            await service.SetupAsync(new TouchSocketConfig()
                .SetPipeName(args[0])
                .ConfigurePlugins(m => m.Add(new EchoPlugin())));
            // The service starts before the client connects, because its first pipe instance must
            // exist within the client's 5000 ms connect timeout.
            await service.StartAsync();

            var answerPlugin = new AnswerPlugin();
            var client = new NamedPipeClient();
            await client.SetupAsync(new TouchSocketConfig()
                .SetPipeName(args[0])
                .ConfigurePlugins(m => m.Add(answerPlugin)));
            await client.ConnectAsync(5000);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                await client.SendAsync(Encoding.UTF8.GetBytes(line + "\n"));
                await answerPlugin.Answered.WaitAsync();
            }

            await client.CloseAsync();
            await service.StopAsync();
        }
    }

    /// <summary>
    /// 服务器端：把收到的每条消息发回去。
    /// </summary>
    internal class EchoPlugin : INamedPipeReceivedPlugin
    {
        public Task OnNamedPipeReceived(INamedPipeSession client, ReceivedDataEventArgs e)
        {
            return client.SendAsync(e.Memory);
        }
    }

    /// <summary>
    /// 客户端：收齐一行回应后打印它。
    /// </summary>
    internal class AnswerPlugin : INamedPipeReceivedPlugin
    {
        private readonly StringBuilder m_answer = new StringBuilder();

        public SemaphoreSlim Answered { get; } = new SemaphoreSlim(0);

        public Task OnNamedPipeReceived(INamedPipeSession client, ReceivedDataEventArgs e)
        {
            this.m_answer.Append(Encoding.UTF8.GetString(e.Memory.Span));
            // A read may hold only part of the echo, since the default adapter passes each read on
            // as one message, so the text is kept until it ends with the newline the sender added.
            // For example, "hi" is sent as the 3 bytes "hi\n". If it arrives as "h" and then
            // "i\n", only the second call prints and releases the semaphore.
            if (this.m_answer[^1] == '\n')
            {
                Console.Write("answer: " + this.m_answer);
                this.m_answer.Clear();
                this.Answered.Release();
            }
            return Task.CompletedTask;
        }
    }
}
