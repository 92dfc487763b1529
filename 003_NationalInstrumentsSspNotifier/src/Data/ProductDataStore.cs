using NationalInstruments.Core;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using static System.FormattableString;

namespace NationalInstruments.SspNotifier.Data
{
    /// <summary>
    /// Provides synchronized access to, and remote retrieval of, <see cref="Product"/> data.
    /// </summary>
    /// <remarks>
    /// Several product and serial number components need to be in lockstep across the program including:
    ///     <see cref="ProductDataStore"/> -- This has a few tricky semantics but is a functional cache
    ///     <see cref="Product"/>s -- Accessed via the synchronized cache
    ///     <see cref="SerialNumberProvider"/>s -- A source of serial numbers on the machine (synchronization is done by caller)
    ///
    /// Access the sources via the cache, which will synchronize <see cref="Product"/>s with <see cref="SerialNumberProvider"/>s
    /// and possibly lookup new ones.
    /// </remarks>
    internal sealed class ProductDataStore
    {
        /// <summary>
        /// Passed to both serialization and deserialization of cached entries, so writing and
        /// reading the cache always use the same version value.
        /// </summary>
        private static readonly Version _applicationVersion = new Version("1.0.0.0");
        private readonly IProductLookup _webServiceLookup;

        /// <param name="productLookup">Should be queried if a serial number is not found in the cache.</param>
        public ProductDataStore(IProductLookup productLookup)
        {
            _webServiceLookup = productLookup;
        }

        /// <summary>
        /// Gets a <see cref="Product"/> from the cache based on a serial number.
        /// </summary>
        /// <returns>The cached <see cref="Product"/> definition based on the serial number, or null if it is not found.</returns>
        private Product? GetFromCache(string serialNumber)
        {
            var preferenceKey = SerializationHelper.GetProductPersistenceKey(serialNumber);
            // A missing preference yields null, so a serial number never stored on disk is treated
            // as not cached.
            string? cachedData = PreferencesHelper.Instance.GetPreference<string?>(preferenceKey, null);
            return cachedData != null
                ? SerializationHelper.DeserializeToProduct(serialNumber, cachedData, _applicationVersion)
                : null;
        }

        private void SaveToCache(Product product)
        {
            var preferenceKey = SerializationHelper.GetProductPersistenceKey(product.SerialNumber);
            var serialized = SerializationHelper.Serialize(product, _applicationVersion);
            PreferencesHelper.Instance.SetPreference(preferenceKey, serialized);
        }

        /// <summary>
        /// Each call returns a new session with an empty in-memory map, so products are loaded
        /// lazily per session and nothing is shared between sessions.
        /// </summary>
        public IProductDataSession CreateUpdatedProductDataStore() => new ProductDataStoreUpdater(this);

        private class ProductDataStoreUpdater : NationalInstruments.Restricted.RemoteConfiguration.Disposable, IProductDataSession
        {
            private readonly ProductDataStore _productDataStore;
            /// <summary>
            /// IsUpdated is true only for entries fetched from the web service during this session,
            /// which stops UpdateProductsIfNecessaryAsync from querying them twice.
            /// </summary>
            private readonly Dictionary<string, ProductCacheEntry> _cachedSerialNumbers = new Dictionary<string, ProductCacheEntry>();

            public ProductDataStoreUpdater(ProductDataStore productDataStore)
            {
                _productDataStore = productDataStore;
            }

            /// <summary>
            /// Lazily evaluated over the dictionary; enumerating it while a retrieval is adding or
            /// removing entries throws InvalidOperationException.
            /// </summary>
            public IEnumerable<Product> KnownProducts => _cachedSerialNumbers.Select(cachePair => cachePair.Value.Product);

            /// <summary>
            /// Waits on any necessary async retrieval if necessary.
            /// </summary>
            /// <param name="serialNumber">The serial number of interest, either from disk or retrieved from the web service.</param>
            public async Task RetrieveSerialNumberAsync(string serialNumber)
            {
                ThrowIfDisposed();

                // A serial number already in the session is never fetched again here, even if its
                // disk entry is stale.
                if (!_cachedSerialNumbers.ContainsKey(serialNumber))
                {
                    var fromCache = _productDataStore.GetFromCache(serialNumber);
                    if (fromCache != null)
                    {
                        // Disk hits are marked not updated so that a later
                        // UpdateProductsIfNecessaryAsync can still re-query them.
                        _cachedSerialNumbers[serialNumber] = new ProductCacheEntry(fromCache, false);
                        return;
                    }

                    await QueryAndUpdateCacheAsync(serialNumber);
                }
            }

            /// <summary>
            /// Re-queries the known serial numbers that match the predicate and were not yet updated in this session.
            /// </summary>
            /// <remarks>
            /// This should be used if the local cache is suspect.
            /// </remarks>
            /// <param name="updateProduct">If returns true, determines whether a <see cref="Product"/> should be updated.</param>
            public async Task UpdateProductsIfNecessaryAsync(Func<Product, bool> updateProduct)
            {
                ThrowIfDisposed();

                // ToList takes a snapshot because QueryAndUpdateCacheAsync writes to the
                // dictionary; enumerating it lazily during those writes would throw.
                var serialNumbers = _cachedSerialNumbers
                    .Where(cachePair => updateProduct(cachePair.Value.Product) && !cachePair.Value.IsUpdated)
                    .Select(pair => pair.Key)
                    .ToList();

                // This is performed asynchronously, but in sequence, to avoid overwhelming the web service.
                await EnumerableHelper.ForEachAsync(serialNumbers, QueryAndUpdateCacheAsync);
            }

            private async Task QueryAndUpdateCacheAsync(string serialNumber)
            {
                var downloadedSerialNumberInfo = await _productDataStore._webServiceLookup
                    .GetAsync(serialNumber);

                // Exceptions from the lookup propagate and leave both the session and the disk
                // cache unchanged.
                if (downloadedSerialNumberInfo != null)
                {
                    // The product is persisted before it is recorded in the session.
                    _productDataStore.SaveToCache(downloadedSerialNumberInfo);
                    _cachedSerialNumbers[serialNumber] = new ProductCacheEntry(downloadedSerialNumberInfo, true);
                }
                else
                {
                    // A null lookup drops the serial number from KnownProducts, but the stored
                    // preference is left as it is.
                    _cachedSerialNumbers.Remove(serialNumber);
                }
            }

            private sealed class ProductCacheEntry
            {
                public ProductCacheEntry(Product product, bool isUpdated)
                {
                    Product = product;
                    IsUpdated = isUpdated;
                }

                public Product Product { get; }

                public bool IsUpdated { get; }
            }
        }
    }
}
