/*
 * Converts products and timestamps to and from strings for preference storage. A product becomes
 * three semicolon-joined fields: the writing application's version, the expiration in round-trip
 * format, and the single-seat flag. Reading refuses records whose version is newer than the
 * running application's. Timestamps use the "o" format with the invariant culture, and a timestamp
 * that cannot be parsed yields null instead of throwing. A product's preference key is a fixed
 * prefix plus the text StringUtilities.GetSHA512Hash returns for the serial number and a fixed
 * salt.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using NationalInstruments.SspNotifier.Data;

namespace NationalInstruments.SspNotifier
{
    internal static class SerializationHelper
    {
        private static readonly CultureInfo ParseCulture = CultureInfo.InvariantCulture;
        private const string ProductPersistenceKeyPrefix = "Product-";
        private const string ProductPersistenceKeySalt = "National Instruments.";

        public static string Serialize(this Product product, Version applicationVersion)
        {
            return ProductSerializationHelper.Serialize(product, applicationVersion);
        }

        // This method returns null for products this version of the software is too outdated to understand, to avoid crashes.
        public static Product DeserializeToProduct(string serialNumber, string productString, Version applicationVersion)
        {
            return ProductSerializationHelper.Deserialize(serialNumber, productString, applicationVersion);
        }

        /// <summary>
        /// AggressiveInlining is only a hint to the JIT compiler; it does not change the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static string GetProductPersistenceKey(string serialNumber)
        {
            return ProductPersistenceKeyPrefix + StringUtilities.GetSHA512Hash(serialNumber, ProductPersistenceKeySalt);
        }

        public static string Serialize(this DateTimeOffset value)
        {
            // The round-trip "o" format keeps full precision and the offset, so
            // DeserializeToDateTimeOffset reads back the same instant and offset.
            return value.ToString("o", ParseCulture);
        }

        // This method returns null when the parse fails, to avoid crashes.
        public static DateTimeOffset? DeserializeToDateTimeOffset(this string dateTimeOffsetString)
        {
            // A null or empty string fails TryParse and yields null; with None, an offset written
            // in the text is kept.
            if (!DateTimeOffset.TryParse(dateTimeOffsetString, ParseCulture, DateTimeStyles.None, out var result))
            {
                return null;
            }
            return result;
        }

        // This class is split out to make it easy to change serialization methods if necessary, perhaps in the face of performance bottlenecks.
        private static class ProductSerializationHelper
        {
            // ReSharper disable once InconsistentNaming
            private const int VersionIndex = 0;
            private const int SspExpirationIndex = 1;
            private const int IsSingleSeatIndex = 2;
            private const string SerializedFieldSeparator = ";";
            private static readonly string[] SerializedFieldSeparatorArray = new[] { SerializedFieldSeparator };

            public static string Serialize(Product product, Version applicationVersion)
            {
                var sspExpirationString = SerializationHelper.Serialize(product.SspExpiration);
                var isSingleSeatString = product.IsSingleSeat.ToString(ParseCulture);
                // string.Join writes the version's text first, then the expiration, then "True" or
                // "False".
                return string.Join(SerializedFieldSeparator, applicationVersion, sspExpirationString, isSingleSeatString);
            }

            public static Product Deserialize(string serialNumber, string productString, Version applicationVersion)
            {
                // None keeps empty fields so the fixed indices stay aligned; a record with fewer
                // than three fields makes the indexing below throw.
                string[] productFields = productString.Split(SerializedFieldSeparatorArray, StringSplitOptions.None);
                // Equal or older versions are read; a newer version returns null. Version text
                // that cannot be parsed makes the Version constructor throw.
                if (ParseVersion(productFields) <= applicationVersion)
                {
                    var sspExpiration = ParseSspExpiration(productFields);
                    bool isSingleSeat = ParseIsSingleSeat(productFields);
                    return new Product(serialNumber, sspExpiration, isSingleSeat);
                }
                return null;
            }

            private static Version ParseVersion(string[] serializedProductFields)
            {
                return new Version(serializedProductFields[VersionIndex]);
            }

            private static DateTimeOffset ParseSspExpiration(string[] serializedProductFields)
            {
                // An expiration that cannot be parsed is read as DateTimeOffset.MinValue instead
                // of failing the whole record.
                return serializedProductFields[SspExpirationIndex].DeserializeToDateTimeOffset() ?? DateTimeOffset.MinValue;
            }

            private static bool ParseIsSingleSeat(string[] serializedProductFields)
            {
                // Any text other than "True" or "False" (in any letter case) reads as false.
                return bool.TryParse(serializedProductFields[IsSingleSeatIndex], out var isSingleSeat) && isSingleSeat;
            }
        }
    }
}
