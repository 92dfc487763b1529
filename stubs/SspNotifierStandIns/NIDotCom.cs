// Stand-in for the NationalInstruments.NIDotCom library: the service locator client. It asks the
// locator with an HTTP GET and reads a JSON list of services
// ([{"ServiceId":"ibc_svc","Version":1,"EndpointBase":"http://..."}]).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Web.Script.Serialization;

namespace NationalInstruments.NIDotCom
{
    public sealed class ConduitService
    {
        public string ServiceId { get; set; }
        public int Version { get; set; }
        public string EndpointBase { get; set; }
    }

    public static class NIDotComServices
    {
        /// <summary>
        /// The services the locator names; an empty list when it cannot be reached or answers
        /// with anything but such a list.
        /// </summary>
        public static IEnumerable<ConduitService> GetAvailableServiceEntryPoints(Uri locator, string clientKey, int timeoutMilliseconds)
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(locator);
                request.Timeout = timeoutMilliseconds;
                request.Headers.Add("X-NI-API-Key", clientKey);
                using (var response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    return new JavaScriptSerializer().Deserialize<List<ConduitService>>(reader.ReadToEnd()) ?? new List<ConduitService>();
                }
            }
            catch (Exception exception) when (exception is WebException || exception is IOException
                                               || exception is ArgumentException || exception is InvalidOperationException)
            {
                return new List<ConduitService>();
            }
        }
    }
}
