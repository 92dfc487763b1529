using System.Collections.Generic;
using NationalInstruments.SystemConfiguration;

namespace NationalInstruments.RemoteConfiguration
{
    /// <summary>
    /// What an install and uninstall would do on the target, as the target worked it out.
    /// </summary>
    public class SoftwareOperationResult
    {
        public SoftwareOperationResult(bool success, IReadOnlyList<SoftwareComponent> componentsToInstall,
            IReadOnlyList<SoftwareComponent> componentsToUninstall, DependencyCollection brokenDependencies)
        {
            Success = success;
            ComponentsToInstall = componentsToInstall;
            ComponentsToUninstall = componentsToUninstall;
            BrokenDependencies = brokenDependencies;
        }

        public bool Success { get; }

        public IReadOnlyList<SoftwareComponent> ComponentsToInstall { get; }

        public IReadOnlyList<SoftwareComponent> ComponentsToUninstall { get; }

        public DependencyCollection BrokenDependencies { get; }
    }
}
