// Stand-in for the licence manager's client (NationalInstruments.LicenseManagement and
// NationalInstruments.Licensing). The licence manager is not rebuilt: no supported version is ever
// installed here and the client refuses to run.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace NationalInstruments.LicenseManagement
{
    public struct Version
    {
        public int Major { get; set; }
        public int Minor { get; set; }
    }

    public sealed class SerialNumberInfo
    {
        public SerialNumberInfo(string productName, Version version, string serialNumber)
        {
            ProductName = productName;
            Version = version;
            SerialNumber = serialNumber;
        }

        public string ProductName { get; }
        public Version Version { get; }
        public string SerialNumber { get; }
    }

    public sealed class Client
    {
        public Client(CultureInfo culture)
        {
            throw new NotSupportedException("No licence manager is installed.");
        }

        public IEnumerable<SerialNumberInfo> GetAllSerialNumberInfo()
        {
            throw new NotSupportedException("No licence manager is installed.");
        }
    }
}

namespace NationalInstruments.Licensing
{
    public static class NILicenseManagerSupportVerifier
    {
        public static bool IsSupportedVersionInstalled(System.Version minimumVersion) => false;
    }
}
