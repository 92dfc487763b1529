/*
 * Pairs the feed a target was originally configured with and the feed it uses now, together with
 * where a redirect points and whether the target, a host proxy or the host repository can reach
 * it. Instances are immutable, and the three accessibility flags are set only through the copy
 * constructor, which attaches query results to an existing pair. Equality and hashing use only the
 * active and original feeds, so pairs that differ just in flags compare equal.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using NationalInstruments.Restricted.RemoteConfiguration;
using NationalInstruments.SystemConfiguration;

namespace NationalInstruments.RemoteConfiguration.Software
{
    public class FeedRedirectPair : IEquatable<FeedRedirectPair>
    {
        private static readonly Regex _httpRegex = new Regex("http://");

        // This class only supports feeds with http provider that was originally configured by the vendor.
        public FeedRedirectPair(SoftwareFeed feed)
        {
            // Special case for dummy feeds used to install hosted drivers on a third-party remote device.
            bool isHostedFeed = feed.Name.StartsWith("ni-hosted-");

            // A feed named with the hosted prefix counts as already redirected to itself, and its
            // endpoint comes from its own URI. For any other feed the endpoint stays null and the
            // active feed equals the original.
            IsRedirected = isHostedFeed;
            IsHostedFeed = isHostedFeed;
            if (isHostedFeed)
            {
                RedirectHostEndpoint = GetRedirectAddress(feed.Uri);
            }
            ActiveFeed = feed;
            OriginalFeed = feed;
        }

        // This class only supports feeds with http provider that was originally configured by the vendor.
        public FeedRedirectPair(SoftwareFeed originalFeed, SoftwareFeed redirectFeed)
        {
            IsRedirected = true;
            // The endpoint is null if the URI isn't absolute or its host is a name rather than an
            // IP literal, yet IsRedirected is still true.
            RedirectHostEndpoint = GetRedirectAddress(redirectFeed.Uri);
            ActiveFeed = redirectFeed;
            OriginalFeed = originalFeed;
        }

        /// <summary>
        /// Copies identity and redirect data from an existing pair and replaces all three
        /// accessibility flags with the given values.
        /// </summary>
        public FeedRedirectPair(FeedRedirectPair feedPair, bool canTargetAccessActiveFeed, bool canHostProxyOriginalFeed, bool existsInHostRepository)
        {
            IsRedirected = feedPair.IsRedirected;
            IsHostedFeed = feedPair.IsHostedFeed;
            RedirectHostEndpoint = feedPair.RedirectHostEndpoint;
            ActiveFeed = feedPair.ActiveFeed;
            OriginalFeed = feedPair.OriginalFeed;
            CanTargetAccessActiveFeed = canTargetAccessActiveFeed;
            CanHostProxyOriginalFeed = canHostProxyOriginalFeed;
            ExistsInHostRepository = existsInHostRepository;
        }

        public bool IsRedirected { get; }
        public bool IsHostedFeed { get; }
        public IPEndPoint RedirectHostEndpoint { get; }
        public SoftwareFeed ActiveFeed { get; }
        public SoftwareFeed OriginalFeed { get; }
        public bool CanTargetAccessActiveFeed { get; }
        public bool CanHostProxyOriginalFeed { get; }
        public bool ExistsInHostRepository { get; }
        /// <summary>
        /// True if either host route works. For example, proxy false and repository true gives
        /// true.
        /// </summary>
        public bool CanTargetAccessFeedUsingHost => CanHostProxyOriginalFeed || ExistsInHostRepository;

        public bool SupportsRedirect => _httpRegex.IsMatch(OriginalFeed.Uri);

        public bool IsRedirectedTo(IPEndPoint ipEndpoint)
        {
            return IsRedirected && ipEndpoint.Equals(RedirectHostEndpoint);
        }

        public bool IsRedirectedTo(IPAddress ipAddress)
        {
            // A null endpoint makes the ?. yield null, and IPAddress.Equals(null) returns false.
            return IsRedirected && ipAddress.Equals(RedirectHostEndpoint?.Address);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as FeedRedirectPair);
        }

        /// <summary>
        /// Uses != on the class, which doesn't overload it, so this is a reference null check.
        /// </summary>
        public bool Equals(FeedRedirectPair other)
        {
            return other != null &&
                   ActiveFeed.Equals(other.ActiveFeed) &&
                   OriginalFeed.Equals(other.OriginalFeed);
        }

        public override int GetHashCode()
        {
            // Hashes the same two feeds Equals compares, keeping equal pairs in one hash bucket.
            return HashCodeHelper.CombineHashCodes(ActiveFeed.GetHashCode(), OriginalFeed.GetHashCode());
        }

        private static IPEndPoint GetRedirectAddress(string redirectedFeedUri)
        {
            if (!Uri.TryCreate(redirectedFeedUri, UriKind.Absolute, out Uri redirectUri))
            {
                return null;
            }

            if (!IPAddress.TryParse(redirectUri.Host, out IPAddress redirectIpAddress))
            {
                return null;
            }

            return new IPEndPoint(redirectIpAddress, redirectUri.Port);
        }
    }
}
