/*
 * Carries the expiration records for one Notify event, as an immutable array set at construction.
 */
using System.Collections.Immutable;
using NationalInstruments.SspNotifier.Data;

namespace NationalInstruments.SspNotifier
{
    internal sealed class NotificationEventArgs : System.EventArgs
    {
        public ImmutableArray<ExpirationInfo> ExpirationInfos { get; }

        public NotificationEventArgs(ImmutableArray<ExpirationInfo> expirationInfos)
        {
            ExpirationInfos = expirationInfos;
        }
    }
}
