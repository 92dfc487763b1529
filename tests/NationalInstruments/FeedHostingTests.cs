using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using NationalInstruments.RemoteConfiguration.Software;
using Xunit;
using static Tests.NationalInstruments.FeedHostTarget;

namespace Tests.NationalInstruments
{
    /// <summary>
    /// -proxy, -host and -stop with Debian's apache2 as the web server, through
    /// FeedHostRunner.RunAsync.
    /// </summary>
    [Collection("FeedHost")]
    public class FeedHostingTests
    {
        /// <summary>
        /// The web server writes this file. Its absence shows no server was left running.
        /// </summary>
        private static readonly string PidFile = Path.Combine(Path.GetTempPath(), "MAX Web Server", "httpd.pid");

        private static async Task<string> FetchAsync(string uri)
        {
            using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) })
                return await client.GetStringAsync(uri);
        }

        [Fact(Timeout = 120000)]
        public async Task Proxy_ServesTargetFeedsThroughWebServer_AndStopRestoresThem()
        {
            using (var target = new FeedHostTarget(Feed("main", OriginFeed)))
            {
                var before = target.Feeds;
                var port = FreePort();
                try
                {
                    var result = await RunOnTargetAsync("-proxy", "-port", port.ToString());

                    Assert.Equal(0, result.Code);
                    Assert.Contains($"NI Web Server started on port {port}.", result.Out);
                    // The original feed is kept but disabled. A feed named ni-redirected-main
                    // pointing at the proxy is added after it.
                    Assert.Equal(new[] { Feed("main", OriginFeed, enabled: false), Feed("ni-redirected-main", $"http://127.0.0.1:{port}/127.0.0.1:8090/main") },
                        File.ReadAllLines(target.FeedsPath));
                    // The proxy must return exactly the same Packages index as the origin.
                    Assert.Equal(await FetchAsync(OriginFeed + "/Packages"), await FetchAsync($"http://127.0.0.1:{port}/127.0.0.1:8090/main/Packages"));
                }
                finally
                {
                    // Stop runs in finally so a failed assert cannot leave a server running into
                    // the next test.
                    Assert.Equal(0, (await RunOnTargetAsync("-stop")).Code);
                }

                Assert.Equal(before, target.Feeds);
                Assert.False(File.Exists(PidFile));
                // Once stopped, the port refuses connections.
                await Assert.ThrowsAsync<HttpRequestException>(() => FetchAsync($"http://127.0.0.1:{port}/127.0.0.1:8090/main/Packages"));
            }
        }

        [Fact(Timeout = 120000)]
        public async Task SecondProxy_WhileOneRuns_IsRefused()
        {
            using (new FeedHostTarget(Feed("main", OriginFeed)))
            {
                var port = FreePort().ToString();
                try
                {
                    Assert.Equal(0, (await RunOnTargetAsync("-proxy", "-port", port)).Code);

                    // The same port is refused as PortInUse. Any other port is refused as
                    // WebServerAlreadyRunning.
                    Assert.Equal((int)FeedHostReturnCode.PortInUse, (await RunOnTargetAsync("-proxy", "-port", port)).Code);
                    var other = await RunOnTargetAsync("-proxy", "-port", FreePort().ToString());
                    Assert.Equal((int)FeedHostReturnCode.WebServerAlreadyRunning, other.Code);
                    Assert.Contains("already running", other.Error);
                }
                finally
                {
                    await RunOnTargetAsync("-stop");
                }
            }
        }

        [Fact(Timeout = 120000)]
        public async Task Proxy_WhenHostCannotReachAFeed_IsRefused_AndLeavesFeeds()
        {
            using (var target = new FeedHostTarget(Feed("main", OriginFeed), Feed("other", DeadFeed)))
            {
                var before = target.Feeds;

                // The unreachable "other" feed makes the whole proxy fail. Nothing is changed and
                // no server starts.
                var result = await RunOnTargetAsync("-proxy", "-port", FreePort().ToString());

                Assert.Equal((int)FeedHostReturnCode.FeedOperationNotSupported, result.Code);
                Assert.Equal(before, target.Feeds);
                Assert.False(File.Exists(PidFile));
            }
        }

        [Fact(Timeout = 120000)]
        public async Task Host_ServesLocalFeedsOfTheTargetsVersion_AndStopRestoresFeeds()
        {
            using (var target = new FeedHostTarget(Feed("main", OriginFeed), Feed("extra", DeadRepositoryFeed)))
            {
                var before = target.Feeds;
                var port = FreePort();
                try
                {
                    // Run as its own program by a caller reading its output: the output ends when
                    // the program does, while the web server it started goes on.
                    var program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NationalInstruments.exe");
                    var start = new ProcessStartInfo("mono", $"{program} -host {Address} -user {User} -password {Password} -port {port}")
                    {
                        UseShellExecute = false,
                        RedirectStandardOutput = true
                    };
                    using (var process = Process.Start(start))
                    {
                        var output = process.StandardOutput.ReadToEndAsync();
                        // The time limit turns a hang into a failure if the web server keeps the
                        // output pipe open after the program exits.
                        Assert.True(output.Wait(TimeSpan.FromSeconds(60)), "the output stays open after the program");
                        process.WaitForExit();
                        Assert.Equal(0, process.ExitCode);
                        Assert.Contains($"NI Web Server started on port {port}.", output.Result);
                    }

                    // Only the programming environment feed the target has installed is hosted.
                    Assert.Equal(new[]
                    {
                        Feed("main", OriginFeed),
                        "ni-replaced-extra\t" + DeadRepositoryFeed + "\tFalse\tTrue",
                        $"ni-hosted-01\thttp://127.0.0.1:{port}/20.5/labview-2020\tTrue\tTrue",
                        $"ni-hosted-02\thttp://127.0.0.1:{port}/20.5/main\tTrue\tTrue"
                    }, File.ReadAllLines(target.FeedsPath));
                    // 20.5 is the first two parts of the versions FeedHostTarget writes
                    // (20.5.0.49153 and 20.5.0).
                    Assert.Contains("Package: feeds-20.5-main", await FetchAsync($"http://127.0.0.1:{port}/20.5/main/Packages"));
                }
                finally
                {
                    Assert.Equal(0, (await RunOnTargetAsync("-stop")).Code);
                }

                // -stop must restore the feeds file exactly, including removing the ni-replaced
                // and ni-hosted lines.
                Assert.Equal(before, target.Feeds);
            }
        }

        [Fact(Timeout = 120000)]
        public async Task Host_WithoutLocalCopyOfTheFeeds_IsRefused()
        {
            using (new FeedHostTarget(Feed("main", OriginFeed)))
            {
                // Only the origin feed is set up here, with no local copy to host, so -host must
                // refuse.
                var result = await RunOnTargetAsync("-host", "-port", FreePort().ToString());

                Assert.Equal((int)FeedHostReturnCode.FeedOperationNotSupported, result.Code);
            }
        }
    }
}
