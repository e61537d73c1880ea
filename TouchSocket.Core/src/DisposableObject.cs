using System;

namespace TouchSocket.Core
{
    /// <summary>
    /// An object that releases its resources in <see cref="Dispose(bool)"/>.
    /// </summary>
    public abstract class DisposableObject : IDisposable
    {
        /// <summary>
        /// The finalizer calls <see cref="Dispose(bool)"/> with false.
        /// </summary>
        ~DisposableObject()
        {
            this.Dispose(false);
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the resources; <paramref name="disposing"/> is true from <see cref="Dispose()"/>
        /// and false from the finalizer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
