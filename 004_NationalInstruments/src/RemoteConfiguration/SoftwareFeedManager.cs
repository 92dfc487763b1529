using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace NationalInstruments.RemoteConfiguration
{
    using SystemConfiguration = NationalInstruments.SystemConfiguration.SystemConfiguration;
    using SoftwareFeed = NationalInstruments.SystemConfiguration.SoftwareFeed;

    /// <summary>
    /// Edits the feeds of the session's target. Each call runs off the caller's thread, after the
    /// calls made before it, so edits that callers issue without waiting (adds while modifies are
    /// pending) reach the target in the order they were issued.
    /// </summary>
    internal class SoftwareFeedManager : ISoftwareFeedManager
    {
        private readonly SystemConfiguration _session;
        private readonly object _orderLock = new object();
        private Task _lastOperation = Task.CompletedTask;

        public SoftwareFeedManager(SystemConfiguration session)
        {
            _session = session;
        }

        public Task<IEnumerable<SoftwareFeed>> GetSoftwareFeedsAsync() => Enqueue(() => _session.GetSoftwareFeeds());

        public Task AddSoftwareFeedAsync(SoftwareFeed softwareFeed) => Enqueue(() => _session.AddSoftwareFeed(softwareFeed));

        public Task ModifySoftwareFeedAsync(string existingName, SoftwareFeed softwareFeed) =>
            Enqueue(() => _session.ModifySoftwareFeed(existingName, softwareFeed));

        public Task RemoveSoftwareFeedAsync(string name) => Enqueue(() => _session.RemoveSoftwareFeed(name));

        public Task SetFeedEnabledAsync(string feedName, bool enabled) => Enqueue(() => _session.EnableSoftwareFeed(feedName, enabled));

        private Task Enqueue(Action operation) => Enqueue(() =>
        {
            operation();
            return true;
        });

        private Task<T> Enqueue<T>(Func<T> operation)
        {
            lock (_orderLock)
            {
                // Runs whether the previous operation succeeded or failed.
                var next = _lastOperation.ContinueWith(_ => operation(), TaskScheduler.Default);
                _lastOperation = next;
                return next;
            }
        }
    }
}
