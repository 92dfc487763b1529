using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using NationalInstruments.RemoteConfiguration.FeedHosting;
using NationalInstruments.RemoteConfiguration.Software;
using Xunit;
using static Tests.NationalInstruments.FeedHostTarget;

namespace Tests.NationalInstruments
{
    /// <summary>
    /// The command line jobs, run through FeedHostRunner.RunAsync as the program's Main runs them.
    /// One collection: the stand-ins' settings are process-wide.
    /// </summary>
    [Collection("FeedHost")]
    public class FeedHostRunnerTests
    {
        [Theory]
        [InlineData()]
        [InlineData("-bogus")]
        [InlineData("-test", "a", "-stop", "a")]
        [InlineData("-test")]
        [InlineData("-openfirewall")]
        [InlineData("-openfirewall", "-port", "x")]
        public async Task BadCommandLine_PrintsUsage_AndReturnsInvalidCommandLineFormat(params string[] args)
        {
            var result = await RunAsync(args);

            Assert.Equal((int)FeedHostReturnCode.InvalidCommandLineFormat, result.Code);
            Assert.StartsWith("Usage:", result.Out);
            Assert.Equal("", result.Error);
        }

        [Fact]
        public async Task Test_CleansUpDeadRedirect_AndReportsPossibleSources()
        {
            using (var target = new FeedHostTarget(
                Feed("main", OriginFeed, enabled: false),
                Feed("ni-redirected-main", "http://127.0.0.1:9/127.0.0.1:8090/main"),
                Feed("extra", DeadRepositoryFeed)))
            {
                var result = await RunOnTargetAsync("-test");

                // main is reachable again once the dead redirect is gone; extra is reachable only
                // from the local repository.
                Assert.Equal((int)FeedConnectionSources.HostRepository, result.Code);
                Assert.Contains("Possible sources: HostRepository", result.Out);
                Assert.Equal(new[] { Feed("main", OriginFeed), Feed("extra", DeadRepositoryFeed) }, File.ReadAllLines(target.FeedsPath));
            }
        }

        [Fact]
        public async Task Test_WithAllFeedsReachable_OffersTargetAndProxy()
        {
            using (new FeedHostTarget(Feed("main", OriginFeed)))
            {
                var result = await RunOnTargetAsync("-test");

                Assert.Equal((int)(FeedConnectionSources.TargetConnection | FeedConnectionSources.HostProxy), result.Code);
            }
        }

        [Fact]
        public async Task OpenFirewall_AsAdministrator_RecordsRule_AndAgainFindsPortOpen()
        {
            using (var target = new FeedHostTarget())
            {
                var port = FreePort().ToString();

                Assert.Equal(0, (await RunAsync("-openfirewall", "-port", port)).Code);
                Assert.Equal(0, (await RunAsync("-openfirewall", "-port", port)).Code);

                var rules = File.ReadAllLines(Path.Combine(target.Root, "firewall"));
                Assert.Single(rules);
                Assert.Contains("\t" + port + "\t", rules[0]);
            }
        }

        /// <summary>
        /// Without administrator rights the program is started as the target's account, which the
        /// machine setup creates, from a copy of the program that account can read.
        /// </summary>
        [Fact]
        public void OpenFirewall_WithoutRights_ReturnsUnableToAllowPort()
        {
            using (var target = new FeedHostTarget())
            {
                var folder = Path.Combine(target.Root, "program");
                Directory.CreateDirectory(folder);
                var binaries = System.AppDomain.CurrentDomain.BaseDirectory;
                foreach (var name in new[] { "NationalInstruments.exe", "NationalInstruments.SystemConfiguration.dll", "Renci.SshNet.dll" })
                    File.Copy(Path.Combine(binaries, name), Path.Combine(folder, name));
                var start = new ProcessStartInfo("runuser", $"-u {User} -- env NETFW_STATE_FILE={target.Root}/firewall mono {folder}/NationalInstruments.exe -openfirewall -port 9188")
                {
                    UseShellExecute = false,
                    RedirectStandardError = true
                };
                using (var process = Process.Start(start))
                {
                    var error = process.StandardError.ReadToEnd();
                    process.WaitForExit();

                    // The exit code arrives as one byte.
                    Assert.Equal((int)FeedHostReturnCode.UnableToAllowPortInFirewall & 0xff, process.ExitCode);
                    Assert.Contains("Failed to allow the specified port in the firewall.", error);
                }
                Assert.False(File.Exists(Path.Combine(target.Root, "firewall")));
            }
        }

        [Fact]
        public async Task FeedHostError_PrintsMessage_AndReturnsItsCode()
        {
            using (new FeedHostTarget(Feed("main", OriginFeed)))
            {
                var result = await RunOnTargetAsync("-stop");

                Assert.Equal((int)FeedHostReturnCode.WebServerNotRunning, result.Code);
                Assert.Contains("The web server could not be stopped because it was not running.", result.Error);
            }
        }

        [Theory]
        [InlineData(Address, "wrong", "password is wrong", unchecked((int)0x80040402))]
        [InlineData("no-such-target", Password, "No target was found", unchecked((int)0x80040401))]
        public async Task SystemConfigurationError_PrintsMessage_AndReturnsHResult(string address, string password, string message, int hresult)
        {
            using (new FeedHostTarget(Feed("main", OriginFeed)))
            {
                var result = await RunAsync("-test", address, "-user", User, "-password", password);

                Assert.Equal(hresult, result.Code);
                Assert.Contains(message, result.Error);
            }
        }
    }
}
