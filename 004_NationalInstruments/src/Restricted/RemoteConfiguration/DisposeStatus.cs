namespace NationalInstruments.Restricted.RemoteConfiguration
{
    /// <summary>
    /// The states that <see cref="Disposable"/> moves through, in order.
    /// </summary>
    public enum DisposeStatus
    {
        NotDisposed = 0,
        Disposing = 1,
        Disposed = 2
    }
}
