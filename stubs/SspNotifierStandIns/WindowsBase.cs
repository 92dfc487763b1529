// Stand-in for the two WindowsBase types part 003 calls that Mono lacks: Dispatcher.InvokeAsync
// (System.Windows.Threading) and StreamResourceInfo (System.Windows.Resources). The dispatcher runs
// each callback once, when the Windows Forms message loop of its thread is next idle, with a
// WindowsFormsSynchronizationContext in place so that awaits resume on that thread.
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace System.Windows.Threading
{
    public enum DispatcherPriority
    {
        SystemIdle = 1,
        ApplicationIdle = 2,
        Background = 4,
        Normal = 9,
    }

    public sealed class Dispatcher
    {
        [ThreadStatic]
        private static Dispatcher _currentDispatcher;

        public static Dispatcher CurrentDispatcher => _currentDispatcher ?? (_currentDispatcher = new Dispatcher());

        public void InvokeAsync<TResult>(Func<TResult> callback, DispatcherPriority priority)
        {
            EventHandler onIdle = null;
            onIdle = (sender, e) =>
            {
                Application.Idle -= onIdle;
                if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
                {
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                }
                callback();
            };
            Application.Idle += onIdle;
        }
    }
}

namespace System.Windows.Resources
{
    public sealed class StreamResourceInfo
    {
        public StreamResourceInfo(Stream stream, string contentType)
        {
            Stream = stream;
            ContentType = contentType;
        }

        public Stream Stream { get; }
        public string ContentType { get; }
    }
}
