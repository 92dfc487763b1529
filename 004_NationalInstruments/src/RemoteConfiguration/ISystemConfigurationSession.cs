using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NationalInstruments.SystemConfiguration;

namespace NationalInstruments.RemoteConfiguration
{
    /// <summary>
    /// Provides access to core configuration settings and operations for a remote target.
    /// </summary>
    public interface ISystemConfigurationSession : IDisposable
    {
        /// <summary>
        /// Gets the target's hostname.
        /// </summary>
        string Hostname { get; }

        /// <summary>
        /// Gets the target's IP address.
        /// </summary>
        string IpAddress { get; }

        /// <summary>
        /// Gets a value indicating whether or not the target supports legacy Package Manager 1.x/2014 installation.
        /// </summary>
        bool SupportsLegacyInstallation { get; }

        /// <summary>
        /// Gets the product name.
        /// </summary>
        string ProductName { get; }

        /// <summary>
        /// Gets the SoftwareFeedManager object which is used to query, add or modify targets feeds.
        /// </summary>
        ISoftwareFeedManager SoftwareFeedManager { get; }

        /// <summary>
        /// Gets the list of software components installed on the target.
        /// </summary>
        /// <returns>Installed software components.</returns>
        Task<IEnumerable<SoftwareComponent>> GetInstalledSoftwareComponentsAsync();

        /// <summary>
        /// Gets the list of available software/driver mappings for the target. The target compares these driver IDs to its connected hardware to produce a list of suggested components to install.
        /// </summary>
        /// <returns>List of available software/driver mappings.</returns>
        Task<IEnumerable<SoftwareComponent>> GetAvailableSoftwareComponentsAsync();

        /// <summary>
        /// Gets system imager images included in the target CEL repository.
        /// </summary>
        /// <returns>System image components.</returns>
        Task<IEnumerable<SoftwareComponent>> GetRepositorySystemImagesAsync();

        /// <summary>
        /// Gets the cached system image installed on the target.
        /// </summary>
        /// <returns>Installed system image.</returns>
        Task<SoftwareComponent> GetInstalledSystemImageAsync();

        /// <summary>
        /// Gets the software sets included in the target CEL repository
        /// </summary>
        /// <returns>Software sets available in the repository</returns>
        Task<IEnumerable<SoftwareComponent>> GetRepositoryLegacySoftwareSetsAsync();

        /// <summary>
        /// Gets the startup components from the repository
        /// </summary>
        /// <returns>List of startup components in the repository</returns>
        Task<IEnumerable<SoftwareComponent>> GetRepositoryLegacyStartupComponentsAsync();

        /// <summary>
        /// Refreshes the panel with installed software and computes what could be installed and uninstalled from the provided
        /// list of components.
        /// </summary>
        /// <param name="componentsToInstall">Components to install, such as from a user's selection.</param>
        /// <param name="componentIdsToUninstall">Component IDs to uninstall. Only components that exist in the currently installed list will actually be uninstalled.</param>
        /// <param name="autoSelectRecommends">True to recursively analyze recommended components and add them to the
        /// operations list.</param>
        /// <returns>Operation result indicating what can and cannot be installed and uninstalled.</returns>
        Task<SoftwareOperationResult> CanInstallUninstallComponentsAsync(IEnumerable<SoftwareComponent> componentsToInstall, string[] componentIdsToUninstall, bool autoSelectRecommends);

        /// <summary>
        /// Performs a formatting operation to install, uninstall, or do both.
        /// </summary>
        /// <param name="componentsToInstall">Components to install, such as from a user's selection.</param>
        /// <param name="componentIdsToUninstall">Component IDs to uninstall. Only components that exist in the currently installed list will actually be uninstalled.</param>
        /// <param name="autoSelectRecommends">True to recursively analyze recommended components and add them to the
        /// operations list.</param>
        /// <returns>None.</returns>
        Task InstallUninstallComponentsAsync(IEnumerable<SoftwareComponent> componentsToInstall, string[] componentIdsToUninstall, bool autoSelectRecommends);

        /// <summary>
        /// Performs an format operation to uninstall all on the target.
        /// </summary>
        /// <returns>None.</returns>
        Task UninstallAllAsync();

        /// <summary>
        /// Formats the target.
        /// </summary>
        /// <param name="networkSettings">Optional network settings to write to the target after it restarts.</param>
        /// <param name="systemImageId">The system image id to apply.</param>
        /// <param name="systemImageVersion">The system image version to apply.</param>
        /// <returns>None.</returns>
        Task FormatAsync(NetworkInterfaceSettings networkSettings, string systemImageId, string systemImageVersion);

        /// <summary>
        /// Formats the target, using the system image currently deployed on the target.
        /// </summary>
        /// <param name="networkSettings">Optional network settings to write to the target after it restarts.</param>
        /// <returns>None.</returns>
        Task FormatAsync(NetworkInterfaceSettings networkSettings);

        /// <summary>
        /// Event raised when the target responds with updates. Subscribers of this event must not block or latency will occur within product operations. All events are sent synchronously and serially on the same thread.
        /// </summary>
        event EventHandler<TargetEventArgs> OperationUpdateReceived;
    }
}
