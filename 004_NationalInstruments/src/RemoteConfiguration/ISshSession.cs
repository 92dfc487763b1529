using System;
using System.Threading.Tasks;

namespace NationalInstruments.RemoteConfiguration
{
    /// <summary>
    /// Remote target authentication utility directed at just SSH.
    /// </summary>
    public interface ISshSession : IDisposable
    {
        /// <summary>
        /// Re-initializes SSH with factory-default unauthenticated credentials.
        /// </summary>
        void ReinitializeWithFactoryDefaults();

        /// <summary>
        /// Starts the SSH session and authenticates with the default credentials.
        /// </summary>
        /// <param name="timeoutSeconds">Timeout in seconds for login operations.</param>
        /// <return>Login task.</return>
        Task LoginAsync(int timeoutSeconds);

        /// <summary>
        /// Runs an SSH command asynchronously.
        /// </summary>
        /// <param name="command">Command to be executed on the target.</param>
        /// <param name="timeoutSeconds">Timeout, in seconds.</param>
        /// <param name="reportStandardOut">True if standard out should be reported, false otherwise.</param>
        /// <param name="reportStandardError">True if standard error should be reported, false otherwise.</param>
        /// <returns>SSH command task.</returns>
        Task<SshCommandResult> RunSshCommandAsync(string command, int timeoutSeconds, bool reportStandardOut, bool reportStandardError);
    }
}
