using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net;
using System.Diagnostics.CodeAnalysis;

namespace NationalInstruments.RemoteConfiguration.Software
{
    /// <summary>
    /// Interface for object that provides helper methods for host-side web server.
    /// </summary>
    [SuppressMessage("Microsoft.Microsoft.CodeQuality.Analyzers", "Microsoft.Codequality.Analyzers.ApiDesignGuidelines.DeclareTypesInNamespace", Justification = "FalsePositive due to nested namespace.")]
    public interface IFeedHost : IDisposable
    {
        /// <summary>
        /// Gets or sets a version number attached to H:\local-feeds\ directory.
        /// Used crash recovery.
        /// </summary>
        string LocalFeedsVersion { get; set; }

        /// <summary>
        /// Gets or sets current programming environment feed name.
        /// </summary>
        string CurrentProgrammingEnvironmentFeedName { get; set; }

        /// <summary>
        /// Gets or sets the minimum recommended TCP port to host a web server on.
        /// </summary>
        int MinRecommendedPort { get; set; }

        /// <summary>
        /// Gets or sets the maximum recommended TCP port to host a web server on.
        /// </summary>
        int MaxRecommendedPort { get; set; }

        /// <summary>
        /// Gets a value indicating whether or not the WebDav feature is installed.
        /// </summary>
        bool IsWebServerInstalled { get; }

        /// <summary>
        /// Gets a value indicating whether or not the HTTP server is running.
        /// </summary>
        bool IsWebServerRunning { get; }

        /// <summary>
        /// Starts the web server on the specified endpoint.
        /// </summary>
        /// <param name="serverAddress">The endpoint, including port and IP address, to host the server on.</param>
        /// <param name="remoteFeedUris">List of remote feed URIs that may optionally be cached.</param>
        /// <param name="allowAccessToLocalRepositoryFeeds">True to provide access to the local feed repository, false otherwise. </param>
        /// <param name="isInteractive">True if user could be prompted for input such as certificate accept yes/no, false otherwise.</param>
        /// <returns>Task representing the start of the server.</returns>
        Task StartServerAsync(IPEndPoint serverAddress, IEnumerable<string> remoteFeedUris, bool allowAccessToLocalRepositoryFeeds, bool isInteractive);

        /// <summary>
        /// Stops the host-side web server.
        /// </summary>
        void StopServer();

        /// <summary>
        /// Returns a recommended port to host the web server on.
        /// </summary>
        /// <returns>Recommended port.</returns>
        int FindRecommendedPort();

        /// <summary>
        /// Computes any restrictions for the port.
        /// </summary>
        /// <param name="port">Specified port to check status of.</param>
        /// <returns>Flags specifying any restrictions for the specified port.</returns>
        PortRestrictions GetPortStatus(int port);

        /// <summary>
        /// Opens a port in the Windows Firewall, asking the user for elevation to do so if necessary.
        /// </summary>
        /// <param name="port">Port on host to open, if necessary.</param>
        /// <param name="allowNewProcess">True to allow this method to launch a new 
        /// process to perform the administrative operations. The caller must restart the 
        /// operation if it is required by the system.</param>
        void AllowPortInFirewallAsAdmin(int port, bool allowNewProcess);

        /// <summary>
        /// Generates local repository feed uris from the specified endpoint.
        /// </summary>
        /// <param name="serverAddress">The endpoint, including port and IP address, to host the server on.</param>
        /// <returns>List of feed uris.</returns>
        IEnumerable<string> GenerateLocalRepositoryFeedUris(IPEndPoint serverAddress);

        /// <summary>
        /// Generates proxy feed uris from the specifed endpoint and given feed uris.
        /// </summary>
        /// <param name="serverAddress">The endpoint, including port and IP address, to host the server on.</param>
        /// <param name="feedUris">List of online feed uris.</param>
        /// <returns>List of feed uris.</returns>
        IEnumerable<string> GenerateProxyFeedUris(IPEndPoint serverAddress, IEnumerable<string> feedUris);

        /// <summary>
        /// Checks whether or not the feed exists in the local feed repository.
        /// </summary>
        /// <param name="feedUri">The feed URI.</param>
        /// <returns>True if the local repository contains this feed.</returns>
        bool DoesFeedUriExistInLocalRepository(string feedUri);
    }
}
