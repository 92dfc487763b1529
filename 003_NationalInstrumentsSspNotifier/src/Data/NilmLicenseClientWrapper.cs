using NationalInstruments.LicenseManagement;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace NationalInstruments.SspNotifier.Data
{
    /// <summary>
    /// Wrapper around the license manager classes that retrieve the serial number list.
    /// </summary>
    internal class NilmLicenseClientWrapper : ILicenseClientWrapper
    {
        private readonly Client _client = new Client(CultureInfo.CurrentCulture);

        /// <summary>
        /// Each read queries the license manager again.
        /// </summary>
        public IEnumerable<SerialNumberInfo> AllSerialNumberInfo => _client.GetAllSerialNumberInfo();

        /// <summary>
        /// Older versions lack Client.GetAllSerialNumberInfo. The tray context checks this before
        /// creating the wrapper.
        /// </summary>
        public static readonly System.Version MinimumRequiredNilmVersion = new System.Version("4.4.0"); // For Client.GetAllSerialNumberInfo
    }
}
