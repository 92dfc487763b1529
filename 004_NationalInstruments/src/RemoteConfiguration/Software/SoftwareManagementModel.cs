using System.Linq;
using System.Threading.Tasks;
using NationalInstruments.Restricted.RemoteConfiguration;

namespace NationalInstruments.RemoteConfiguration.Software
{
    /// <summary>
    /// The software side of one target: its configuration session, its shell and the offline feed
    /// model that hosts feeds for it from this computer.
    /// </summary>
    public class SoftwareManagementModel : Disposable
    {
        private readonly ISystemConfigurationSession _session;
        private readonly ISshSession _sshSession;
        private readonly IFeedHost _feedHost;
        private OfflineFeedModel _offlineFeedModel;

        internal SoftwareManagementModel(ISystemConfigurationSession session, ISshSession sshSession, IFeedHost feedHost)
        {
            _session = session;
            _sshSession = sshSession;
            _feedHost = feedHost;
        }

        /// <summary>
        /// Connects to the target; an unknown target or a wrong password throws here.
        /// </summary>
        public static SoftwareManagementModel ForSystemAtAddress(string systemAddress, string username, string password)
        {
            var session = new SystemConfigurationSession(systemAddress, username, password);
            return new SoftwareManagementModel(session, new SshSession(session.IpAddress, username, password), new FeedHost());
        }

        /// <summary>
        /// Created on first use, so that stopping a server needs no initialization.
        /// </summary>
        public OfflineFeedModel OfflineFeedModel =>
            _offlineFeedModel ?? (_offlineFeedModel = new OfflineFeedModel(
                new FeedAccessor(_session.SoftwareFeedManager, new FeedConnectivityChecker(_session.IpAddress, _sshSession)),
                _feedHost));

        /// <summary>
        /// Reads what the target runs: its system image version picks the local feeds version folder
        /// (major.minor, e.g. 20.5), and its installed programming environment picks the one
        /// programming environment feed it may use.
        /// </summary>
        public async Task InitializeAsync()
        {
            var systemImage = await _session.GetInstalledSystemImageAsync();
            var installed = await _session.GetInstalledSoftwareComponentsAsync();
            _feedHost.CurrentProgrammingEnvironmentFeedName = installed.Select(c => c.Id).FirstOrDefault(ProgrammingEnvironment.IsProgrammingEnvironmentFeed);
            _feedHost.LocalFeedsVersion = systemImage == null ? null : string.Join(".", systemImage.Version.Split('.').Take(2));
        }

        protected override void DisposeManagedResources()
        {
            if (_offlineFeedModel != null) _offlineFeedModel.Dispose();
            else _feedHost.Dispose();
            _sshSession.Dispose();
            _session.Dispose();
            base.DisposeManagedResources();
        }
    }
}
