/*
 * Drives offline installation for a target by working out which routes can supply the feeds it
 * can't reach, then hosting feeds on this machine and redirecting the target to them.
 * InitializeAsync queries accessibility and fills the connection-source flags and the three
 * aggregates. StartHostingFeedsAsync redirects target feeds, starts the server, re-queries, and
 * stops again if any feed remains unreachable. IsHostingFeeds blocks re-initialization while
 * hosting and makes StopHostingFeedsAsync a no-op when nothing runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using NationalInstruments.Restricted.RemoteConfiguration;
using NationalInstruments.SystemConfiguration;

namespace NationalInstruments.RemoteConfiguration.Software
{
    public class OfflineFeedModel : Disposable
    {
        /// <summary>
        /// These are the bounds TrySetPort accepts, so ports below 1024 are rejected.
        /// </summary>
        private const int MinimumPortValue = 1024;
        private const int MaximumPortValue = 65535;
        private readonly IFeedAccessor _feedAccessor;
        private readonly IFeedHost _feedHost;

        internal OfflineFeedModel(IFeedAccessor feedAccessor, IFeedHost feedHost)
        {
            _feedAccessor = feedAccessor;
            _feedHost = feedHost;
            // Port starts at the host's recommendation, and any exception from FindRecommendedPort
            // propagates out of the constructor.
            Port = _feedHost.FindRecommendedPort();
        }

        public FeedConnectionSources PossibleFeedConnectionSources { get; private set; }
        public IEnumerable<string> InaccessibleFeedUris { get; private set; }
        public int Port { get; set; }
        /// <summary>
        /// Recomputed on every read against the accessor's current AllFeeds.
        /// </summary>
        public bool CanTargetAccessAnyFeedUsingHost { get => _feedAccessor.AllFeeds.Any(f => f.CanTargetAccessFeedUsingHost); }
        public bool IsHostingFeeds { get; private set; }

        public FeedAccessibility AggregateTargetAccessibility { get; private set; }

        public FeedAccessibility AggregateHostProxyAccessibility { get; private set; }

        public FeedAccessibility AggregateHostRepositoryAccessibility { get; private set; }

        public async Task InitializeAsync()
        {
            if (IsHostingFeeds)
            {
                throw new InvalidOperationException($"Cannot re-initialize while hosting feeds.");
            }

            var feedAccessibility = await _feedAccessor.QueryAccessibilityWithCleanupIfNeededAsync(_feedHost, CancellationToken.None);
            var inaccessibleFeeds = _feedAccessor.GetInaccessibleFeeds().ToList();

            // A direct target connection is offered only when no feed is inaccessible. Otherwise
            // the flags start empty.
            PossibleFeedConnectionSources = inaccessibleFeeds.Any() ? 0 : FeedConnectionSources.TargetConnection;

            // Only display the "redirect" radio button if all of the inaccessible feeds for the target are
            // supported. Also, don't display the redirect radio button if the web server is not installed since it
            // will not work.
            if (_feedHost.IsWebServerInstalled && inaccessibleFeeds.All(f => f.SupportsRedirect))
            {
                // Each host route is added independently, so both, one or neither may be set. With
                // no inaccessible feeds, All() is true on the empty list, and CalculateCanInstall
                // falls back to checking whether any feed qualifies.
                PossibleFeedConnectionSources |= CalculateCanInstallUsingHostRepository(inaccessibleFeeds) ? FeedConnectionSources.HostRepository : 0;
                PossibleFeedConnectionSources |= CalculateCanInstallUsingProxy(inaccessibleFeeds) ? FeedConnectionSources.HostProxy : 0;
            }

            // Lists only feeds that no host route can rescue, reported by active URI.
            // StartHostingFeedsAsync later reports original URIs instead.
            InaccessibleFeedUris = inaccessibleFeeds.Where(f => !f.CanTargetAccessFeedUsingHost).Select(f => f.ActiveFeed.Uri).ToList();
            AggregateTargetAccessibility = feedAccessibility;
            AggregateHostRepositoryAccessibility = CalculateAggregateAccessibility(f => f.ExistsInHostRepository);
            AggregateHostProxyAccessibility = CalculateAggregateAccessibility(f => f.CanHostProxyOriginalFeed);
        }

        private FeedAccessibility CalculateAggregateAccessibility(Func<FeedRedirectPair, bool> accessibilityPredicate)
        {
            // For three feeds, one match gives Some and no match gives None. An empty AllFeeds
            // gives All, because All() is true on an empty sequence.
            bool allFeedsAccessible = _feedAccessor.AllFeeds.All(accessibilityPredicate);
            bool someFeedsAccessible = _feedAccessor.AllFeeds.Any(accessibilityPredicate);
            if (!allFeedsAccessible)
            {
                return someFeedsAccessible ? FeedAccessibility.Some : FeedAccessibility.None;
            }

            return FeedAccessibility.All;
        }

        private bool CalculateCanInstallUsingHostRepository(IEnumerable<FeedRedirectPair> inaccessibleFeeds)
        {
            return CalculateCanInstall(inaccessibleFeeds, f => f.ExistsInHostRepository);
        }

        private bool CalculateCanInstallUsingProxy(List<FeedRedirectPair> inaccessibleFeeds)
        {
            return CalculateCanInstall(inaccessibleFeeds, f => f.CanHostProxyOriginalFeed);
        }

        private bool CalculateCanInstall(IEnumerable<FeedRedirectPair> inaccessibleFeeds, Func<FeedRedirectPair, bool> predicate)
        {
            if (!inaccessibleFeeds.Any())
            {
                // Check AllFeeds since there are no in accessible feeds for the target.
                return _feedAccessor.AllFeeds.Any(predicate);
            }

            // If there are inaccessible feeds, check that all are accessible via the predicate.
            return inaccessibleFeeds.All(predicate);
        }

        public void InitializeForExistingServerInstance()
        {
            // Adopts a server that is already running, so a later StopHostingFeedsAsync will stop
            // it and clean up the target feeds.
            IsHostingFeeds = _feedHost.IsWebServerRunning;
        }

        public bool TrySetPort(string portString)
        {
            // "8080" sets Port, while "80", "70000" or "abc" return false and leave Port
            // unchanged. No in-use check happens here.
            if (!int.TryParse(portString, out var port) || (port < MinimumPortValue || port > MaximumPortValue))
            {
                return false;
            }

            Port = port;
            return true;
        }

        public async Task<bool> StartHostingFeedsAsync(bool useLocalRepository, bool isInteractive)
        {
            // Checked before any target feed is modified, so a busy port fails without touching
            // the target.
            if (_feedHost.GetPortStatus(Port).HasFlag(PortRestrictions.InUse))
            {
                throw new FeedHostException(FeedHostReturnCode.PortInUse);
            }

            var serverAddress = new IPEndPoint(_feedAccessor.FindRoutableHostAddressForTarget(), Port);

            // Feeds are redirected before the server starts because the returned URIs feed into
            // the server configuration.
            IEnumerable<string> targetRedirectFeedUris = await RedirectFeedsToHostAddressAsync(serverAddress, useLocalRepository);

            // Set before starting so that, if StartServerAsync throws, a later
            // StopHostingFeedsAsync still reverts the feeds already modified on the target.
            IsHostingFeeds = true;
            await _feedHost.StartServerAsync(serverAddress, targetRedirectFeedUris, useLocalRepository, isInteractive);

            var aggregateAccessibility = await _feedAccessor.QueryFeedAccessibilityAsync(_feedHost, CancellationToken.None);
            InaccessibleFeedUris = _feedAccessor.GetInaccessibleFeeds().Select(f => f.OriginalFeed.Uri).ToList();
            bool allFeedsAccessible = aggregateAccessibility == FeedAccessibility.All;

            // If the aggregateAccessibility is still not adequate then clean up
            if (!allFeedsAccessible)
            {
                // Stops the server and reverts target feeds. The false result then tells the
                // caller hosting did not make every feed reachable.
                await StopHostingFeedsAsync();
            }

            return allFeedsAccessible;
        }

        /// <summary>
        /// Proxy mode returns the newly redirected URIs plus any inaccessible feeds already
        /// redirected to this exact endpoint.
        /// </summary>
        private async Task<IEnumerable<string>> RedirectFeedsToHostAddressAsync(IPEndPoint serverAddress, bool useLocalRepository)
        {
            if (useLocalRepository)
            {
                // Local-repository mode passes no remote feed URIs to the server.
                await _feedAccessor.ModifyTargetFeedsForLocalRepositoryAsync(serverAddress, _feedHost);
                return Enumerable.Empty<string>();
            }

            // Add redirected feeds to use.
            IEnumerable<string> redirectFeedUris = await _feedAccessor.ModifyTargetFeedsForProxyAsync(serverAddress, _feedHost);

            // Include the already redirected feeds.
            return _feedAccessor.GetInaccessibleFeeds().Where(f => f.IsRedirectedTo(serverAddress)).Select(f => f.ActiveFeed.Uri)
                .Concat(redirectFeedUris);
        }

        public Task StopHostingFeedsAsync()
        {
            if (!IsHostingFeeds)
            {
                return Task.CompletedTask;
            }

            // The flag is cleared after the server stops but before cleanup, so a repeated call
            // returns at once even if cleanup is still running.
            _feedHost.StopServer();

            IsHostingFeeds = false;
            return CleanupTargetFeedsAsync();
        }

        private async Task CleanupTargetFeedsAsync()
        {
            try
            {
                // Only SystemConfigurationException is swallowed, so stopping completes despite
                // cleanup failures of that kind. Other exceptions propagate to the caller.
                await _feedAccessor.CleanupTargetFeedsAsync();
            }
            catch (SystemConfigurationException)
            {
            }
        }

        protected override void DisposeManagedResources()
        {
            // The model owns the feed host, so disposing the model disposes the host.
            _feedHost.Dispose();
            base.DisposeManagedResources();
        }
    }
}
