/*
 * Returns the raw installed-product JSON text for a serial number, which IbcJsonProductLookup then
 * parses.
 */
using System.Threading.Tasks;

namespace NationalInstruments.SspNotifier.Data.Ibc
{
    internal interface IIbcEndpoint
    {
        Task<string> GetInstalledProductAsync(string serialNumber);
    }
}
