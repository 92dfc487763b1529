/*
 * Produces the expiration summaries the notifier shows for single-seat products. Each call opens
 * an updater from the product data store and feeds it every serial number. It then refreshes data
 * for products whose SSP expired since the last attempt, refreshes data for products due a
 * notification, and summarizes the matching known products. A ShowAll command-line switch makes
 * the first call return every known product instead of filtering them.
 */
using System;
using System.Collections.Immutable;
using System.Linq;
using System.Threading.Tasks;

namespace NationalInstruments.SspNotifier.Data
{
    internal sealed class ExpirationInfoProvider
    {
        private readonly SerialNumberProvider _serialNumberProvider;
        private readonly ProductDataStore _productDataStore;
        private const string ShowAllArgument = "ShowAll";

        private bool _showAllProductsOnce;

        public ExpirationInfoProvider(
            SerialNumberProvider serialNumberProvider, 
            ProductDataStore productDataStore,
            CommandLineHelper commandLineHelper = null)
        {
            _serialNumberProvider = serialNumberProvider;
            _productDataStore = productDataStore;
            // Without a command-line helper the switch counts as unset.
            _showAllProductsOnce = commandLineHelper?.IsSet(ShowAllArgument) ?? false;
        }

        public async Task<ImmutableArray<ExpirationInfo>> GetUnexpiredSingleSeatExpirationsAsync(NotificationTiming timing)
        {
            using (var productDataStoreUpdater = _productDataStore.CreateUpdatedProductDataStore())
            {
                await _serialNumberProvider.SerialNumbers.ForEachAsync(productDataStoreUpdater.RetrieveSerialNumberAsync);
                await productDataStoreUpdater.UpdateProductsIfNecessaryAsync(product => product.IsSingleSeat
                                                                                        && product.DidExpireBetweenNotifications(timing));

                Func<Product, bool> shouldNotify = product => product.IsSingleSeat
                                                              && product.IsSspActive(timing)
                                                              && product.ShouldNotify(timing);

                await productDataStoreUpdater.UpdateProductsIfNecessaryAsync(shouldNotify);

                // Filtering runs after both update passes, so it reads the products as they stand
                // once the updates are done.
                return ExpirationInfo.Create(GetProductsToNotifyAbout(productDataStoreUpdater.KnownProducts, shouldNotify));
            }
        }

        private System.Collections.Generic.IEnumerable<Product> GetProductsToNotifyAbout(System.Collections.Generic.IEnumerable<Product> knownProducts, Func<Product, bool> shouldNotify)
        {
            if (_showAllProductsOnce)
            {
                // Cleared so the unfiltered list is returned only on the first call for this
                // instance.
                _showAllProductsOnce = false;
                return knownProducts;
            }
            else
            {
                return knownProducts.Where(shouldNotify);
            }
        }
    }
}
