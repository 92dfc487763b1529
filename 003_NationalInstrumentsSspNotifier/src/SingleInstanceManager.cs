/*
 * Detects a second running instance through a named mutex requested at construction; disposing
 * releases the handle.
 */
using System;
using System.Threading;

namespace NationalInstruments.SspNotifier
{
    internal sealed class SingleInstanceManager : IDisposable
    {
        private readonly Mutex _singleInstanceMutex;
        public bool IsAnotherInstanceRunning { get; }

        public SingleInstanceManager(string applicationIdentifier)
        {
            // isFirstInstance is false when a mutex with this name already exists.
            _singleInstanceMutex = new Mutex(true, applicationIdentifier, out var isFirstInstance);
            IsAnotherInstanceRunning = !isFirstInstance;
        }

        public void Dispose()
        {
            _singleInstanceMutex.Dispose();
        }
    }
}
