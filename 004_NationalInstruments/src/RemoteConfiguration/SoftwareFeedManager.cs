using System.Collections.Generic;
using System.Threading.Tasks;

namespace NationalInstruments.RemoteConfiguration
{
    using SystemConfiguration = NationalInstruments.SystemConfiguration.SystemConfiguration;
    using SoftwareFeed = NationalInstruments.SystemConfiguration.SoftwareFeed;

    /// <summary>
    /// Edits the feeds of the session's target. Each call runs off the caller's thread; the target
    /// applies edits one at a time, so adds may run while modifies are pending.
    /// </summary>
    internal class SoftwareFeedManager : ISoftwareFeedManager
    {
        private readonly SystemConfiguration _session;

        public SoftwareFeedManager(SystemConfiguration session)
        {
            _session = session;
        }

        public Task<IEnumerable<SoftwareFeed>> GetSoftwareFeedsAsync() => Task.Run(() => _session.GetSoftwareFeeds());

        public Task AddSoftwareFeedAsync(SoftwareFeed softwareFeed) => Task.Run(() => _session.AddSoftwareFeed(softwareFeed));

        public Task ModifySoftwareFeedAsync(string existingName, SoftwareFeed softwareFeed) =>
            Task.Run(() => _session.ModifySoftwareFeed(existingName, softwareFeed));

        public Task RemoveSoftwareFeedAsync(string name) => Task.Run(() => _session.RemoveSoftwareFeed(name));

        public Task SetFeedEnabledAsync(string feedName, bool enabled) => Task.Run(() => _session.EnableSoftwareFeed(feedName, enabled));
    }
}
