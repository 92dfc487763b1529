/*
 * A session view of products: retrieve serial numbers first to fill KnownProducts, then refresh
 * the entries that the predicate selects.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace NationalInstruments.SspNotifier.Data
{
    internal interface IProductDataSession : IDisposable
    {
        IEnumerable<Product> KnownProducts { get; }

        Task RetrieveSerialNumberAsync(string serialNumber);

        Task UpdateProductsIfNecessaryAsync(Func<Product, bool> updateProduct);  
    }
}
