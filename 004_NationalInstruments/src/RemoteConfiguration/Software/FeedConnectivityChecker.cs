using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using NationalInstruments.SystemConfiguration;

namespace NationalInstruments.RemoteConfiguration.Software
{
    /// <summary>
    /// Used to test connectivity/accessibility between a target and a feed host.
    /// </summary>
    internal class FeedConnectivityChecker : IFeedConnectivityChecker
    {
        /// <summary>
        /// Error code reported when no routable host address for the target is found.
        /// </summary>
        private const int FindServerFailedErrorCode = -2147220305;

        /// <summary>
        /// <see cref="ISshSession"/> to use for running connectivity queries on the target.
        /// </summary>
        private readonly ISshSession _sshSession;

        /// <summary>
        /// The IP address of the target.
        /// </summary>
        private readonly string _targetAddress;

        /// <summary>
        /// Initializes a <see cref="FeedConnectivityChecker"/> with the specified parameters.
        /// </summary>
        /// <param name="ipAddress">The target's IP address.</param>
        /// <param name="sshSession"><see cref="ISshSession"/> to use when accessing a target.</param>
        public FeedConnectivityChecker(string ipAddress, ISshSession sshSession)
        {
            _targetAddress = ipAddress;
            _sshSession = sshSession;
        }

        public Task InitializeIfNeededAsync(int timeoutSeconds) => _sshSession.LoginAsync(timeoutSeconds);

        public async Task<bool> TestTargetAccessAsync(string feedUri, int timeoutSeconds)
        {
            var packagesUri = $"{feedUri.TrimEnd('/')}/Packages";
            // -f makes curl exit non-zero on an HTTP error and -I sends only a HEAD request. Each
            // ' becomes '\'' so the URI stays one quoted shell argument.
            var fullQueryCommand = $"curl -LIsf -m {timeoutSeconds} '{packagesUri.Replace("'", "'\\''")}'";
            // The SSH timeout is one second longer so curl's own -m limit ends first and gives a
            // non-zero exit code.
            var result = await _sshSession.RunSshCommandAsync(fullQueryCommand, timeoutSeconds + 1, false, false);
            return result.ExitCode == 0;
        }

        public async Task<bool> TestHostAccessAsync(HttpClient httpClient, string feedUri, CancellationToken cancellationToken)
        {
            // Only the headers are awaited, so no body is downloaded. Only status 200 counts as
            // reachable.
            using (var response = await httpClient.GetAsync(feedUri, HttpCompletionOption.ResponseHeadersRead, cancellationToken))
            {
                return response.StatusCode == System.Net.HttpStatusCode.OK;
            }
        }

        public string FindRoutableHostAddressForTarget()
        {
            var result = NativeMethods.mxrcIsOnSameSubnetAsHost(_targetAddress, out var ip);

            // A negative result is passed on as the error code. A non-negative result with no
            // address uses the "no server found" code.
            return result >= 0 && !string.IsNullOrEmpty(ip)
                ? ip
                : throw new SystemConfigurationException(null, (ErrorCode)(result < 0 ? result : FindServerFailedErrorCode));
        }
    }
}
