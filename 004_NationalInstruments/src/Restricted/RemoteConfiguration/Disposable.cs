using System;
using System.Threading;

namespace NationalInstruments.Restricted.RemoteConfiguration
{
    /// <summary>
    ///     <para>Base class that implements a thread-safe dispose pattern.</para>
    /// </summary>
    [Serializable]
    public class Disposable : IDisposable
    {

        /// <summary>
        /// This holds a DisposeStatus value and changes only through Interlocked, so exactly one
        /// caller performs disposal.
        /// </summary>
        private int _disposeStatus;

        /// <summary>
        ///     <para>Creates new instance of <see cref="Disposable" />.</para>
        /// </summary>
        protected Disposable()
        {
            _disposeStatus = (int)DisposeStatus.NotDisposed;
        }

        /// <summary>
        /// Finalizer that invokes disposal of the unmanaged resources.
        /// </summary>
        ~Disposable()
        {
            Dispose(false);
        }

        /// <summary>
        /// <para>Indicates whether or not the current object has been disposed.</para>
        /// </summary>
        public bool IsDisposed
        {
            get
            {
                return _disposeStatus == (int)DisposeStatus.Disposed;
            }
        }

        /// <summary>
        /// <para>Release resources used by this object.</para>
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #region Cleanup

        private void Dispose(bool disposing)
        {
            // Only the caller that moves the state from NotDisposed to Disposing continues.
            // Concurrent or later calls return at once, even while disposal is still running.
            if (Interlocked.CompareExchange(ref _disposeStatus, (int)DisposeStatus.Disposing, 
                (int)DisposeStatus.NotDisposed) !=
                (int)DisposeStatus.NotDisposed)
                return;

            // Managed resources are released only from Dispose and never from the finalizer, where
            // those objects may already be finalized.
            if (disposing) DisposeManagedResources();
            DisposeUnmanagedResources();

            // IsDisposed becomes true only here. If a release method throws, the state stays
            // Disposing and later calls return without retrying.
            Interlocked.CompareExchange(ref _disposeStatus, (int)DisposeStatus.Disposed, (int)DisposeStatus.Disposing);
        }

        /// <summary>
        /// <para>Ensures the object is not disposed before continuing.</para>
        /// </summary>
        protected void ThrowIfDisposed()
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().FullName);
        }

        /// <summary>
        /// Releases the managed resources.
        /// </summary>
        protected virtual void DisposeManagedResources()
        {
        }

        /// <summary>
        /// Releases the unmanaged resources.
        /// </summary>
        protected virtual void DisposeUnmanagedResources()
        {
        }
        #endregion
    }
}
