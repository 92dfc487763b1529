using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Win32;
using NationalInstruments.RemoteConfiguration.Software;
using NationalInstruments.SystemConfiguration;
using Xunit;

namespace Tests.NationalInstruments
{
    /// <summary>
    /// The rules the feed host jobs rest on: port search, configuration generation, redirect
    /// pairing and accessibility aggregation.
    /// </summary>
    public class FeedHostRulesTests
    {
        /// <summary>A computer whose ports, registry and server process the test sets.</summary>
        private sealed class FakeComputer : ISystemUtilities
        {
            public readonly Dictionary<RegistryHive, int> RegistryPorts = new Dictionary<RegistryHive, int>();
            public List<int> Ports = new List<int>();
            public string WebServerExecutablePath { get; set; } = "/usr/sbin/apache2";
            public string LocalFeedsRootPath { get; set; } = "/srv/feeds";
            public string TemporaryDirectory { get; } = Path.Combine(Path.GetTempPath(), "feedhost-rules-" + Guid.NewGuid().ToString("N"));
            public IEnumerable<int> PortsInUse => Ports;
            public bool UserHasAdministratorRights => true;
            public bool IsPortInUse(int port) => Ports.Contains(port);
            public bool IsPortBlocked(int port) => false;
            public void AllowPortInFirewall(int port) { }
            public FeedHostReturnCode AllowPortInFirewallFromAdminProcess(int port) => FeedHostReturnCode.Success;
            public int? ReadServerPortFromRegistry(RegistryHive hive) => RegistryPorts.TryGetValue(hive, out var port) ? port : (int?)null;
            public void WriteServerPortToRegistry(RegistryHive hive, int port) => RegistryPorts[hive] = port;

            public bool ServerExitsAtStartup;

            /// <summary>The started server writes its pid file at once, unless it exits at startup.</summary>
            public int StartServerProcess(string configurationFilePath, bool stopServerOnDispose)
            {
                if (ServerExitsAtStartup) return 4243;
                File.WriteAllText(Path.Combine(TemporaryDirectory, "MAX Web Server", "httpd.pid"), "4242");
                return 4242;
            }

            public bool StopServerProcess() => true;
            public bool IsProcessRunning(int pid) => false;
            public void StopProcess(int pid) { }
            public IEnumerable<string> EnumerateFilesRecursive(string path, string searchPattern) => Enumerable.Empty<string>();
            public void Dispose() { }
        }

        private sealed class FakeFeedAccessor : IFeedAccessor
        {
            public IReadOnlyCollection<FeedRedirectPair> AllFeeds { get; set; }
            public Task<FeedAccessibility> QueryFeedAccessibilityAsync(IFeedHost feedHost, CancellationToken cancellationToken) => throw new NotSupportedException();
            public Task<FeedAccessibility> QueryAccessibilityWithCleanupIfNeededAsync(IFeedHost feedHost, CancellationToken cancellationToken) =>
                Task.FromResult(AllFeeds.All(f => f.CanTargetAccessActiveFeed) ? FeedAccessibility.All : FeedAccessibility.Some);
            public IPAddress FindRoutableHostAddressForTarget() => IPAddress.Loopback;
            public Task<IEnumerable<string>> ModifyTargetFeedsForProxyAsync(IPEndPoint redirectAddress, IFeedHost feedHost) => throw new NotSupportedException();
            public Task<IEnumerable<string>> ModifyTargetFeedsForLocalRepositoryAsync(IPEndPoint redirectAddress, IFeedHost feedHost) => throw new NotSupportedException();
            public Task CleanupTargetFeedsAsync() => throw new NotSupportedException();
        }

        private static FeedRedirectPair Checked(string uri, bool target, bool proxy, bool repository) =>
            new FeedRedirectPair(new FeedRedirectPair(new SoftwareFeed("f" + uri.GetHashCode(), uri, true, true)), target, proxy, repository);

        [Fact]
        public void RecommendedPort_PrefersRememberedPort_ThenFirstFreeEvenPort_ElseFails()
        {
            var computer = new FakeComputer { Ports = { 9100, 9102, 9103 } };
            var host = new FeedHost(computer);

            Assert.Equal(9104, host.FindRecommendedPort());

            computer.RegistryPorts[RegistryHive.LocalMachine] = 9200;
            Assert.Equal(9200, host.FindRecommendedPort());
            computer.RegistryPorts[RegistryHive.CurrentUser] = 9300;
            Assert.Equal(9300, host.FindRecommendedPort());

            computer.RegistryPorts.Clear();
            host.MaxRecommendedPort = 9102;
            var error = Assert.Throws<UnusedPortNotFoundException>(() => host.FindRecommendedPort());
            Assert.Equal(FeedHostReturnCode.UnableToFindUnusedPort, error.ReturnCode);
        }

        [Fact(Timeout = 60000)]
        public async Task StartServer_WritesConfiguration_WithOneProxySectionPerDomain()
        {
            var computer = new FakeComputer();
            var host = new FeedHost(computer);
            var endpoint = new IPEndPoint(IPAddress.Loopback, 9310);

            await host.StartServerAsync(endpoint, new[]
            {
                "http://127.0.0.1:9310/a.example:81/one", "http://127.0.0.1:9310/a.example:81/two", "http://127.0.0.1:9310/b.example/three"
            }, true, false);
            var configuration = File.ReadAllText(host.ConfigurationFilePath);

            Assert.Contains("Listen 127.0.0.1:9310", configuration);
            Assert.Contains($"PidFile \"{host.PidFilePath}\"", configuration);
            Assert.Contains("Define FEEDS_DIR \"/srv/feeds\"", configuration);
            Assert.Equal(new[] { "a.example:81", "b.example" },
                Regex.Matches(configuration, "ProxyPass \"http://([^/]+)/\"").Cast<Match>().Select(m => m.Groups[1].Value));
            Assert.DoesNotContain("%", configuration);
            Assert.Equal(9310, computer.RegistryPorts[RegistryHive.CurrentUser]);

            await host.StartServerAsync(endpoint, new string[0], false, false);
            Assert.DoesNotContain("Define FEEDS_DIR \"", File.ReadAllText(host.ConfigurationFilePath));

            var badUri = await Assert.ThrowsAsync<FeedHostException>(() => host.StartServerAsync(endpoint, new[] { "http://host-only" }, false, false));
            Assert.Equal(FeedHostReturnCode.InvalidFeedUriFormat, badUri.ReturnCode);

            computer.Ports.Add(9310);
            var inUse = await Assert.ThrowsAsync<FeedHostException>(() => host.StartServerAsync(endpoint, new string[0], false, false));
            Assert.Equal(FeedHostReturnCode.PortInUse, inUse.ReturnCode);

            // A server that exits before writing its pid file fails the start instead of being
            // waited for.
            computer.Ports.Clear();
            computer.ServerExitsAtStartup = true;
            var exited = await Assert.ThrowsAsync<FeedHostException>(() => host.StartServerAsync(endpoint, new string[0], false, false));
            Assert.Equal(FeedHostReturnCode.UnableToStartWebServer, exited.ReturnCode);
            Directory.Delete(computer.TemporaryDirectory, true);
        }

        [Fact]
        public void RedirectPairs_MatchTheirRedirectEndpoint_AndCompareByFeedsOnly()
        {
            var original = new SoftwareFeed("main", "http://origin.example/main", false, true);
            var redirected = new FeedRedirectPair(original, new SoftwareFeed("ni-redirected-main", "http://10.1.2.3:9100/origin.example/main", true, true));

            Assert.True(redirected.IsRedirectedTo(new IPEndPoint(IPAddress.Parse("10.1.2.3"), 9100)));
            Assert.False(redirected.IsRedirectedTo(new IPEndPoint(IPAddress.Parse("10.1.2.3"), 9102)));
            Assert.True(redirected.IsRedirectedTo(IPAddress.Parse("10.1.2.3")));
            Assert.Same(original, redirected.OriginalFeed);
            Assert.Equal(redirected, new FeedRedirectPair(redirected, true, true, true));

            var hosted = new FeedRedirectPair(new SoftwareFeed("ni-hosted-01", "http://10.1.2.3:9100/20.5/main", true, true));
            Assert.True(hosted.IsHostedFeed);
            Assert.True(hosted.IsRedirectedTo(IPAddress.Parse("10.1.2.3")));

            var plain = new FeedRedirectPair(new SoftwareFeed("secure", "https://origin.example/main", true, true));
            Assert.False(plain.IsRedirected);
            Assert.False(plain.SupportsRedirect);
        }

        [Fact]
        public async Task PossibleSources_FollowWhatTargetAndHostCanReach()
        {
            var accessor = new FakeFeedAccessor();
            var computer = new FakeComputer();
            var model = new OfflineFeedModel(accessor, new FeedHost(computer));

            accessor.AllFeeds = new[] { Checked("http://a/", true, true, false), Checked("http://b/", true, false, false) };
            await model.InitializeAsync();
            Assert.Equal(FeedConnectionSources.TargetConnection | FeedConnectionSources.HostProxy, model.PossibleFeedConnectionSources);
            Assert.Equal(FeedAccessibility.Some, model.AggregateHostProxyAccessibility);
            Assert.Equal(FeedAccessibility.None, model.AggregateHostRepositoryAccessibility);

            accessor.AllFeeds = new[] { Checked("http://a/", true, true, true), Checked("http://b/", false, false, true) };
            await model.InitializeAsync();
            Assert.Equal(FeedConnectionSources.HostRepository, model.PossibleFeedConnectionSources);
            Assert.Equal(FeedAccessibility.All, model.AggregateHostRepositoryAccessibility);
            Assert.Empty(model.InaccessibleFeedUris);

            accessor.AllFeeds = new[] { Checked("http://a/", false, false, false), Checked("https://b/", false, true, true) };
            await model.InitializeAsync();
            Assert.Equal(FeedConnectionSources.None, model.PossibleFeedConnectionSources);
            Assert.Equal(new[] { "http://a/" }, model.InaccessibleFeedUris);

            computer.WebServerExecutablePath = null;
            accessor.AllFeeds = new[] { Checked("http://a/", true, true, true) };
            await model.InitializeAsync();
            Assert.Equal(FeedConnectionSources.TargetConnection, model.PossibleFeedConnectionSources);
        }
    }
}
