/*
 * Filters the accessor's feed pairs down to those whose active feed the target cannot reach. The
 * result is lazy, so it is re-evaluated on each enumeration.
 */
using System.Collections.Generic;
using System.Linq;

namespace NationalInstruments.RemoteConfiguration.Software
{
    public static class FeedAccessorExtensions
    {
        public static IEnumerable<FeedRedirectPair> GetInaccessibleFeeds(this IFeedAccessor accessor) =>
            accessor.AllFeeds.Where(f => !f.CanTargetAccessActiveFeed);
    }
}
