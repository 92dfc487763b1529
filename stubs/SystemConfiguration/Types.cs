// Stand-in for the value types, collections, enums and exception of the system configuration API.
using System;
using System.Collections.Generic;
using System.Linq;

namespace NationalInstruments.SystemConfiguration
{
    /// <summary>The target's system properties, read from its "system" file.</summary>
    public class SystemResource
    {
        private readonly IDictionary<string, string> _properties;

        internal SystemResource(IDictionary<string, string> properties)
        {
            _properties = properties;
        }

        public string Hostname => Get(nameof(Hostname));
        public string TcpIpv4Address => Get("IpAddress");
        public string ProductName => Get(nameof(ProductName));
        public string OperatingSystem => Get(nameof(OperatingSystem));
        public string DeviceClass => Get(nameof(DeviceClass));
        public int ProductId => int.TryParse(Get(nameof(ProductId)), out var id) ? id : 0;

        private string Get(string name) => _properties.TryGetValue(name, out var value) ? value : string.Empty;
    }

    /// <summary>A feed of the target; two feeds are equal when all their values are.</summary>
    public class SoftwareFeed : IEquatable<SoftwareFeed>
    {
        public SoftwareFeed(string name, string uri, bool isEnabled, bool isTrusted)
        {
            Name = name;
            Uri = uri;
            IsEnabled = isEnabled;
            IsTrusted = isTrusted;
        }

        public string Name { get; }
        public string Uri { get; }
        public bool IsEnabled { get; }
        public bool IsTrusted { get; }

        public bool Equals(SoftwareFeed other) =>
            other != null && Name == other.Name && Uri == other.Uri && IsEnabled == other.IsEnabled && IsTrusted == other.IsTrusted;

        public override bool Equals(object obj) => Equals(obj as SoftwareFeed);

        public override int GetHashCode() => (Name ?? string.Empty).GetHashCode() ^ (Uri ?? string.Empty).GetHashCode() ^ (IsEnabled ? 1 : 2) ^ (IsTrusted ? 4 : 8);

        public override string ToString() => $"{Name} {Uri} {(IsEnabled ? "enabled" : "disabled")}";
    }

    public class SoftwareComponent
    {
        public SoftwareComponent(string id, string version, string title, ComponentType componentType, string detailedDescription)
        {
            Id = id;
            Version = version;
            Title = title;
            ComponentType = componentType;
            DetailedDescription = detailedDescription;
        }

        public string Id { get; }
        public string Version { get; }
        public string Title { get; }
        public ComponentType ComponentType { get; }
        public string DetailedDescription { get; }
    }

    public class SoftwareSet : SoftwareComponent, IDisposable
    {
        public SoftwareSet(string id, string version, string title, ComponentType componentType, string detailedDescription)
            : base(id, version, title, componentType, detailedDescription)
        {
        }

        public void Dispose()
        {
        }
    }

    public class SoftwareComponentCollection : List<SoftwareComponent>, IDisposable
    {
        /// <summary>Adds a component by id at the version asked for.</summary>
        public void Add(string id, string version, VersionSelectionMode mode) =>
            Add(new SoftwareComponent(id, version, id, ComponentType.Standard, string.Empty));

        public void Dispose()
        {
        }
    }

    public class SoftwareSetCollection : List<SoftwareSet>, IDisposable
    {
        public void Dispose()
        {
        }
    }

    /// <summary>Dependencies that an install or uninstall would break, one description each.</summary>
    public class DependencyCollection : List<string>
    {
    }

    public class NetworkInterfaceSettings
    {
    }

    public enum ComponentType
    {
        Standard,
        Startup,
        SoftwareSet,
        SystemImage
    }

    public enum ComponentTypeFilter
    {
        AllComponents,
        StartupComponentsOnly
    }

    public enum VersionSelectionMode
    {
        ExactVersion
    }

    public enum FileSystemMode
    {
        Standard
    }

    /// <summary>Error codes of the stand-in; the exception carries them as its HResult.</summary>
    public enum ErrorCode
    {
        ResourceNotFound = unchecked((int)0x80040401),
        LoginFailed = unchecked((int)0x80040402),
        FeedNotFound = unchecked((int)0x80040403),
        FeedAlreadyExists = unchecked((int)0x80040404),
        SshFailed = unchecked((int)0x80040405)
    }

    [Serializable]
    public class SystemConfigurationException : Exception
    {
        public SystemConfigurationException(string message, ErrorCode errorCode)
            : base(message ?? $"The system configuration operation failed with error {(int)errorCode}.")
        {
            ErrorCode = errorCode;
            HResult = (int)errorCode;
        }

        public ErrorCode ErrorCode { get; }
    }
}

namespace NationalInstruments.Restricted.SystemConfiguration
{
    using NationalInstruments.SystemConfiguration;
    using SystemConfiguration = NationalInstruments.SystemConfiguration.SystemConfiguration;

    public static class RestrictedSoftwareOperations
    {
        /// <summary>
        /// Works out what an install and uninstall would do: the components asked for, and those of
        /// the ids asked for that are installed. The stand-in knows no dependencies, so nothing
        /// breaks.
        /// </summary>
        public static bool CanInstallUninstallComponents(SystemConfiguration session, bool autoSelectDependencies, bool autoSelectRecommends,
            SoftwareComponentCollection componentsToInstall, string[] componentIdsToUninstall,
            out SoftwareComponentCollection allComponentsToInstall, out SoftwareComponentCollection allComponentsToUninstall,
            out DependencyCollection brokenDependencies)
        {
            allComponentsToInstall = new SoftwareComponentCollection();
            allComponentsToInstall.AddRange(componentsToInstall);
            allComponentsToUninstall = new SoftwareComponentCollection();
            using (var installed = session.GetInstalledSoftwareComponents())
                allComponentsToUninstall.AddRange(installed.Where(c => (componentIdsToUninstall ?? new string[0]).Contains(c.Id)));
            brokenDependencies = new DependencyCollection();
            return true;
        }
    }
}
