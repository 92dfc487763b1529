using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace NationalInstruments.RemoteConfiguration.Software
{
    /// <summary>
    /// Provides a simpler interface to some system file system and process APIs.
    /// </summary>
    [SuppressMessage("Microsoft.Microsoft.CodeQuality.Analyzers", "Microsoft.Codequality.Analyzers.ApiDesignGuidelines.DeclareTypesInNamespace", Justification = "FalsePositive due to nested namespace.")]
    public interface ISystemUtilities : IDisposable
    {
        /// <summary>
        /// Gets the path to the IIS HTTP server executable.
        /// </summary>
        string WebServerExecutablePath { get; }

        /// <summary>
        /// Gets the local feed's root path.
        /// </summary>
        string LocalFeedsRootPath { get; }

        /// <summary>
        /// Gets the path where temporary files should be stored. The contents of this directory
        /// may be deleted without notice.
        /// </summary>
        string TemporaryDirectory { get; }

        /// <summary>
        /// Gets a list of all ports that are currently open.
        /// </summary>
        IEnumerable<int> PortsInUse { get; }

        /// <summary>
        /// Gets a value indicating whether the current user has administrative rights.
        /// </summary>
        bool UserHasAdministratorRights { get; }

        /// <summary>
        /// Checks whether or not a port is in use.
        /// </summary>
        /// <param name="port">The port number.</param>
        /// <returns>True if the port is already in use.</returns>
        bool IsPortInUse(int port);

        /// <summary>
        /// Checks whether or not a port is blocked by the firewall from external connections.
        /// </summary>
        /// <param name="port">The port number.</param>
        /// <returns>True if the port is blocked from external connections, false if it is externally accessible.</returns>
        bool IsPortBlocked(int port);

        /// <summary>
        /// Allows an incoming port on the firewall. Callers should check <see cref="IsPortBlocked"/> before calling this method since there is no easy way to determine if the port already exists without using different APIs.
        /// </summary>
        /// <param name="port">The port number to be allowed.</param>
        void AllowPortInFirewall(int port);

        /// <summary>
        /// Allows the specified port in the firewall from a process with administrative privileges.
        /// </summary>
        /// <param name="port">The port number to be allowed.</param>
        /// <returns>Return code.</returns>
        FeedHostReturnCode AllowPortInFirewallFromAdminProcess(int port);

        /// <summary>
        /// Reads the web server's port from the registry.
        /// </summary>
        /// <param name="hive">Registry hive to read port from.</param>
        /// <returns>Port written in registry, or null if none was written.</returns>
        int? ReadServerPortFromRegistry(RegistryHive hive);

        /// <summary>
        /// Writes the specified server port to the registry.
        /// </summary>
        /// <param name="hive">Registry hive to write port to.</param>
        /// <param name="port">Port number to write or delete the registry value.</param>
        void WriteServerPortToRegistry(RegistryHive hive, int port);

        /// <summary>
        /// Starts a new server process.
        /// </summary>
        /// <param name="configurationFilePath">Server configuration file path.</param>
        /// <param name="stopServerOnDispose">True to stop the server process when SystemUtilities is disposed, false otherwise.</param>
        /// <returns>PID of started process.</returns>
        int StartServerProcess(string configurationFilePath, bool stopServerOnDispose);

        /// <summary>
        /// Stops the server process started by StartServerProcess.
        /// </summary>
        /// <returns>True if it was running and now stopped, false if it was not running.</returns>
        bool StopServerProcess();

        /// <summary>
        /// Indicates whether or not a process is running.
        /// </summary>
        /// <param name="pid">Process identifier.</param>
        /// <returns>True if running, false otherwise.</returns>
        bool IsProcessRunning(int pid);

        /// <summary>
        /// Stops the specified process.
        /// </summary>
        /// <param name="pid">Process identifier.</param>
        void StopProcess(int pid);

        /// <summary>
        /// Obtains recursive file paths for all files in a directory and its subdirectories (if recursive is true)
        /// matching the provided search string.
        /// </summary>
        /// <param name="path">Path to search.</param>
        /// <param name="searchPattern">Search pattern specifying which files to include.</param>
        /// <returns>Paths to files found.</returns>
        IEnumerable<string> EnumerateFilesRecursive(string path, string searchPattern);
    }
}
