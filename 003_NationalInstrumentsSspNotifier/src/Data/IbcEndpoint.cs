/*
 * Looks up installed-product data for a serial number. It keeps the service endpoints for one day
 * and the authorization token for the lifetime the token response states. Each lookup first
 * refreshes the endpoints if they are stale, which also drops the token, then gets a token if one
 * is missing or expired, then makes the request. If the request does not yield a success response,
 * the token is discarded, a new one is requested and the request is retried once. A second failure
 * throws an unavailable-service exception with the failed-to-authenticate reason.
 */
using NationalInstruments.SspNotifier.Data.Ibc;
using System;
using System.Threading.Tasks;

namespace NationalInstruments.SspNotifier.Data
{
    internal sealed class IbcEndpoint : IIbcEndpoint
    {
        private readonly IIbcEndpointRequestProvider _ibcEndpointRequestProvider;

        private ServiceEndpoints _serviceEndpoints;
        private AuthorizationTokenResponse _authorizationTokenResponse;

        /// <summary>
        /// Starting both expiries at the minimum date makes the first checks treat the cached
        /// values as expired.
        /// </summary>
        private DateTimeOffset _serviceEndpointsExpiry = DateTimeOffset.MinValue;
        private DateTimeOffset _authorizationTokenExpiry = DateTimeOffset.MinValue;

        public IbcEndpoint(IIbcEndpointRequestProvider ibcEndpointRequestProvider)
        {
            _ibcEndpointRequestProvider = ibcEndpointRequestProvider;
        }

        public async Task<string> GetInstalledProductAsync(string serialNumber)
        {
            if (!HasValidServiceEndpoints)
            {
                _serviceEndpoints = await _ibcEndpointRequestProvider.GetServiceEndpointsAsync();
                // Example: endpoints fetched at noon UTC stay in use until noon UTC the next day.
                _serviceEndpointsExpiry = DateTimeOffset.UtcNow.AddDays(1);

                // Invalidate the auth token if we just retrieved a new set of service endpoints.
                // The service endpoints know if the auth token is still valid or not.
                _authorizationTokenResponse = null;
            }

            await RefreshAuthorizationTokenIfNecessaryAsync();

            IbcSuccessResponse response = await RequestInstalledProductAsync(serialNumber) as IbcSuccessResponse;

            if (response == null)
            {
                // Dropping the token forces the refresh below to request a new one, even if its
                // expiry has not yet passed.
                _authorizationTokenResponse = null;

                await RefreshAuthorizationTokenIfNecessaryAsync();

                response = await RequestInstalledProductAsync(serialNumber) as IbcSuccessResponse;

                if (response == null)
                {
                    throw new UnavailableServiceException(UnavailableServiceReason.FailedToAuthenticate);
                }
            }

            return response.ResponseString;
        }

        private bool HasValidServiceEndpoints => (_serviceEndpoints.AuthorizationService != null)
                                                 && (_serviceEndpoints.IbcService != null)
                                                 && (_serviceEndpointsExpiry > DateTimeOffset.UtcNow);

        private async Task RefreshAuthorizationTokenIfNecessaryAsync()
        {
            if (_authorizationTokenResponse == null || (_authorizationTokenExpiry <= DateTimeOffset.UtcNow))
            {
                _authorizationTokenResponse = await RequestAuthorizationTokenAsync();
                // The expiry is counted from when the response arrives, so an expires_in of 3600
                // keeps the token for one hour.
                _authorizationTokenExpiry = DateTimeOffset.UtcNow.AddSeconds(_authorizationTokenResponse.expires_in);
            }
        }

        private async Task<AuthorizationTokenResponse> RequestAuthorizationTokenAsync()
        {
            return await _ibcEndpointRequestProvider.RequestAuthorizationTokenAsync(_serviceEndpoints.AuthorizationService);
        }

        private async Task<IbcResponse> RequestInstalledProductAsync(string serialNumber)
        {
            return await _ibcEndpointRequestProvider.RequestInstalledProductAsync(serialNumber, _serviceEndpoints.IbcService, _authorizationTokenResponse);
        }
    }
}
