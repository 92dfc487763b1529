using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using IbcServiceServer;
using NationalInstruments.Core;
using NationalInstruments.NIDotCom;
using NationalInstruments.SspNotifier;
using NationalInstruments.SspNotifier.Data;
using NationalInstruments.SspNotifier.Data.Ibc;
using Xunit;
using static Tests.SspNotifier.SspNotifierTestSupport;

namespace Tests.SspNotifier
{
    /// <summary>
    /// The rules the jobs rest on: notification windows, option parsing, the product cache and the
    /// web service's error paths.
    /// </summary>
    [Collection("SspNotifier")]
    public sealed class SspNotifierRuleTests
    {
        /// <summary>
        /// Noon UTC, so relative day offsets land on exact instants.
        /// </summary>
        private static readonly DateTimeOffset Now = new DateTimeOffset(2030, 6, 1, 12, 0, 0, TimeSpan.Zero);

        /// <summary>
        /// Windows open 60 and 30 days before the end date; the last attempt is the given number of
        /// days before Now.
        /// </summary>
        private static NotificationTiming Timing(double lastAttemptDaysAgo) =>
            new NotificationTiming(ImmutableArray.Create(TimeSpan.FromDays(60), TimeSpan.FromDays(30)), Now.AddDays(-lastAttemptDaysAgo), Now);

        [Theory]
        [InlineData(30, 1, true, true)]     // the 30-day window opened since the last attempt
        [InlineData(60, 1, true, true)]     // the 60-day window
        [InlineData(45, 1, true, false)]    // between the windows
        [InlineData(31, 1, true, false)]    // the 30-day window opens tomorrow
        [InlineData(29, 0.5, true, false)]  // the window opened before the last attempt
        [InlineData(29, 2, true, true)]     // ... but after an older last attempt
        [InlineData(0, 1, true, false)]     // ends now: active, no window
        [InlineData(-1, 40, true, false)]   // already ended
        public void ShouldNotify_WhenAWindowOpensBetweenLastAttemptAndNow(double endsInDays, double lastAttemptDaysAgo, bool isSingleSeat, bool expected)
        {
            // A window counts when it opens after the last attempt and no later than Now. For an
            // end 29 days out, the 30-day window opened a day ago: after an attempt 2 days ago,
            // but not after one half a day ago.
            var product = new Product("serial", Now.AddDays(endsInDays), isSingleSeat);
            Assert.Equal(expected, product.ShouldNotify(Timing(lastAttemptDaysAgo)));
        }

        [Theory]
        [InlineData(-1, 2, true)]
        [InlineData(-3, 2, false)]
        [InlineData(1, 2, false)]
        public void DidExpireBetweenNotifications_WhenServiceEndedSinceLastAttempt(double endsInDays, double lastAttemptDaysAgo, bool expected)
        {
            // True only when the end date lies between the last attempt and Now.
            var product = new Product("serial", Now.AddDays(endsInDays), true);
            Assert.Equal(expected, product.DidExpireBetweenNotifications(Timing(lastAttemptDaysAgo)));
        }

        [Fact]
        public async Task ExpirationInfoProvider_GivesSingleSeatProductsInAWindow_GroupedByEndDate_OrAllWithShowAll()
        {
            InitializePreferences();
            // Two 07-01 single-seat products, one 07-31, one 07-01 multi-seat and one 07-15
            // single-seat.
            var arguments = new[] { "-Products", "2030-07-01s,2030-07-01s,2030-07-31s,2030-07-01m,2030-07-15s", "-SerialNumberBase", "rules" };
            var provider = new CommandLineHelper(new CommandLineArguments(arguments), Now).GetExpirationInfoProvider("Products", "SerialNumberBase");

            var infos = await provider.GetUnexpiredSingleSeatExpirationsAsync(Timing(1));

            // 07-01 minus 30 days and 07-31 minus 60 days both give 06-01 00:00, inside the day
            // since the last attempt. The 07-15 windows open on 06-15 and 05-16, outside it. The
            // multi-seat product never counts.
            Assert.Equal(new[] { "2030-07-01:2", "2030-07-31:1" }, infos.Select(i => i.Date.ToString("yyyy-MM-dd") + ":" + i.ProductCount));

            var showAll = new CommandLineHelper(new CommandLineArguments(arguments.Concat(new[] { "-ShowAll" }).ToArray()), Now)
                .GetExpirationInfoProvider("Products", "SerialNumberBase");
            Assert.Equal(5, (await showAll.GetUnexpiredSingleSeatExpirationsAsync(Timing(1))).Sum(i => i.ProductCount));
            Assert.Equal(3, (await showAll.GetUnexpiredSingleSeatExpirationsAsync(Timing(1))).Sum(i => i.ProductCount));
        }

        [Fact]
        public void Products_ParseDateAndSeatType_SkippingEmptyEntries()
        {
            // Entries are trimmed, empty ones skipped and the seat letter is case-insensitive. A
            // number means days from Now, so 1.5 is 36 hours; a date means midnight UTC.
            var products = new CommandLineHelper(new CommandLineArguments("-Products", " 42s,,2030-07-01M, 1.5s,"), Now).GetProducts("Products").Value;

            Assert.Equal(new[] { Now.AddDays(42), new DateTimeOffset(2030, 7, 1, 0, 0, 0, TimeSpan.Zero), Now.AddHours(36) }, products.Select(p => p.SspExpiration));
            Assert.Equal(new[] { true, false, true }, products.Select(p => p.IsSingleSeat));
            // With no option the result is null, not an empty list.
            Assert.Null(new CommandLineHelper(new CommandLineArguments(), Now).GetProducts("Products"));
        }

        /// <summary>
        /// One entry without a valid number rejects the whole list.
        /// </summary>
        [Theory]
        [InlineData("s")]
        [InlineData("42s,x")]
        [InlineData("soons")]
        public void Products_OneBadEntry_RejectsTheList(string value)
        {
            Assert.Throws<FormatException>(() => new CommandLineHelper(new CommandLineArguments("-Products", value), Now).GetProducts("Products"));
        }

        /// <summary>
        /// A trailing minus makes the days negative. assumeNegative negates a plain number and
        /// leaves a negative one as it is.
        /// </summary>
        [Theory]
        [InlineData("3", false, 3)]
        [InlineData("3-", false, -3)]
        [InlineData("3", true, -3)]
        [InlineData("3-", true, -3)]
        public void Dates_RelativeDaysCountFromTheFixedNow(string value, bool assumeNegative, double days)
        {
            Assert.Equal(Now.AddDays(days), new CommandLineHelper(new CommandLineArguments("-Date", value), Now).GetDate("Date", assumeNegative));
        }

        [Fact]
        public void Dates_AbsoluteWithoutOffsetAreUniversal()
        {
            var helper = new CommandLineHelper(new CommandLineArguments("-Date", "2018-03-19 11:30"), Now);
            Assert.Equal(new DateTimeOffset(2018, 3, 19, 11, 30, 0, TimeSpan.Zero), helper.GetDate("Date"));
            Assert.Null(helper.GetDate("Other"));
        }

        [Fact]
        public void Locale_IsTrimmed_AndAbsentGivesNull()
        {
            Assert.Equal("en-US", new CommandLineHelper(new CommandLineArguments("-Locale", " en-US ")).GetLocale("Locale").Name);
            Assert.Null(new CommandLineHelper(new CommandLineArguments()).GetLocale("Locale"));
        }

        [Fact]
        public void ProductCache_RoundTrips_AndSkipsRecordsOfANewerVersion()
        {
            var product = new Product("SN1", new DateTimeOffset(2030, 7, 1, 0, 0, 0, TimeSpan.FromHours(2)), true);
            // Records read as version;date;single-seat flag, as the garbage record below shows.
            var serialized = product.Serialize(new Version(1, 0, 0, 0));

            Assert.Equal(product, SerializationHelper.DeserializeToProduct("SN1", serialized, new Version(1, 0, 0, 0)));
            Assert.Equal(product, SerializationHelper.DeserializeToProduct("SN1", serialized, new Version(2, 0)));
            // A reader older than the record's version 1.0 skips it and gets null; a newer reader
            // accepts it.
            Assert.Null(SerializationHelper.DeserializeToProduct("SN1", serialized, new Version(0, 9)));
            // An unparseable date becomes DateTimeOffset.MinValue instead of throwing.
            Assert.Equal(DateTimeOffset.MinValue, SerializationHelper.DeserializeToProduct("SN1", "1.0;garbage;True", new Version(1, 0)).SspExpiration);
            // The key is stable per serial, differs between serials and does not contain the
            // serial.
            Assert.Equal(SerializationHelper.GetProductPersistenceKey("SN1"), SerializationHelper.GetProductPersistenceKey("SN1"));
            Assert.NotEqual(SerializationHelper.GetProductPersistenceKey("SN1"), SerializationHelper.GetProductPersistenceKey("SN2"));
            Assert.DoesNotContain("SN1", SerializationHelper.GetProductPersistenceKey("SN1"));
        }

        [Fact]
        public async Task ProductDataStore_LaterSessionsReadTheCache_AndANullLookupDropsTheSerial()
        {
            InitializePreferences();
            var lookup = new CountingLookup();
            var store = new ProductDataStore(lookup);
            using (var session = store.CreateUpdatedProductDataStore())
            {
                await session.RetrieveSerialNumberAsync("cached");
                // A null lookup result drops the serial from the known products.
                await session.RetrieveSerialNumberAsync("unknown");
                Assert.Equal(new[] { "cached" }, session.KnownProducts.Select(p => p.SerialNumber));
            }
            // A new store over the same preferences: across its retrieve and two updates, the
            // lookup is asked only once more.
            using (var session = new ProductDataStore(lookup).CreateUpdatedProductDataStore())
            {
                await session.RetrieveSerialNumberAsync("cached");
                Assert.Equal(new[] { "cached" }, session.KnownProducts.Select(p => p.SerialNumber));
                await session.UpdateProductsIfNecessaryAsync(p => true);
                await session.UpdateProductsIfNecessaryAsync(p => true);
            }
            Assert.Equal(new[] { "cached", "unknown", "cached" }, lookup.Asked);
        }

        [Fact]
        public async Task WebService_Unauthorized_RetriesOnceWithANewToken()
        {
            // The first answer is unauthorized, so there is one retry with a fresh token and two
            // token requests in all.
            var provider = new ScriptedRequestProvider(IbcUnauthorizedResponse.Instance, new IbcSuccessResponse("{}"));
            Assert.Equal("{}", await new IbcEndpoint(provider).GetInstalledProductAsync("SN1"));
            Assert.Equal(2, provider.TokenRequests);

            // A second refusal ends with FailedToAuthenticate. A third request would dequeue from
            // an empty queue and throw a different exception.
            var refused = new ScriptedRequestProvider(IbcUnauthorizedResponse.Instance, IbcUnauthorizedResponse.Instance);
            var exception = await Assert.ThrowsAsync<UnavailableServiceException>(() => new IbcEndpoint(refused).GetInstalledProductAsync("SN1"));
            Assert.Equal(UnavailableServiceReason.FailedToAuthenticate, exception.Reason);
        }

        [Fact]
        public async Task WebService_UnknownSerialNumber_FailsToReachTheEndService()
        {
            InitializePreferences();
            var products = Path.Combine(NewDirectory(), "products.txt");
            File.WriteAllLines(products, new[] { "SN1 SS 2030-07-01" });
            // The server knows only SN1.
            using (var server = new IbcServer(FreePort(), products))
            {
                PreferencesHelper.Instance.SetPreference("RoutingEndpoint", server.LocatorAddress);
                var missing = await Assert.ThrowsAsync<UnavailableServiceException>(() => new IbcEndpoint(new IbcEndpointRequestProvider()).GetInstalledProductAsync("SN2"));
                Assert.Equal(UnavailableServiceReason.FailedToReachEndService, missing.Reason);
            }
        }

        private sealed class CountingLookup : IProductLookup
        {
            public List<string> Asked { get; } = new List<string>();

            public Task<Product> GetAsync(string serialNumber)
            {
                Asked.Add(serialNumber);
                return Task.FromResult(serialNumber == "unknown" ? null : new Product(serialNumber, Now, true));
            }
        }

        /// <summary>
        /// Each product request takes the next scripted response in order; the endpoints are fixed
        /// and token requests are counted.
        /// </summary>
        private sealed class ScriptedRequestProvider : IIbcEndpointRequestProvider
        {
            private readonly Queue<IbcResponse> _responses;

            public ScriptedRequestProvider(params IbcResponse[] responses)
            {
                _responses = new Queue<IbcResponse>(responses);
            }

            public int TokenRequests { get; private set; }

            public Task<ServiceEndpoints> GetServiceEndpointsAsync() => Task.FromResult(new ServiceEndpoints
            {
                AuthorizationService = new ConduitService { ServiceId = "oauth2_svc", Version = 1 },
                IbcService = new ConduitService { ServiceId = "ibc_svc", Version = 1 },
            });

            public Task<AuthorizationTokenResponse> RequestAuthorizationTokenAsync(ConduitService authorizationService)
            {
                TokenRequests++;
                // Tokens differ per request: t1, then t2.
                return Task.FromResult(new AuthorizationTokenResponse { access_token = "t" + TokenRequests, token_type = "Bearer", expires_in = 3600 });
            }

            public Task<IbcResponse> RequestInstalledProductAsync(string serialNumber, ConduitService ibcService, AuthorizationTokenResponse authorizationTokenResponse) =>
                Task.FromResult(_responses.Dequeue());
        }
    }
}
