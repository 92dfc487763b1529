/*
 * Wraps a remote system configuration session in async methods that query, install, uninstall and
 * format software on a target. Each query runs the blocking session call on the thread pool
 * through RunSoftwareQueryAsync, which copies the results into a list and then disposes the native
 * collection. Repository queries need the device class, operating system and product id. These
 * come from a SystemResource that is fetched on first use and then cached for every later query. A
 * native event registration is made when the first OperationUpdateReceived handler is added and
 * dropped when the last one is removed, and disposing this object disposes the underlying session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NationalInstruments.Restricted.RemoteConfiguration;
using NationalInstruments.Restricted.SystemConfiguration;
using NationalInstruments.SystemConfiguration;

namespace NationalInstruments.RemoteConfiguration
{
    using SystemConfiguration = NationalInstruments.SystemConfiguration.SystemConfiguration;

    public class SystemConfigurationSession : Disposable, ISystemConfigurationSession
    {
        /// <summary>
        /// 240 * 1000 gives 240000 ms, four minutes, used both for a plain format and for the
        /// restart that follows it.
        /// </summary>
        private const int PlainFormatDiskTimeoutMilliseconds = 240 * 1000;
        /// <summary>
        /// 420 * 1000 gives 420000 ms, seven minutes, for a format that also installs a system
        /// image.
        /// </summary>
        private const int FormatWithImageTimeoutMilliseconds = 420 * 1000;

        private readonly SystemConfiguration _session;
        private SystemResource _systemResource;
        private ISoftwareFeedManager _feedManager;
        /// <summary>
        /// Holds the delegate passed to native registration so it stays referenced while native
        /// code may still call it; a non-null value also marks that the registration is active.
        /// </summary>
        private NativeMethods.EventNotificationCallback _eventCallback;
        private EventHandler<TargetEventArgs> _operationUpdateReceived;

        public SystemConfigurationSession(string systemAddress, string username, string password)
        {
            _session = new SystemConfiguration(systemAddress, username, password);
        }

        /// <summary>
        /// Explicit conversion of the session to its native handle, which the event registration
        /// calls need.
        /// </summary>
        public IntPtr SessionHandle => (IntPtr)_session;

        /// <summary>
        /// Reading this or IpAddress triggers the one-time SystemResource fetch if it has not
        /// happened yet.
        /// </summary>
        public string Hostname => SystemResource.Hostname;

        public string IpAddress => SystemResource.TcpIpv4Address;

        public string ProductName
        {
            get
            {
                // The resource fetch is inside the try too, so a SystemConfigurationException from
                // either the fetch or the property read gives an empty name; other exceptions
                // still propagate.
                try
                {
                    return SystemResource.ProductName;
                }
                catch (SystemConfigurationException)
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Returns false only for an NI-Linux x64 PXI system; for example, NI-Linux x64 with a
        /// device class of "cRIO" passes the first check, fails the second and returns true.
        /// </summary>
        public bool SupportsLegacyInstallation
        {
            get
            {
                if (SystemResource.OperatingSystem != "NI-Linux x64")
                {
                    return true;
                }

                if (SystemResource.DeviceClass != "PXI")
                {
                    return true;
                }

                return false;
            }
        }

        public ISoftwareFeedManager SoftwareFeedManager
        {
            get
            {
                // Created lazily on first access and then reused, sharing this object's session.
                if (_feedManager == null)
                {
                    _feedManager = new SoftwareFeedManager(_session);
                }
                return _feedManager;
            }
        }

        private SystemResource SystemResource
        {
            get
            {
                // Cached after the first call and never refreshed, even after a format or restart.
                if (_systemResource == null)
                {
                    _systemResource = _session.GetSystemResource();
                }
                return _systemResource;
            }
        }

        /// <summary>
        /// Lists everything the session reports as available, with the AllComponents filter rather
        /// than a type restriction.
        /// </summary>
        public Task<IEnumerable<SoftwareComponent>> GetAvailableSoftwareComponentsAsync()
        {
            return RunSoftwareQueryAsync(() => _session.GetAvailableSoftwareComponents(ComponentTypeFilter.AllComponents));
        }

        public Task<IEnumerable<SoftwareComponent>> GetInstalledSoftwareComponentsAsync()
        {
            return RunSoftwareQueryAsync(() => _session.GetInstalledSoftwareComponents());
        }

        public Task<IEnumerable<SoftwareComponent>> GetRepositorySystemImagesAsync()
        {
            return RunSoftwareQueryAsync(() => SystemConfiguration.GetRepositoryBaseSystemImages(
                _session.RepositoryLocation,
                SystemResource.DeviceClass,
                SystemResource.OperatingSystem,
                SystemResource.ProductId));
        }

        public Task<SoftwareComponent> GetInstalledSystemImageAsync()
        {
            return Task.Run(() =>
            {
                using (var set = _session.GetInstalledSoftwareSet(true))
                {
                    // A null set yields a null task result rather than a component; the set is
                    // disposed after conversion either way.
                    return (set == null) ? null : ConvertSetToComponent(set);
                }
            });
        }

        public async Task<IEnumerable<SoftwareComponent>> GetRepositoryLegacySoftwareSetsAsync()
        {
            // The helper disposes the set collection after copying it to a list, but the
            // individual sets are still live and are disposed one by one below.
            var sets = await RunSoftwareQueryAsync(() => SystemConfiguration.GetRepositorySoftwareSets(
                _session.RepositoryLocation,
                SystemResource.DeviceClass,
                SystemResource.OperatingSystem,
                SystemResource.ProductId));
            // Each set is converted once and then disposed; the components are copies that outlive it.
            return sets.Select(set => { using (set) return ConvertSetToComponent(set); }).ToList();
        }

        public Task<IEnumerable<SoftwareComponent>> GetRepositoryLegacyStartupComponentsAsync()
        {
            return RunSoftwareQueryAsync(() => SystemConfiguration.GetRepositorySoftwareComponents(
                _session.RepositoryLocation,
                SystemResource.DeviceClass,
                SystemResource.OperatingSystem,
                SystemResource.ProductId,
                ComponentTypeFilter.StartupComponentsOnly));
        }

        private SoftwareComponent ConvertSetToComponent(SoftwareSet set)
        {
            return new SoftwareComponent(set.Id, set.Version, set.Title, set.ComponentType, set.DetailedDescription);
        }

        /// <summary>
        /// These two overloads only fix the generic type arguments, so callers can pass a lambda
        /// without naming the types.
        /// </summary>
        private Task<IEnumerable<SoftwareComponent>> RunSoftwareQueryAsync(Func<SoftwareComponentCollection> operation)
        {
            return RunSoftwareQueryAsync<SoftwareComponent, SoftwareComponentCollection>(operation);
        }

        private Task<IEnumerable<SoftwareSet>> RunSoftwareQueryAsync(Func<SoftwareSetCollection> operation)
        {
            return RunSoftwareQueryAsync<SoftwareSet, SoftwareSetCollection>(operation);
        }

        private async Task<IEnumerable<TType>> RunSoftwareQueryAsync<TType, TCollection>(Func<TCollection> operation)
            where TCollection : IDisposable, ICollection<TType>
        {
            // The blocking call runs on the thread pool, and ToList copies the items before the
            // using block disposes the collection, so callers never hold the disposed collection.
            using (var collection = await Task.Run(operation))
            {
                return collection.ToList();
            }
        }

        public async Task<SoftwareOperationResult> CanInstallUninstallComponentsAsync(
            IEnumerable<SoftwareComponent> componentsToInstall,
            string[] componentIdsToUninstall,
            bool autoSelectRecommends)
        {
            // Declared outside the try so the finally can dispose whatever the native call
            // assigned, even if a later step throws.
            SoftwareComponentCollection allComponentsToInstall = null;
            SoftwareComponentCollection allComponentsToUninstall = null;
            try
            {
                DependencyCollection brokenDependencies = null;
                bool success;
                // The install collection stays alive until the awaited check completes, because
                // the native call reads it on another thread.
                using (var installCollection = CreateSoftwareComponentCollection(componentsToInstall))
                {
                    // The out parameters are captured locals assigned inside the lambda, so their
                    // values are visible here once the await returns.
                    success = await Task.Run(() =>
                        RestrictedSoftwareOperations.CanInstallUninstallComponents(_session,
                                                                                   true,
                                                                                   autoSelectRecommends,
                                                                                   installCollection,
                                                                                   componentIdsToUninstall,
                                                                                   out allComponentsToInstall,
                                                                                   out allComponentsToUninstall,
                                                                                   out brokenDependencies));
                }

                // Lists are copied before the finally disposes the collections; a null collection
                // yields a null list.
                return new SoftwareOperationResult(
                    success,
                    allComponentsToInstall?.ToList(),
                    allComponentsToUninstall?.ToList(),
                    brokenDependencies);
            }
            finally
            {
                allComponentsToInstall?.Dispose();
                allComponentsToUninstall?.Dispose();
            }
        }

        public async Task InstallUninstallComponentsAsync(
            IEnumerable<SoftwareComponent> componentsToInstall,
            string[] componentIdsToUninstall,
            bool autoSelectRecommends)
        {
            // The same lifetime rule as in the check applies: the collection is disposed only
            // after the install task finishes.
            using (var installCollection = CreateSoftwareComponentCollection(componentsToInstall))
            {
                await Task.Run(() => _session.InstallUninstallComponents(
                    installCollection,
                    componentIdsToUninstall,
                    true,
                    true,
                    autoSelectRecommends));
            }
        }

        public Task UninstallAllAsync()
        {
            return Task.Run(() => _session.UninstallAll(true));
        }

        private static SoftwareComponentCollection CreateSoftwareComponentCollection(
            IEnumerable<SoftwareComponent> componentsToInstall)
        {
            // Empty input gives an empty collection; each entry carries the component's own
            // version with ExactVersion selection.
            SoftwareComponentCollection installCollection = new SoftwareComponentCollection();
            foreach (SoftwareComponent item in componentsToInstall)
            {
                installCollection.Add(item.Id, item.Version, VersionSelectionMode.ExactVersion);
            }

            return installCollection;
        }

        public Task FormatAsync(NetworkInterfaceSettings networkSettings, string systemImageId, string systemImageVersion)
        {
            return Task.Run(() =>
            {
                // Uses the longer image timeout because this format also installs the given image.
                _session.Format(networkSettings,
                    FileSystemMode.Standard,
                    systemImageId,
                    systemImageVersion,
                    FormatWithImageTimeoutMilliseconds,
                    true);
            });
        }

        public Task FormatAsync(NetworkInterfaceSettings networkSettings)
        {
            return Task.Run(() =>
            {
                // This format takes no image arguments and uses the shorter timeout, and the same
                // value is reused for the restart below.
                _session.Format(true,
                                networkSettings,
                                FileSystemMode.Standard,
                                PlainFormatDiskTimeoutMilliseconds,
                                false);

                // The format by default assigns the target an IP address, however we can't connect to the target because we can't be sure that 
                // the assigned IP address is in the same subnet as the target's reserved address. For this reason we restart the target to 
                // give it another chance to get the reserved address. This will only affect the launcher OS.
                _session.Restart(true, PlainFormatDiskTimeoutMilliseconds);
            });
        }

        public event EventHandler<TargetEventArgs> OperationUpdateReceived
        {
            add
            {
                // Native registration happens once, on the first subscriber; later subscribers
                // only join the managed delegate.
                if (_eventCallback == null)
                {
                    _eventCallback = EventCallback;
                    NativeMethods.NISysCfgRegisterEventNotification(SessionHandle, _eventCallback, IntPtr.Zero);
                }

                _operationUpdateReceived += value;
            }

            remove
            {
                _operationUpdateReceived -= value;
                // Unregisters only when no handlers remain and a registration exists, so removing
                // a handler that was never attached makes no native call.
                if (_operationUpdateReceived == null && _eventCallback != null)
                {
                    NativeMethods.NISysCfgUnregisterEventNotification(SessionHandle);
                    _eventCallback = null;
                }
            }
        }

        /// <summary>
        /// Native code invokes this; the raw int is cast to TargetEventType without a range check,
        /// and all the other values are forwarded unchanged.
        /// </summary>
        private void EventCallback(IntPtr sessionHandle, int targetEventType, int numericData, string stringData, IntPtr userData)
        {
            var eventArgs = new TargetEventArgs(sessionHandle, (TargetEventType)targetEventType, numericData, stringData, userData);
            // The null-conditional invoke covers a callback that arrives after the last handler
            // has been removed.
            _operationUpdateReceived?.Invoke(this, eventArgs);
        }

        protected override void DisposeManagedResources()
        {
            // The session is disposed before the base cleanup runs; the cached resource and the
            // feed manager are left as they are.
            _session.Dispose();
            base.DisposeManagedResources();
        }
    }
}
