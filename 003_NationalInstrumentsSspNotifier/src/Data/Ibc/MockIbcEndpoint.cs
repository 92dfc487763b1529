/*
 * Serves canned installed-product JSON from an in-memory table, so product lookups can run without
 * network access. Tests fill the table through the indexer, often with strings built by
 * CreateTestResponseData.
 */
using NationalInstruments.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace NationalInstruments.SspNotifier.Data.Ibc
{
    internal class MockIbcEndpoint : IIbcEndpoint
    {
        private readonly Dictionary<string, string> _responseData = new Dictionary<string, string>();

        public string this[string serialNumber]
        {
            // Reading a serial number that was never set throws KeyNotFoundException, so each
            // serial number a test queries must be stored first.
            get { return _responseData[serialNumber]; }
            set { _responseData[serialNumber] = value; }
        }

        // This is a poor man's equivalent of the mocking framework.
        public virtual Task<string> GetInstalledProductAsync(string serialNumber)
        {
            // Being virtual, this method lets a subclass change the response for a test; the base
            // version wraps the stored string in an already completed task.
            return Task.FromResult(this[serialNumber]);
        }

        public static string CreateTestResponseData(string serialNumber, string seatType, DateTimeOffset? sspExpirationDate)
        {
            // With no expiration date the contracts array is left empty, so the parser finds no
            // Standard Service Program contract and falls back to DateTimeOffset.MinValue.
            string serviceContractBlock = sspExpirationDate.HasValue
                ? "{ \"serviceEndDate\": \"" + FormatAsUniversalSortableDateTimeString(sspExpirationDate.Value.ToUniversalTime()) +
                    "\", \"serviceProgramName\": \"Standard Service Program\" }"
                : string.Empty;

            string? responseData = "\r\n{\r\n    \"serialNumber\": \"" + serialNumber + "\",\r\n    \"partNumber\": \"778810-35\",\r\n    \"seatType\": \"" + seatType + "\",\r\n    \"entitledVersion\": \"17.0\",\r\n    \"activeStartDate\": \"2009-02-19T06:00:00.000Z\",\r\n    \"serviceContracts\": { \"data\": [ " + serviceContractBlock + " ] },\r\n    \"softwareLicenses\": { \"data\": [ ] }\r\n}";

            return responseData;
        }

        /// <summary>
        /// Uses the universal sortable pattern (yyyy-MM-dd HH:mm:ssZ); the caller passes a UTC
        /// value, so the Z suffix matches the time that DateTimeOffset.Parse reads back.
        /// </summary>
        private static string FormatAsUniversalSortableDateTimeString(DateTimeOffset dateTimeOffset)
            => dateTimeOffset.ToString(DateTimeFormatInfo.InvariantInfo.UniversalSortableDateTimePattern, CultureInfo.InvariantCulture);
    }
}
