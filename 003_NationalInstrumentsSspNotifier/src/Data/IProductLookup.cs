/*
 * Resolves one serial number to a Product, or to null when no product is found.
 */
using System.Threading.Tasks;

namespace NationalInstruments.SspNotifier.Data
{
    internal interface IProductLookup
    {
        Task<Product?> GetAsync(string serialNumber);
    }
}
