using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace TouchSocket.Core
{
    /// <summary>
    /// Extensions for tasks and cancellation.
    /// </summary>
    public static class ThreadingExtension
    {
        /// <summary>
        /// Awaits the task without returning to the captured context.
        /// </summary>
        public static ConfiguredTaskAwaitable ConfigureDefaultAwait(this Task task)
        {
            return task.ConfigureAwait(false);
        }

        /// <summary>
        /// Cancels the source, and does nothing when it is already disposed.
        /// </summary>
        public static void SafeCancel(this CancellationTokenSource cancellationTokenSource)
        {
            try
            {
                cancellationTokenSource.Cancel();
            }
            catch (ObjectDisposedException)
            {
            }
        }
    }
}
