/*
 * Supplies license serial number records, which SerialNumberProvider reduces to a distinct set of
 * serial strings.
 */
using NationalInstruments.LicenseManagement;
using System.Collections.Generic;

namespace NationalInstruments.SspNotifier.Data
{
    internal interface ILicenseClientWrapper
    {
        IEnumerable<SerialNumberInfo> AllSerialNumberInfo { get; }
    }
}
