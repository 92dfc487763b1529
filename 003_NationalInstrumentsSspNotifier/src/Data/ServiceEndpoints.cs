/*
 * Holds the two services that GetServiceEndpointsAsync picks from the routing result: token
 * issuing and installed-product lookup.
 */
using NationalInstruments.NIDotCom;

namespace NationalInstruments.SspNotifier.Data
{
    internal struct ServiceEndpoints
    {
        public ConduitService AuthorizationService { get; set; }
        public ConduitService IbcService { get; set; }
    }
}
