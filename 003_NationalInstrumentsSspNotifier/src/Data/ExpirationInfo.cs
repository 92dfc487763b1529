/*
 * Summarizes products into one entry for each distinct SSP expiration time, giving that time and
 * how many products share it, ordered earliest first.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;

namespace NationalInstruments.SspNotifier.Data
{
    internal sealed class ExpirationInfo
    {
        public DateTimeOffset Date { get; }
        public int ProductCount { get; }
        public static ImmutableArray<ExpirationInfo> Create(IEnumerable<Product> products)
        {
            // Sorting before grouping makes the groups come out in ascending date order, since
            // GroupBy keeps the order in which keys first appear; expirations May, Jan, May give
            // Jan: 1 then May: 2.
            return ImmutableArray.CreateRange(products.OrderBy(p => p.SspExpiration).GroupBy(p => p.SspExpiration).Select(CreateFromGroup));
        }

        private static ExpirationInfo CreateFromGroup(IGrouping<DateTimeOffset, Product> group)
        {
            return new ExpirationInfo(group.Key, group.Count());
        }

        private ExpirationInfo(DateTimeOffset expiration, int productCount)
        {
            Date = expiration;
            ProductCount = productCount;
        }

        public override string ToString()
        {
            return string.Format("{0}: {1}", Date, ProductCount);
        }

    }
}
