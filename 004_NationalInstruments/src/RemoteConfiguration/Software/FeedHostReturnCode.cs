namespace NationalInstruments.RemoteConfiguration.Software
{
    /// <summary>
    /// Specifies errors that can occur when running the feed host.
    /// </summary>
    public enum FeedHostReturnCode
    {
        /// <summary>
        /// Operation succeeded.
        /// </summary>
        Success = 0,

        /// <summary>
        /// Miscellaneous failure.
        /// </summary>
        MiscellaneousFailure = -1,

        /// <summary>
        /// WebDav server feature not installed.
        /// </summary>
        WebServerNotInstalled = -2,

        /// <summary>
        /// WebDav server not running.
        /// </summary>
        WebServerNotRunning = -3,

        /// <summary>
        /// WebDav server already running
        /// </summary>
        WebServerAlreadyRunning = -4,

        /// <summary>
        /// Command line argument has invalid format.
        /// </summary>
        InvalidFeedUriFormat = -5,

        /// <summary>
        /// Requested port is in use.
        /// </summary>
        PortInUse = -6,

        /// <summary>
        /// Requested port is blocked.
        /// </summary>
        PortBlocked = -7,

        /// <summary>
        /// Must be an administrator to perform the requested operation.
        /// </summary>
        RequiresAdministrator = -8,

        /// <summary>
        /// Invalid command line format.
        /// </summary>
        InvalidCommandLineFormat = -9,

        /// <summary>
        /// Unable to create server process.
        /// </summary>
        UnableToStartWebServer = -10,

        /// <summary>
        /// Unable to open port in firewall.
        /// </summary>
        UnableToAllowPortInFirewall = -11,

        /// <summary>
        /// Unable to find unused TCP port to host the web server on.
        /// </summary>
        UnableToFindUnusedPort = -12,

        /// <summary>
        /// Feed operation not supported due to feed version. E.g. when feed is from obsolete ARM Linux 2018 version.
        /// </summary>
        FeedOperationNotSupported = -13,

        /// <summary>
        /// Only a subset of feeds are accessible.
        /// </summary>
        NotAllFeedsAccessible = -14
    }
}
