using System.Collections.Generic;
using System.Threading.Tasks;

namespace NationalInstruments.RemoteConfiguration
{
    /// <summary>
    /// Queries and edits the software feeds of one target, reached through the session's
    /// SoftwareFeedManager. Feeds are addressed by name: modify takes the existing name apart from
    /// the new feed, which may carry a different name, and remove and enable identify a feed by
    /// name alone.
    /// </summary>
    public interface ISoftwareFeedManager
    {
        /// <summary>
        /// Gets the current software feeds for a target.
        /// </summary>
        /// <returns>List of software feeds.</returns>
        Task<IEnumerable<SystemConfiguration.SoftwareFeed>> GetSoftwareFeedsAsync();

        /// <summary>
        /// Adds a software feed for a target.
        /// </summary>
        /// <param name="softwareFeed">The software feed to add.</param>
        /// <returns>None.</returns>
        Task AddSoftwareFeedAsync(SystemConfiguration.SoftwareFeed softwareFeed);

        /// <summary>
        /// Modifies a software feed for a target.
        /// </summary>
        /// <param name="existingName">The existing software feed's name.</param>
        /// <param name="softwareFeed">The modified software feed.</param>
        /// <returns>None.</returns>
        Task ModifySoftwareFeedAsync(string existingName, SystemConfiguration.SoftwareFeed softwareFeed);

        /// <summary>
        /// Removes a software feed for a target.
        /// </summary>
        /// <param name="name">The name of the software feed.</param>
        /// <returns>None.</returns>
        Task RemoveSoftwareFeedAsync(string name);

        /// <summary>
        /// Enables or disables a feed.
        /// </summary>
        /// <param name="feedName">Feed name.</param>
        /// <param name="enabled">True to enable, false to disable.</param>
        /// <returns>None.</returns>
        Task SetFeedEnabledAsync(string feedName, bool enabled);
    }
}
