/*
 * An immutable snapshot of the reminder intervals, the previous attempt time and the current time,
 * passed to the expiration provider for one check.
 */
using System;
using System.Collections.Immutable;

namespace NationalInstruments.SspNotifier
{
    internal sealed class NotificationTiming
    {
        public NotificationTiming(ImmutableArray<TimeSpan> intervals, DateTimeOffset lastAttempt, DateTimeOffset now)
        {
            Intervals = intervals;
            LastAttempt = lastAttempt;
            Now = now;
        }

        // Represents the intervals before SSP expiration to notify the user.
        public ImmutableArray<TimeSpan> Intervals { get; }
        public DateTimeOffset LastAttempt { get; }
        public DateTimeOffset Now { get; }
    }
}
