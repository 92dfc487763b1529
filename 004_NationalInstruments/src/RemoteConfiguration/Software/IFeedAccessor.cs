using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Net;
using System.Diagnostics.CodeAnalysis;

namespace NationalInstruments.RemoteConfiguration.Software
{
    /// <summary>
    /// Interface to an object with methods that customize the target's feeds for local repository or proxy.
    /// </summary>
    [SuppressMessage("Microsoft.Microsoft.CodeQuality.Analyzers", "Microsoft.Codequality.Analyzers.ApiDesignGuidelines.DeclareTypesInNamespace", Justification = "FalsePositive due to nested namespace.")]
    public interface IFeedAccessor
    {
        /// <summary>
        /// Gets all target feed uris and their redirections.
        /// </summary>
        IReadOnlyCollection<FeedRedirectPair> AllFeeds { get; }

        /// <summary>
        /// Asynchronously queries the accessibility mode for the feeds in the target.
        /// </summary>
        /// <param name="feedHost">Host that will be used to look up new feed uris, if needed.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Result of the query.</returns>
        Task<FeedAccessibility> QueryFeedAccessibilityAsync(IFeedHost feedHost, CancellationToken cancellationToken);

        /// <summary>
        /// Checks whether the feeds defined on the target are accessible. 
        /// If they aren't, it performs feed cleanup then checks and returns whether the feeds are accessible.
        /// </summary>
        /// <param name="feedHost">Host that will be used to look up new feed uris, if needed.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Result of the query.</returns>
        Task<FeedAccessibility> QueryAccessibilityWithCleanupIfNeededAsync(IFeedHost feedHost, CancellationToken cancellationToken);

        /// <summary>
        /// Finds the routable host address. If the address can't be found it returns
        /// IPAddress.None.
        /// </summary>
        /// <returns>The IP address.</returns>
        IPAddress FindRoutableHostAddressForTarget();

        /// <summary>
        /// Modifies feeds on the target such that those whose names contain LabVIEW or NXGCG contain URIs that redirect
        /// to the host filesystem meaning those target feeds will be accessible.
        /// </summary>
        /// <param name="redirectAddress">Endpoint to redirect to.</param>
        /// <param name="feedHost">Object containing the feeds to redirect to.</param>
        /// <returns>List of hrefs that were changed on the target.</returns>
        Task<IEnumerable<string>> ModifyTargetFeedsForProxyAsync(IPEndPoint redirectAddress, IFeedHost feedHost);

        /// <summary>
        /// Modifies feeds on the target so that names include LabVIEW or NXGCG and contain
        /// URIs that redirect to the host repository.
        /// </summary>
        /// <param name="redirectAddress">Endpoint to redirect to.</param>
        /// <param name="feedHost">Object containing the feeds to redirect to.</param>
        /// <returns>List of hrefs that were changed on the target.</returns>
        Task<IEnumerable<string>> ModifyTargetFeedsForLocalRepositoryAsync(IPEndPoint redirectAddress, IFeedHost feedHost);

        /// <summary>
        /// Un-modifies feeds on the target from either the proxy or repository redirects.
        /// This happens by looking at the feed's name and uri changed from redirect feed name/uri to feed name/uri.
        /// </summary>
        Task CleanupTargetFeedsAsync();
    }
}
