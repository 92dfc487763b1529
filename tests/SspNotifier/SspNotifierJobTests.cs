using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using IbcServiceServer;
using NationalInstruments.Core;
using NationalInstruments.SspNotifier;
using NationalInstruments.SspNotifier.Resources;
using NationalInstruments.SspNotifier.SystemTray;
using Xunit;
using static Tests.SspNotifier.SspNotifierTestSupport;

namespace Tests.SspNotifier
{
    /// <summary>
    /// The program's jobs, run from its start in their own process or through the classes Program
    /// joins.
    /// </summary>
    [Collection("SspNotifier")]
    public sealed class SspNotifierJobTests
    {
        /// <summary>
        /// One such line goes to the error stream for every balloon shown, so counting the lines
        /// counts balloons.
        /// </summary>
        private const string BalloonShown = "usage SSPNOTIFIER_ACTION: action=BalloonTipShown";
        /// <summary>
        /// The same relative path is used under both the current-user and the machine registry
        /// folders.
        /// </summary>
        private const string RegistryKeyPath = "software/national instruments/ssp notifier/1.0/values.xml";

        [Fact]
        public void GivenProducts_ShowOneBalloonPerEndDateOfSingleSeatProducts_ThenKeepWaiting()
        {
            var home = NewDirectory();
            // Entries are days ahead, s single-seat, m multi-seat. 30s and 60s fall in the 30- and
            // 60-day windows and get one balloon each; 90m is multi-seat and gets none. The
            // program is still running when the 12 seconds end.
            var (exited, errors) = RunProgram(home, TimeSpan.FromSeconds(12), "-Products", "30s,60s,90m", "-NoSave");

            Assert.False(exited);
            Assert.Equal(2, errors.Count(line => line == BalloonShown));
            // With -NoSave no preferences file is left behind.
            Assert.False(File.Exists(PreferencesFile(home)));
        }

        [Fact]
        public void GivenProductsWithNothingToNotify_ExitAfterAboutFiveSeconds()
        {
            var watch = Stopwatch.StartNew();
            // From 2030-06-01 with a last run on 2030-05-30, the 2030-06-20 product opened its
            // 30-day window on 2030-05-21, before the last run. The 2030-07-01 product is
            // multi-seat. Nothing shows, and the program exits no sooner than 5 seconds.
            var (exited, errors) = RunProgram(NewDirectory(), TimeSpan.FromSeconds(20),
                "-Products", "2030-06-20s,2030-07-01m", "-Now", "2030-06-01", "-LastRun", "2030-05-30", "-NoSave");

            Assert.True(exited);
            Assert.InRange(watch.Elapsed, TimeSpan.FromSeconds(5), TimeSpan.FromSeconds(20));
            Assert.DoesNotContain(BalloonShown, errors);
        }

        [Fact]
        public void LiveCheck_AsksTheWebServiceAtTheRoutingEndpoint_ShowsBalloonsAndCachesProducts()
        {
            var home = NewDirectory();
            var products = Path.Combine(home, "products.txt");
            // Two single-seat serials ending 30 and 60 days out, as the service will report them.
            File.WriteAllLines(products, new[]
            {
                "serial-default-0-0 SS " + DateTime.UtcNow.AddDays(30).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                "serial-default-0-1 SS " + DateTime.UtcNow.AddDays(60).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
            });
            using (var server = new IbcServer(FreePort(), products))
            {
                WritePreferences(home, "RoutingEndpoint=" + server.LocatorAddress);
                var (exited, errors) = RunProgram(home, TimeSpan.FromSeconds(12));

                Assert.False(exited);
                Assert.Equal(2, errors.Count(line => line == BalloonShown));
            }
            var preferences = File.ReadAllLines(PreferencesFile(home));
            // Each product is cached as a Product- line that ends in its single-seat flag.
            Assert.Equal(2, preferences.Count(line => line.StartsWith("Product-", StringComparison.Ordinal) && line.EndsWith(";True", StringComparison.Ordinal)));
            Assert.Contains(preferences, line => line.StartsWith("LastNotificationAttempt=", StringComparison.Ordinal));
        }

        [Fact]
        public void LiveCheck_ServiceOfAnotherVersion_DisablesTheProgramForEveryLaterCheck()
        {
            var home = NewDirectory();
            // A service reporting version 2 cancels the run as deprecated and writes Disabled to
            // the current-user registry file.
            using (var server = new IbcServer(FreePort(), Path.Combine(home, "none.txt"), ibcServiceVersion: 2))
            {
                WritePreferences(home, "RoutingEndpoint=" + server.LocatorAddress);
                var (exited, errors) = RunProgram(home, TimeSpan.FromSeconds(20));

                Assert.True(exited);
                Assert.Contains("usage SSPNOTIFIER_RUNCANCELLED: cause=deprecated", errors);
            }
            Assert.Contains("\"Disabled\"", File.ReadAllText(Path.Combine(home, ".mono/registry/CurrentUser", RegistryKeyPath)));

            // Later runs honour that flag even with a product inside a window.
            var (exitedLater, errorsLater) = RunProgram(home, TimeSpan.FromSeconds(20), "-Products", "30s", "-NoSave");
            Assert.True(exitedLater);
            Assert.DoesNotContain(BalloonShown, errorsLater);
        }

        [Fact]
        public void MachineKillSwitch_StopsTheCheck()
        {
            var home = NewDirectory();
            var values = Path.Combine(home, "machine-registry/LocalMachine", RegistryKeyPath);
            Directory.CreateDirectory(Path.GetDirectoryName(values));
            // Disabled = 1 at machine level stops the run before any balloon.
            File.WriteAllText(values, "<values>\n<value name=\"Disabled\"\ntype=\"int\">1</value>\n</values>\n");

            var (exited, errors) = RunProgram(home, TimeSpan.FromSeconds(20), "-Products", "30s", "-NoSave");

            Assert.True(exited);
            Assert.DoesNotContain(BalloonShown, errors);
        }

        [Fact]
        public void LiveCheck_UnreachableService_GivesAnEmptyResult()
        {
            var home = NewDirectory();
            // Nothing listens on a free port, so reaching the routing service fails.
            WritePreferences(home, "RoutingEndpoint=http://127.0.0.1:" + FreePort() + "/locator");

            var (exited, errors) = RunProgram(home, TimeSpan.FromSeconds(20));

            Assert.True(exited);
            Assert.Contains("usage SSPNOTIFIER_RUNCANCELLED: cause=unavailable_service, reason=FailedToReachRoutingService", errors);
            Assert.DoesNotContain(BalloonShown, errors);
        }

        [Fact]
        public void SetupTask_CreatesOrReplacesTheWeeklyReminder_AndRemoveTaskRemovesIt()
        {
            var home = NewDirectory();
            var taskFile = Path.Combine(home, ".local/share/TaskScheduler/NI SSP Expiration Reminder.xml");

            // The second run replaces the task, which still has a single trigger.
            Assert.True(RunProgram(home, TimeSpan.FromSeconds(20), "-SetupTask").Exited);
            Assert.True(RunProgram(home, TimeSpan.FromSeconds(20), "-SetupTask").Exited);

            var task = XElement.Load(taskFile);
            // S-1-5-32-545 is the well-known SID of the built-in Users group.
            Assert.Equal("S-1-5-32-545", (string)task.Element("Principal").Attribute("UserId"));
            Assert.Equal("Group", (string)task.Element("Principal").Attribute("LogonType"));
            var trigger = task.Element("Triggers").Elements().Single();
            Assert.Equal("WeeklyTrigger", trigger.Name.LocalName);
            Assert.Equal("Tuesday, Wednesday, Thursday", (string)trigger.Attribute("DaysOfWeek"));
            // 9.25 hours puts the start at 09:15 today.
            Assert.Equal(DateTime.Today.AddHours(9.25), (DateTime)trigger.Attribute("StartBoundary"));
            Assert.Equal(TimeSpan.FromHours(1), (TimeSpan)trigger.Attribute("RandomDelay"));
            var exec = task.Element("Actions").Elements().Single();
            Assert.Equal("\"" + ProgramPath + "\"", (string)exec.Attribute("Command"));
            var settings = task.Element("Settings");
            Assert.Equal("false false true true false",
                string.Join(" ", new[] { "DisallowStartIfOnBatteries", "StopIfGoingOnBatteries", "RunOnlyIfNetworkAvailable", "StartWhenAvailable", "AllowHardTerminate" }
                    .Select(name => ((bool)settings.Attribute(name)).ToString().ToLowerInvariant())));
            Assert.Equal(TimeSpan.Zero, (TimeSpan)settings.Attribute("ExecutionTimeLimit"));

            Assert.True(RunProgram(home, TimeSpan.FromSeconds(20), "-RemoveTask").Exited);
            Assert.False(File.Exists(taskFile));
            // Removing a task that is already gone still exits.
            Assert.True(RunProgram(home, TimeSpan.FromSeconds(20), "-RemoveTask").Exited);
        }

        [Fact]
        public void Locale_SwitchesTheStringsForTheRun()
        {
            // Its own domain: Mono ends a message loop through the first thread that used Windows
            // Forms in the domain, and other tests' windows may have come first in this one.
            var domain = AppDomain.CreateDomain("Locale", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.DoCallBack(RunWithLocale);
                Assert.Equal(true, domain.GetData("exited"));
                Assert.Equal("de-DE", domain.GetData("culture"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// Runs in the other domain, so results come back through domain data. 200s is 200 days out
        /// and in no window, so the run ends by itself.
        /// </summary>
        private static void RunWithLocale()
        {
            InitializePreferences();
            var run = new Thread(() =>
            {
                using (var context = new SystemTrayApplicationContext(new CommandLineHelper(new CommandLineArguments("-Locale", "de-DE", "-Products", "200s"))))
                {
                    Application.Run(context);
                    AppDomain.CurrentDomain.SetData("culture", LocalizedStrings.Culture?.Name);
                }
            });
            // A background thread keeps a run that never ends from holding the process; Join's
            // result reports whether it ended within 30 seconds.
            run.IsBackground = true;
            // Windows Forms needs a single-threaded apartment.
            run.SetApartmentState(ApartmentState.STA);
            run.Start();
            AppDomain.CurrentDomain.SetData("exited", run.Join(TimeSpan.FromSeconds(30)));
        }

        [Theory]
        [InlineData("-Locale", "xx-Nowhere")]
        [InlineData("-LastRun", "yesterday")]
        [InlineData("-Products", "42x")]
        public void BadOptionValue_Stops(string option, string value)
        {
            InitializePreferences();
            // A bad value throws while the context is built, before any tray icon exists.
            Assert.Throws<FormatException>(() => new SystemTrayApplicationContext(new CommandLineHelper(new CommandLineArguments(option, value))));
        }

        [Theory]
        [InlineData("More", "MoreMenuItemClicked", true)]
        [InlineData("Renew", "RenewMenuItemClicked", true)]
        [InlineData("Exit", "ExitMenuItemClicked", true)]
        [InlineData("Balloon", "BalloonTipClicked", true)]
        [InlineData("Shown", "BalloonTipShown", false)]
        public void TrayActions_AreLogged_AndRenewalOrExitEndsTheProgram(string action, string loggedAction, bool exits)
        {
            var logged = new List<string>();
            Action<string, IDictionary<string, object>> onUsage = (key, data) => logged.Add(key + ":" + data["action"]);
            CoreEventSource.Log.UsageLogged += onUsage;
            try
            {
                using (var wrapper = new SystemTrayIconWrapper(null))
                {
                    var exited = false;
                    wrapper.Exit += (sender, e) => exited = true;
                    var handlers = new Dictionary<string, EventHandler>
                    {
                        { "More", wrapper.OnTrayIconMore },
                        { "Renew", wrapper.OnTrayIconRenew },
                        { "Exit", wrapper.OnTrayIconExit },
                        { "Balloon", wrapper.OnBalloonTipClicked },
                        { "Shown", wrapper.OnBalloonTipShown },
                    };

                    // Every tray action logs one usage event; only BalloonTipShown leaves the
                    // program running.
                    handlers[action](null, EventArgs.Empty);

                    Assert.Equal(new[] { "SSPNOTIFIER_ACTION:" + loggedAction }, logged);
                    Assert.Equal(exits, exited);
                }
            }
            finally
            {
                CoreEventSource.Log.UsageLogged -= onUsage;
            }
        }

        [Fact]
        public void SecondInstance_SeesTheFirst()
        {
            // Both use the same id: the first sees no other, and the second sees the first while
            // it is alive.
            using (var first = new SingleInstanceManager(Program.ApplicationId))
            using (var second = new SingleInstanceManager(Program.ApplicationId))
            {
                Assert.False(first.IsAnotherInstanceRunning);
                Assert.True(second.IsAnotherInstanceRunning);
            }
        }

        /// <summary>
        /// Overwrites the whole preferences file.
        /// </summary>
        private static void WritePreferences(string home, params string[] lines)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(PreferencesFile(home)));
            File.WriteAllLines(PreferencesFile(home), lines);
        }
    }
}
