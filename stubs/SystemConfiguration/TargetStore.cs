// Stand-in for the target device behind the system configuration API. The device is not rebuilt:
// each target keeps its state in a folder named after its address under the root that the
// SYSCFG_TARGETS_ROOT environment variable names (default: <temp>/syscfg-targets):
//   system   name=value lines: User, Password, Hostname, IpAddress, ProductName, OperatingSystem,
//            DeviceClass, ProductId, SystemImageId, SystemImageVersion
//   feeds    one feed a line: name<TAB>uri<TAB>enabled<TAB>trusted, in the target's order
//   software one installed component a line: id<TAB>version<TAB>title
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace NationalInstruments.SystemConfiguration
{
    internal sealed class TargetStore
    {
        public const string RootSetting = "SYSCFG_TARGETS_ROOT";

        private readonly string _folder;

        private TargetStore(string folder)
        {
            _folder = folder;
        }

        public static string Root =>
            Environment.GetEnvironmentVariable(RootSetting) ?? Path.Combine(Path.GetTempPath(), "syscfg-targets");

        public static TargetStore Open(string address)
        {
            var folder = Path.Combine(Root, address ?? string.Empty);
            if (string.IsNullOrEmpty(address) || address.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || !Directory.Exists(folder))
                throw new SystemConfigurationException($"No target was found at the address '{address}'.", ErrorCode.ResourceNotFound);
            return new TargetStore(folder);
        }

        public IDictionary<string, string> ReadProperties() =>
            ReadLines("system").Select(l => l.Split(new[] { '=' }, 2)).Where(p => p.Length == 2)
                .ToDictionary(p => p[0].Trim(), p => p[1].Trim(), StringComparer.OrdinalIgnoreCase);

        public IEnumerable<string[]> ReadRecords(string name) =>
            ReadLines(name).Where(l => l.Trim().Length > 0).Select(l => l.Split('\t')).ToList();

        /// <summary>
        /// Reads, edits and writes one record file under a lock that other processes honour too, so
        /// edits that arrive together are applied one after the other.
        /// </summary>
        public void EditRecords(string name, Action<List<string[]>> edit)
        {
            var path = Path.Combine(_folder, name);
            lock (string.Intern(path))
            {
                using (var lockFile = OpenLock(path + ".lock"))
                {
                    var records = ReadRecords(name).ToList();
                    edit(records);
                    File.WriteAllLines(path, records.Select(r => string.Join("\t", r)));
                }
            }
        }

        private static FileStream OpenLock(string path)
        {
            for (var attempt = 0; ; attempt++)
            {
                try
                {
                    return new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                }
                catch (IOException) when (attempt < 200)
                {
                    Thread.Sleep(25);
                }
            }
        }

        public static IEnumerable<string[]> ReadRepository(string repositoryLocation, string name) =>
            string.IsNullOrEmpty(repositoryLocation) || !Directory.Exists(repositoryLocation)
                ? Enumerable.Empty<string[]>()
                : new TargetStore(repositoryLocation).ReadRecords(name);

        private IEnumerable<string> ReadLines(string name)
        {
            var path = Path.Combine(_folder, name);
            return File.Exists(path) ? File.ReadAllLines(path) : Array.Empty<string>();
        }
    }
}
