// Stand-in for the system configuration API that the remote configuration code calls: a session
// with one target, read from and written to the target's folder (see TargetStore.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace NationalInstruments.SystemConfiguration
{
    public class SystemConfiguration : IDisposable
    {
        private static int _lastHandle;
        private readonly TargetStore _target;
        private readonly IntPtr _handle;

        /// <summary>
        /// Opens a session with the target at the address; an unknown address or a wrong user name
        /// or password is refused.
        /// </summary>
        public SystemConfiguration(string address, string username, string password)
        {
            _target = TargetStore.Open(address);
            var properties = _target.ReadProperties();
            if (!properties.TryGetValue("User", out var user)) user = "admin";
            if (!properties.TryGetValue("Password", out var expected)) expected = string.Empty;
            if (username != user || (password ?? string.Empty) != expected)
                throw new SystemConfigurationException($"Logging in to the target at '{address}' failed: the user name or password is wrong.", ErrorCode.LoginFailed);
            _handle = (IntPtr)Interlocked.Increment(ref _lastHandle);
        }

        public static explicit operator IntPtr(SystemConfiguration session) => session._handle;

        public string RepositoryLocation => Property("RepositoryLocation");

        public SystemResource GetSystemResource() => new SystemResource(_target.ReadProperties());

        public SoftwareComponentCollection GetInstalledSoftwareComponents() => ReadComponents(_target.ReadRecords("software"));

        public SoftwareComponentCollection GetAvailableSoftwareComponents(ComponentTypeFilter filter) =>
            ReadComponents(_target.ReadRecords("available"));

        public SoftwareSet GetInstalledSoftwareSet(bool includeStartupComponents)
        {
            var id = Property("SystemImageId");
            return string.IsNullOrEmpty(id) ? null : new SoftwareSet(id, Property("SystemImageVersion"), id, ComponentType.SystemImage, string.Empty);
        }

        /// <summary>
        /// The repository is a folder of record files like the target's; the device filters are not
        /// applied.
        /// </summary>
        public static SoftwareComponentCollection GetRepositoryBaseSystemImages(string repositoryLocation, string deviceClass, string operatingSystem, int productId) =>
            ReadComponents(TargetStore.ReadRepository(repositoryLocation, "images"));

        public static SoftwareSetCollection GetRepositorySoftwareSets(string repositoryLocation, string deviceClass, string operatingSystem, int productId)
        {
            var sets = new SoftwareSetCollection();
            sets.AddRange(ReadComponents(TargetStore.ReadRepository(repositoryLocation, "sets"))
                .Select(c => new SoftwareSet(c.Id, c.Version, c.Title, ComponentType.SoftwareSet, c.DetailedDescription)));
            return sets;
        }

        public static SoftwareComponentCollection GetRepositorySoftwareComponents(string repositoryLocation, string deviceClass, string operatingSystem, int productId, ComponentTypeFilter filter) =>
            ReadComponents(TargetStore.ReadRepository(repositoryLocation, "startup"));

        public void InstallUninstallComponents(SoftwareComponentCollection componentsToInstall, string[] componentIdsToUninstall, bool autoRestart, bool autoSelectDependencies, bool autoSelectRecommends)
        {
            _target.EditRecords("software", records =>
            {
                records.RemoveAll(r => (componentIdsToUninstall ?? Array.Empty<string>()).Contains(r[0]) || componentsToInstall.Any(c => c.Id == r[0]));
                records.AddRange(componentsToInstall.Select(c => new[] { c.Id, c.Version, c.Title ?? c.Id }));
            });
        }

        public void UninstallAll(bool autoRestart) => _target.EditRecords("software", records => records.Clear());

        /// <summary>
        /// Formatting leaves the target with no installed software; the stand-in keeps its system
        /// image record and network settings.
        /// </summary>
        public void Format(NetworkInterfaceSettings networkSettings, FileSystemMode fileSystem, string systemImageId, string systemImageVersion, int timeoutMilliseconds, bool autoRestart) =>
            UninstallAll(autoRestart);

        public void Format(bool forceSafeMode, NetworkInterfaceSettings networkSettings, FileSystemMode fileSystem, int timeoutMilliseconds, bool autoRestart) =>
            UninstallAll(autoRestart);

        /// <summary>The stand-in target is back at once.</summary>
        public void Restart(bool waitForRestartToFinish, int timeoutMilliseconds)
        {
        }

        public IEnumerable<SoftwareFeed> GetSoftwareFeeds() =>
            _target.ReadRecords("feeds").Select(r => new SoftwareFeed(r[0], r[1], bool.Parse(r[2]), bool.Parse(r[3]))).ToList();

        public void AddSoftwareFeed(SoftwareFeed feed) =>
            EditFeeds(feeds =>
            {
                if (feeds.Any(f => f[0] == feed.Name)) throw FeedError(feed.Name, "already exists", ErrorCode.FeedAlreadyExists);
                feeds.Add(ToRecord(feed));
            });

        public void ModifySoftwareFeed(string existingName, SoftwareFeed feed) =>
            EditFeeds(feeds =>
            {
                var index = IndexOf(feeds, existingName);
                if (feed.Name != existingName && feeds.Any(f => f[0] == feed.Name)) throw FeedError(feed.Name, "already exists", ErrorCode.FeedAlreadyExists);
                feeds[index] = ToRecord(feed);
            });

        public void RemoveSoftwareFeed(string name) => EditFeeds(feeds => feeds.RemoveAt(IndexOf(feeds, name)));

        public void EnableSoftwareFeed(string name, bool enabled) =>
            EditFeeds(feeds => feeds[IndexOf(feeds, name)][2] = enabled.ToString());

        public void Dispose()
        {
        }

        private void EditFeeds(Action<List<string[]>> edit) => _target.EditRecords("feeds", edit);

        private static int IndexOf(List<string[]> feeds, string name)
        {
            var index = feeds.FindIndex(f => f[0] == name);
            return index >= 0 ? index : throw FeedError(name, "does not exist", ErrorCode.FeedNotFound);
        }

        private static SystemConfigurationException FeedError(string name, string what, ErrorCode code) =>
            new SystemConfigurationException($"The software feed '{name}' {what} on the target.", code);

        private static string[] ToRecord(SoftwareFeed feed) =>
            new[] { feed.Name, feed.Uri, feed.IsEnabled.ToString(), feed.IsTrusted.ToString() };

        private static SoftwareComponentCollection ReadComponents(IEnumerable<string[]> records)
        {
            var components = new SoftwareComponentCollection();
            components.AddRange(records.Select(r => new SoftwareComponent(r[0], r.ElementAtOrDefault(1) ?? string.Empty, r.ElementAtOrDefault(2) ?? r[0], ComponentType.Standard, string.Empty)));
            return components;
        }

        private string Property(string name) => _target.ReadProperties().TryGetValue(name, out var value) ? value : string.Empty;
    }
}
