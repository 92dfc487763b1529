using System.Collections.Immutable;
using System.Linq;

namespace NationalInstruments.SspNotifier.Data
{
    /// <summary>
    /// This class is designed to be immutable, but the collection of serial numbers
    /// can change from time to time.
    /// </summary>
    internal class SerialNumberProvider
    {
        private readonly ILicenseClientWrapper _licenseClientWrapper;

        public SerialNumberProvider(ILicenseClientWrapper licenseClientWrapper) =>
            _licenseClientWrapper = licenseClientWrapper;

        /// <summary>
        /// Recomputed on every access. The HashSet collapses duplicate serial numbers, and the
        /// result follows hash-set order, not source order.
        /// </summary>
        public ImmutableArray<string> SerialNumbers =>
        ImmutableArray.CreateRange(new System.Collections.Generic.HashSet<string>
            (_licenseClientWrapper.AllSerialNumberInfo.Select(i => i.SerialNumber)));
    }
}
