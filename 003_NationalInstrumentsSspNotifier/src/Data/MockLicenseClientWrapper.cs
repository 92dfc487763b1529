/*
 * License client used for testing; it serves a fixed list of serial-number infos with no product
 * name and a default version. It either takes explicit serial numbers or generates count numbers
 * of the form serial-base-generation-index from a base string.
 */
using NationalInstruments.LicenseManagement;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Globalization;
using System.Linq;

namespace NationalInstruments.SspNotifier.Data
{
    internal class MockLicenseClientWrapper : ILicenseClientWrapper
    {
        private readonly string _serialNumberBase;
        private ImmutableArray<SerialNumberInfo> _serialNumberInfos;
        /// <summary>
        /// Starts at -1 so that the first generated batch is generation 0.
        /// </summary>
        private int _generation = -1;

        public MockLicenseClientWrapper(int count)
            : this(count, "default")
        {
        }

        public MockLicenseClientWrapper(int count, string serialNumberBase)
        {
            _serialNumberBase = serialNumberBase;
            ReplaceAll(count);
        }

        public MockLicenseClientWrapper(params string[] serialNumbers)
        {
            _serialNumberInfos = CreateInfoFromSerialNumbers(serialNumbers);
        }

        public virtual IEnumerable<SerialNumberInfo> AllSerialNumberInfo => _serialNumberInfos;

        public static string SerialNumberBaseFromTime(DateTimeOffset dateTime)
        {
            // Formats with the invariant culture, so the base text does not depend on the
            // machine's locale.
            return dateTime.ToString("yyyy.MM.dd.hh.mm.ss", CultureInfo.InvariantCulture);
        }

        private void ReplaceAll(int count)
        {
            _generation++;
            _serialNumberInfos = 
                CreateInfoFromSerialNumbers(
                    CreateMockSerialNumbers(
                        _serialNumberBase, count, _generation));
        }

        /// <summary>
        /// Parses the text after the last dash, so a base that contains dashes still works:
        /// serial-default-0-1 gives 1. Throws a FormatException when that text is not an integer.
        /// </summary>
        public static int GetIndexFromMockSerialNumber(string serialNumber)
        {
            var dashPosition = serialNumber.LastIndexOf('-');
            return int.Parse(serialNumber.Substring(dashPosition + 1), CultureInfo.InvariantCulture);
        }

        private static ImmutableArray<SerialNumberInfo> CreateInfoFromSerialNumbers(string[] serialNumbers)
        {
            return serialNumbers.Select(
                serialNumber => new SerialNumberInfo(null, default(LicenseManagement.Version), serialNumber))
                .ToImmutableArray();
        }

        private static string[] CreateMockSerialNumbers(string serialNumberBase, int count, int generation)
        {
            var result = new string[count];
            for (int i = 0; i < count; i++)
            {
                // Example: base default, count 2 and generation 0 give serial-default-0-0 and
                // serial-default-0-1.
                result[i] = string.Format("serial-{0}-{1}-{2}", serialNumberBase, generation, i);
            }

            return result;
        }
    }
}
