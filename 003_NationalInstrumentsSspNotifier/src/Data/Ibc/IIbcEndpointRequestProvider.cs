/*
 * Three remote steps used in order: find the service endpoints, get a token from the authorization
 * service, then request installed-product data with that token.
 */
using NationalInstruments.NIDotCom;
using System.Threading.Tasks;

namespace NationalInstruments.SspNotifier.Data.Ibc
{
    internal interface IIbcEndpointRequestProvider
    {
        Task<ServiceEndpoints> GetServiceEndpointsAsync();

        Task<AuthorizationTokenResponse> RequestAuthorizationTokenAsync(ConduitService authorizationService);

        Task<IbcResponse> RequestInstalledProductAsync(
            string serialNumber,
            ConduitService ibcService,
            AuthorizationTokenResponse authorizationTokenResponse);
    }
}
