using System.Threading.Tasks;

namespace NationalInstruments.RemoteConfiguration.Software
{
    /// <summary>
    /// Interface for objects that can test requests for online feed constraint files.
    /// </summary>
    public interface IFeedConnectivityChecker
    {
        /// <summary>
        /// Initializes connectivity checker if not initialized.
        /// </summary>
        Task InitializeIfNeededAsync(int timeoutSeconds);

        /// <summary>
        /// Tests whether the target can read a particular HTTP URL.
        /// </summary>
        /// <param name="feedUri">URI to be read.</param>
        /// <param name="timeoutSeconds">Timeout for the operation.</param>
        /// <returns>True if the target can open the specified URL.</returns>
        Task<bool> TestTargetAccessAsync(string feedUri, int timeoutSeconds);

        /// <summary>
        /// Uses the host to check whether the host can read a particular HTTP URI.
        /// </summary>
        /// <param name="httpClient">Http Client.</param>
        /// <param name="feedUri">URI being accessed.</param>
        /// <param name="cancellationToken">Cancellation token for this asynchronous operation.</param>
        /// <returns>True if the host can open the specified URI, false otherwise.</returns>
        Task<bool> TestHostAccessAsync(System.Net.Http.HttpClient httpClient, string feedUri, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Finds a routable host address.
        /// </summary>
        /// <returns>Routable host address.</returns>
        string FindRoutableHostAddressForTarget();
    }
}
