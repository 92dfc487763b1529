using System;
using System.Net.Sockets;
using System.Threading.Tasks;
using NationalInstruments.Restricted.RemoteConfiguration;
using NationalInstruments.SystemConfiguration;
using Renci.SshNet;
using Renci.SshNet.Common;

namespace NationalInstruments.RemoteConfiguration
{
    /// <summary>
    /// Runs commands in the target's shell over SSH with a user name and password. Every failure to
    /// connect or run reaches the caller as a <see cref="SystemConfigurationException"/>.
    /// </summary>
    internal sealed class SshSession : Disposable, ISshSession
    {
        private const string FactoryDefaultUsername = "admin";
        private const string FactoryDefaultPassword = "";

        private readonly object _lock = new object();
        private readonly string _host;
        private string _username;
        private string _password;
        private SshClient _client;

        public SshSession(string host, string username, string password)
        {
            _host = host;
            _username = username;
            _password = password;
        }

        public void ReinitializeWithFactoryDefaults()
        {
            lock (_lock)
            {
                Disconnect();
                _username = FactoryDefaultUsername;
                _password = FactoryDefaultPassword;
            }
        }

        /// <summary>
        /// Connects once; later calls while connected return at once.
        /// </summary>
        public Task LoginAsync(int timeoutSeconds) => Task.Run(() => Run(() =>
        {
            lock (_lock)
            {
                if (_client != null && _client.IsConnected) return 0;
                Disconnect();
                var connectionInfo = new PasswordConnectionInfo(_host, _username, _password ?? string.Empty)
                {
                    Timeout = TimeSpan.FromSeconds(timeoutSeconds)
                };
                _client = new SshClient(connectionInfo);
                _client.Connect();
                return 0;
            }
        }));

        public Task<SshCommandResult> RunSshCommandAsync(string command, int timeoutSeconds, bool reportStandardOut, bool reportStandardError) =>
            Task.Run(() => Run(() =>
            {
                var client = _client ?? throw new SshConnectionException("Not logged in to the target.");
                using (var sshCommand = client.CreateCommand(command))
                {
                    sshCommand.CommandTimeout = TimeSpan.FromSeconds(timeoutSeconds);
                    sshCommand.Execute();
                    return new SshCommandResult(
                        sshCommand.ExitStatus,
                        reportStandardOut ? sshCommand.Result : null,
                        reportStandardError ? sshCommand.Error : null);
                }
            }));

        private static T Run<T>(Func<T> operation)
        {
            try
            {
                return operation();
            }
            catch (Exception e) when (e is SshException || e is SocketException || e is InvalidOperationException || e is ObjectDisposedException)
            {
                throw new SystemConfigurationException(e.Message, ErrorCode.SshFailed);
            }
        }

        private void Disconnect()
        {
            _client?.Dispose();
            _client = null;
        }

        protected override void DisposeManagedResources()
        {
            lock (_lock) Disconnect();
            base.DisposeManagedResources();
        }
    }
}
