using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.Win32;
using NationalInstruments.Restricted.RemoteConfiguration;

namespace NationalInstruments.RemoteConfiguration.Software
{
    /// <summary>
    /// Running state is read from the pid file rather than kept in memory, so a server started by
    /// an earlier instance is still detected and can be stopped.
    /// </summary>
    public class FeedHost : Disposable, IFeedHost
    {
        private const string ConfigurationTemplateKey = "NationalInstruments.RemoteConfiguration.conf.confTemplate.conf";
        private const string DomainTemplateKey = "NationalInstruments.RemoteConfiguration.conf.domainTemplate.conf";

        private const string WebServerConfigTempFolder = "MAX Web Server";
        private const string PidFileName = "httpd.pid";
        private const string ConfigurationFileName = "generated.conf";
        private const string PackagesFileName = "Packages";

        /// <summary>
        /// Lower bound of the port search; only even ports from here up to MaxRecommendedPort are
        /// considered.
        /// </summary>
        private const int DefaultRecommendedPort = 9100;
        private const int MaxEvenRegisteredPort = 49150;
        private const int WaitForServerStartupDelay = 500;

        private readonly ISystemUtilities _systemUtilities;
        /// <summary>
        /// A remote feed URI matching this pattern may be served from the local repository instead
        /// of being proxied.
        /// </summary>
        private static readonly Regex _niFeedUriPattern = new Regex("http://.*\\.(?:ni|natinst).com/");

        private string _localRepositoryVersion;
        /// <summary>
        /// Empty until LocalFeedsVersion is set. Holds directories relative to the local feeds
        /// root, e.g. C:\feeds\21.0\main\Packages under root C:\feeds gives \21.0\main.
        /// </summary>
        private IReadOnlyCollection<string> _localRepositoryVersionedFeedPaths = Array.Empty<string>();

        public int MinRecommendedPort { get; set; } = DefaultRecommendedPort;

        public int MaxRecommendedPort { get; set; } = MaxEvenRegisteredPort;

        public FeedHost()
            : this(new SystemUtilities())
        {
        }

        public FeedHost(ISystemUtilities systemUtilities)
        {
            _systemUtilities = systemUtilities;
        }

        /// <summary>
        /// Each read creates the configuration folder if it is absent, so callers can write to the
        /// path directly.
        /// </summary>
        public string PidFilePath => Path.Combine(CreateWebServerConfigPath(), PidFileName);

        public string ConfigurationFilePath => Path.Combine(CreateWebServerConfigPath(), ConfigurationFileName);

        public string LocalFeedsVersion
        {
            get => _localRepositoryVersion;
            set
            {
                // Must be assigned before the scan, which reads LocalFeedsVersion to build the
                // search directory.
                _localRepositoryVersion = value;
                // Repository version is expected to change only once and the filesystem is not expected to change while we are hosting.
                _localRepositoryVersionedFeedPaths = FindLocalRepositoryVersionedFeedPaths();
            }
        }

        public string CurrentProgrammingEnvironmentFeedName { get; set; }

        public bool IsWebServerInstalled => !string.IsNullOrEmpty(_systemUtilities.WebServerExecutablePath);

        /// <summary>
        /// A pid file left behind by a process that has exited reads as not running.
        /// </summary>
        public bool IsWebServerRunning => TryGetPidFromFile(out int pid) && _systemUtilities.IsProcessRunning(pid);

        // Reads httpd pid from pid file. Returns `false` if pid file contents couldn't be read or don't point to valid process.
        private bool TryGetPidFromFile(out int pid)
        {
            // Stays 0 when the file is missing, unreadable or not a number.
            pid = 0;
            try
            {
                return File.Exists(PidFilePath) && int.TryParse(File.ReadAllText(PidFilePath), out pid);
            }
            catch (IOException)
            {
                return false;
            }
        }

        // Port and feed uris must already be validated before calling this.
        public async Task StartServerAsync(IPEndPoint serverAddress, IEnumerable<string> remoteFeedUris, bool allowAccessToLocalFeeds, bool isInteractive)
        {
            // Preconditions are checked before any side effect, so a failure here leaves no
            // firewall rule, registry entry or config file behind.
            if (!IsWebServerInstalled)
            {
                throw new FeedHostException(FeedHostReturnCode.WebServerNotInstalled);
            }

            if (IsWebServerRunning)
            {
                throw new FeedHostException(FeedHostReturnCode.WebServerAlreadyRunning);
            }

            // Firewall and registry changes come before the config is written, so a port problem
            // aborts the start before the process is launched.
            EnsurePortNotRestricted(serverAddress.Port, isInteractive);
            GenerateConfigFile(serverAddress, remoteFeedUris, allowAccessToLocalFeeds);

            int pid;
            try
            {
                pid = _systemUtilities.StartServerProcess(ConfigurationFilePath, isInteractive);
            }
            catch (Win32Exception)
            {
                throw new FeedHostException(FeedHostReturnCode.UnableToStartWebServer);
            }

            // Wait for server to bring up.
            // Check that PID file exists and contents matches process id returned by StartProcess.
            while (!TryGetPidFromFile(out int processIdFromPidFile) || processIdFromPidFile != pid)
            {
                // Polls every 500 ms while the process runs. It completes only once the pid file
                // names the process just started, so a file holding some other pid is not taken as
                // success; a process that exits before writing it failed to start.
                if (!_systemUtilities.IsProcessRunning(pid))
                {
                    throw new FeedHostException(FeedHostReturnCode.UnableToStartWebServer);
                }

                await Task.Delay(WaitForServerStartupDelay);
            }
        }

        private void EnsurePortNotRestricted(int port, bool isInteractive)
        {
            if (_systemUtilities.IsPortInUse(port))
            {
                throw new FeedHostException(FeedHostReturnCode.PortInUse);
            }

            AllowPortInFirewallAsAdmin(port, isInteractive);
            // Remembered per user so FindRecommendedPort offers the same port next time.
            _systemUtilities.WriteServerPortToRegistry(RegistryHive.CurrentUser, port);
        }

        private void GenerateConfigFile(IPEndPoint socketAddress, IEnumerable<string> remoteFeedUris, bool allowAccessToLocalFeeds)
        {
            // %FeedsDir% becomes empty when local feeds are off, which drops the Define line from
            // the configuration.
            string confFileText = GetEmbeddedResource(ConfigurationTemplateKey)
                .Replace("%IP%", socketAddress.Address.ToString())
                .Replace("%Port%", socketAddress.Port.ToString())
                .Replace("%FeedsDir%", GenerateDefineFeedsDirectoryLine(allowAccessToLocalFeeds))
                .Replace("%Domains%", GenerateDomainsSection(remoteFeedUris))
                .Replace("%PIDFile%", PidFilePath);

            File.WriteAllText(ConfigurationFilePath, confFileText);
        }

        private string GenerateDefineFeedsDirectoryLine(bool allowAccessToLocalFeeds)
        {
            // Apache configuration paths take forward slashes, e.g. C:\feeds becomes C:/feeds.
            string feedsDirectory = _systemUtilities.LocalFeedsRootPath?.Replace(Path.DirectorySeparatorChar, '/');

            // Handle cases where the directory is not set or shouldn't be added in the configuration.
            if (!allowAccessToLocalFeeds || string.IsNullOrEmpty(feedsDirectory))
            {
                return string.Empty;
            }

            return $@"Define FEEDS_DIR ""{feedsDirectory}""";
        }

        private string GetEmbeddedResource(string resourceKey)
        {
            using Stream eStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceKey);
            using StreamReader reader = new StreamReader(eStream);

            return reader.ReadToEnd();
        }

        /// <summary>
        /// Emits one domain template block per distinct domain, joined by newlines. An empty feed
        /// list yields an empty section.
        /// </summary>
        private string GenerateDomainsSection(IEnumerable<string> remoteFeedUris)
        {
            string domainTemplate = GetEmbeddedResource(DomainTemplateKey);

            // Get distinct domains.
            var domains = remoteFeedUris
                .Select(GetDomainFromFeed)
                .Distinct()
                .Select(domain => domainTemplate.Replace("%Domain%", domain));

            return string.Join(Environment.NewLine, domains);
        }

        private static string GetDomainFromFeed(string feed)
        {
            var match = Regex.Match(feed, "//[^/]+/([^/]+)/");
            if (!match.Success)
            {
                throw new FeedHostException(FeedHostReturnCode.InvalidFeedUriFormat);
            }

            return match.Groups[1].Value;
        }

        public void StopServer()
        {
            // The pid-file fallback is used only when the normal stop reports failure. The pid
            // file is deleted either way so IsWebServerRunning turns false. File.Delete does
            // nothing if the file is already gone.
            if (!_systemUtilities.StopServerProcess() && TryGetPidFromFile(out int pid))
            {
                _systemUtilities.StopProcess(pid);
            }

            File.Delete(PidFilePath);
        }

        /// <exception cref="Exception"><see cref="UnusedPortNotFoundException"/> was thrown because an unused port could not be found.</exception>
        public int FindRecommendedPort()
        {
            // Prefer port that was previously set up to bypass restrictions.
            int? registryPort = _systemUtilities.ReadServerPortFromRegistry(RegistryHive.CurrentUser) ??
                                _systemUtilities.ReadServerPortFromRegistry(RegistryHive.LocalMachine);

            // A stored port is returned as is, without checking the range or whether it is free
            // now. The current user's value wins over the machine-wide one written after a
            // firewall change.
            if (registryPort != null)
            {
                return registryPort.Value;
            }

            int recommendedPort = FindAvailablePort();

            // FindAvailablePort can step past the range when every even port in it is taken, e.g.
            // all evens from 9100 through 49150 in use gives 49152.
            if(recommendedPort < MinRecommendedPort || recommendedPort > MaxRecommendedPort)
            {
                throw new UnusedPortNotFoundException(FeedHostReturnCode.UnableToFindUnusedPort, MinRecommendedPort, MaxRecommendedPort);
            }

            return recommendedPort;
        }

        /// <exception cref="Exception"><see cref="PortRestrictions"/> could not be determined.</exception>
        public PortRestrictions GetPortStatus(int port) =>
            (_systemUtilities.IsPortInUse(port) ? PortRestrictions.InUse : PortRestrictions.None) |
            (_systemUtilities.IsPortBlocked(port) ? PortRestrictions.Blocked : PortRestrictions.None);

        /// <exception cref="Exception"><see cref="FeedHostException"/> was thrown because port could not be allowed in the firewall.</exception>
        public void AllowPortInFirewallAsAdmin(int port, bool allowNewProcess)
        {
            try
            {
                // A port that is not blocked needs no admin rights, and nothing is recorded for
                // it.
                if (!_systemUtilities.IsPortBlocked(port))
                {
                    return;
                }

                // Allow it now if current process has admin rights.
                if (_systemUtilities.UserHasAdministratorRights)
                {
                    _systemUtilities.AllowPortInFirewall(port);
                    // The machine-wide record lets FindRecommendedPort for other users reuse the
                    // port that was opened.
                    _systemUtilities.WriteServerPortToRegistry(RegistryHive.LocalMachine, port);
                }
                // Try to use process with admin rights. Maybe a startup process is running as admin already.
                else if (allowNewProcess)
                {
                    var returnCode = _systemUtilities.AllowPortInFirewallFromAdminProcess(port);
                    if (returnCode != FeedHostReturnCode.Success)
                    {
                        throw new FeedHostException(returnCode);
                    }
                }
                else
                {
                    // Admin rights are required.
                    throw new FeedHostException(FeedHostReturnCode.UnableToAllowPortInFirewall);
                }
            }
            catch (Win32Exception)
            {
                throw new FeedHostException(FeedHostReturnCode.UnableToAllowPortInFirewall);
            }
            catch (UnauthorizedAccessException)
            {
                throw new FeedHostException(FeedHostReturnCode.RequiresAdministrator);
            }

            // Throw an exception if we could not allow the port for some other reason.
            if (_systemUtilities.IsPortBlocked(port))
            {
                throw new FeedHostException(FeedHostReturnCode.UnableToAllowPortInFirewall);
            }
        }

        /// <exception cref="Exception"><see cref="UriFormatException"/> was thrown, one of the generated uris were invalid.</exception>
        public IEnumerable<string> GenerateLocalRepositoryFeedUris(IPEndPoint serverAddress)
        {
            var feedUriBase = new Uri($"http://{serverAddress}");
            return _localRepositoryVersionedFeedPaths.Where(ShouldIncludeFeed).Select(d => new Uri(feedUriBase, d).ToString()).ToList();
        }

        private bool ShouldIncludeFeed(string feedSubdirectory)
        {
            // A programming environment feed is kept only if it is the current one; all other
            // feeds are kept.
            string feedName = Path.GetFileName(feedSubdirectory);
            // Only include current programming environment feeds in the returned list.
            return feedName == CurrentProgrammingEnvironmentFeedName || !ProgrammingEnvironment.IsProgrammingEnvironmentFeed(feedName);
        }

        public IEnumerable<string> GenerateProxyFeedUris(IPEndPoint serverAddress, IEnumerable<string> feedUris) =>
            feedUris.Select(x => Regex.Replace(x, "http://", $"http://{serverAddress}/"));

        /// <summary>
        /// True for any matching URI once the repository holds at least one feed; the particular
        /// feed path is not checked.
        /// </summary>
        public bool DoesFeedUriExistInLocalRepository(string feedUri) =>
            _niFeedUriPattern.IsMatch(feedUri) && _localRepositoryVersionedFeedPaths.Any();

        private IReadOnlyCollection<string> FindLocalRepositoryVersionedFeedPaths()
        {
            try
            {
                string localFeedsRootPath = _systemUtilities.LocalFeedsRootPath;
                // With no root or no version set, the result is an empty list.
                if (!string.IsNullOrEmpty(localFeedsRootPath) && !string.IsNullOrEmpty(LocalFeedsVersion))
                {
                    string searchDirectory = Path.Combine(localFeedsRootPath, LocalFeedsVersion);
                    return _systemUtilities.EnumerateFilesRecursive(searchDirectory, PackagesFileName).Select(p => GetRelativeDirectory(localFeedsRootPath, p)).ToList();
                }
            }

            // We don't want to fail starting the web server just because we cannot find a listing of local repository feeds.
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            catch (System.Security.SecurityException)
            {
            }

            return Array.Empty<string>();
        }

        private string GetRelativeDirectory(string localFeedsRootPath, string packageFilePath)
        {
            // This ArgumentException is not among the types caught by the caller, so it propagates
            // out of the LocalFeedsVersion setter.
            if (!packageFilePath.StartsWith(localFeedsRootPath))
            {
                throw new ArgumentException(nameof(packageFilePath));
            }
            return Path.GetDirectoryName(packageFilePath).Substring(localFeedsRootPath.Length);
        }

        private string CreateWebServerConfigPath()
        {
            string temporaryDirectoryPath = Path.Combine(_systemUtilities.TemporaryDirectory, WebServerConfigTempFolder);
            Directory.CreateDirectory(temporaryDirectoryPath);

            return temporaryDirectoryPath;
        }

        private int FindAvailablePort()
        {
            // Find all active TCP ports.
            var usedPorts = new HashSet<int>(_systemUtilities.PortsInUse.Where(x => x >= MinRecommendedPort && x <= MaxRecommendedPort && IsEven(x)));

            // Find first port that is not used.
            int port = MinRecommendedPort;
            while (usedPorts.Contains(port))
            {
                // May end above MaxRecommendedPort; FindRecommendedPort rejects that result.
                port += 2;
            }

            return port;
        }

        private static bool IsEven(int number)
        {
            return number % 2 == 0;
        }

        protected override void DisposeManagedResources()
        {
            // The utilities instance is disposed here even when it was passed into the
            // constructor.
            _systemUtilities.Dispose();
            base.DisposeManagedResources();
        }
    }
}
