/*
 * Turns command-line options into typed values (locales, dates and product lists) and builds an
 * expiration-info provider backed by mock license and endpoint objects. Every public getter
 * returns null when its option is absent. When the option is present but cannot be parsed, the
 * getter shows an error dialog, which is skipped in test code, and then throws FormatException. A
 * date is tried first as a number of days relative to the captured _now, and then as an absolute
 * date assumed to be UTC. Relative dates and the default serial-number base share that one _now,
 * so every value from one helper uses the same reference time.
 */
using System;
using System.Collections.Immutable;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using NationalInstruments.Core;
using NationalInstruments.SspNotifier.Data;
using NationalInstruments.SspNotifier.Data.Ibc;

namespace NationalInstruments.SspNotifier
{
    /// <summary>
    /// Encapsulates argument-parsing business logic for the application.
    /// </summary>
    internal sealed class CommandLineHelper
    {
        /// <summary>
        /// The invariant culture makes number and date parsing independent of regional settings, so
        /// "1.5" always means one and a half days.
        /// </summary>
        private static readonly CultureInfo ParseCulture = CultureInfo.InvariantCulture;
        private static readonly char[] ProductSeparator = {','};
        private const string ValidDateExplanation =
            @"Date values are a relative number of days (""4"" means 4 days from now; ""3-"" means three days ago), or any .NET-parsable date (e.g. ""2018-03-19"" or ""2018-03-19 11:30"").";
        private readonly CommandLineArguments _arguments;
        /// <summary>
        /// Captured once in the constructor; every relative date is offset from this instant, not
        /// from the moment it is parsed.
        /// </summary>
        private readonly DateTimeOffset _now;

        /// <summary>
        /// Both parameters are optional so a caller can inject arguments and a fixed clock;
        /// otherwise the process's own command line and the current UTC time are used.
        /// </summary>
        public CommandLineHelper(CommandLineArguments arguments = null, DateTimeOffset? now = null)
        {
            _arguments = arguments ?? CommandLineArguments.FromCommandLine;
            _now = now ?? DateTimeOffset.UtcNow;
        }

        public bool IsSet(string argument)
        {
            // Only the option's presence matters; its value is discarded.
            return _arguments.TryGetArgument(argument, out _);
        }

        public CultureInfo GetLocale(string argument)
        {
            // An absent option returns null, whereas a present but invalid one throws.
            if (!_arguments.TryGetArgument(argument, out var localeString))
            {
                return null;
            }

            // The value is trimmed, so " de " is accepted as "de".
            var locale = ParseLocale(localeString.Trim());
            if (locale == null)
            {
                ShowErrorDialog(argument, localeString,
                    "Locales are specified either as either a language (de) or a language and country (en-US).  Only pre-defined locales are acceped; for example \"de-FR\" does not work.");
                throw new FormatException();
            }

            return locale;
        }

        private CultureInfo ParseLocale(string localeString)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(localeString))
                {
                    // The CultureInfo constructor throws CultureNotFoundException for unknown
                    // names; the catch below turns that into null.
                    var result = new CultureInfo(localeString);
                    // User-defined locales, such as "de-FR", can cause exceptions in Windows.
                    if (result != null && !result.CultureTypes.HasFlag(CultureTypes.UserCustomCulture))
                    {
                        return result;
                    }
                }
            }
            catch (CultureNotFoundException)
            { }

            // Reached for blank input, unknown names and user-custom cultures alike.
            return null;
        }

        /// <summary>
        /// assumeNegative makes a bare positive day count point into the past, which suits options
        /// describing an earlier moment.
        /// </summary>
        public DateTimeOffset? GetDate(string argument, bool assumeNegative = false)
        {
            if (!_arguments.TryGetArgument(argument, out var dateString))
            {
                return null;
            }

            var parsedDate = ParseDate(dateString, assumeNegative);
            if (parsedDate == null)
            {
                ShowErrorDialog(argument, dateString, ValidDateExplanation);
                throw new FormatException();
            }

            return parsedDate;
        }

        private DateTimeOffset? ParseDate(string dateString, bool assumeNegative)
        {
            // Relative parsing comes first, so any text that parses as a number is read as a day
            // count, never as a date.
            return ParseRelativeDate(dateString, assumeNegative) ?? ParseAbsoluteDate(dateString);
        }

        private DateTimeOffset? ParseRelativeDate(string dateString, bool assumeNegative)
        {
            // NumberStyles.Any accepts a trailing minus sign, so "3-" parses as -3; it also
            // accepts fractions such as "0.5" for half a day.
            if (!double.TryParse(dateString, NumberStyles.Any, ParseCulture, out var daysFromTodayDouble))
            {
                return null;
            }
            // With assumeNegative set, "2" becomes -2, so from a Monday-noon _now it yields
            // Saturday noon; an explicit "2-" is already negative and is left unchanged.
            if (assumeNegative && daysFromTodayDouble > 0)
            {
                daysFromTodayDouble = -daysFromTodayDouble;
            }

            // Very large counts make TimeSpan.FromDays or the addition throw instead of returning
            // null.
            return _now + TimeSpan.FromDays(daysFromTodayDouble);
        }

        private static DateTimeOffset? ParseAbsoluteDate(string dateString)
        {
            // AssumeUniversal treats a date written without an offset as UTC rather than local
            // time.
            if (!DateTimeOffset.TryParse(dateString, ParseCulture, DateTimeStyles.AssumeUniversal, out var result))
            {
                return null;
            }
            return result;
        }

        /// <summary>
        /// Null means the products option was absent. Otherwise one mock serial number is generated
        /// per product, and the same serial-number provider feeds both the mock endpoint and the
        /// returned provider, so their serial numbers line up.
        /// </summary>
        public ExpirationInfoProvider GetExpirationInfoProvider(string productsArgumentName, string serialNumberBaseArgumentName)
        {
            var products = GetProducts(productsArgumentName);
            if (products == null)
            {
                return null;
            }

            // Passing the product count makes the mock license client produce exactly one serial
            // number per parsed product.
            var serialNumberProvider = GetMockLicenseSerialNumberProvider(serialNumberBaseArgumentName, products.Value.Length);
            var mockEndpointProductDataStore = GetMockEndpointProductDataStore(serialNumberProvider, products.Value);
            return new ExpirationInfoProvider(serialNumberProvider, mockEndpointProductDataStore, this);
        }

        private SerialNumberProvider GetMockLicenseSerialNumberProvider(string serialNumberBaseArgumentName, int productCount)
        {
            var serialNumberBase = GetSerialNumberBase(serialNumberBaseArgumentName);
            return new SerialNumberProvider(new MockLicenseClientWrapper(productCount, serialNumberBase));
        }

        private string GetSerialNumberBase(string serialNumberBaseArgumentName)
        {
            if (!_arguments.TryGetArgument(serialNumberBaseArgumentName, out var serialNumberBase))
            {
                // Without an explicit base, the base is derived from _now.
                serialNumberBase = MockLicenseClientWrapper.SerialNumberBaseFromTime(_now);
            }

            return serialNumberBase;
        }

        private ProductDataStore GetMockEndpointProductDataStore(SerialNumberProvider serialNumberProvider, ImmutableArray<Product> commandLineProducts)
        {
            return new ProductDataStore(new IbcJsonProductLookup(GetMockEndpoint(serialNumberProvider, commandLineProducts)));
        }

        private MockIbcEndpoint GetMockEndpoint(SerialNumberProvider serialNumberProvider, ImmutableArray<Product> commandLineProducts)
        {
            MockIbcEndpoint result = new MockIbcEndpoint();
            // Products and serial numbers are paired by position. Each serial number keys a canned
            // response whose seat code is "SS" for single-seat and "EA" otherwise, carrying that
            // product's parsed expiration.
            foreach (var productKeyValue in EnumerableHelper.Zip(commandLineProducts, serialNumberProvider.SerialNumbers))
            {
                var product = productKeyValue.Key;
                var serialNumber = productKeyValue.Value;
                result[serialNumber] = MockIbcEndpoint.CreateTestResponseData(serialNumber, product.IsSingleSeat ? "SS" : "EA", product.SspExpiration);
            }

            return result;
        }

        /// <summary>
        /// Returns null when the option is absent, and throws FormatException after the dialog when
        /// any entry is invalid.
        /// </summary>
        internal ImmutableArray<Product>? GetProducts(string argument)
        {
            if (!_arguments.TryGetArgument(argument, out var productStrings))
            {
                return null;
            }

            if (!TryParseProducts(productStrings, out var productsArray))
            {
                ShowErrorDialog(argument, productStrings,
                    @"Product values are in the format [date][letter], like ""42s"".Date values " +
                    @"are a relative number of days (""4"" means 4 days from now; ""3-"" means three days ago), or any .NET-parsable " +
                    @"date (e.g. ""2018-03-19"" or ""2018-03-19 11:30""). Products end in 's' for single-seat or 'm' for multi-seat. Multiple values are separated by commas.");
                throw new FormatException();
            }

            return productsArray;
        }

        private bool TryParseProducts(string productsString, out ImmutableArray<Product> productsOut)
        {
            var products = new System.Collections.Generic.List<Product>();
            // Entries are trimmed and empty ones are dropped, so "42s,,30m," yields two products;
            // one bad entry fails the whole list.
            foreach (var productString in productsString.Split(ProductSeparator).Select(ps => ps.Trim()).Where(ps => ps.Length > 0))
            {
                var parsedProduct = ParseProduct(productString);
                if (parsedProduct == null)
                {
                    productsOut = ImmutableArray<Product>.Empty;
                    return false;
                }
                products.Add(parsedProduct);
            }

            productsOut = products.ToImmutableArray();
            return true;
        }

        private Product ParseProduct(string productTrimmed)
        {
            if (string.IsNullOrWhiteSpace(productTrimmed))
            {
                return null;
            }

            // The last character is the seat type and everything before it is the date: "42s"
            // gives type 'S' and date "42", which means 42 days after _now.
            var productTypeIndex = productTrimmed.Length - 1;
            // Upper-casing makes the seat letter case-insensitive, so "30m" and "30M" are
            // equivalent.
            var productType = productTrimmed.ToUpperInvariant()[productTypeIndex];
            bool isSingleSeat = productType == 'S';
            if (!isSingleSeat && productType != 'M')
            {
                return null;
            }

            var dateString = productTrimmed.Substring(0, productTypeIndex);
            var parsedDate = ParseDate(dateString, assumeNegative: false);
            if (parsedDate == null)
            {
                return null;
            }

            // The serial number stays null here; mock serial numbers are matched to products by
            // position in GetMockEndpoint.
            return new Product(serialNumber: null, sspExpiration: parsedDate.Value, isSingleSeat: isSingleSeat);
        }

        private static void ShowErrorDialog(string argument, string failedToParse, string explanation)
        {
            // In test code no dialog appears, but the callers still throw FormatException
            // afterwards.
            if (!GlobalTestingState.IsInTestCode)
            {
                var title = "SSP Notifier Parse Error for \"-" + argument + $" {failedToParse}\"";
                MessageBox.Show(explanation, title);
            }
        }
    }
}
