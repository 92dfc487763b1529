using NationalInstruments.Core;
using NationalInstruments.NIDotCom;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Script.Serialization;

namespace NationalInstruments.SspNotifier.Data.Ibc
{
    /// <summary>
    /// This class is for requesting data from an IBC endpoint and is used by <see cref="IbcEndpoint"/>.
    /// This is a separate class to allow it to be mocked in unit tests.
    /// </summary>
    internal sealed class IbcEndpointRequestProvider : IIbcEndpointRequestProvider
    {
        /// <summary>
        /// Used only when no "RoutingEndpoint" preference is set.
        /// </summary>
        private const string DefaultRoutingEndpoint = "https://conduit-locator.example/locator/1/en/locations/";

        /// <summary>
        /// Read on every call, so a changed preference takes effect on the next lookup without a
        /// restart.
        /// </summary>
        private string RoutingEndpoint =>
            PreferencesHelper.Instance.GetPreference("RoutingEndpoint", DefaultRoutingEndpoint);

        /// <summary>
        /// Sent to the routing service and as the X-NI-API-Key header on both the token and
        /// installed-product requests.
        /// </summary>
        private const string ClientKey = "<client-api-key>";
        /// <summary>
        /// 300000 ms is 5 minutes for the routing call.
        /// </summary>
        private const int RoutingServiceTimeoutMilliseconds = 300000;

        public async Task<ServiceEndpoints> GetServiceEndpointsAsync()
        {
            // Wrapped in Task.Run due to Core VIPM dependency not having ConfigureAwait.
            // ConfigureAwait(false) is almost always appropriate here, but it can cause a serious deadlock
            // if a VIPM function attempts to use a dispatcher to post UI tasks.
            var services = await Task.Run(() => NIDotComServices.GetAvailableServiceEntryPoints(
                    new Uri(RoutingEndpoint), ClientKey, RoutingServiceTimeoutMilliseconds));

            // An empty list means routing failed. A list that lacks only one service surfaces as
            // DeprecatedServiceException instead. Exceptions from the routing call itself are not
            // translated here.
            if (!services.Any())
            {
                throw new UnavailableServiceException(UnavailableServiceReason.FailedToReachRoutingService);
            }

            // Both services are required. If either is missing, the whole lookup fails.
            return new ServiceEndpoints
            {
                AuthorizationService = 
                    ExpectSpecificServiceVersion(services, "oauth2_svc", 1),
                IbcService =
                    ExpectSpecificServiceVersion(services, "ibc_svc", 1),
            };
        }

        private static ConduitService ExpectSpecificServiceVersion(IEnumerable<ConduitService> services, string serviceId, int version)
        {
            // We are intentionally matching versions exactly to discover possible incompatibilities.
            var service = services.FirstOrDefault(
                service => service.ServiceId == serviceId && service.Version == version);
            // For example, if only "ibc_svc" version 2 is offered, this throws rather than using
            // it.
            return service ?? throw new DeprecatedServiceException();
        }

        public async Task<AuthorizationTokenResponse> RequestAuthorizationTokenAsync(ConduitService authorizationService)
        {
            try
            {
                // Wrapped in Task.Run due to Core VIPM dependency not having ConfigureAwait.
                // ConfigureAwait(false) is almost always appropriate here, but it can cause a serious deadlock
                // if a VIPM function attempts to use a dispatcher to post UI tasks.
                var webResponse = await Task.Run(() => HttpProxyHelper.GetWebResponse(
                    new Uri(authorizationService.EndpointBase + "/token"),
                    InitializeAuthenticationRequest,
                    new ProxyAuthenticationOptions { Mode = ProxyAuthenticationModes.Silent }));
                // Disposes the response even when reading or deserializing the body throws.
                using (webResponse)
                using (var authenticationResponseStreamReader = new StreamReader(webResponse.GetResponseStream()))
                {
                    string authenticationResponse =
                        await authenticationResponseStreamReader.ReadToEndAsync();
                    var serializer = new JavaScriptSerializer();
                    // JSON fields map to properties by name; token_type and access_token are used
                    // later to build the IBC Authorization header.
                    return serializer.Deserialize<AuthorizationTokenResponse>(authenticationResponse);
                }
            }
            catch (WebException webException) when (IsNameResolutionException(webException))
            {
                // A DNS failure is reported as Offline without an inner exception.
                throw new UnavailableServiceException(UnavailableServiceReason.Offline);
            }
            catch (Exception unexpectedServiceProblem) when (ExceptionHelper.ShouldExceptionBeCaught(unexpectedServiceProblem))
            {
                // Any other catchable failure, including bad JSON in the token body, is wrapped
                // with the original kept as the inner exception.
                throw new UnavailableServiceException(
                    UnavailableServiceReason.FailedToReachAuthenticationService,
                    unexpectedServiceProblem);
            }
        }

        /// <summary>
        /// Client-credentials token request using HTTP Basic authentication.
        /// </summary>
        private static void InitializeAuthenticationRequest(HttpWebRequest webRequest)
        {
            webRequest.Method = "POST";

            // This client ID and secret are embedded in the client executable, and therefore are vulnerable to
            // disassembly. This should not pose a significant security concern, because all other identifying
            // information is keyed to the machine and serial number.
            string clientId = "<client-id>";
            string clientSecret = "<client-secret>";

            string authorizationString = clientId + ":" + clientSecret;
            // Basic scheme: "id:secret" encoded as UTF-8, then Base64.
            string base64AuthorizationString = Convert.ToBase64String(Encoding.UTF8.GetBytes(authorizationString));
            webRequest.Headers.Add("Authorization", "Basic " + base64AuthorizationString);
            webRequest.Headers.Add("X-NI-API-Key", ClientKey);
            // Keeps intermediaries from serving a cached token response.
            webRequest.Headers.Add("Cache-Control", "no-cache");
            webRequest.ContentType = "application/x-www-form-urlencoded";

            // Disposing the writer closes the request stream, and HttpWebRequest needs it closed
            // before the response is requested.
            using (var authenticationRequestStreamWriter = new StreamWriter(webRequest.GetRequestStream()))
            {
                // Form-encoded body; "%3A" is an encoded ':' in the scope value.
                authenticationRequestStreamWriter.Write("grant_type=client_credentials&scope=wc%3AibcInfo%3Ar");
            }
        }

        /// <summary>
        /// Returns the response string for the request, or a control object.
        /// Throws <see cref="UnavailableServiceException"/> on any issue that prevents retrieving a
        /// valid response.
        /// </summary>
        /// <remarks>
        /// Business logic errors like "no activation date found" from IBC are interpreted elsewhere,
        /// so they are not included here.
        /// API exceptions are eventually propagated, and can be caught in the task.
        /// </remarks>
        public async Task<IbcResponse> RequestInstalledProductAsync(
            string serialNumber,
            ConduitService ibcService,
            AuthorizationTokenResponse authorizationTokenResponse)
        {
            string ibcUri = ibcService.EndpointBase + "/installed-product/" + serialNumber;
            try
            {
                // Wrapped in Task.Run due to Core VIPM dependency not having ConfigureAwait.
                // ConfigureAwait(false) is almost always appropriate here, but it can cause a serious deadlock
                // if a VIPM function attempts to use a dispatcher to post UI tasks.
                var webResponse = await Task.Run(() => HttpProxyHelper.GetWebResponse(
                    new Uri(ibcUri),
                    webRequest => InitializeIbcRequest(webRequest, authorizationTokenResponse),
                    proxyAuthenticationOptions: null));

                using (webResponse)
                using (var responseStreamReader = new StreamReader(webResponse.GetResponseStream()))
                {
                    string responseString = await responseStreamReader.ReadToEndAsync();
                    // The body is returned unparsed; the caller interprets it.
                    return new IbcSuccessResponse(responseString);
                }
            }
            catch (WebException webException) when (IsHttpUnauthorizedException(webException))
            {
                return IbcUnauthorizedResponse.Instance; // Can happen if the secret key is compromised, but is otherwise not expected.
            }
            catch (WebException webException) when (IsNameResolutionException(webException))
            {
                // A DNS failure is reported as Offline, the same as for the token request.
                throw new UnavailableServiceException(UnavailableServiceReason.Offline);
            }
            catch (Exception unexpectedServiceProblem) when (ExceptionHelper.ShouldExceptionBeCaught(unexpectedServiceProblem))
            {
                throw new UnavailableServiceException(
                    UnavailableServiceReason.FailedToReachEndService,
                    unexpectedServiceProblem);
            }
        }

        /// <remarks>
        /// These arguments are defined in the installed product API.
        /// </remarks>
        private static void InitializeIbcRequest(HttpWebRequest webRequest, AuthorizationTokenResponse authorizationToken)
        {
            webRequest.Method = "GET";
            // For example, token_type "Bearer" with access_token "xyz" gives "Bearer xyz".
            webRequest.Headers.Add(
                "Authorization",
                authorizationToken.token_type + " " + authorizationToken.access_token);
            webRequest.Headers.Add("X-NI-API-Key", ClientKey);
            webRequest.Headers.Add("Cache-Control", "no-cache");
        }

        /// <summary>
        /// Only DNS failure counts as offline. Timeouts and refused connections fall through to the
        /// generic catch.
        /// </summary>
        private static bool IsNameResolutionException(WebException webException) =>
            webException.Status == WebExceptionStatus.NameResolutionFailure;

        private static bool IsHttpUnauthorizedException(WebException webException)
        {
            // Response is null when no HTTP response arrived, so transport failures never count as
            // unauthorized.
            var httpResponse = webException.Response as HttpWebResponse;
            return httpResponse != null && httpResponse.StatusCode == HttpStatusCode.Unauthorized;
        }
    }
}
