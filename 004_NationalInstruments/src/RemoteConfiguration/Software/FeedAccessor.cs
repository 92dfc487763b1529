using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using NationalInstruments.SystemConfiguration;

namespace NationalInstruments.RemoteConfiguration.Software
{
    /// <summary>
    /// Determines the access level of a list of software feeds on a target based on a <see cref="IFeedHost"/>.
    /// </summary>
    public class FeedAccessor : IFeedAccessor
    {
        #region Private Class

        /// <summary>
        /// This class represents a pair of feed collections.
        /// </summary>
        private class FeedCollectionPair
        {
            public static readonly FeedCollectionPair Empty = new FeedCollectionPair(
                Array.Empty<FeedRedirectPair>(),
                Array.Empty<SoftwareFeed>());

            public FeedCollectionPair(
                IReadOnlyCollection<FeedRedirectPair> enabledFeeds,
                IReadOnlyCollection<SoftwareFeed> replacedFeeds)
            {
                EnabledFeeds = enabledFeeds;
                ReplacedFeeds = replacedFeeds;
            }

            public IReadOnlyCollection<FeedRedirectPair> EnabledFeeds { get; }

            public IReadOnlyCollection<SoftwareFeed> ReplacedFeeds { get; }
        }

        #endregion

        #region Constants

        /// <summary>
        /// String prepended to software feeds that have been redirected through the host.
        /// </summary>
        internal const string RedirectPrefix = "ni-redirected-";

        /// <summary>
        /// String prepended to all software feeds that are created by customers for hosting packages.
        /// </summary>
        internal const string HostFeedPrefix = "ni-hosted-";

        /// <summary>
        /// String prepended to software feeds that have been replaced by hosted feeds.
        /// </summary>
        internal const string ReplacedPrefix = "ni-replaced-";

        /// <summary>
        /// Seconds used to determine when an operation should timeout.
        /// </summary>
        internal const int TimeoutSeconds = 5;

        /// <summary>
        /// The URI used to check the host's internet connectivity.
        /// </summary>
        public const string NiDotComUri = "http://www.vendor.example";

        #endregion

        #region Fields

        /// <summary>
        /// <see cref="ISoftwareFeedManager"/>that is used to collect information about a target's feed configuration.
        /// </summary>
        private readonly ISoftwareFeedManager _feedManager;

        /// <summary>
        /// <see cref="IFeedConnectivityChecker"/> that is used to collect feed accessibility information.
        /// </summary>
        private readonly IFeedConnectivityChecker _connectivityChecker;

        /// <summary>
        /// Feeds that have been replaced. When the feeds are restored (i.e. cleaned up) these will be restored as well.
        /// </summary>
        private IReadOnlyCollection<SoftwareFeed> _replacedFeeds = Array.Empty<SoftwareFeed>();

        /// <summary>
        /// Gets all of the feeds that were collected when
        /// <see cref="QueryFeedAccessibilityAsync(IFeedHost, CancellationToken)"/> was called or an empty enumerable
        /// if <see cref="QueryFeedAccessibilityAsync(IFeedHost, CancellationToken)"/> has never been called.
        /// </summary>
        public IReadOnlyCollection<FeedRedirectPair> AllFeeds { get; private set; } = Array.Empty<FeedRedirectPair>();

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a <see cref="FeedAccessor"/> based on the specified <see cref="ISoftwareFeedManager"/>
        /// and <see cref="IFeedConnectivityChecker"/>.
        /// </summary>
        /// <param name="feedManager"><see cref="ISoftwareFeedManager"/> that is used to collect information about a
        /// target's feed configuration.</param>
        /// <param name="connectivityChecker"><see cref="IFeedConnectivityChecker"/> that is used to collect feed
        /// accessibility information.</param>
        public FeedAccessor(
            ISoftwareFeedManager feedManager,
            IFeedConnectivityChecker connectivityChecker)
        {
            _feedManager = feedManager;
            _connectivityChecker = connectivityChecker;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Determines how many of the feeds in the current target feed list are accessible from the host,
        /// cleaning up redirected feeds if necessary.
        /// </summary>
        /// <param name="feedHost">Used to determine if the host has a local repository.</param>
        /// <param name="cancellationToken">Used to stop asynchronous operation.</param>
        /// <returns>The accessibility status of the target's feed configuration.</returns>
        public async Task<FeedAccessibility> QueryAccessibilityWithCleanupIfNeededAsync(
            IFeedHost feedHost,
            CancellationToken cancellationToken)
        {
            // The first query also refreshes AllFeeds and _replacedFeeds, which the cleanup below
            // reads.
            var accessibility = await QueryFeedAccessibilityAsync(feedHost, cancellationToken);

            // Only redirected feeds are cleaned here; a plain feed the target cannot reach is left
            // as it is.
            var inaccessibleFeedsToCleanup = this.GetInaccessibleFeeds().Where(f => f.IsRedirected);
            if (inaccessibleFeedsToCleanup.Any())
            {
                await CleanupRedirectedFeedsAsync(inaccessibleFeedsToCleanup, _replacedFeeds);
                // Cleanup changes the target's feed list, so the query runs again to make AllFeeds
                // and the result match it.
                accessibility = await QueryFeedAccessibilityAsync(feedHost, cancellationToken);
            }

            return accessibility;
        }

        /// <summary>
        /// Determines how many of the feeds in the current target feed list are accessible from the host.
        /// </summary>
        /// <param name="feedHost">Used to determine whether or not the host has a local package repository.</param>
        /// <param name="cancellationToken">Used to stop asynchronous operation.</param>
        /// <returns>The accessibility status of the target's feed configuration.</returns>
        public async Task<FeedAccessibility> QueryFeedAccessibilityAsync(
            IFeedHost feedHost,
            CancellationToken cancellationToken)
        {
            var allFeeds = await GetSoftwareFeedsAsync();

            // No feeds to evaluate. Return all of the feeds are accessible.
            if (!allFeeds.EnabledFeeds.Any())
            {
                // State is reset so that a later cleanup does not act on feeds from an earlier
                // query.
                AllFeeds = Array.Empty<FeedRedirectPair>();
                _replacedFeeds = Array.Empty<SoftwareFeed>();
                return FeedAccessibility.All;
            }

            // Replaced feeds are stored before the connectivity check so they can still be
            // restored if that check fails.
            _replacedFeeds = allFeeds.ReplacedFeeds;

            // Can't determine feed accessibility if no route for target exists.
            try
            {
                // If login to the target fails, no test can run, so every enabled feed is stored
                // untested and the result is None.
                await _connectivityChecker.InitializeIfNeededAsync(TimeoutSeconds);
            }
            catch (SystemConfigurationException)
            {
                AllFeeds = allFeeds.EnabledFeeds;
                return FeedAccessibility.None;
            }

            using (var httpClient = new HttpClient())
            {
                // This timeout covers every request made through the shared client, including the
                // internet check.
                httpClient.Timeout = TimeSpan.FromSeconds(TimeoutSeconds);

                var feedTestTasks = allFeeds
                    .EnabledFeeds.Select(f => QueryFeedAccessibilityAsync(f, feedHost, httpClient, cancellationToken))
                    .ToList();

                // Check the host's internet connectivity alongside the feed tests.
                var internetConnectivityTask = TestHostAccessAsync(httpClient, NiDotComUri, cancellationToken);
                // All tests run at the same time; they are awaited inside the using block because
                // they share the client.
                await Task.WhenAll(new Task[] { internetConnectivityTask }.Concat(feedTestTasks));
                // Reading Result does not block once WhenAll has completed, and the order matches
                // EnabledFeeds.
                this.AllFeeds = feedTestTasks.Select(t => t.Result).ToList();
            }

            var inaccessibleFeedCount = this.GetInaccessibleFeeds().Count();

            if (inaccessibleFeedCount == 0)
            {
                return FeedAccessibility.All;
            }
            else if (inaccessibleFeedCount == AllFeeds.Count)
            {
                return FeedAccessibility.None;
            }
            else
            {
                return FeedAccessibility.Some;
            }
        }

        /// <summary>
        /// Determines whether or not the specified feed can be accessed from the specified host.
        /// </summary>
        /// <param name="feedPair">Feed to check connectivity to.</param>
        /// <param name="feedHost">Used to determine if the host has a local repository.</param>
        /// <param name="httpClient">Used to determine if a host can reach its proxy server.</param>
        /// <param name="cancellationToken">Used to stop asynchronous operation.</param>
        /// <returns>The <see cref="FeedAccessibility"/> of the specified feed.</returns>
        private async Task<FeedRedirectPair> QueryFeedAccessibilityAsync(
            FeedRedirectPair feedPair,
            IFeedHost feedHost,
            HttpClient httpClient,
            CancellationToken cancellationToken)
        {
            // The target tests the URI it currently uses, which may be a redirect, while the host
            // tests the original URI.
            var targetFeedTestTask = TestTargetAccessAsync(feedPair.ActiveFeed.Uri);
            // The host test only runs for feeds that support redirect; for any other feed the host
            // result is always false.
            var hostFeedTestTask = feedPair.SupportsRedirect ?
                TestHostAccessAsync(
                    httpClient,
                    feedPair.OriginalFeed.Uri,
                    cancellationToken) : Task.FromResult(false);
            await Task.WhenAll(targetFeedTestTask, hostFeedTestTask);

            // The local repository lookup also uses the original URI, not the redirected one.
            var localRepositoryFeedExists = feedHost.DoesFeedUriExistInLocalRepository(feedPair.OriginalFeed.Uri);
            return new FeedRedirectPair(
                feedPair,
                targetFeedTestTask.Result,
                hostFeedTestTask.Result,
                localRepositoryFeedExists);
        }

        /// <summary>
        /// Test whether or not a particular URI can be reached by the target. Returns false if the operation runs into
        /// any errors.
        /// </summary>
        /// <param name="uri">Feed URI to test.</param>
        /// <returns>True if the feed can be reached within the timeout, otherwise returns false.</returns>
        private async Task<bool> TestTargetAccessAsync(string uri)
        {
            try
            {
                return await _connectivityChecker.TestTargetAccessAsync(uri, TimeoutSeconds);
            }
            catch (SystemConfigurationException)
            {
                // A failed SSH command counts as the feed being unreachable, not as an error.
                return false;
            }
        }

        /// <summary>
        /// Test whether or not the host can access a URI using the specified <see cref="HttpClient"/>. Returns false
        /// if a request to the specified feed can't be generated.
        /// </summary>
        /// <param name="httpClient">Used to generate GET requests to the host.</param>
        /// <param name="uri">Feed URI to test.</param>
        /// <param name="cancellationToken">Used to stop asynchronous operation.</param>
        /// <returns>True if the feed can be reached within the timeout, otherwise returns false.</returns>
        private async Task<bool> TestHostAccessAsync(
            HttpClient httpClient,
            string uri,
            CancellationToken cancellationToken)
        {
            try
            {
                return await _connectivityChecker.TestHostAccessAsync(httpClient, uri, cancellationToken);
            }
            catch (HttpRequestException)
            {
                return false;
            }
            catch (TaskCanceledException)
            {
                return false;
            }
            catch (UriFormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// Retrieves software feeds while handling exceptions found while accessing them.
        /// </summary>
        /// <returns>Software feeds contained on the target or an empty list if SLCS doesn't find the software feeds.</returns>
        private async Task<FeedCollectionPair> GetSoftwareFeedsAsync()
        {
            try
            {
                var allFeeds = await _feedManager.GetSoftwareFeedsAsync();
                // Grouping by the name without the redirect prefix puts "x" and "ni-redirected-x"
                // into one pair. Groups whose active feed is disabled are dropped.
                var allFeedPairs = allFeeds
                    .ToLookup(GetFeedNameWithoutRedirectPrefix)
                    .Select(ConvertFeedGrouping)
                    .Where(f => f.ActiveFeed.IsEnabled)
                    .ToList();

                // Feeds renamed with the replaced prefix and disabled are listed on their own, so
                // cleanup can rename them back and enable them.
                var replacedFeeds = allFeeds
                    .Where(f => !f.IsEnabled && f.Name.StartsWith(ReplacedPrefix))
                    .ToList();

                return new FeedCollectionPair(allFeedPairs, replacedFeeds);
            }
            catch (SystemConfigurationException)
            {
                // When the feed list cannot be read, the result is the same as an empty list, and
                // the query reports All.
                return FeedCollectionPair.Empty;
            }
        }

        private static string GetFeedNameWithoutRedirectPrefix(SoftwareFeed feed)
        {
            var feedName = feed.Name;
            // Only one leading prefix is removed.
            return feedName.StartsWith(RedirectPrefix) ? feedName.Substring(RedirectPrefix.Length) : feedName;
        }

        /// <summary>
        /// Converts a grouping of <see cref="SoftwareFeed"/> into <see cref="FeedRedirectPair"/>.
        /// </summary>
        /// <param name="feedGrouping">Grouping of <see cref="SoftwareFeed"/> to convert.</param>
        /// <returns>A <see cref="FeedRedirectPair"/> generated based on the specified grouping of
        /// <see cref="SoftwareFeed"/>.</returns>
        private static FeedRedirectPair ConvertFeedGrouping(IGrouping<string, SoftwareFeed> feedGrouping)
        {
            SoftwareFeed redirectedFeed = null;
            SoftwareFeed standardFeed = null;
            foreach (var feed in feedGrouping)
            {
                if (feed.Name.StartsWith(RedirectPrefix))
                    SetFeedIfNotAlreadySet(ref redirectedFeed, feed);
                else
                    SetFeedIfNotAlreadySet(ref standardFeed, feed);
            }

            // With both feeds the pair is (standard, redirected); otherwise the one feed found is
            // used.
            return (redirectedFeed is object && standardFeed is object)
                ? new FeedRedirectPair(standardFeed, redirectedFeed)
                : new FeedRedirectPair(redirectedFeed ?? standardFeed);
        }

        /// <summary>
        /// An enabled feed already in the slot wins over a disabled one. A disabled feed in the
        /// slot is replaced by the next one found.
        /// </summary>
        private static void SetFeedIfNotAlreadySet(ref SoftwareFeed feedToSet, SoftwareFeed value)
        {
            if (feedToSet is object && feedToSet.IsEnabled)
            {
                if (value.IsEnabled)
                {
                    // This is not caught by GetSoftwareFeedsAsync, so it reaches the caller of the
                    // query or cleanup.
                    throw new InvalidOperationException("Cannot have two enabled feeds with the same name in the feed list.");
                }

                return;
            }

            feedToSet = value;
        }

        /// <summary>
        /// Gets an IP address that has a route to the currently connected target.
        /// </summary>
        /// <returns>IP address that has a route to the currently connected target.</returns>
        public IPAddress FindRoutableHostAddressForTarget()
        {
            // The checker throws SystemConfigurationException when no route exists. Parse throws
            // FormatException on text that is not an address.
            return IPAddress.Parse(_connectivityChecker.FindRoutableHostAddressForTarget());
        }

        /// <summary>
        /// Modify feeds that are entirely inaccessible on the target to access itself via a proxy. If no feeds are
        /// inaccessible (i.e. the target does not have access) the current set of feeds are modified to access
        /// themselves via a proxy.
        /// </summary>
        /// <param name="redirectAddress">Supplies the base of the access URI.</param>
        /// <param name="feedHost">Tells the target how to access itself via a proxy.</param>
        /// <returns>URIs for the feeds.</returns>
        public async Task<IEnumerable<string>> ModifyTargetFeedsForProxyAsync(
            IPEndPoint redirectAddress,
            IFeedHost feedHost)
        {
            // Generate feed URI list and modify target's feeds to represent it.  Create a new feed based on the
            // original feed while disabling the original feed.  This makes it easier to restore the original feeds.
            var accessibleFeeds = this.GetInaccessibleFeeds().Any() ? this.GetInaccessibleFeeds() : this.AllFeeds;

            // If any feed is inaccessible, only those are redirected; otherwise every feed is.
            // Feeds already redirected to this address are skipped.
            var feedsToModify = accessibleFeeds
                .Where(f => FeedCanBeRedirectedToHostProxy(f, redirectAddress));

            // Generate new feed URIs for the redirected-target feeds to access.
            var feedUriToRedirect = feedsToModify.Select(f => f.OriginalFeed.Uri).ToList();
            // The generated URIs are paired with feedsToModify by position, so their order must
            // match the order of feedUriToRedirect.
            var newFeedUris = feedHost
                .GenerateProxyFeedUris(redirectAddress, feedUriToRedirect)
                .ToList();

            return await RedirectTargetFeedsAsync(feedsToModify, newFeedUris);
        }

        /// <summary>
        /// Determines whether or not the specified feed can be redirected to access its proxied content by the host.
        /// </summary>
        /// <param name="feedPair">Feed pair to evaluate.</param>
        /// <param name="redirectAddress">Used to determines whether or not the feed is redirected.</param>
        /// <returns>Whether or not the specified feed can be redirected to access its proxied content by the host.</returns>
        private bool FeedCanBeRedirectedToHostProxy(FeedRedirectPair feedPair, IPEndPoint redirectAddress)
        {
            return feedPair.CanHostProxyOriginalFeed && !feedPair.IsRedirectedTo(redirectAddress)
                && feedPair.SupportsRedirect;
        }

        /// <summary>
        /// Modify feeds that are not accessible on the target to access itself via the host's local repository.
        /// Do nothing if the host does not have a local package repository.
        /// </summary>
        /// <param name="redirectAddress">Supplies the base of the access URI.</param>
        /// <param name="feedHost">Tells that target how to access itself via the host's local package repository.</param>
        /// <returns>URIs for the feeds.</returns>
        public async Task<IEnumerable<string>> ModifyTargetFeedsForLocalRepositoryAsync(
            IPEndPoint redirectAddress,
            IFeedHost feedHost)
        {
            // Generate feed URI list and modify target's feeds to represent it.  Create a new feed based on the
            // original feed while disabling the original feed.  This makes it easier to restore the original feeds.
            var feedsToModify = AllFeeds.Where(FeedCanBeRedirectedToHostRepository);

            // Generate new feed URIs for the redirected-target feeds to access.
            var newFeedUris = feedHost
                .GenerateLocalRepositoryFeedUris(redirectAddress)
                .ToList();

            // Hosted feeds are not tied one-to-one to replaced feeds; every generated URI becomes
            // a new feed.
            return await ReplaceTargetFeedsAsync(feedsToModify, newFeedUris);
        }

        /// <summary>
        /// Determines whether or not the specified feed pair contains a link to a feed that exists in
        /// the host repository.
        /// </summary>
        /// <param name="feedPair">Feed pair to evaluate.</param>
        /// <returns>True if the specified feed pair contains a link to a feed that exists in the host
        /// repository, otherwise returns false.</returns>
        private bool FeedCanBeRedirectedToHostRepository(FeedRedirectPair feedPair) =>
            feedPair.SupportsRedirect && feedPair.ExistsInHostRepository;

        /// <summary>
        /// Modifies the specified feeds so that local feeds redirect to new the new set of
        /// the specified feeds (replace the original URIs). Creates new feeds for the original
        /// feeds to access (original URIs) while disabling the original feed. This allows for the original
        /// feeds to be easily restored.
        /// </summary>
        /// <param name="feedsToModify">Feeds to modify.</param>
        /// <param name="modifiedFeedUris">New set of URIs for the specified feeds to access.</param>
        /// <returns>The new set of URIs.</returns>
        private async Task<IEnumerable<string>> RedirectTargetFeedsAsync(
            IEnumerable<FeedRedirectPair> feedsToModify,
            IReadOnlyList<string> modifiedFeedUris)
        {
            // Zip pairs by position and drops items left over on either side.
            var feedsAndModifiedUris = feedsToModify.Zip(modifiedFeedUris, (f, m) => new { FeedPair = f, ModifiedUri = m }).ToList();
            var addFeedTasks = new List<Task>();
            // Each new redirect feed is named "ni-redirected-" plus the original name, which
            // groups it with its original on the next read. It keeps the original's trust setting.
            foreach (var feedAndUri in feedsAndModifiedUris.Where(x => !x.FeedPair.IsRedirected))
            {
                var feed = feedAndUri.FeedPair.OriginalFeed;
                var feedToCreate = new SoftwareFeed(
                    RedirectPrefix + feed.Name,
                    feedAndUri.ModifiedUri,
                    true,
                    feed.IsTrusted);
                addFeedTasks.Add(_feedManager.AddSoftwareFeedAsync(feedToCreate));
            }

            // The original keeps its URI and is only disabled, so cleanup needs just to enable it
            // again.
            foreach (var feedAndUri in feedsAndModifiedUris.Where(x => !x.FeedPair.IsRedirected))
            {
                var feed = feedAndUri.FeedPair.OriginalFeed;
                var feedToModify = new SoftwareFeed(feed.Name, feed.Uri, false, feed.IsTrusted);
                await _feedManager.ModifySoftwareFeedAsync(feedToModify.Name, feedToModify);
            }

            // For a feed already redirected, its existing redirect feed gets the new URI, and no
            // second feed is added.
            foreach (var feedAndUri in feedsAndModifiedUris.Where(x => x.FeedPair.IsRedirected))
            {
                var feed = feedAndUri.FeedPair.ActiveFeed;
                var feedToModify = new SoftwareFeed(feed.Name, feedAndUri.ModifiedUri, true, feed.IsTrusted);
                await _feedManager.ModifySoftwareFeedAsync(feed.Name, feedToModify);
            }

            // Any failure while adding a feed shows up here, after the originals have already been
            // disabled.
            await Task.WhenAll(addFeedTasks);
            // This returns every generated URI, including any left unpaired by Zip.
            return modifiedFeedUris;
        }

        /// <summary>
        /// Modifies the specified feeds and creates new feeds that contain the specified set of feed uris. Disables
        /// the modified feeds in order to make restoration easier.
        /// </summary>
        /// <param name="feedsToReplace">Feeds whose URIs to be replaced by the specified feed URIs.</param>
        /// <param name="newFeedUris">Feed URIs to replace the specified feeds with.</param>
        /// <returns>The new set of URIs.</returns>
        private async Task<IEnumerable<string>> ReplaceTargetFeedsAsync(
            IEnumerable<FeedRedirectPair> feedsToReplace,
            IEnumerable<string> newFeedUris)
        {
            var addFeedTasks = new List<Task>();
            var feedNumberToUse = 1;
            // New hosted feeds are trusted if any replaced feed was trusted; with no feeds to
            // replace they are not trusted.
            var shouldBeTrusted = feedsToReplace.Any(f => f.ActiveFeed.IsTrusted);
            foreach (var uri in newFeedUris)
            {
                // Create a new enabled feed on the target for each provided URI.
                var feedToCreate = new SoftwareFeed(
                    string.Format("{0}{1:00}", HostFeedPrefix, feedNumberToUse), 
                    uri, 
                    true,
                    shouldBeTrusted);
                addFeedTasks.Add(_feedManager.AddSoftwareFeedAsync(feedToCreate));

                feedNumberToUse += 1;
            }
            
            foreach (var feed in feedsToReplace)
            {
                var feedToReplace = feed.ActiveFeed;
                // The rename to "ni-replaced-" plus the name, with the feed disabled, is how
                // GetSoftwareFeedsAsync later finds it as a replaced feed.
                var feedToModify = new SoftwareFeed(ReplacedPrefix + feedToReplace.Name, feedToReplace.Uri, false, feedToReplace.IsTrusted);
                await _feedManager.ModifySoftwareFeedAsync(feedToReplace.Name, feedToModify);
            }

            await Task.WhenAll(addFeedTasks);
            return newFeedUris;
        }

        #endregion

        #region Cleanup Feeds

        /// <summary>
        /// Cleans up all of the redirected service feeds on the target, restoring the original URIs.
        /// </summary>
        /// <returns>Task for the cleanup.</returns>
        public async Task CleanupTargetFeedsAsync()
        {
            // This throws when no route is found, before any feed is changed.
            var hostAddress = this.FindRoutableHostAddressForTarget();
            var allFeeds = await GetSoftwareFeedsAsync();

            // Feeds redirected to this host are combined with inaccessible redirected feeds from
            // the last query, which may point elsewhere.
            var feedsToCleanup = allFeeds.EnabledFeeds
                .Where(f => f.IsRedirectedTo(hostAddress))
                .Concat(this.GetInaccessibleFeeds().Where(f => f.IsRedirected))
                .Distinct();

            await CleanupRedirectedFeedsAsync(feedsToCleanup, allFeeds.ReplacedFeeds);
        }

        private async Task CleanupRedirectedFeedsAsync(
            IEnumerable<FeedRedirectPair> redirectedFeedsToCleanup,
            IEnumerable<SoftwareFeed> replacedFeeds)
        {
            // Replaced feeds are restored only when at least one cleaned pair is a hosted feed.
            var anyHostedFeeds = false;
            // Delete all generated feeds for this target.
            foreach (var feed in redirectedFeedsToCleanup)
            {
                anyHostedFeeds |= feed.IsHostedFeed;

                // Re-enable the original feed if the names differ indicating they were modified.
                if (feed.OriginalFeed.Name != feed.ActiveFeed.Name)
                    await _feedManager.SetFeedEnabledAsync(
                        feed.OriginalFeed.Name,
                        true);

                // The original is enabled again before the active feed is removed.
                await _feedManager.RemoveSoftwareFeedAsync(feed.ActiveFeed.Name);
            }

            if (anyHostedFeeds)
            {
                foreach (var feed in replacedFeeds)
                {
                    // Only a leading "ni-replaced-" is removed, for example "ni-replaced-main"
                    // becomes "main". The prefix has no regex metacharacters.
                    var restoredFeed = new SoftwareFeed(
                            System.Text.RegularExpressions.Regex.Replace(feed.Name, $"^{ReplacedPrefix}", string.Empty),
                            feed.Uri,
                            true,
                            feed.IsTrusted);
                    // The feed is found by its current, prefixed name, then renamed back and
                    // enabled.
                    await _feedManager.ModifySoftwareFeedAsync(
                        feed.Name,
                        restoredFeed);
                }
            }
        }
        #endregion Cleanup Feeds
    }
}
