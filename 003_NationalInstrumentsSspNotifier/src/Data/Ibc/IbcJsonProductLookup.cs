using NationalInstruments.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Script.Serialization;

namespace NationalInstruments.SspNotifier.Data.Ibc
{
    /// <summary>
    /// This <see cref="IProductLookup"/> finds a <see cref="Product"/> via "IBC" using
    /// multi-step HTTP requests.
    /// </summary>
    /// <remarks>
    /// The steps are:
    ///     1) Routing to find endpoint URLs
    ///     2) Authentication to request an OAuth authorization token
    ///     3) Request data using the authorization token
    /// </remarks>
    internal sealed class IbcJsonProductLookup : IProductLookup
    {
        /// <summary>
        /// Only a contract whose program name matches this exactly sets the expiry.
        /// </summary>
        private const string StandardServiceProgramName = "Standard Service Program";
        /// <summary>
        /// Only seat type "SS" counts as activated. Any other value, including a missing one, does
        /// not.
        /// </summary>
        private const string SingleSeatType = "SS";

        private readonly IIbcEndpoint _endpoint;

        public IbcJsonProductLookup(IIbcEndpoint endpoint)
        {
            _endpoint = endpoint;
        }

        /// <returns>This will return an instance of <see cref="Product"/>, or null if it is not found.</returns>
        public async Task<Product?> GetAsync(string serialNumber)
        {
            string serviceTag = serialNumber;

            string responseString = await _endpoint.GetInstalledProductAsync(serialNumber);

            return CreateProductFromJsonResponse(serviceTag, responseString);
        }

        private static Product? CreateProductFromJsonResponse(string serialNumber, string jsonResponse)
        {
            // A null body fails argument verification instead of producing null.
            Verifier.VerifyArgumentIsNotNull(jsonResponse, nameof(jsonResponse));

            InstalledProduct installedProduct;
            DateTimeOffset licenseExpirationDate;
            try
            {
                var serializer = new JavaScriptSerializer();
                installedProduct = serializer.Deserialize<InstalledProduct>(jsonResponse);

                // A missing serviceContracts or data yields no contract. When several contracts
                // match, the first one wins.
                var sspServiceContract = installedProduct.serviceContracts?.data?.FirstOrDefault(
                    contract => contract.serviceProgramName == StandardServiceProgramName);

                // With no matching contract the expiry is DateTimeOffset.MinValue, not null. The
                // date is parsed culture-independently.
                licenseExpirationDate = sspServiceContract != null
                    ? DateTimeOffset.Parse(sspServiceContract.serviceEndDate, CultureInfo.InvariantCulture)
                    : DateTimeOffset.MinValue;
            }
            catch (Exception e) when (ExceptionHelper.ShouldExceptionBeCaught(e))
            {
                // Malformed JSON or an unparseable date yields null, and the session then drops
                // the serial number.
                return null;
            }

            // A null seatType gives false.
            bool isActivated = installedProduct.seatType == SingleSeatType;

            return new Product(serialNumber, licenseExpirationDate, isActivated);
        }

        // ReSharper disable InconsistentNaming
        // ReSharper disable ClassNeverInstantiated.Local | For deserialization.
        private sealed class InstalledProduct
        {
            /// <summary>
            /// Lower-case names match the JSON field names that JavaScriptSerializer binds to.
            /// </summary>
            public string? seatType { get; set; }
            public ServiceContractSet? serviceContracts { get; set; }
        }

        private sealed class ServiceContractSet
        {
            public List<ServiceContract>? data { get; set; }
        }

        private sealed class ServiceContract
        {
            public string serviceEndDate { get; set; }
            public string? serviceProgramName { get; set; }
        }
        // ReSharper restore ClassNeverInstantiated.Local
        // ReSharper restore InconsistentNaming
    }
}
