// Stand-in for the native usage-data logger (NationalInstruments.UsageDataLogging). The native
// logging engine is not rebuilt: this keeps what it is initialized with; the events themselves go
// through CoreEventSource.
using System;

namespace NationalInstruments.UsageDataLogging
{
    public enum UsageDataLoggingMechanism
    {
        Automatic,
        Manual,
    }

    public sealed class NativeUsageDataLogging : IDisposable
    {
        public string ProductName { get; private set; }
        public string Version { get; private set; }
        public UsageDataLoggingMechanism Mechanism { get; private set; }

        public void Initialize(string productName, string componentName, string version, string language, string locale, UsageDataLoggingMechanism mechanism)
        {
            ProductName = productName;
            Version = version;
            Mechanism = mechanism;
        }

        public void Dispose()
        {
        }
    }
}
